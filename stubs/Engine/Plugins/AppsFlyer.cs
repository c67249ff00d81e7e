// Stand-in for the AppsFlyer attribution SDK: purchases are logged.
using UnityEngine;

public static class AppsFlyerTracking
{
    public static void TrackPurchase(string currency, string price)
    {
        Debug.Log("AppsFlyer purchase " + price + " " + currency);
    }
}
