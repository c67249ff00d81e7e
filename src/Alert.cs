/*
 * Shows a one-button native Android alert and runs the caller's callback when that button is
 * pressed. GetInstance builds a host object on first use, and Start picks the dialog theme from
 * the SDK level. Display hooks Yes and No to the plugin's click and cancel events. Both handlers
 * clear the pending flag and unhook themselves, but only Yes runs the callback.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class Alert : MonoBehaviour {
	private Alert.CallbackEventHandler callback;
	
	static private Alert Instance = null;
	/// <summary>
	/// Set while a dialog is open. Any Display call made in that time is dropped, along with its
	/// callback.
	/// </summary>
	bool InProgress;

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
	static public Alert GetInstance(){ 
		if (Instance == null) {
			Instance = new GameObject ("AlertContainer").AddComponent<Alert> ();
		}
		return Instance;
	}
	
	public void Display (CallbackEventHandler c, string confirmText){
		if (InProgress)
			return;
		InProgress=true;

		callback = c;		
		Prime31.EtceteraAndroid.showAlert(i18n.GetInstance().getTranslation("ALERTE"), confirmText, i18n.GetInstance().getTranslation("OK"));
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent += Yes;
		Prime31.EtceteraAndroidManager.alertCancelledEvent += No;
	}
	public void Yes(string s){
		InProgress=false;
		if(callback!=null)
			callback ();
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent -= Yes;
		Prime31.EtceteraAndroidManager.alertCancelledEvent -= No;
	}
	
	void No(){
		InProgress=false;
		Prime31.EtceteraAndroidManager.alertButtonClickedEvent -= Yes;
		Prime31.EtceteraAndroidManager.alertCancelledEvent -= No;
	}

	public delegate void CallbackEventHandler();
}
