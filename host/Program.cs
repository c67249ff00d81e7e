// The start: does the engine's part for the game's scripts. It builds the Main scene (Scene.cs),
// runs frames of 0.02 s of game time and reads commands, one a line, from stdin (see README).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// Reads options in pairs, each value taken from the next argument by ++i. An unknown
        /// option prints to stderr and returns 2 before anything is built. Otherwise the first
        /// scene starts, then stdin is run one command a line until end of input or a quit, and 0
        /// is returned.
        /// </summary>
        public static int Main(string[] args)
        {
            // Both the thread default and the current culture are made invariant, so float.Parse
            // and number formatting read and write "0.5" with a dot whatever the machine's locale.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            string data = Path.Combine(AppContext.BaseDirectory, "data");
            string lang = "English", device = "Samsung SM-G930F", screen = "Main";
            int seed = 1;
            for (int i = 0; i < args.Length; i++) {
                switch (args[i]) {
                    case "--server": Scene.Server = args[++i]; break;
                    case "--data": data = args[++i]; break;
                    case "--lang": lang = args[++i]; break;
                    case "--device": device = args[++i]; break;
                    case "--seed": seed = int.Parse(args[++i]); break;
                    case "--screen": screen = args[++i]; break;
                    case "--autoplay": Scene.Autoplay = true; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            // The language name must match a SystemLanguage member as spelled, such as "French";
            // any other name makes Enum.Parse throw out of Main.
            Start(data, (SystemLanguage)Enum.Parse(typeof(SystemLanguage), lang), device, seed, screen);
            var shell = new Shell();
            string line;
            // The quit flag is checked before each read, so no line is consumed after `quit`.
            while (!Runtime.QuitRequested && (line = Console.ReadLine()) != null)
                shell.Execute(line);
            return 0;
        }

        // Sets the device up and loads the first scene, as the phone and Unity do at launch.
        public static void Start(string data, SystemLanguage lang, string device, int seed, string screen)
        {
            Directory.CreateDirectory(data);
            Runtime.Configure(data, lang, device, "Android OS 6.0.1 / API-23", seed, 1080, 1920, null);
            Runtime.Reset();
            // The handler and the level list are set after Reset and before the first LoadLevel,
            // so the starting screen is built by Scene.Build.
            Runtime.LoadLevelHandler = Scene.Build;
            Runtime.Levels = Scene.Names;
            Runtime.LoadLevel(screen);
        }
    }

    // The host's commands: what a user does with the phone.
    public class Shell
    {
        /// <summary>
        /// Blank lines and lines starting with # are skipped. Any exception is reported as one host
        /// line naming the input, so a bad line never ends the loop in Main.
        /// </summary>
        public void Execute(string line)
        {
            line = line.Trim();
            if (line == string.Empty || line.StartsWith("#"))
                return;
            // Split at the first space only: "click UI/MiniGame Choose 2" gives "click" and
            // "UI/MiniGame Choose 2".
            string[] w = line.Split(' ', 2);
            string rest = w.Length > 1 ? w[1] : string.Empty;
            try {
                switch (w[0]) {
                    case "wait": Runtime.Run(float.Parse(rest)); break;
                    case "click": Click(rest); break;
                    case "type": Type(rest); break;
                    // Apart from wait, type, look and quit, each command runs one Runtime.Frame
                    // after acting, so its effect is handled before the next line is read.
                    case "back": Runtime.Back(); Runtime.Frame(); break;
                    case "answer": if (!Device.Answer(rest)) Device.Print("host", "no dialog open"); Runtime.Frame(); break;
                    case "gui": Runtime.PressGui(rest); Runtime.Frame(); break;
                    case "focus": Runtime.Focus(bool.Parse(rest)); Runtime.Frame(); break;
                    case "pause": Runtime.Pause(bool.Parse(rest)); Runtime.Frame(); break;
                    // "tilt 0.5 -1" tilts by x 0.5 and y -1; a missing second number throws and is
                    // reported.
                    case "tilt": string[] xy = rest.Split(' '); Runtime.Tilt(float.Parse(xy[0]), float.Parse(xy[1])); Runtime.Frame(); break;
                    case "look": Look(); break;
                    case "quit": Runtime.QuitRequested = true; break;
                    default: Device.Print("host", "unknown command " + w[0]); break;
                }
            } catch (Exception e) {
                // Methods called by Click through reflection have their exceptions wrapped in a
                // TargetInvocationException, so the inner message is printed when there is one.
                Device.Print("host", line + ": " + (e.InnerException ?? e).Message);
            }
        }

        // The screen: its texts, the open dialog, the IMGUI, and the story's image layers.
        static void Look()
        {
            // Prints the runtime's lines, then one line per direct child of each layer root, with
            // the sprite's alpha in up to two decimals: 1 prints "1", 0.333 prints "0.33".
            foreach (string l in Runtime.Look())
                Device.Out.WriteLine(l);
            foreach (string root in new[] { "Backgrounds", "Characters", "Foregrounds" }) {
                GameObject layers = GameObject.Find("/" + root);
                if (layers != null)
                    foreach (Transform t in layers.transform) {
                        SpriteRenderer sprite = t.GetComponent<SpriteRenderer>();
                        Device.Out.WriteLine(root + ": " + t.gameObject.name + (sprite == null ? "" : ", alpha " + sprite.color.a.ToString("0.##", CultureInfo.InvariantCulture)));
                    }
            }
            Device.Out.Flush();
        }

        // What a UI button does: the press selects it (a Selectable), then METHOD is called on the
        // first component of the object that has it.
        void Click(string rest)
        {
            string[] w = rest.Split(' ', 3);
            GameObject go = Find(w[0]);
            // Components are tried in GetComponents order, and the first with a method of that
            // name and parameter count is called, so the order in which Scene adds them decides
            // which one answers.
            foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour>()) {
                MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == w[1] && x.GetParameters().Length == (w.Length > 2 ? 1 : 0));
                if (m == null)
                    continue;
                // The argument text is converted to the parameter's type: "2" for an int parameter
                // becomes 2.
                object[] arg = w.Length > 2 ? new[] { Convert.ChangeType(w[2], m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) } : new object[0];
                if (go.GetComponent<Selectable>() != null && EventSystem.current != null)
                    EventSystem.current.SetSelectedGameObject(go);
                m.Invoke(c, arg);
                Runtime.Frame();
                return;
            }
            throw new ArgumentException("no component of " + w[0] + " has " + w[1]);
        }

        // Types into an InputField: its text and the Text child that shows it.
        void Type(string rest)
        {
            string[] w = rest.Split(' ', 2);
            GameObject go = Find(w[0]);
            string text = w.Length > 1 ? w[1] : string.Empty;
            go.GetComponent<InputField>().text = text;
            Transform t = go.transform.Find("Text");
            if (t != null)
                t.GetComponent<Text>().text = text;
        }

        static GameObject Find(string path)
        {
            // GameObject.Find only returns active objects, so a path inside a hidden panel is
            // reported as missing.
            GameObject go = GameObject.Find(path);
            if (go == null)
                throw new ArgumentException("no active object at " + path);
            return go;
        }
    }
}
