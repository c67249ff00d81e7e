// Stand-in for the Google Play OBB downloader plugin (APK expansion files): the expansion folder lies
// under Application.persistentDataPath; FetchOBB prints the download and leaves the file in place.
using System.IO;
using UnityEngine;

public static class GooglePlayDownloader
{
    const string MainFileName = "main.obb";

    public static bool RunningOnAndroid()
    {
        return true;
    }

    public static string GetExpansionFilePath()
    {
        return Path.Combine(Application.persistentDataPath, "obb");
    }

    // The main expansion file under expansionPath, or null when it is not there.
    public static string GetMainOBBPath(string expansionPath)
    {
        if (expansionPath == null)
            return null;
        string path = Path.Combine(expansionPath, MainFileName);
        return File.Exists(path) ? path : null;
    }

    public static void FetchOBB()
    {
        string folder = GetExpansionFilePath();
        Directory.CreateDirectory(folder);
        File.WriteAllBytes(Path.Combine(folder, MainFileName), new byte[0]);
        Device.Print("store", "expansion file downloaded");
    }
}
