// Stand-in for the phone's touch screen and back key: a typed-command front end that plays the
// game headless and prints what the screen shows. Commands: wait S, tap NAME, hold NAME,
// release NAME, back, look, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class FrontEnd
    {
        public static TextWriter Out = Console.Out;

        internal static void Say(string line) { Out.WriteLine(line); }

        public static void Run(TextReader input)
        {
            string line;
            while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 2);
                string arg = words.Length > 1 ? words[1].Trim() : "";
                switch (words[0])
                {
                    case "": break;
                    case "wait":
                        float seconds;
                        if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Engine.Run(seconds);
                        else Say("wait takes seconds");
                        break;
                    case "tap": if (!Tap(arg)) Say("no button " + arg); break;
                    case "hold": if (!Hold(arg, true)) Say("no button " + arg); break;
                    case "release": if (!Hold(arg, false)) Say("no button " + arg); break;
                    case "back": Back(); break;
                    case "look": Out.Write(Look()); break;
                    case "quit": Engine.QuitRequested = true; break;
                    default: Say("commands: wait S, tap NAME, hold NAME, release NAME, back, look, quit"); break;
                }
            }
            Engine.Quit();
        }

        // The newest active button of that name.
        static UIButton Button(string name)
        {
            GameObject go = GameObject.Find(name, typeof(UIButton));
            return go == null ? null : go.GetComponent<UIButton>();
        }

        // Presses the button, then runs one frame.
        public static bool Tap(string name)
        {
            UIButton button = Button(name);
            if (button == null) return false;
            // Press calls the value-changed delegate directly and never sets controlState to
            // ACTIVE, unlike a finger on a real screen, so a script polling for ACTIVE sees no
            // touch.
            button.Press();
            Engine.Frame();
            return true;
        }

        public static bool Hold(string name, bool down)
        {
            UIButton button = Button(name);
            if (button == null) return false;
            // No frame runs here: the held state stays until release names the button, and scripts
            // see it only on the next wait or tap.
            button.controlState = down ? UIButton.CONTROL_STATE.ACTIVE : UIButton.CONTROL_STATE.NORMAL;
            return true;
        }

        public static void Back()
        {
            Input.BackKeyUp = true;
            Engine.Frame();
            Input.BackKeyUp = false;
        }

        // Each shown panel with its visible texts and the buttons that can be pressed.
        public static string Look()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GameObject go in Engine.Objects)
                if (go.Alive && go.activeInHierarchy && go.GetComponent<UIPanel>() != null)
                {
                    List<string> buttons = new List<string>();
                    sb.AppendLine("[" + go.name + "]");
                    foreach (Transform child in go.transform.children) Show(child.gameObject, "", sb, buttons);
                    if (buttons.Count > 0) sb.AppendLine("  buttons: " + string.Join(" ", buttons));
                }
            return sb.ToString();
        }

        static void Show(GameObject go, string path, StringBuilder sb, List<string> buttons)
        {
            if (!go.active || go.GetComponent<UIPanel>() != null) return;
            path += go.name;
            SpriteText text = go.GetComponent<SpriteText>();
            if (text != null && text.renderer.enabled && !string.IsNullOrEmpty(text.Text))
                sb.AppendLine("  " + path + ": " + text.Text);
            UIButton button = go.GetComponent<UIButton>();
            if (button != null && button.CanPress) buttons.Add(go.name);
            foreach (Transform child in go.transform.children) Show(child.gameObject, path + "/", sb, buttons);
        }
    }
}
