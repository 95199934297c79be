// Stand-in for the Unity engine (UnityEngine): time, input, randomness, the application and logging.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        // A fixed frame length, so that runs repeat.
        public static float deltaTime { get { return 1f / 30f; } }
    }

    public static class Random
    {
        internal static System.Random Source = new System.Random();

        // The maximum is excluded.
        public static int Range(int min, int max) { return max <= min ? min : Source.Next(min, max); }

        // The maximum is included.
        public static float Range(float min, float max) { return min + (float)Source.NextDouble() * (max - min); }
    }

    public static class Mathf
    {
        public static int Max(int a, int b) { return Math.Max(a, b); }

        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
    }

    public static class Input
    {
        internal static bool BackKeyUp;

        // True in the one frame after the front end's back.
        public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Escape && BackKeyUp; }
    }

    public static class Application
    {
        static string dataPath;

        // A folder under the working directory unless set otherwise.
        public static string persistentDataPath
        {
            get { return dataPath ?? Path.Combine(Directory.GetCurrentDirectory(), "SaveData"); }
            set { dataPath = value; }
        }

        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

        public static void OpenURL(string url) { FrontEnd.Say("open " + url); }

        public static void Quit()
        {
            FrontEnd.Say("quit");
            Engine.QuitRequested = true;
        }
    }

    public static class Handheld
    {
        public static void Vibrate() { FrontEnd.Say("vibrate"); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public class AsyncOperation
    {
        public bool isDone { get { return true; } }
    }

    public static class Resources
    {
        // The blank placeholder listed for that path, else null.
        public static Object Load(string path) { return Placeholders.Load(path); }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }
}
