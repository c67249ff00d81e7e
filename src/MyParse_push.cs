/*
 * Registers the device for GCM push once and reports its token to the game server. Start begins
 * registration unless a saved flag says it was already done. FixedUpdate then polls for the token
 * and hands the first non-empty one to RegisterPushOnOnDB, which posts it and saves the flag.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;
using UnityEngine.UI;

public class MyParse_push : MonoBehaviour {
	
	private bool tokenSent=false;
	private bool Saved= false;
	private bool alreadyGetPushToken = false;
	public string[] AndroidSenderIds = new string[] { "YOUR_GCM_SENDER_ID" };
	public string urlRegisterPush = "gateway.php?action=push_register";
	
	// Use this for initialization
	void Start () {
		alreadyGetPushToken = (MyPlayerPrefs.GetInt ("alreadyGetPushToken", 0) == 1);
		if (!alreadyGetPushToken) {
			GCM.Initialize();
			GCM.Register( AndroidSenderIds );
		}
		
	}

	private void FixedUpdate()
	{

		if (Saved == true)
			return;
		if (tokenSent == true)
			return;

		if (!tokenSent && !alreadyGetPushToken) {
			string token=null;
			if (Amazon.isItAmazon())
				return;
			// A thrown UnityException also sets tokenSent, which stops polling for the rest of
			// this session.
			try{
			    token = GCM.GetRegistrationId();
			}catch (UnityException){
				tokenSent = true;
			}
			if (token != null && token != string.Empty)
			{
				tokenSent = true;
				RegisterPushOnOnDB("android", token);
			}
		}
	}
	
	public void RegisterPushOnOnDB(string platform,string token)
	{
		Debug.LogWarning ("RegisterPushOnOnDB " + platform);
		GetWWWCrypt GC = GetWWWCrypt.GetInstance();
		SortedDictionary<string, string> Data = new SortedDictionary<string, string>();
		Data.Add("platform", platform);
		Data.Add("token", token);
		GC.POST(urlRegisterPush, Data, SD2 => {
			
		}, delegate() {
			alreadyGetPushToken = false;
			MyPlayerPrefs.SetInt ("alreadyGetPushToken", 0);
		});
		// The flag is saved as soon as the POST is issued; a failed request clears it again, so the
		// next launch registers anew.
		alreadyGetPushToken = true;
		MyPlayerPrefs.SetInt ("alreadyGetPushToken", 1);
	}
	
}
