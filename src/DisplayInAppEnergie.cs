/*
 * Once the store config is ready, writes a tier's energy amount into the sibling Text. It tries on
 * a few frames, then backs off with growing waits.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class DisplayInAppEnergie : MonoBehaviour { 
	public int palier;
	
	bool mStarted;


	
	int TryMax=3;
	float waitSec=1f;

	bool TryResetInProgress=false;

	i18n Translator;

	void Update () {
		
		
		if (mStarted){return;} 
		
		// After three tries, it waits waitSec seconds (1, then 1.5, 2.25 and so on) and allows one
		// more try; the flag keeps waits from stacking.
		if(TryMax<=0){
			StartCoroutine(ResetMaxTry());
			return;
		}
		
		TryMax=TryMax-1;

		
		
		if(!Config.GetInstance().abBanqueInit){return;}

 		mStarted = true;

		Text t= GetComponent<Text>();

		// A negative tier selects the early-bird amount instead of an array entry.
		if(palier>=0){
			t.text= i18n.GetInstance().getTranslation("ENERGIE")+" +"+	   Config.GetInstance().BanquePalierEnergie[palier];
		}else{
			t.text= i18n.GetInstance().getTranslation("ENERGIE")+" +"+	   Config.GetInstance().BanquePalierEnergieEarlybird;
		}
			 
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
