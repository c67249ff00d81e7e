// Stand-in for Unity's Application, Screen, SystemInfo, Input and Handheld, as a phone set up by Runtime.Configure.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android = 11
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch,
        English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic,
        Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese,
        Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
        Hungarian = Hugarian
    }

    public class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static SystemLanguage systemLanguage { get { return Runtime.language; } }
        public static string persistentDataPath { get { return Runtime.dataDir; } }
        public static string dataPath { get { return Path.Combine(Runtime.dataDir, "app"); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        public static int targetFrameRate = -1;

        public static void OpenURL(string url) { Device.Print("url", url); }

        // The level loads at the end of the frame, through the host's builder.
        public static void LoadLevel(string name) { Runtime.RequestLevel(name); }

        public static AsyncOperation LoadLevelAsync(string name) { return Runtime.RequestLevel(name); }

        public static void Quit() { Runtime.QuitRequested = true; }

        // A blank PNG of the screen's size; a relative path is under persistentDataPath.
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.Combine(persistentDataPath, filename);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, ImageCodec.BlankPng(Screen.width, Screen.height));
        }
    }

    public class Screen
    {
        public static int width { get { return Runtime.screenWidth; } }
        public static int height { get { return Runtime.screenHeight; } }
    }

    public class SystemInfo
    {
        static string deviceId;

        // Made once (32 hex digits) and kept in the data dir.
        public static string deviceUniqueIdentifier
        {
            get { return deviceId ?? (deviceId = KeptId("device_id", Guid.NewGuid().ToString("N"))); }
        }

        public static string deviceModel { get { return Runtime.deviceModel; } }
        public static string operatingSystem { get { return Runtime.operatingSystem; } }

        internal static void Reload() { deviceId = null; AndroidJavaObject.adId = null; }

        internal static string KeptId(string file, string fresh)
        {
            string path = Path.Combine(Runtime.dataDir, file);
            if (File.Exists(path))
                return File.ReadAllText(path).Trim();
            Directory.CreateDirectory(Runtime.dataDir);
            File.WriteAllText(path, fresh);
            return fresh;
        }
    }

    public enum KeyCode { Escape = 27 }

    public class Input
    {
        // The device back key: down during the frame after Runtime.Back().
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && Runtime.escapeDown; }

        // The device's tilt, set by Runtime.Tilt (zero: lying flat).
        public static Vector3 acceleration { get { return Runtime.acceleration; } }
    }

    public class Handheld
    {
        public static void Vibrate() { Device.Print("vibrate", "Handheld.Vibrate"); }
    }
}

namespace UnityEngine.SceneManagement
{
    // The scripts import this namespace but take nothing from it; a namespace exists in an assembly
    // only through a type, hence the marker.
    static class NamespaceMarker { }
}
