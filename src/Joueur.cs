/*
 * Keeps one player object that signs the device in with the game server and reacts to the reply.
 * Start, and a return to the app after more than five minutes away, call ConnectOrRegister, which
 * posts device and account details. CallbackConnect then marks the config as connected, announces
 * any daily energy, reschedules the reminder notifications, stores the referral count for
 * GetNbFilleuls and starts the story screen. Device and advertising identifiers are read here, and
 * the first values seen are kept in MyPlayerPrefs. The daily reward video is offered by
 * videoDuJour and played by SeeVideoDuJour, which reports the viewing to the server.
 */
using UnityEngine;
using System.Collections.Generic;

public class Joueur : MonoBehaviour
{
	/// <summary>
	/// Set by ConnectOrRegister and cleared only at the end of CallbackConnect, so calls from Start
	/// and focus changes that overlap send a single request.
	/// </summary>
	private bool ConnectOrRegisterInProgress = false;
	/// <summary>
	/// Set in Awake to the component in the scene; GetInstance returns it.
	/// </summary>
	private static Joueur Instance;
	
	public string urlNbFilleul = "gateway.php?action=getnbfilleul";
	public string urlConnectOrRegister = "gateway.php?action=connect";
	public string urlLinkFB = "gateway.php?action=fblink";
	public string urlVideoDuJour = "gateway.php?action=videodujour";
	public GameObject WheelOfFortune;
	/// <summary>
	/// -1 means no server reply has arrived yet; GetNbFilleuls then parks its callback instead of
	/// answering.
	/// </summary>
	private int nbFilleuls = -1;
	/// <summary>
	/// The single callback waiting for the referral count; a later call to GetNbFilleuls before the
	/// reply replaces it.
	/// </summary>
	private GetWWWCrypt.CallbackEventHandler callbackFilleul;
	/// <summary>
	/// realtimeSinceStartup at the last loss of focus; it stays 0 until the app first loses focus.
	/// </summary>
	private float PauseTime = 0;
	public bool videoDuJourInProgress = false;

		
	void Awake()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		ConnectOrRegister ();
	}
	
	void OnApplicationFocus(bool status){
		Debug.Log("Time "+Time.realtimeSinceStartup);
		if(status){
			// Reconnects when no pause was ever recorded or the app was away over 300 seconds. For
			// example, focus lost at 100 s and back at 450 s gives 350 and reconnects, while back
			// at 350 s gives 250 and does not.
			if((PauseTime == 0) || ((Time.realtimeSinceStartup - PauseTime) > 300)){
				ConnectOrRegister();
			}
		}else{
			PauseTime = Time.realtimeSinceStartup;
		}
	}
	
	public static Joueur GetInstance()
	{
		if (Instance == null) {
			Instance = new Joueur ();
		}
		return Instance;
	}
	
	public string GetUserID ()
	{
		return GetDeviceId ();
	}
	
	public int GetIntUserID ()
	{
		string ShortId = UniqueId.GetUniqueIdShort ().ToLower ();
		// Strips every letter so only the digits of the short id remain.
		ShortId = ShortId.Replace ("a", string.Empty).Replace ("b", string.Empty).Replace ("c", string.Empty).Replace ("d", string.Empty).Replace ("e", string.Empty).Replace ("f", string.Empty).Replace ("g", string.Empty).Replace ("h", string.Empty).Replace ("i", string.Empty).Replace ("j", string.Empty).Replace ("k", string.Empty).Replace ("l", string.Empty).Replace ("m", string.Empty).Replace ("n", string.Empty).Replace ("o", string.Empty).Replace ("p", string.Empty).Replace ("q", string.Empty).Replace ("r", string.Empty).Replace ("s", string.Empty).Replace ("t", string.Empty).Replace ("u", string.Empty).Replace ("v", string.Empty).Replace ("w", string.Empty).Replace ("x", string.Empty).Replace ("y", string.Empty).Replace ("z", string.Empty);
		// int.Parse throws when no digits are left or when the digit string exceeds the int range.
		int intUserId = int.Parse (ShortId);  //hjust get back int from our new string.
		Debug.Log ("My Int Id = " + intUserId);
		return intUserId;
	}
	
	public static string GetIDFA ()
	{
		// Amazon devices get no advertising id and skip the Java calls below.
		if (Amazon.isItAmazon ()) {
			return string.Empty;
		}
		string AdvertisingID = string.Empty;
		bool isLimitAdTrackingEnabled = false;
		// Reaches the Google Play services advertising id client through JNI, passing the current
		// Unity activity as context.
		AndroidJavaClass mUnityPlayerClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"); //Retrieve Unity class
		AndroidJavaObject mUnityActivity = mUnityPlayerClass.GetStatic<AndroidJavaObject> ("currentActivity"); //retrieve Unity Activity
		AndroidJavaClass mAdsIdClient = new AndroidJavaClass ("com.google.android.gms.ads.identifier.AdvertisingIdClient"); // Retrieve companion class AdvertisingIdClient
		AndroidJavaObject mAdInfo = mAdsIdClient.CallStatic<AndroidJavaObject> ("getAdvertisingIdInfo", mUnityActivity); //Retrieve native class AdvertisingIdClient
		AdvertisingID = mAdInfo.Call<string> ("getId").ToString ();
		isLimitAdTrackingEnabled = mAdInfo.Call<bool> ("isLimitAdTrackingEnabled");
		// The Java references are released here rather than left to finalization.
		mAdInfo.Dispose ();
		mAdsIdClient.Dispose ();
		mUnityActivity.Dispose ();
		mUnityPlayerClass.Dispose ();
		Debug.Log ("Android Ads ID " + AdvertisingID);
		return AdvertisingID;
	}
	
	public static string GetLAT ()
	{
		if (Amazon.isItAmazon ()) {
			return "0";
		}
		bool isLimitAdTrackingEnabled = false;
		AndroidJavaClass mUnityPlayerClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"); //Retrieve Unity class
		AndroidJavaObject mUnityActivity = mUnityPlayerClass.GetStatic<AndroidJavaObject> ("currentActivity"); //retrieve Unity Activity
		AndroidJavaClass mAdsIdClient = new AndroidJavaClass ("com.google.android.gms.ads.identifier.AdvertisingIdClient"); // Retrieve companion class AdvertisingIdClient
		AndroidJavaObject mAdInfo = mAdsIdClient.CallStatic<AndroidJavaObject> ("getAdvertisingIdInfo", mUnityActivity); //Retrieve native class AdvertisingIdClient
		isLimitAdTrackingEnabled = mAdInfo.Call<bool> ("isLimitAdTrackingEnabled");
		// Reports "1" when the user has limited ad tracking, otherwise "0".
		if (isLimitAdTrackingEnabled) {
			return "1";	
		}
		return "0";
	}
	
	public string GetFirstIDFA ()
	{
		string first_idfa = MyPlayerPrefs.GetString ("first_idfa", string.Empty);
		// An empty stored value counts as not stored, so when GetIDFA returns empty the lookup
		// repeats on every call.
		if (first_idfa == string.Empty) {
			first_idfa = GetIDFA ();
			MyPlayerPrefs.SetString ("first_idfa", first_idfa);
		}
		return first_idfa;
	}
	
	public string GetDeviceId ()
	{
		return SystemInfo.deviceUniqueIdentifier;
	}
	
	public string GetFirstDeviceId ()
	{
		string first_DeviceId = MyPlayerPrefs.GetString ("first_device_id", string.Empty);
		// Stores the current device identifier the first time, so later calls return that first
		// value.
		if (first_DeviceId == string.Empty) {
			MyPlayerPrefs.SetString ("first_device_id", SystemInfo.deviceUniqueIdentifier);
			first_DeviceId = SystemInfo.deviceUniqueIdentifier;
		}
		return first_DeviceId;
	}
	
	public string GetLang ()
	{
		return Application.systemLanguage.ToString ();
	}
	
	public string GetPlatform ()
	{
		return Application.platform.ToString ();
	}
	
	public void GetNbFilleuls_www (GetWWWCrypt.CallbackEventHandler callback)
	{
		string UserID = UniqueId.GetUniqueIdShort ();
		GetWWWCrypt get = GetWWWCrypt.GetInstance ();
		SortedDictionary<string, string> SD = new SortedDictionary<string, string> ();
		SD.Add ("MyId", UserID);
		// On request failure the callback still runs, with a count of "0", so callers always
		// receive an "nb" entry.
		get.POST (urlNbFilleul, SD, callback, delegate() {
			SortedDictionary<string, string> SD_response = new SortedDictionary<string, string> ();
			SD_response.Add ("nb", "0");
			callback (SD_response);
		});
	}
	
	public void GetNbFilleuls (GetWWWCrypt.CallbackEventHandler callback)
	{
		SortedDictionary<string, string> SD_response = new SortedDictionary<string, string> ();
		// Answers at once from the count stored by CallbackConnect. Before that reply the callback
		// waits in callbackFilleul, and CallbackConnect calls back into this method.
		if (nbFilleuls >= 0) {
			SD_response.Add ("nb", nbFilleuls.ToString ());
			callback (SD_response);
		} else {
			callbackFilleul = callback;
		}
	}
	
	public void ConnectOrRegister ()
	{
		if (ConnectOrRegisterInProgress) {
			return;
		}
		// The flag stays set until CallbackConnect runs.
		ConnectOrRegisterInProgress = true;
		GetWWWCrypt get = GetWWWCrypt.GetInstance ();
		SortedDictionary<string, string> SD = new SortedDictionary<string, string> ();
		SD.Add ("shortId", UniqueId.GetUniqueIdShort ());
		SD.Add ("idfa", GetIDFA ());
		SD.Add ("idfv", SystemInfo.deviceUniqueIdentifier);
		SD.Add ("langue", i18n.GetInstance ().GetLangue ());
		SD.Add ("new_list", "1");
		SD.Add ("device", SystemInfo.deviceModel);
		SD.Add ("os", SystemInfo.operatingSystem);
		SD.Add ("resolution", Screen.width + "x" + Screen.height);
		SD.Add ("Portail_PlayerId", MyGameCenter.GetInstance ().PlayerId);
		SD.Add ("Portail_PortailName", MyGameCenter.GetInstance ().PortailName);
		
		// Sends the OS and device model to analytics before the request goes out.
		MyGameAnalytics.GetInstance ().TrackProgress (SystemInfo.operatingSystem + ":" + SystemInfo.deviceModel);
		// On failure the player sees a connection error, and once it is dismissed the Main scene
		// is loaded again.
		get.POST (urlConnectOrRegister, SD, CallbackConnect, delegate() {
			Alert.GetInstance ().Display (delegate {
				Application.LoadLevelAsync ("Main");
			}, i18n.GetInstance ().getTranslation ("ERROR_CONNEXION_SERVER"));
		});
	}
	
	public void CallbackConnect (SortedDictionary<string, string> SD)
	{
		
		
		
		Config.GetInstance ().Connected = true;
		// All notification handling runs only when the server grants a positive daily energy;
		// otherwise the scheduled notifications are left as they are.
		if ((SD.ContainsKey ("energieDuJour")) && (int.Parse (SD ["energieDuJour"]) > 0)) {
			Alert.GetInstance ().Display (delegate {
			}, i18n.GetInstance ().getTranslation ("VOUS_AVEZ_GAGNE_X_ENERGIE").Replace ("{X}", SD ["energieDuJour"]));
			Debug.Log ("ENERGIE DU JOUR " + SD ["energieDuJour"]);
			
			// Cancels the previous energy reminder by the id saved last time, before scheduling a
			// new one 24 hours ahead.
			LocalNotification.CancelNotification (MyPlayerPrefs.GetInt ("localnotif_nrj", 0));
			int Notif = -1;
			string bundleAppend = string.Empty;
			// The bundle identifier selects a suffix for the translation keys; the first bundle
			// and any unlisted one use no suffix.
			if (Config.GetInstance ().Bundle == "net.talritor.cartercorp.gabriel") {
				bundleAppend = string.Empty;
			} else if (Config.GetInstance ().Bundle == "net.talritor.cartercorp.matt") {
				bundleAppend = "_MATT";
			} else if (Config.GetInstance ().Bundle == "net.talritor.cartercorp.ryan") {
				bundleAppend = "_RYAN";
			} else if (Config.GetInstance ().Bundle == "net.talritor.cartercorp.colin") {
				bundleAppend = "_COLIN";
			} else if (Config.GetInstance ().Bundle == "net.talritor.mysteryspell.drogo") {
				bundleAppend = "_DROGO";
			}
			
			// Random.Range with int bounds excludes the upper one, so the key ends in _1 or _2,
			// e.g. "NOTIF_ENERGIE_2" when there is no suffix. The returned id is saved so the next
			// connection can cancel it.
			Notif = LocalNotification.LocalShedule (24 * 3600, HistoireGoogleFU.GetInstance ().ReplaceTokensInString (i18n.GetInstance ().getTranslation ("NOTIF_ENERGIE" + bundleAppend + "_" + Random.Range (1, 3))), true, 1);
			MyPlayerPrefs.SetInt ("localnotif_nrj", Notif);
			
			// All seven absence reminders are cancelled each time, so only the set scheduled below
			// stays pending.
			LocalNotification.CancelNotification (MyPlayerPrefs.GetInt ("localnotif_2j", 0));
			LocalNotification.CancelNotification (MyPlayerPrefs.GetInt ("localnotif_3j", 0));
			LocalNotification.CancelNotification (MyPlayerPrefs.GetInt ("localnotif_5j", 0));
			LocalNotification.CancelNotification (MyPlayerPrefs.GetInt ("localnotif_7j", 0));
			LocalNotification.CancelNotification (MyPlayerPrefs.GetInt ("localnotif_10j", 0));
			LocalNotification.CancelNotification (MyPlayerPrefs.GetInt ("localnotif_15j", 0));
			LocalNotification.CancelNotification (MyPlayerPrefs.GetInt ("localnotif_30j", 0));
			// Absence reminders are rescheduled only when ChapitreMax exceeds the saved chapter
			// plus one, with the chapter defaulting to 1. ChapitreMax 10 with chapter 3 gives 10 >
			// 4 and schedules them; chapter 9 gives 10 > 10, which is false.
			if (Config.GetInstance ().ChapitreMax > (MyPlayerPrefs.GetInt ("chapitre", 1) + 1)) {
				// The delays in hours are 46, 72, 120, 168, 240, 358 and 718, and each id is
				// stored under its own key for the next cancel.
				Notif = LocalNotification.LocalShedule (46 * 3600, HistoireGoogleFU.GetInstance ().ReplaceTokensInString (i18n.GetInstance ().getTranslation ("NOTIF_ABSENT" + bundleAppend + "_" + Random.Range (1, 3))), true, 1);
				MyPlayerPrefs.SetInt ("localnotif_2j", Notif);
				Notif = LocalNotification.LocalShedule (72 * 3600, HistoireGoogleFU.GetInstance ().ReplaceTokensInString (i18n.GetInstance ().getTranslation ("NOTIF_ABSENT" + bundleAppend + "_" + Random.Range (1, 3))), true, 1);
				MyPlayerPrefs.SetInt ("localnotif_3j", Notif);
				Notif = LocalNotification.LocalShedule (120 * 3600, HistoireGoogleFU.GetInstance ().ReplaceTokensInString (i18n.GetInstance ().getTranslation ("NOTIF_ABSENT" + bundleAppend + "_" + Random.Range (1, 3))), true, 1);
				MyPlayerPrefs.SetInt ("localnotif_5j", Notif);
				Notif = LocalNotification.LocalShedule (168 * 3600, HistoireGoogleFU.GetInstance ().ReplaceTokensInString (i18n.GetInstance ().getTranslation ("NOTIF_ABSENT" + bundleAppend + "_" + Random.Range (1, 3))), true, 1);
				MyPlayerPrefs.SetInt ("localnotif_7j", Notif);
				Notif = LocalNotification.LocalShedule (240 * 3600, HistoireGoogleFU.GetInstance ().ReplaceTokensInString (i18n.GetInstance ().getTranslation ("NOTIF_ABSENT" + bundleAppend + "_" + Random.Range (1, 3))), true, 1);
				MyPlayerPrefs.SetInt ("localnotif_10j", Notif);
				Notif = LocalNotification.LocalShedule (358 * 3600, HistoireGoogleFU.GetInstance ().ReplaceTokensInString (i18n.GetInstance ().getTranslation ("NOTIF_ABSENT" + bundleAppend + "_" + Random.Range (1, 3))), true, 1);
				MyPlayerPrefs.SetInt ("localnotif_15j", Notif);
				Notif = LocalNotification.LocalShedule (718 * 3600, HistoireGoogleFU.GetInstance ().ReplaceTokensInString (i18n.GetInstance ().getTranslation ("NOTIF_ABSENT" + bundleAppend + "_" + Random.Range (1, 3))), true, 1);
				MyPlayerPrefs.SetInt ("localnotif_30j", Notif);
			}
			// Adds the summary for the "comeback" group at 46 hours, scheduled whether or not the
			// absence reminders were; its id is not kept.
			LocalNotification.LocalSheduleGroup (46 * 3600, HistoireGoogleFU.GetInstance ().ReplaceTokensInString (i18n.GetInstance ().getTranslation ("NOTIF_ABSENT" + bundleAppend + "_" + Random.Range (1, 3))), true, 1);
		}
		if (SD.ContainsKey ("nbFilleuls")) {
			// Stores the referral count and answers a callback that was waiting for it.
			nbFilleuls = int.Parse (SD ["nbFilleuls"]);
			HistoireGoogleFU.GetInstance ().TimeConsumingNbFilleul = nbFilleuls;
			if (callbackFilleul != null) {
				GetNbFilleuls (callbackFilleul);
				callbackFilleul = null;
			}
		}
		// Cleared before the screen starts, which allows the next reconnection.
		ConnectOrRegisterInProgress = false;
		HistoireGoogleFU.GetInstance ().LoadAndPlayScreen ();
	}
	
	public void videoDuJour ()
	{
		if (videoDuJourInProgress) {
			return;
		}
		
		// Offered only while the config flag allows it. Both SeeVideoDuJour and declining clear
		// the flag, so the offer is made once until the config sets it again.
		if (!Config.GetInstance ().video_jour) {
			return;
		}
		
		videoDuJourInProgress = true;
		
		// MyIronSource is checked before MyVidCoin; when neither has a video, nothing is shown. An
		// offer stays in progress until it is answered.
		if (MyIronSource.GetInstance ().Available ()) {
			
			Confirm.GetInstance ().Display (SeeVideoDuJour, delegate {
				videoDuJourInProgress = false;
				Config.GetInstance ().video_jour = false;
			}, i18n.GetInstance ().getTranslation ("VIDEO_APRES_MINIJEU"), 
                i18n.GetInstance().getTranslation("OUI"), i18n.GetInstance().getTranslation("NON"));
		} else if (MyVidCoin.GetInstance ().VideoAvailable) {
			Confirm.GetInstance ().Display (SeeVideoDuJour, delegate {
				videoDuJourInProgress = false;
				Config.GetInstance ().video_jour = false;
			}, i18n.GetInstance ().getTranslation ("VIDEO_APRES_MINIJEU"), 
                i18n.GetInstance().getTranslation("OUI"), i18n.GetInstance().getTranslation("NON"));
		} else {
			videoDuJourInProgress = false;
		}
	}
	
	public void SeeVideoDuJour ()
	{
		videoDuJourInProgress = false;
		// Cleared before playback, so the offer is not repeated even if the video does not
		// complete.
		Config.GetInstance ().video_jour = false;
		
		if (MyIronSource.GetInstance ().Available ()) {
			// The completion callback reports the viewing to the server with an empty body. The
			// reply content is ignored; only a failure shows an error and reloads Main.
			MyIronSource.GetInstance ().PlayVideo (delegate {
				Debug.Log ("SeeVideoDuJour MyIronSource");
				
				GetWWWCrypt get = GetWWWCrypt.GetInstance ();
				SortedDictionary<string, string> SD = new SortedDictionary<string, string> ();
				get.POST (urlVideoDuJour, SD, delegate(SortedDictionary<string,string> SD2) {	
					
				}, delegate() {
					Alert.GetInstance ().Display (delegate {
						Application.LoadLevelAsync ("Main");
					}, i18n.GetInstance ().getTranslation ("ERROR_CONNEXION_SERVER"));
				});
			});
		} else if (MyVidCoin.GetInstance ().VideoAvailable) {
			MyVidCoin.GetInstance ().PlayVideo (delegate {
				Debug.Log ("SeeVideoDuJour MyVidCoin");
				
				GetWWWCrypt get = GetWWWCrypt.GetInstance ();
				SortedDictionary<string, string> SD = new SortedDictionary<string, string> ();
				get.POST (urlVideoDuJour, SD, delegate(SortedDictionary<string,string> SD2) {	
					
				}, delegate() {
					Alert.GetInstance ().Display (delegate {
						Application.LoadLevelAsync ("Main");
					}, i18n.GetInstance ().getTranslation ("ERROR_CONNEXION_SERVER"));
				});
			});
		}
	}
	
	/// <summary>
	/// Posts an empty body to urlLinkFB. A reply with "ok" equal to "1" confirms the link and runs
	/// c after the alert is dismissed, any other value says the account is already linked, and a
	/// failed request does nothing.
	/// </summary>
	public void FBLink (string fbid, Callback c)
	{
		GetWWWCrypt get = GetWWWCrypt.GetInstance ();
		SortedDictionary<string, string> SD = new SortedDictionary<string, string> ();
		get.POST (urlLinkFB, SD, delegate(SortedDictionary<string,string> SD2) {	
			if (SD2 ["ok"] == "1") {
				Alert.GetInstance ().Display (delegate {
					c ();
				}, i18n.GetInstance ().getTranslation ("FB_COMPTE_LIE"));
			} else {
				Alert.GetInstance ().Display (delegate {
				}, i18n.GetInstance ().getTranslation ("FB_COMPTE_DEJA_LIE"));
			}
		}, delegate() {
		});
	}
}
