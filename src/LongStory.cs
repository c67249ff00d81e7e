/*
 * Drives a panel that opens a secret story step, which the player reaches through enough influence
 * or by buying it. Init sets the target step and the influence test, and ClickOnEtapeSecrete
 * either enters the step or starts a purchase. A purchase is confirmed in two ways: the store's
 * completion message, or a server check. The check runs on resume, and also every few seconds
 * while the panel is open and the story phrase is unchanged. Entering the step fades the screen,
 * moves the story, and closes this panel and the explanation panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Prime31;
using System.Collections.Generic;

public class LongStory : MonoBehaviour {

		private int etapeSecrete;
		private string influenceCondition;
		private int influenceValeur;
		public string url = "gateway.php?action=ab_get&ab_key=secret";
		public string urlCheckIfWebPurchase = "gateway.php?action=web_purchase_secret_check";
		public string productId;
		public GameObject ExpliGO;
		/// <summary>
		/// Shared polling state: the flag turns polling on, phrase holds the story position when
		/// the purchase began, and elapseTime counts up to the interval.
		/// </summary>
		static public bool checkIfPurshased = false;
		static public string phrase="";
		static public float elapseTime=0;
		static public float secondesBetweenCheckServer = 10;

	// Use this for initialization
	void Start () {
		Messenger.AddListener<string>(Banque.PURCHASE_COMPLETE, callback);
	}

	void Update(){
			if (checkIfPurshased) {
				// Polling stops once the story has moved past the saved phrase. Otherwise the
				// server is asked every 10 seconds with the default interval.
				if (phrase != HistoireGoogleFU.GetInstance ().phrase.ToString ()) {
					checkIfPurshased = false;
				} else {
					elapseTime += Time.deltaTime;
					if (elapseTime > secondesBetweenCheckServer) {
						elapseTime = 0;
						StartCoroutine (CheckIfWebPurchase ());
					}
				}
			}
		}

		/// <summary>
		/// Every return from pause checks at once, whether polling is on or not.
		/// </summary>
		void OnApplicationPause (bool pause){
			if (!pause) {
				StartCoroutine (CheckIfWebPurchase ());
			}
		}

		public IEnumerator CheckIfWebPurchase(){
			GetWWWCrypt W = GetWWWCrypt.GetInstance ();
			SortedDictionary<string,string> SD = new SortedDictionary<string,string> ();
			SD.Add ("histoire",HistoireGoogleFU.GetInstance().histoire.ToString());
			SD.Add ("chapitre",HistoireGoogleFU.GetInstance().chapitre.ToString());
			SD.Add ("scene",HistoireGoogleFU.GetInstance().scene.ToString());
			SD.Add ("phrase",HistoireGoogleFU.GetInstance().phrase.ToString());

			W.POST(urlCheckIfWebPurchase, SD, new GetWWWCrypt.CallbackEventHandler(CallbackCheckIfWebPurchase), delegate()	{ });

			yield return 1;
		}
		public void CallbackCheckIfWebPurchase(SortedDictionary<string,string> SD){
			// The reply must hold an integer under ok. Only 1 counts as bought: it stops polling
			// and enters the step.
			int response = int.Parse (SD["ok"]);
			if (response == 1) {
				checkIfPurshased = false;
				LetsGoEtapeSecrete ();
			}
		}
		public void callback(string sku){
			// Accepts the bare id or the id with the config prefix that ClickOnBanque sends. The
			// saved flag lets ConditionOK pass later without enough influence.
			if (sku == productId || sku == (Config.GetInstance().inAppRoot + productId) ) {
				LetsGoEtapeSecrete ();
				MyPlayerPrefs.SetInt ("histoire_longue_" + etapeSecrete + "_" + influenceValeur, 1);

				ExpliGO.GetComponent<LongStoryExpli>().Close ();
				Close ();
			}
		}
		private void LetsGoEtapeSecrete(){
			FadeOut.GetInstance().RestoreFader();
			// The story changes inside the fade, once the screen is covered, and the fader is
			// removed at the end.
			Fader.Instance.FadeIn(2.0f).Pause(0.5f).StartCoroutine(this, LetsGoEtapeSecrete2()).FadeOut(2.0f).StartCoroutine(this, FadeOut.GetInstance().DestroyFader());
			
			ExpliGO.GetComponent<LongStoryExpli>().Close ();
			Close ();
		}
		private IEnumerator LetsGoEtapeSecrete2(){
			HistoireGoogleFU.GetInstance().ClickOnLongStory(etapeSecrete);
			yield break;
		}
	
		public void LetsGoEtapeNormale(){
			// On yes, both panels close and the normal step starts half a second later. On no,
			// nothing happens.
			Confirm.GetInstance().Display(delegate() {
				Close();
				ExpliGO.GetComponent<LongStoryExpli>().Close ();
				StartCoroutine(WaitAndGoEtapeNormale());
			}, i18n.GetInstance().getTranslation("HISTOIRE_LONGUE_CONFIRM_NORMALE_EXPLI"));
		}
		private IEnumerator WaitAndGoEtapeNormale(){
			yield return new WaitForSeconds(0.5f);
			HistoireGoogleFU.GetInstance().ClickOnPnjTexte();

		}
		public void ClickOnEtapeSecrete(){
			if (ConditionOK ()) 
				LetsGoEtapeSecrete ();
			else
				ClickOnBanque ();
		}
		public void Init(int _etapeSecrete, string _influenceCondition, int _influenceValeur){
			etapeSecrete = _etapeSecrete;
			influenceCondition = _influenceCondition;
			influenceValeur = _influenceValeur;
		}


		private bool ConditionOK(){
			bool retour=false;
			int Influence = HistoireGoogleFU.GetInstance().GetInfluence();
			// An unknown operator leaves the result false, so only a saved purchase can pass.
			// Example: with >= and 50, influence 50 passes and 49 fails.
			if (influenceCondition == "<")
				retour = Influence < influenceValeur;
			else if (influenceCondition == "<=")
				retour = Influence <= influenceValeur;
			else if (influenceCondition == ">")
				retour = Influence > influenceValeur;
			else if (influenceCondition == ">=")
				retour = Influence >= influenceValeur;
		
		if (MyPlayerPrefs.GetInt ("histoire_longue_" + etapeSecrete + "_" + influenceValeur, 0)==1)
			retour = true;

			return retour;
		}
	
		

		public void Open(){

		if (ConditionOK())
			transform.Find("Expli").GetComponent<Text>().text = i18n.GetInstance().getTranslation("HISTOIRE_LONGUE_ASSEZ_INFLUENCE");
		else
			transform.Find("Expli").GetComponent<Text>().text = i18n.GetInstance().getTranslation("HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE");

			gameObject.GetComponent<TweenUIPosition>().PlayForward();
			BackButton.GetInstance().Register(Close);

			checkIfPurshased = true;
		}

		public void Close(){
			EventSystem.current.SetSelectedGameObject(transform.parent.Find("MenuBtn").gameObject);
			gameObject.GetComponent<TweenUIPosition>().PlayReverse();
			BackButton.GetInstance().Unregister(Close);

			checkIfPurshased = false;
		}

		public void ClickOnBanque(){
			GetWWWCrypt W = GetWWWCrypt.GetInstance();
			SortedDictionary<string,string> SD = new SortedDictionary<string,string>();
			W.POST(url, SD, delegate(SortedDictionary<string,string> SD2) {
				if(SD2.ContainsKey("cohorte")){
					// The cohort replaces the id's last character. For example, an id ending in 1
					// with cohort 3 ends in 3.
					productId = productId.Substring(0, productId.Length-1);
					productId += SD2["cohorte"];
				}


				// Polling starts before the store opens, so the server check can confirm the
				// purchase if no store message arrives.
				checkIfPurshased = true;
				phrase = HistoireGoogleFU.GetInstance ().phrase.ToString ();

				Banque.purchase(Config.GetInstance().inAppRoot+ productId);

			}, delegate()
			{
				
			});
		}
	
}
