// Stand-in for Unity's IMGUI (GUI, GUIStyle): what OnGUI draws is recorded for Runtime.Look; buttons answer Runtime.PressGui.
namespace UnityEngine
{
    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUI
    {
        public static Color color = Color.white;
        public static int depth;

        public static void Label(Rect position, string text) { Runtime.gui.Add("gui label: " + text); }

        public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }

        public static bool Button(Rect position, string text)
        {
            Runtime.gui.Add("gui button: " + text);
            if (Runtime.pressedGui == null || Runtime.pressedGui != text || --Runtime.pressedGuiNth > 0)
                return false;
            Runtime.pressedGui = null;
            return true;
        }

        /// <summary>
        /// This draws and records nothing, whereas Unity's GUI.DrawTexture draws the image into the
        /// rectangle.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image) { }
    }
}
