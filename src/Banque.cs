/*
 * Wraps Unibill in-app billing. Start checks that the inventory resource exists, subscribes to
 * four Unibiller events and then initialises the biller. The static helpers start purchases
 * (showing a loader), restore transactions and read prices. When a purchase completes, onPurchased
 * hides the loader and posts the receipt, user and device identifiers to a store-specific server
 * callback, and valideReceipt waits for the reply. A reply of exactly "1" triggers analytics and
 * broadcasts PURCHASE_COMPLETE through Messenger; any other reply is reported to the gateway's
 * bank_error action.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Unibill;

public class Banque : MonoBehaviour {
    /// <summary>
    /// Message name that BanqueCallback listens for; it is broadcast with the purchased item id as
    /// its only argument.
    /// </summary>
    public static string PURCHASE_COMPLETE = "PURCHASE_COMPLETE"; 
    /// <summary>
    /// Set to true as soon as the ready event fires, whatever its state, so it is true even after a
    /// CRITICAL_ERROR.
    /// </summary>
    public bool Initialised;
	// Use this for initialization
	void Start () {
		// Without the inventory resource, the object is disabled and the method returns before
		// subscribing, so none of the handlers below ever run.
		if (Resources.Load("unibillInventory.json") == null) {
			Debug.LogError("You must define your purchasable inventory within the inventory editor!");
			gameObject.SetActive(false);
			return;
		}
		
		// Handlers are attached before Initialise so they are in place for any events it raises;
		// they are never removed.
		Unibiller.onBillerReady += onInitialised;
		Unibiller.onTransactionsRestored += onTransactionsRestored;
		Unibiller.onPurchaseFailed += onFailed;
		Unibiller.onPurchaseCompleteEvent += onPurchased;
		Unibiller.Initialise();
	}
	
	private void onInitialised(UnibillState result) {
        Debug.Log("Unibill onInitialised " + result);
        Initialised = true;
        // Errors are only joined for the two error states, each followed by " ---- ", so errors A
        // and B log as "A ---- B ---- ".
        if (result == UnibillState.CRITICAL_ERROR || result == UnibillState.SUCCESS_WITH_ERRORS) {
            string listError = string.Empty;
			for (int i = 0; i < Unibiller.Errors.Length; i++) {
				listError = listError + Unibiller.Errors[i]+" ---- ";
			}
			if (listError != string.Empty) {
				Debug.Log("Errors "+listError);
			}
        }
	}
	
	private void onTransactionsRestored(bool success) {
		Debug.Log("onTransactionsRestored");
		Debug.Log(success);
	}
	
	private void onFailed(PurchaseFailedEvent e) {
        HidePreloader();
        Debug.Log("Purchase failed: "+e.PurchasedItem.Id);
		Debug.Log(e.Reason);
    }
	
	private void onPurchased(PurchaseEvent e) {
        HidePreloader();
        // Pushes elapseTime one past secondesBetweenCheckServer and clears nextDisplayAdsOrNot, so
        // BanquePopup skips the interstitial on its next close.
        GetTimeStamp.GetInstance().elapseTime = GetTimeStamp.GetInstance().secondesBetweenCheckServer + 1;
	BanquePopup.GetInstance().nextDisplayAdsOrNot = false;
	Debug.Log("onPurchased");
		Debug.Log("Purchase OK: " + e.PurchasedItem.Id);
		Debug.Log("Receipt: " + e.Receipt);
 
		Debug.Log(string.Format("{0} has now been purchased {1} times.", 
			                        e.PurchasedItem.name,
			                        Unibiller.GetPurchaseCount(e.PurchasedItem)));
		
		WWWForm form = new WWWForm();
		form.AddField("receipt", e.Receipt);
		form.AddField("user_id", Joueur.GetInstance().GetUserID());
		form.AddField("curr", e.PurchasedItem.isoCurrencySymbol.ToString());
		form.AddField("amount", ((float)e.PurchasedItem.priceInLocalCurrency).ToString());
		form.AddField("apps", GetWWWCrypt.GetInstance().apps);
        form.AddField("connect_idfa", Joueur.GetIDFA());
        form.AddField("connect_idfv", SystemInfo.deviceUniqueIdentifier);
        form.AddField("connect_idfa_first", Joueur.GetInstance().GetFirstIDFA());
        form.AddField("connect_idfv_first",Joueur.GetInstance().GetFirstDeviceId());
        // The Facebook and Play Games ids are only sent when such an account is available.
        if (FBCaller.GetFBUserId() != null) {
            form.AddField("fbid", FBCaller.GetFBUserId());
        }
        if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated) {
            form.AddField("gpid", GooglePlayGames.PlayGamesPlatform.Instance.localUser.id);
        }
        
        string sendUrl = string.Empty;
		// Amazon builds post to the Amazon callback and all others to the Android one, and the
		// path is appended to Config.host.
		if (Amazon.isItAmazon()) {
			sendUrl = "Banque/callback_amazon.php";
		} else {
			sendUrl = "Banque/callback_android.php";
		}
        sendUrl = Config.GetInstance().host+ sendUrl;
        Debug.LogWarning(sendUrl);
        Debug.LogWarning(form);
        // The request starts when the WWW object is built; the coroutine only waits for it.
        WWW www = new WWW(sendUrl, form);
        StartCoroutine(valideReceipt(www,e));
	}

    private IEnumerator valideReceipt(WWW www, PurchaseEvent e) {
        Debug.LogWarning("valideReceipt before yield");
        yield return www;
        Debug.Log("On www return " + e.PurchasedItem.Id);
        Debug.Log(www.text);
        // Only the exact body "1" counts as validated. Tracking uses 70% of the local price, so a
        // 4.99 item is reported as about 3.49.
        if (www.text == "1") {
            FBCaller.GetInstance().TrackPurchase(((float)e.PurchasedItem.priceInLocalCurrency * 0.7f),e.PurchasedItem.isoCurrencySymbol.ToString());
			MyGameAnalytics.TrackPurchase(e.PurchasedItem.Id,e.PurchasedItem.isoCurrencySymbol.ToString(), (float)e.PurchasedItem.priceInLocalCurrency * 0.7f);
			Messenger.Broadcast(PURCHASE_COMPLETE, e.PurchasedItem.Id);
            AppsFlyerTracking.TrackPurchase(e.PurchasedItem.isoCurrencySymbol.ToString(), ((float)e.PurchasedItem.priceInLocalCurrency * 0.7f).ToString());
		} else {
            // Any other reply is logged to the server with the error, the body and the receipt;
            // both callbacks are empty, so that call's outcome is ignored.
            string err = www.error;
            var txt = www.text;
            GetWWWCrypt W = GetWWWCrypt.GetInstance();
            SortedDictionary<string, string> SD = new SortedDictionary<string, string>();
            SD.Add("error", "valideReceipt "+err+" "+txt+" "+e.Receipt);
            W.POST("gateway.php?action=bank_error", SD,(SD2) => {}, () => {
            }); 
		}
    }
	
	/// <summary>
	/// Returns an empty string for an unknown id.
	/// </summary>
	public static string GetLocalizedPrice(string purchasableId) {
		PurchasableItem item = Unibiller.GetPurchasableItemById(purchasableId);

		if (item != null) {
			return item.localizedPriceString;
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Returns 0 for an unknown id, which cannot be told apart from a zero price.
	/// </summary>
	public static decimal GetPriceWithoutCurrency(string purchasableId) {
		PurchasableItem item = Unibiller.GetPurchasableItemById(purchasableId);
		
		if (item != null) {
			return item.priceInLocalCurrency;
		}
		return 0;
	}
	
	/// <summary>
	/// The loader shown here is hidden only by onFailed or onPurchased.
	/// </summary>
	public static void purchase(string purchasableId) {
        ShowPreloader();
        Debug.Log("Banque.cs Purchase "+purchasableId);
		Unibiller.initiatePurchase(purchasableId);
	}
	
	public static void restore() {
		Unibiller.restoreTransactions();
	}
	public static int getPurchaseCount(string purchasableId) {
		return Unibiller.GetPurchaseCount(purchasableId);
	}

    /// <summary>
    /// Both loader helpers need an Energie instance whose Loader is assigned.
    /// </summary>
    public static void ShowPreloader() {
        Energie.GetInstance().Loader.SetActive(true);
    }

    public static void HidePreloader() {
        Energie.GetInstance().Loader.SetActive(false);
    }
}
