/*
 * Shows the store's localised price for the product named by the buyOnclick component two levels
 * up. It retries with back-off until the store returns a price that is not empty and not "0".
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;



public class DisplayInAppPrice : MonoBehaviour {
 	
	string key ;
	bool mStarted;


	public bool UpperCase=false;
	
	int TryMax=3;
	float waitSec=1f;

	bool TryResetInProgress=false;

	i18n Translator;

 	void Update () {
		
		
		if (mStarted){return;} 
		
		if(TryMax<=0){
			StartCoroutine(ResetMaxTry());
			return;
		}
		
		TryMax=TryMax-1;

		key  = transform.parent.parent.GetComponent<buyOnclick>().productId;
	
		// Only "inapp" products get the A/B suffix, so they also wait for the config; other ids
		// are used as they are.
		if(key.Contains("inapp")){
			if(!Config.GetInstance().abBanqueInit){return;}
			key+=Config.GetInstance().abBanque;
		}

 		string price ="";

		price =  Banque.GetLocalizedPrice( Config.GetInstance().inAppRoot+key);

 
		Debug.Log("price "+price+" key "+key);
		// Missing or zero prices leave mStarted false, so the next Update tries again within its
		// retry budget.
		if(price == string.Empty || price == null || price == "0" ){ return;}
 
		mStarted = true;

		Text t= GetComponent<Text>();

		t.text= price;


			 
	}
	
	
	IEnumerator ResetMaxTry(){
		if(!TryResetInProgress){
			TryResetInProgress=true;
			yield return new WaitForSeconds(waitSec);
			waitSec=waitSec*1.5f;
			TryMax=1;
			TryResetInProgress=false;
		}
		yield return 1;
	}
}
