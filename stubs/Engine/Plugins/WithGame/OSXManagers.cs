// Stand-in for the OS X native plugin, its Game Center and StoreKit managers: Game Center signs in a
// stand-in player and keeps scores and achievements here; StoreKit refuses purchases (nothing is paid
// here) and verifies receipts locally as failed. Their events carry the result classes of src/
// (OSX_Result...), so this file is compiled with the game (src/Game.csproj), not into Engine.
using System;
using System.Collections.Generic;
using UnityEngine;

public class OSXGameCenterManager : MonoBehaviour
{
    static readonly Dictionary<string, float> achievements = new Dictionary<string, float>();
    static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

    public static OSXGameCenterPlayerTemplate player { get; private set; }

    public static event Action<OSX_Result> OnAuthFinished;
    public static event Action<OSX_Result> OnScoreSubmited;
    public static event Action<OSX_PlayerScoreLoadedResult> OnPlayerScoreLoaded;
    public static event Action<OSX_AcheivmentProgressResult> OnAchievementsProgress;
    public static event Action<OSX_Result> OnAchievementsReset;

    public static void init()
    {
        player = new OSXGameCenterPlayerTemplate { playerId = "G:0000000001", alias = "Player", displayName = "Player" };
        Device.Print("signin", "Game Center: " + player.alias);
        if (OnAuthFinished != null)
            OnAuthFinished(new OSX_Result(true));
    }

    public static void registerAchievement(string achievementId)
    {
        if (!achievements.ContainsKey(achievementId))
            achievements[achievementId] = 0f;
    }

    public static float getAchievementProgress(string achievementId)
    {
        float progress;
        return achievements.TryGetValue(achievementId, out progress) ? progress : 0f;
    }

    public static void submitAchievement(float percent, string achievementId)
    {
        submitAchievement(percent, achievementId, true);
    }

    public static void submitAchievement(float percent, string achievementId, bool notifyComplete)
    {
        achievements[achievementId] = percent;
        if (OnAchievementsProgress != null)
            OnAchievementsProgress(new OSX_AcheivmentProgressResult(new AchievementTemplate { id = achievementId, progress = percent }));
    }

    public static void resetAchievements()
    {
        List<string> ids = new List<string>(achievements.Keys);
        foreach (string id in ids)
            achievements[id] = 0f;
        if (OnAchievementsReset != null)
            OnAchievementsReset(new OSX_Result(true));
    }

    public static void reportScore(long score, string leaderboardId)
    {
        // Keeps the last score reported, even a lower one, where Game Center keeps the player's
        // best.
        scores[leaderboardId] = score;
        if (OnScoreSubmited != null)
            OnScoreSubmited(new OSX_Result(true));
    }

    public static void loadCurrentPlayerScore(string leaderboardId, GCBoardTimeSpan timeSpan, GCCollectionType collection)
    {
        long score;
        // Rank is always 1 here; a leaderboard with no score reported yet gives a result built
        // without a score.
        OSX_PlayerScoreLoadedResult result = scores.TryGetValue(leaderboardId, out score)
            ? new OSX_PlayerScoreLoadedResult(new GCScore { leaderboardId = leaderboardId, score = score, rank = 1 })
            : new OSX_PlayerScoreLoadedResult();
        if (OnPlayerScoreLoaded != null)
            OnPlayerScoreLoaded(result);
    }

    public static void showLeaderBoards()
    {
        // Prints instead of opening the Game Center interface.
        Device.Print("signin", "Game Center leaderboards");
    }

    public static void showLeaderBoard(string leaderboardId)
    {
        showLeaderBoard(leaderboardId, GCBoardTimeSpan.ALL_TIME);
    }

    public static void showLeaderBoard(string leaderboardId, GCBoardTimeSpan timeSpan)
    {
        long score;
        scores.TryGetValue(leaderboardId, out score);
        Device.Print("signin", "Game Center leaderboard " + leaderboardId + " (" + timeSpan + "): " + score);
    }

    public static void showAchievements()
    {
        List<string> parts = new List<string>();
        foreach (KeyValuePair<string, float> a in achievements)
            parts.Add(a.Key + " " + a.Value + "%");
        Device.Print("signin", "Game Center achievements: " + (parts.Count == 0 ? "none" : string.Join(", ", parts)));
    }

    public static void issueLeaderboardChallenge(string leaderboardId, string message)
    {
        Device.Print("share", "Game Center challenge on " + leaderboardId + ": " + message);
    }

    public static void issueAchievementChallenge(string achievementId, string message)
    {
        Device.Print("share", "Game Center challenge on " + achievementId + ": " + message);
    }
}

public class OSXInAppPurchaseManager : MonoBehaviour
{
    static OSXInAppPurchaseManager _instance;

    readonly List<string> productIds = new List<string>();

    public List<OSXProductTemplate> products = new List<OSXProductTemplate>();

    public event Action<OSX_Result> OnStoreKitInitComplete;
    public event Action<OSXStoreKitResponse> OnTransactionComplete;
    public event Action<OSX_Result> OnRestoreComplete;
    public event Action<OSXStoreKitVerificationResponse> OnVerificationComplete;

    public static OSXInAppPurchaseManager instance
    {
        get
        {
            if (_instance == null) {
                GameObject go = new GameObject("OSXInAppPurchaseManager");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<OSXInAppPurchaseManager>();
            }
            return _instance;
        }
    }

    public void addProductId(string productId)
    {
        if (!productIds.Contains(productId))
            productIds.Add(productId);
    }

    public void loadStore()
    {
        // Makes one empty template per registered id, with no product details, and reports success
        // at once; StoreKit fetches product data from the App Store.
        products = new List<OSXProductTemplate>();
        foreach (string id in productIds)
            products.Add(new OSXProductTemplate());
        if (OnStoreKitInitComplete != null)
            OnStoreKitInitComplete(new OSX_Result(true));
    }

    public void buyProduct(string productId)
    {
        Device.Print("store", "purchase refused: " + productId);
        if (OnTransactionComplete != null)
            OnTransactionComplete(new OSXStoreKitResponse { productIdentifier = productId, state = OSXInAppPurchaseState.Failed });
    }

    public void restorePurchases()
    {
        // Reports success without restoring anything.
        if (OnRestoreComplete != null)
            OnRestoreComplete(new OSX_Result(true));
    }

    // Answered here, without a network call: there is no receipt to verify.
    public void verifyLastPurchase(string verificationUrl)
    {
        if (OnVerificationComplete != null)
            OnVerificationComplete(new OSXStoreKitVerificationResponse { status = 21002, originalJSON = "{\"status\":21002}" });
    }
}
