/*
 * Every frame fills the translated "TIME_CONSUMING_FILLEUL" template, putting the count in place
 * of {X} and the objective in place of {Y} (for example 2 and 5). Once the count reaches the
 * objective, it makes the parent Button interactable, and it never sets it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeConsumingFilleul : MonoBehaviour {
	float timeElapse = 0;

	void Update () {
		timeElapse += Time.deltaTime;
		if(timeElapse > 6) timeElapse = 0;
		int nbFilleul = HistoireGoogleFU.GetInstance().TimeConsumingNbFilleul;
		int objective = HistoireGoogleFU.GetInstance().TimeConsumingNbFilleulObjective;
		if(nbFilleul >= objective)
			gameObject.transform.parent.gameObject.GetComponent<Button>().interactable = true;
			
		string s = i18n.GetInstance().getTranslation("TIME_CONSUMING_FILLEUL");
		s = s.Replace("{X}",nbFilleul.ToString());
		s = s.Replace("{Y}",objective.ToString());
		
		this.gameObject.GetComponent<Text>().text = s;
	}
}
