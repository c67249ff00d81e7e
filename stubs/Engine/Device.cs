// Stand-in for the phone itself (not a Unity API): what the device shows a user goes to Device.Out
// as tagged lines ("[dialog] ...", "[notify] ...", "[url] ..."), and the one native dialog that can
// be open at a time, answered by the host's `answer LABEL` / `answer cancel`.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Device
    {
        public static TextWriter Out = Console.Out;

        public static void Print(string tag, string text)
        {
            Out.WriteLine("[" + tag + "] " + text);
            Out.Flush();
        }

        public class Dialog
        {
            public string Title;
            public string Message;
            public string[] Buttons;
            public Action<string> OnButton;
            public Action OnCancel;
        }

        public static Dialog Open;

        public static void ShowDialog(string title, string message, string[] buttons, Action<string> onButton, Action onCancel)
        {
            Open = new Dialog { Title = title, Message = message, Buttons = buttons, OnButton = onButton, OnCancel = onCancel };
            Print("dialog", title + ": " + message + " [" + string.Join("] [", buttons) + "]");
        }

        // Presses a button of the open dialog ("cancel" dismisses it); false when no dialog is open.
        public static bool Answer(string label)
        {
            Dialog d = Open;
            if (d == null)
                return false;
            Open = null;
            if (label == "cancel") {
                if (d.OnCancel != null)
                    d.OnCancel();
            } else if (d.OnButton != null) {
                d.OnButton(label);
            }
            return true;
        }
    }
}
