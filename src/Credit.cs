/*
 * At start, fills the three credit labels by putting the inspector strings in place of the {X}
 * placeholder in their translated templates.
 */
using UnityEngine;
using UnityEngine.UI;

public class Credit : MonoBehaviour { 
	public GameObject TextIdee;
	public GameObject TextBible;
	public GameObject TextAuteurs;
	public string idee=string.Empty;
	public string bible=string.Empty;
	public string auteurs=string.Empty;
	
	// Use this for initialization
	void Start () {
		// A template without {X} is shown unchanged.
		TextIdee.GetComponent<Text>().text = i18n.GetInstance().getTranslation("CREDIT_IDEE_ORIGINALE").Replace("{X}",  idee);
		TextBible.GetComponent<Text>().text = i18n.GetInstance().getTranslation("CREDIT_BIBLE").Replace("{X}",  bible);
		TextAuteurs.GetComponent<Text>().text = i18n.GetInstance().getTranslation("CREDIT_AUTEURS").Replace("{X}",  auteurs);
		
	}
	
	
}
