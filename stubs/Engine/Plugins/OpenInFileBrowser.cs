// Stand-in for the OpenInFileBrowser editor helper (shows a file in the desktop file browser):
// prints the file's address.
using UnityEngine;

public static class OpenInFileBrowser
{
    public static void Open(string path)
    {
        Device.Print("url", "file://" + path);
    }
}
