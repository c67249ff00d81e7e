/*
 * Static wiring for in-app purchases. init registers two product ids and subscribes the store
 * handlers once, behind a static flag, but calls loadStore on every call. buyItem hands purchases
 * to the manager. Purchased or restored transactions reach UnlockProducts by product id, and every
 * store event appears in an OSXMessage popup.
 */
using UnityEngine;


public class OSXPaymentManagerExample  {
	
	public const string SMALL_PACK = "my.product1";
	public const string NC_PACK = "my.product2";



	private static bool IsInited = false;
	public static void init() {

		if(!IsInited) {


			OSXInAppPurchaseManager.instance.addProductId(SMALL_PACK);
			OSXInAppPurchaseManager.instance.addProductId(NC_PACK);

			
			OSXInAppPurchaseManager.instance.OnTransactionComplete += OnTransactionComplete;
			OSXInAppPurchaseManager.instance.OnRestoreComplete += onRestoreTransaction;
			OSXInAppPurchaseManager.instance.OnVerificationComplete += onVerificationResponce;
			OSXInAppPurchaseManager.instance.OnStoreKitInitComplete += onStoreKitInited;

			IsInited = true;
		} 

		// This call sits outside the guard, so each scene Awake that calls init reloads the store
		// while the handlers stay attached only once.
		OSXInAppPurchaseManager.instance.loadStore();


		
	}




	public static void buyItem(string productId) {


		


		OSXInAppPurchaseManager.instance.buyProduct(productId);
	}
	
	
	private static void UnlockProducts(string productIdentifier) {

		// The case labels must be constants, which is why the ids are const. An unmatched id does
		// nothing.
		switch (productIdentifier) {
		case SMALL_PACK:
			
			break;
		case NC_PACK:
			
			break;
		}


	}
	
	
	//--------------------------------------
	//  EVENTS
	//--------------------------------------
	
	static void OnTransactionComplete (OSXStoreKitResponse responce) {
		Debug.Log("OnTransactionComplete: "  + responce.productIdentifier);
		Debug.Log("OnTransactionComplete: state: "  + responce.state);
		
		
		switch(responce.state) {
			
			
		// Purchased and Restored share the unlock path. Deferred and Failed only log and then show
		// the popup below.
		case OSXInAppPurchaseState.Purchased:
		case OSXInAppPurchaseState.Restored:
			UnlockProducts(responce.productIdentifier);
			break;
			
		case OSXInAppPurchaseState.Deferred:

			break;
			
		case OSXInAppPurchaseState.Failed:

			break;
		}
			
		OSXMessage.Create("Store Kit Response", "product " + responce.productIdentifier + " state: " + responce.state.ToString());
	}
	
	static void onRestoreTransaction(OSX_Result result) {
		// Exactly one of these two branches runs, because IsFailed is the negation of IsSucceeded.
		if(result.IsFailed) {
			OSXMessage.Create("Fail", "Restore Failed");
		}
		
		if(result.IsSucceeded) {
			OSXMessage.Create("Success", "Restore Success");
		}
	}
	
	static void onVerificationResponce(OSXStoreKitVerificationResponse responce) {

		OSXMessage.Create("Verification", "Transaction verification status: " + responce.status.ToString());
		Debug.Log("ORIGINAL JSON ON: " + responce.originalJSON);

	}
	
	static void onStoreKitInited(OSX_Result result) {
		if(result.IsSucceeded) {
			// The handler unsubscribes only after a success, so a failed init leaves it attached
			// for the next loadStore.
			OSXInAppPurchaseManager.instance.OnStoreKitInitComplete -= onStoreKitInited;

			OSXMessage.Create("StoreKit Inited", "Avaliable products cound: " + OSXInAppPurchaseManager.instance.products.Count.ToString()); 
			
		}
		
		if(result.IsFailed) {
			OSXMessage.Create("StoreKit Inited", "StoreKit Inited Fail"); 
		}
		
	}
}
