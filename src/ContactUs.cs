/*
 * Opens the device mail client on a support message. The subject is localised, and the body lists
 * diagnostics: the unique id, the Facebook id when logged in, bundle and version, OS, device, the
 * story position when a story exists, and the language.
 */
using UnityEngine;
using UnityEngine.UI;


public class ContactUs : MonoBehaviour {
	
	public void OnClick() {
		string s = string.Empty;
		
		
 		s = "mailto:"+Config.GetInstance().supportEmail+"?";
		// EscapeURL encodes spaces as '+', which mail clients show literally, so each '+' becomes
		// %20.
		s+= "subject="+WWW.EscapeURL(i18n.GetInstance().getTranslation("SUPPORT_TITLE")).Replace("+","%20")+"&";
		
		s+="body=";
		// %0a is a line feed: the body starts with three blank lines and a separator, leaving room
		// above the diagnostics.
		s+="%0a%0a%0a-----%0a";
		s+="Id%20:%20"+UniqueId.GetUniqueId()+"%0a";
				
		if(Facebook.Unity.FB.IsLoggedIn){
			s+="FB%20:%20"+FBCaller.GetFBUserId() +"%0a";
		}
		
 		
		s+="Bundle%20:%20"+ Config.GetInstance().Bundle +"%20/%20"+ CurrentBundleVersion.version +"%0a";
		s+="OS%20:%20"+WWW.EscapeURL(SystemInfo.operatingSystem).Replace("+","%20")+"%0a";
		s+="Device%20:%20"+WWW.EscapeURL(SystemInfo.deviceModel).Replace("+","%20")+"%0a";	
		if(HistoireGoogleFU.GetInstance() != null ){
			s+="H%20:%20"+HistoireGoogleFU.GetInstance().chapitre+"/"+HistoireGoogleFU.GetInstance().scene+"/"+HistoireGoogleFU.GetInstance().phrase+"%0a";
		}
		
		s+="Lang%20:%20"+i18n.GetInstance().GetLangue().Replace("+","%20")+"%0a";
		
 		
		Debug.Log(s);
 		Application.OpenURL(s);
}
}
