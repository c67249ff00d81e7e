/*
 * Replaces a Text label with its translation once, at Start. The key field is used, or the label's
 * current text when the key is empty, and the result can be upper-cased.
 */
using UnityEngine;

public class MyLocalize : MonoBehaviour 
{
	public string key;
	public bool UpperCase = false;
	private bool mStarted = false;
	private i18n Translator;
	
	void Start () {
		Translator = i18n.GetInstance();
		
		mStarted = true;
		OnLocalize();
	}
	
	void OnLocalize ()
	{
		UnityEngine.UI.Text lab = GetComponent<UnityEngine.UI.Text>();
		
		if (string.IsNullOrEmpty(key) && lab != null)
		{
			key = lab.text;
		}
		
		string tr = Translator.getTranslation(key);
		
		if (UpperCase == true)
		{
			tr = tr.ToUpper();
		}


		// When the key is still empty, the label is left unchanged.
		if (!string.IsNullOrEmpty(key))
		{
			lab.text = tr;
		}
	}
	
}
