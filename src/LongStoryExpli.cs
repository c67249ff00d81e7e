/*
 * Steps an explanation panel through translated texts, one per click, and then opens the secret
 * story panel. Open and Close slide the panel and tie Close to the back button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LongStoryExpli : MonoBehaviour {

	public GameObject expliGO;
	private int etape=1;
	private int nbEtape=3;
		public GameObject expliConfirm;


	public void Open(){	
		gameObject.GetComponent<TweenUIPosition>().PlayForward();
		BackButton.GetInstance().Register(Close);
	}

	public void Close(){
		gameObject.GetComponent<TweenUIPosition>().PlayReverse();
		BackButton.GetInstance().Unregister(Close);
		EventSystem.current.SetSelectedGameObject(transform.parent.Find("MenuBtn").gameObject);
	}

	public void OnClick(){
		// Starting at 1, the first two clicks show texts 2 and 3. Every click after that opens the
		// story panel.
		etape++;
        if (etape <= nbEtape)
        {
            expliGO.GetComponent<Text>().text = i18n.GetInstance().getTranslation("HISTOIRE_LONGUE_EXPLI_"+etape);
        }
        else
        {
            expliConfirm.GetComponent<LongStory>().Open();
            EventSystem.current.SetSelectedGameObject(expliConfirm.transform.Find("SecretStoryButton").gameObject);
        }
	}
}
