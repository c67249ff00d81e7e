/*
 * Starts OneSignal with the configured app id, then clears the lang and chapter tags and sends
 * them again with the current language and the saved chapitre value, which defaults to 1.
 */
using System.Collections.Generic;
using Prime31;
using UnityEngine;
using UnityEngine.UI;

public class MyOneSignal : MonoBehaviour {

	// Use this for initialization
	void Start () {
		OneSignal.Init(Config.GetInstance().OneSignalAppId,"YOUR_GCM_SENDER_ID");
		OneSignal.DeleteTags(new List<string> {"lang","chapter"});
		OneSignal.SendTags(new Dictionary<string,string> {{"lang",i18n.GetInstance().GetLangue()},{"chapter",MyPlayerPrefs.GetInt("chapitre",1).ToString()}});
	
	}
	

	
}
