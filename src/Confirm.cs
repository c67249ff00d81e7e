/*
 * Shows a two-button native Android dialog and sends the answer to a yes callback or an optional
 * no callback. Start stores the instance, and GetInstance only returns it, so a Confirm must
 * already exist in the scene. Both Display overloads store the callbacks and the accept label,
 * then hook ClickOnAndroid and No to the plugin's click and cancel events. ClickOnAndroid picks
 * Yes or No from the clicked label.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Prime31;

public class Confirm : MonoBehaviour {
	private Confirm.CallbackEventHandler callback;
	private Confirm.CallbackEventHandler callback2;
	private string yesLabel;
	
	static private Confirm Instance = null;
	
	
	// Use this for initialization
	void Start () {
		Instance = this;
		
		int versiontheme = 4;
		Debug.Log("AndroidVersion.GetSDKLevel () "+AndroidVersion.GetSDKLevel ());
		if(AndroidVersion.GetSDKLevel () >= 23){
			versiontheme = 16974545;//theme light
			
		}
		Prime31.EtceteraAndroid.setAlertDialogTheme(versiontheme);
		
		
	}
	
	static public Confirm GetInstance(){
		return Instance;
	}
	
	
	public void Display (CallbackEventHandler c, string confirmText){
		callback = c;
		callback2 = null;
		yesLabel = i18n.GetInstance().getTranslation("OUI");
		Prime31.EtceteraAndroid.showAlert(i18n.GetInstance().getTranslation("ALERTE"), confirmText, i18n.GetInstance().getTranslation("OUI"), i18n.GetInstance().getTranslation("NON"));
		
		// Removing before adding leaves exactly one subscription, even when Display runs again
		// before the last dialog was answered.
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent -= ClickOnAndroid;
		Prime31.EtceteraAndroidManager.alertCancelledEvent -= No;
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent += ClickOnAndroid;
		Prime31.EtceteraAndroidManager.alertCancelledEvent += No;
	}

	public void Display (CallbackEventHandler c1, CallbackEventHandler c2, string confirmText, string btn1, string btn2){
		callback = c1;
		callback2 = c2;
		yesLabel = btn1;
		Prime31.EtceteraAndroid.showAlert(i18n.GetInstance().getTranslation("ALERTE"), confirmText, btn1, btn2);
		
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent -= ClickOnAndroid;
		Prime31.EtceteraAndroidManager.alertCancelledEvent -= No;
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent += ClickOnAndroid;
		Prime31.EtceteraAndroidManager.alertCancelledEvent += No;
	}
	
	/// <summary>
	/// The plugin passes the clicked button's text. The text counts as yes when it matches the
	/// translated yes or take label ignoring case, or equals the stored label exactly. Anything
	/// else, such as the no label, goes to No.
	/// </summary>
	public void ClickOnAndroid(string s){
		if(s.ToLower() == i18n.GetInstance().getTranslation("OUI").ToLower() 
		   ||  s.ToLower()  == i18n.GetInstance().getTranslation("MINIGAME_PRENDRE").ToLower()
		   ||  s == yesLabel){
			Yes();
		}else{
			No();
		}
	}
	
	// The handlers go before the callback runs, so a dialog the callback opens keeps its own.
	public void Yes(){
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent -= ClickOnAndroid;
		Prime31.EtceteraAndroidManager.alertCancelledEvent -= No;
		callback ();
	}
	
	public void No(){
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent -= ClickOnAndroid;
		Prime31.EtceteraAndroidManager.alertCancelledEvent -= No;
		if(callback2!=null)
			callback2 ();
	}

	public delegate void CallbackEventHandler();
}
