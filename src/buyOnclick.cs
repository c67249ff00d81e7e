/*
 * Button handler that joins Config.inAppRoot and productId into a full SKU for Banque.purchase;
 * Restore forwards to Banque.restore.
 */
using UnityEngine;

public class buyOnclick : MonoBehaviour {
    public string productId;
    public void OnClick() {
        string abProductId = productId;
        // Only ids containing "inapp" get the A/B suffix, for example "inapp1" becomes "inapp1b"
        // in cohort "b".
        if (abProductId.Contains("inapp")) {
            abProductId = abProductId + Config.GetInstance().abBanque;
        }

		Banque.purchase(Config.GetInstance().inAppRoot + abProductId);
		Debug.Log("buyOnClick " + abProductId);
	}
	
	public void Restore() {
		Debug.Log("Restore");
		Banque.restore();
	}
}
