// Stand-in for the OS X native plugin (Game Center, StoreKit billing, native popups): the templates,
// enums and settings it hands out, and OSXMessage, whose popups print as [dialog]. The Game Center and
// StoreKit managers are in WithGame/OSXManagers.cs.
using UnityEngine;

public enum GCBoardTimeSpan
{
    TODAY,
    ALL_TIME
}

public enum GCCollectionType
{
    GLOBAL
}

public class OSXGameCenterPlayerTemplate
{
    public string playerId;
    public string alias;
    public string displayName;
    public Texture2D avatar;
}

public class AchievementTemplate
{
    public string id;
    public float progress;
}

public class GCScore
{
    public string leaderboardId;
    public long score;
    public int rank;
}

public enum OSXInAppPurchaseState
{
    Purchased,
    Failed,
    Restored,
    Deferred
}

public class OSXProductTemplate
{
}

public class OSXStoreKitResponse
{
    public string productIdentifier;
    public OSXInAppPurchaseState state;
}

public class OSXStoreKitVerificationResponse
{
    public int status;
    public string originalJSON;
}

public class OSXMessage
{
    public static OSXMessage Create(string title, string message)
    {
        Device.Print("dialog", title + ": " + message);
        return new OSXMessage();
    }
}

public enum OSXRateResult
{
}

public class OSXNativeSettings
{
    static OSXNativeSettings instance;

    public string AppleId = string.Empty;

    public static OSXNativeSettings Instance
    {
        get
        {
            if (instance == null)
                instance = new OSXNativeSettings();
            return instance;
        }
    }
}
