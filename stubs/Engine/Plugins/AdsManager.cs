// Stand-in for the interstitial ads manager: one kept instance; an interstitial is printed as shown.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    static AdsManager instance;

    public static AdsManager GetInstance()
    {
        if (instance == null) {
            GameObject go = new GameObject("AdsManager");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<AdsManager>();
        }
        return instance;
    }

    public void showInterstitial()
    {
        Device.Print("ad", "interstitial");
    }

    internal static void Reset()
    {
        instance = null;
    }
}
