// Stand-in for the Unity engine's asset store: reads the blank placeholders in Resources/*.txt.
// A line at the left margin starts a resource: a path alone begins a prefab whose objects follow,
// indented two spaces a level ("name: Component, Component"); "path: Texture" or
// "path: AudioClip" is a blank asset. A line starting with # is a comment.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    static class Placeholders
    {
        static Dictionary<string, List<string>> entries;
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly HashSet<string> clips = new HashSet<string>();
        static Dictionary<string, Type> types;

        internal static Object Load(string path)
        {
            if (entries == null) Read();
            Object asset;
            if (loaded.TryGetValue(path, out asset)) return asset;
            List<string> lines;
            if (!entries.TryGetValue(path, out lines)) return null;
            if (lines.Count > 0) asset = Build(lines);
            else asset = clips.Contains(path) ? new AudioClip() : (Object)new Texture();
            asset.name = path.Substring(path.LastIndexOf('/') + 1);
            loaded[path] = asset;
            return asset;
        }

        static void Read()
        {
            entries = new Dictionary<string, List<string>>();
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!Directory.Exists(folder)) return;
            List<string> current = null;
            foreach (string file in Directory.GetFiles(folder, "*.txt"))
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Trim().Length == 0 || line[0] == '#') continue;
                    if (line[0] != ' ')
                    {
                        int colon = line.IndexOf(": ");
                        current = new List<string>();
                        entries[colon < 0 ? line.Trim() : line.Substring(0, colon)] = current;
                        if (line.EndsWith(": AudioClip")) clips.Add(line.Substring(0, colon));
                    }
                    else current.Add(line);
                }
        }

        // A prefab lives outside the scene: nothing finds or updates it until it is instantiated.
        static GameObject Build(List<string> lines)
        {
            if (types == null)
            {
                types = new Dictionary<string, Type>();
                foreach (Type t in typeof(Placeholders).Assembly.GetTypes())
                    if (typeof(Component).IsAssignableFrom(t)) types[t.Name] = t;
            }
            List<GameObject> stack = new List<GameObject>();
            foreach (string line in lines)
            {
                int depth = (line.Length - line.TrimStart(' ').Length) / 2 - 1;
                string[] parts = line.Trim().Split(new[] { ": " }, 2, StringSplitOptions.None);
                GameObject go = new GameObject(parts[0], false);
                if (parts.Length > 1)
                    foreach (string comp in parts[1].Split(','))
                        go.Attach(types[comp.Trim()]);
                stack.RemoveRange(depth, stack.Count - depth);
                if (depth > 0) go.transform.parent = stack[depth - 1].transform;
                stack.Add(go);
            }
            return stack[0];
        }
    }
}
