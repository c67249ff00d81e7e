// Stand-in for the VidCoin rewarded video SDK: campaigns load when the user's details are first
// given (UpdateUserDictionary), which raises OnCampaignsUpdate; a video is "watched" at once
// (OnViewWillAppear, then OnViewDidDisappear with statusCode 1L). VidCoin.Available = false makes
// videos unavailable.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class VidCoin
{
    static bool available = true;
    static bool campaignsLoaded;

    public static List<Action> OnCampaignsUpdate = new List<Action>();
    public static List<Action> OnViewWillAppear = new List<Action>();
    public static List<Action<Dictionary<string, object>>> OnViewDidDisappear = new List<Action<Dictionary<string, object>>>();

    // Whether campaigns hold a video (for tests of the 'no video' paths); a change updates campaigns.
    public static bool Available
    {
        get { return available; }
        set
        {
            available = value;
            if (campaignsLoaded)
                CampaignsUpdated();
        }
    }

    public static void UpdateUserDictionary(Dictionary<string, string> details)
    {
        campaignsLoaded = true;
        CampaignsUpdated();
    }

    public static bool VideoIsAvailableForPlacement(string placementCode)
    {
        return campaignsLoaded && available;
    }

    public static void PlayAdForPlacementCode(string placementCode, bool enableSound)
    {
        if (!VideoIsAvailableForPlacement(placementCode)) {
            Debug.LogWarning("VidCoin: no video for " + placementCode);
            return;
        }
        foreach (Action handler in OnViewWillAppear.ToArray())
            handler();
        Device.Print("ad", "rewarded video " + placementCode);
        Dictionary<string, object> info = new Dictionary<string, object> { { "statusCode", 1L } };
        foreach (Action<Dictionary<string, object>> handler in OnViewDidDisappear.ToArray())
            handler(info);
    }

    static void CampaignsUpdated()
    {
        foreach (Action handler in OnCampaignsUpdate.ToArray())
            handler();
    }

    internal static void Reset()
    {
        available = true;
        campaignsLoaded = false;
        OnCampaignsUpdate.Clear();
        OnViewWillAppear.Clear();
        OnViewDidDisappear.Clear();
    }
}
