/*
 * Sends signed POST requests to the configured host and routes verified replies. POST joins the
 * caller's fields, in key order from the SortedDictionary, as "key=value&", and hashes that with
 * CryptoKey appended to get the checksum. Device, player and platform fields are added outside the
 * signed string. WaitForRequest rebuilds the same kind of string from every JSON key except
 * checksum; only on a match does it dispatch recognised keys to other singletons and call the
 * caller's callback.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System;
using SimpleJSON;

public class GetWWWCrypt : MonoBehaviour 
{
	private static GetWWWCrypt Instance;
	public string CryptoKey = string.Empty;
	public string apps = string.Empty;
	
	GetWWWCrypt ()
	{}
	
	public void Start()
	{
		CryptoKey = Config.GetInstance().CryptoKey;
		apps = Config.GetInstance().apps;
	}
	
	public static GetWWWCrypt GetInstance()
	{
		if (Instance == null) {
			Instance = new GameObject ("GetWWWCryptContainer").AddComponent<GetWWWCrypt> ();
			//le premier ne passe pas par le start
			Instance.CryptoKey = Config.GetInstance().CryptoKey;
			Instance.apps = Config.GetInstance().apps;
		}
		return Instance;
	}
	
	public delegate void CallbackEventHandler(SortedDictionary<string, string> post);
	public delegate void CallbackEventErrorHandler();
	
	public WWW POST(string url, SortedDictionary<string, string> post, CallbackEventHandler callback,CallbackEventErrorHandler callbackError)
	{
		WWWForm form = new WWWForm ();
		url = Config.GetInstance().host+url;

		// An empty apps value is refilled from Config, together with CryptoKey, before the request
		// is built.
		if (apps == string.Empty) {
			CryptoKey = Config.GetInstance().CryptoKey;
			apps = Config.GetInstance().apps;
			Debug.LogWarning("apps is empty APPS IS EMPTY APPS IS EMPTY APPS IS EMPTY APPS IS EMPTY");
		}
		
		string postString = string.Empty;
		// Example: fields {b:2, a:1} iterate as a then b, giving "a=1&b=2&"; the checksum covers
		// only these, not the fields added below.
		foreach(KeyValuePair<string, string> POST in post)
		{
			form.AddField (POST.Key, POST.Value);
			postString += POST.Key+"="+POST.Value+"&";
		}
		
		string check = this.GetCheckSum (postString);
		
		form.AddField ("apps", apps);
		form.AddField ("longId", UniqueId.GetUniqueId());
		form.AddField ("Portail_PlayerId", MyGameCenter.GetInstance().PlayerId);
		form.AddField ("Portail_PortailName", MyGameCenter.GetInstance().PortailName);
		
		
		form.AddField ("connect_idfa", Joueur.GetIDFA ());
		form.AddField ("connect_idfv", SystemInfo.deviceUniqueIdentifier);

		form.AddField ("connect_idfa_first", Joueur.GetInstance().GetFirstIDFA ());
		form.AddField ("connect_idfv_first", Joueur.GetInstance().GetFirstDeviceId());
		
		if (FBCaller.GetFBUserId () != null) 
			form.AddField ("fbid", FBCaller.GetFBUserId ());
	
		if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated) 
			form.AddField ("gpid", GooglePlayGames.PlayGamesPlatform.Instance.localUser.id);


		form.AddField ("checksum", check);

		form.AddField ("platform", "android");
		form.AddField ("version", CurrentBundleVersion.shortVersion);
		
		Debug.LogWarning ("POST " + url+" "+postString+" "+check+" "+apps+" "+UniqueId.GetUniqueId());
		
		WWW www =  new WWW (url, form);
		
		StartCoroutine(WaitForRequest(www,callback,callbackError));
		return www;
	}
	
	IEnumerator WaitForRequest(WWW www, CallbackEventHandler callback, CallbackEventErrorHandler callbackError)
	{
		yield return www;
		
		
		// Replies longer than 409600 characters are dropped without calling either callback.
		if (www.text.Length > 409600) {
			Debug.LogWarning("RETURN WWW 409600 "+www.text.Length);
			yield break;
		}
		
		if (www.error == null)
		{
			Debug.Log("WWW Ok!: " + www.text.Substring(0,Mathf.Min(80960,www.text.Length))+ " "+callback);
			
			bool ok = false;
			
			SortedDictionary<string, string> SD = new SortedDictionary<string, string>();
			JSONNode J = SimpleJSON.JSON.Parse(www.text);
			
			string S = string.Empty;
			// The reply string follows the JSON's own key order, so the server must sign its
			// fields in that order.
			foreach(string jkey in J.Keys) {
				if (jkey != "checksum") {
					S+=jkey+"="+J[jkey].Value.ToString()+"&";
					SD.Add(jkey, J[jkey].Value.ToString());
				}
			}
			
			string checksum = GetCheckSum(S);
			Debug.Log(checksum+" "+J["checksum"].Value.ToString());
			Debug.Log(S);
			
			// On a mismatch nothing is dispatched and the caller's callback is not invoked.
			if (this.ChecksumValid(S, J["checksum"].Value.ToString())) {

				if (SD.ContainsKey("image")) {
					Album.GetInstance().CallbackGetImageGain(SD);
				}
				
				if (SD.ContainsKey("token") ) {
					Debug.LogWarning("TOKEN "+SD["token"]);
					
					JSONNode _T = SimpleJSON.JSON.Parse(SD["token"]);
					HistoireGoogleFU.GetInstance().CallbackLoadTokens(_T);
				}
				if (SD.ContainsKey("actu_id") ) {                           
					Actu.GetInstance().CallbackGetActu(SD);
                                        
				}
				if (SD.ContainsKey("version_ok") ) {
					Config.GetInstance().CallbackCheckVersion(SD);
				}	
				if (SD.ContainsKey("cohorte") ) {
					Config.GetInstance().CallbackGetAbBanque(SD);
				}	
				if (SD.ContainsKey("energie") ) {
					// The energie key also requires energie_bonus in the same reply, or the lookup
					// throws.
					Energie.GetInstance().DisplayNRJ( int.Parse(SD["energie"]), int.Parse(SD["energie_bonus"]));
				}

				if (SD.ContainsKey("minigame")) {
					MiniGame.GetInstance().Pastille.GetComponent<Pastille>().SetBadge(int.Parse(SD["minigame"]));
				}

				if (SD.ContainsKey("pastille")) {
					int p = int.Parse(SD["pastille"]);
					for(int i=0; i<PastillePointer.GetInstance().pastille.Length; i++)
						PastillePointer.GetInstance().pastille[i].GetComponent<Pastille>().SetBadge(p);
				}
				
				if (SD.ContainsKey("promo") ) {
					Earlybird.GetInstance().CallbackGetServerPromo(SD);

				}
				if (SD.ContainsKey("chapitre_max") ) {
					Config.GetInstance().ChapitreMax = int.Parse(SD["chapitre_max"]);
				}	

				// A promo reply also feeds GetTimeStamp: timestamp is copied to time, and Add
				// throws if the reply already carries both.
				if (SD.ContainsKey("promo")) {

					if (SD.ContainsKey("timestamp")) {
						SD.Add ("time", SD["timestamp"]);
					}
					if (SD.ContainsKey ("time")) {
						GetTimeStamp.CallbackGetServerTime (SD);
					}
				}

				// A reload value of 1 restores the fader, fades it in and reloads Main.
				if (SD.ContainsKey ("reload") && int.Parse(SD["reload"]) == 1) {
					Debug.Log ("Reload Reload Reload Reload Reload !!");
					FadeOut.GetInstance ().RestoreFader ();
					Fader.Instance.FadeIn (0);
					Application.LoadLevelAsync ("Main");
				}
				// histoire_progression 1 reloads Main only while HistoireGoogleFU's chapitre,
				// scene and phrase are all 1.
				if (SD.ContainsKey ("histoire_progression")
				    && int.Parse(SD["histoire_progression"]) == 1 
				    && HistoireGoogleFU.GetInstance().chapitre == 1
				    && HistoireGoogleFU.GetInstance().scene == 1
				    && HistoireGoogleFU.GetInstance().phrase == 1
				    ) {
					Debug.Log ("Reload Reload Reload Reload Reload !!");
					Application.LoadLevelAsync ("Main");
				}

				if (SD.ContainsKey ("video_jour")) {
					Config.GetInstance().video_jour = ( int.Parse(SD["video_jour"]) == 1);
				}				
				ok = true;
				
			} else {
				Debug.LogError("Checksum non valide");
				Debug.LogError(S+"  "+checksum+" "+J["checksum"].Value.ToString());

				Debug.LogError(checksum+" <-> "+J["checksum"].Value.ToString());
			}
			
			// Config's NoCallbackNow suppresses the caller's callback even after a valid reply;
			// the dispatch above has already run.
			if (ok && !Config.GetInstance().NoCallbackNow)
				callback.Invoke(SD);
			
		}
		else
		{
			Debug.Log("WWW Error: "+ www.error);
			// The error callback runs first, then the exception ends the coroutine.
			callbackError.Invoke();
			throw new System.Exception("getwww2 "+www.error);
		}
	}
	
	private string GetCheckSum(string text)
	{ 
		Debug.LogWarning ("CHECKSUM " + text + "  " + MD5.Md5Sum (text + CryptoKey));
		return MD5.Md5Sum (text + CryptoKey);
	}
	
	
	/// <summary>
	/// Exact, case-sensitive comparison of the recomputed checksum with the received one.
	/// </summary>
	bool ChecksumValid(string text, string checksum)
	{
		return (this.GetCheckSum (text).Equals (checksum));
		
	}
}
