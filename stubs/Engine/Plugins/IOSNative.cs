// Stand-in for the iOS native plugin (preloader, share sheet): type surface only; the one caller is
// an iOS coroutine that never runs on Android. ShareMedia prints like a share sheet.
using UnityEngine;

public static class IOSNativeUtility
{
    public static void ShowPreloader()
    {
    }

    public static void HidePreloader()
    {
    }
}

public class IOSSocialManager : MonoBehaviour
{
    public static IOSSocialManager instance;

    public void ShareMedia(string text, Texture2D texture)
    {
        Device.Print("share", text);
    }
}
