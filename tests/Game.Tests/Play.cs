// Test helper: the server stand-in on a free loopback port, and the game started by the host's own
// start (Program.Start, Scene.Build), driven by the host's commands; device output is captured.
using System;
using System.IO;
using System.Reflection;
using GameServer;
using Host;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public sealed class Play : IDisposable
    {
        public readonly Server Server;
        public readonly StringWriter Out = new StringWriter();
        public readonly string Data = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
        readonly Shell shell = new Shell();

        public Play(Action<Server> setup = null, string lang = "English", string device = "Samsung SM-G930F", string screen = "Main")
        {
            Server = new Server(0);
            if (setup != null)
                setup(Server);
            Server.Start();
            Device.Out = Out;
            Start(lang, device, screen);
        }

        // Starts the game again on the same data, as after the app was closed.
        public void Start(string lang = "English", string device = "Samsung SM-G930F", string screen = "Main")
        {
            PluginState.Reset();
            typeof(i18n).GetField("Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            MyPlayerPrefs.KeyList.Clear();
            foreach (string field in new[] { "id", "idShort", "idHash" })
                typeof(UniqueId).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, string.Empty);
            Scene.Server = Server.Url;
            Program.Start(Data, (SystemLanguage)Enum.Parse(typeof(SystemLanguage), lang), device, 1, screen);
        }

        // Runs host commands and returns what the device showed meanwhile.
        public string Do(params string[] commands)
        {
            int from = Out.GetStringBuilder().Length;
            foreach (string c in commands)
                shell.Execute(c);
            return Out.ToString().Substring(from);
        }

        public string Look()
        {
            return Do("look");
        }

        public void Dispose()
        {
            Runtime.Reset();
            Server.Dispose();
            Device.Out = Console.Out;
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }
}
