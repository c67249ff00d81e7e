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
		int y = 5;
		int margin = 40;
		int buttonWidth = 200;
		int buttonHeight = 30;
		int offsetX = 205;
		int offsetY = 35;
		
		
		GUI.Label(new Rect(x, y, Screen.width, 40), "In-App Purchases");
		
		y += margin;


		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Perfrom Buy")) {
			OSXPaymentManagerExample.buyItem(OSXPaymentManagerExample.SMALL_PACK);
		}


		x += offsetX;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Perfrom Buy2")) {
			OSXPaymentManagerExample.buyItem(OSXPaymentManagerExample.NC_PACK);
		}
		
		x += offsetX;
		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Restore Purshases")) {
			OSXInAppPurchaseManager.instance.restorePurchases();		
		}


		x = 5;
		y += offsetY;

		if(GUI.Button(new Rect(x, y, buttonWidth, buttonHeight), "Verifay Last Purshase")) {
			OSXInAppPurchaseManager.instance.verifyLastPurchase("https://sandbox.itunes.apple.com/verifyReceipt");		
		}

	}



}
