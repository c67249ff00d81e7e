// Not a plugin: one hook for tests, putting every plugin stand-in back in its starting state
// (sign-ins, purchases, notification ids, tags, ad switches, listeners, kept singletons).
public static class PluginState
{
    public static void Reset()
    {
        Prime31.EtceteraAndroid.Reset();
        Prime31.EtceteraAndroidManager.Reset();
        GCM.Reset();
        OneSignal.Reset();
        Facebook.Unity.FB.Reset();
        GooglePlayGames.PlayGamesPlatform.Reset();
        Unibill.Unibiller.Reset();
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Reset();
        Supersonic.Reset();
        SupersonicEvents.Reset();
        VidCoin.Reset();
        AdsManager.Reset();
        Messenger.Cleanup();
        Fader.Reset();
        iTween.Reset();
    }
}
