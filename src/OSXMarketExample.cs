/*
 * A demo purchase screen. Awake runs the payment example's setup, and OnGUI draws buttons that buy
 * two products, restore purchases, and send the last purchase for receipt verification against the
 * sandbox endpoint.
 */
using UnityEngine;

public class OSXMarketExample : MonoBehaviour {


	void Awake() {
		OSXPaymentManagerExample.init();
	}

	void OnGUI() {


		int x = 5;
		int left = 5;
		int margin = 40;
		int wcount = 200;
		int hcont = 30;
		int offsetX = 205;
		// Here offsetX moves right by 205 and offsetY moves down by 35, the reverse of the Game
		// Center demo's names.
		int offsetY = 35;
		
		
		GUI.Label(new Rect(x, left, Screen.width, 40), "In-App Purchases");
		
		left += margin;


		if(GUI.Button(new Rect(x, left, wcount, hcont), "Perfrom Buy")) {
			OSXPaymentManagerExample.buyItem(OSXPaymentManagerExample.SMALL_PACK);
		}


		x += offsetX;
		if(GUI.Button(new Rect(x, left, wcount, hcont), "Perfrom Buy2")) {
			OSXPaymentManagerExample.buyItem(OSXPaymentManagerExample.NC_PACK);
		}
		
		x += offsetX;
		if(GUI.Button(new Rect(x, left, wcount, hcont), "Restore Purshases")) {
			OSXInAppPurchaseManager.instance.restorePurchases();		
		}


		x = 5;
		left += offsetY;

		if(GUI.Button(new Rect(x, left, wcount, hcont), "Verifay Last Purshase")) {
			OSXInAppPurchaseManager.instance.verifyLastPurchase("https://sandbox.itunes.apple.com/verifyReceipt");		
		}

	}



}
