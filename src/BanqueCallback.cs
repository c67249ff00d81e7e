/*
 * Listens for Banque's PURCHASE_COMPLETE message and applies per-product effects by comparing the
 * SKU with Config.inAppRoot plus a suffix.
 */
using UnityEngine;

public class BanqueCallback : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Messenger.AddListener<string>(Banque.PURCHASE_COMPLETE, callback);
	}

	public static void callback(string sku) {
        // The "timeconsuming" SKU sets TimeConsumingTimeStamp to 1. The "earlybird" SKU saves the
        // bought flag and closes the offer. Any other SKU gets only the shared resets below.
        if (sku ==  Config.GetInstance().inAppRoot + "timeconsuming") {
            HistoireGoogleFU.GetInstance().TimeConsumingTimeStamp = 1;
        } else if (sku ==  Config.GetInstance().inAppRoot + "earlybird") {
            MyPlayerPrefs.SetInt("earlybird_already", 1);
            Earlybird.GetInstance().alreadyBought = true;
            Earlybird.GetInstance().Close();
        }

        // Repeats the same resets that Banque.onPurchased makes.
        GetTimeStamp.GetInstance().elapseTime = GetTimeStamp.GetInstance().secondesBetweenCheckServer + 1;
        BanquePopup.GetInstance().nextDisplayAdsOrNot = false;
    }
}
