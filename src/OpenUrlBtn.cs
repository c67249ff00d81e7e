/*
 * Opens url in the browser, or url_fr when the language is "FR" and url_fr is non-empty.
 */
using UnityEngine;

public class OpenUrlBtn : MonoBehaviour
{
	public string url = "http://facebook.com";
	public string url_fr = string.Empty;
	
	public void Open () {
		if (i18n.GetInstance().GetLangue() == "FR" && url_fr != string.Empty)
			Application.OpenURL(url_fr);
		else
			Application.OpenURL(url);
	}
}
