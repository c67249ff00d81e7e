/*
 * Singleton bank popup. Open chooses between the free offer and the normal items from
 * Config.freeBuy, slides the panel in and registers Close with the back button. Close reverses
 * this, requests the server time, and after half a second shows an interstitial unless a purchase
 * has cleared nextDisplayAdsOrNot.
 */
using UnityEngine;
using System.Collections;

public class BanquePopup : MonoBehaviour {

    private static BanquePopup Instance;
    public GameObject freeOneGO;
    public GameObject[] HideIfFreeOne;
    /// <summary>
    /// A one-shot flag: DisplayAds sets it back to true after each check, so a purchase suppresses
    /// exactly one interstitial.
    /// </summary>
    public bool nextDisplayAdsOrNot = true;

    void Awake() {
        // The most recently awoken popup becomes the instance; GetInstance returns null before any
        // Awake.
        Instance = this;
    }

    public static BanquePopup GetInstance() {
        return Instance;
    }

    public void Open() {
        if (Config.GetInstance().freeBuy) {
            freeOneGO.SetActive(true);
            for (int i = 0; i < HideIfFreeOne.Length; i++) {
                HideIfFreeOne[i].SetActive(false);
            }
        } else {
            freeOneGO.SetActive(false);
            for (int i = 0; i < HideIfFreeOne.Length; i++) {
                HideIfFreeOne[i].SetActive(true);
            }
        }
        gameObject.GetComponent<TweenUIPosition>().PlayForward();
		BackButton.GetInstance().Register(Close);
    }

    private void Close()
	{
        gameObject.GetComponent<TweenUIPosition>().PlayReverse();
		BackButton.GetInstance().Unregister(Close);

        Debug.LogWarning("GetServerTime call");
        StartCoroutine(GetTimeStamp.GetInstance().GetServerTime(null));
            StartCoroutine(DisplayAds());
	}

    private IEnumerator DisplayAds() {
        yield return new WaitForSeconds(.5f);
        if (nextDisplayAdsOrNot) {
        	Debug.Log("DISPLAYADS");
            AdsManager.GetInstance().showInterstitial();
        }
        nextDisplayAdsOrNot = true;
    }

    /// <summary>
    /// Only logs, then resets the flag the same way as DisplayAds.
    /// </summary>
    private IEnumerator DisplayOfferWall() {
        yield return new WaitForSeconds(.5f);
        if (nextDisplayAdsOrNot) {
			Debug.Log("DisplayOfferWall");
        }
        nextDisplayAdsOrNot = true;
    }
}
