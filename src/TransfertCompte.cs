/*
 * Shows this device's unique id as the account-transfer code and can open a mail draft that
 * contains it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TransfertCompte : MonoBehaviour {

	public Text MyCode;

	
	
	// Use this for initialization
	void Start () {
		MyCode.text = UniqueId.GetUniqueId();
	}
	
	public void AutoEmail() {
		string url = string.Empty;
		// Builds a mailto link with no recipient and the app name as subject. The body holds
		// "(AppName Bundle)" and then the translated code label with the id, using %20 for spaces
		// and %0a for line breaks.
		url = "mailto:?";
		url+="subject="+Config.GetInstance().AppName+"&";
		url+="body=";
		url+= "("+Config.GetInstance().AppName+"%20"+Config.GetInstance().Bundle+")"+"%0a";
		url+= i18n.GetInstance().getTranslation("VOTRE_CODE").Replace(" ","%20")+"%20:%20"+UniqueId.GetUniqueId()+"%0a";
		
		Debug.Log(url);
		Application.OpenURL(url);
	}
	
	public void Fusion() {		
		Confirm.GetInstance().Display(()=> { }, i18n.GetInstance().getTranslation("CONFIRM_FUSION_COMPTE"));
	}
}
