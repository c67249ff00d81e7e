/*
 * Shows how much more energy per unit of price a tier gives than the tier-1 reference pack. It
 * waits until the store config and both prices are available, and uses the same back-off as the
 * other price labels.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class DisplayInAppEnergieBonus : MonoBehaviour { 
	public int palier;
	public string productId;
	bool mStarted;


	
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

		// The reference product is always "inapp1" with the A/B suffix, paired below with the
		// energy of tier 1.
		string lproductId="inapp1";
		string lproductIdM=productId;

		if(!Config.GetInstance().abBanqueInit){return;}
		
		lproductId+=Config.GetInstance().abBanque;


		int palierNormal=0;
		int palierReference=0;

		// Tier -1 uses the early-bird amount and keeps productId without the A/B suffix.
		if(palier==-1){
			palierNormal=Config.GetInstance().BanquePalierEnergieEarlybird; 
		}else{
			lproductIdM+=Config.GetInstance().abBanque;
			palierNormal=Config.GetInstance().BanquePalierEnergie[palier];
		}

		palierReference=Config.GetInstance().BanquePalierEnergie[1];
 

		decimal priceWOC = Banque.GetPriceWithoutCurrency(Config.GetInstance().inAppRoot+lproductId);

		// A price of zero or less counts as not loaded yet; mStarted stays false, so a later frame
		// tries again.
		if(priceWOC <= 0){ return;}

		decimal priceWOCMedium = Banque.GetPriceWithoutCurrency(Config.GetInstance().inAppRoot+lproductIdM);


		if(priceWOCMedium <= 0){ return;}
  
		Debug.Log("TARIF "+palier+" "+palierReference+" "+palierNormal+" "+priceWOC+" "+priceWOCMedium);
 
		float tarifReference = palierReference/(float)priceWOC;
 		float tarifM = palierNormal/(float)priceWOCMedium;
		
		// For example, 100 energy at 1.00 gives 100 per unit and 500 at 4.00 gives 125, so the
		// label reads "+25%".
		string bonus=Mathf.Round((tarifM/tarifReference-1f ) * 100)+"%";
 
		mStarted = true;

		Text t= GetComponent<Text>();
		
		t.text ="+"+bonus;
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
