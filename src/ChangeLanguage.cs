/*
 * Opens and closes a language popup with a UI tween and forwards a language choice to the
 * translator. While the popup is open, Close sits on the back-key stack and controller focus moves
 * between the popup and the menu button.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ChangeLanguage : MonoBehaviour {

	public GameObject LanguagePopup=null;
	public GameObject TransfertButton=null;

	 
	// Use this for initialization
	void Start () {

	}
	
public void Change(string newLangue){
	 i18n.GetInstance().ChangeLanguage(newLangue);
	}
	

	public void Close(){
		LanguagePopup.GetComponent<TweenUIPosition>().PlayReverse();
		// Unregistering here keeps the back key from calling Close again after a button has
		// already closed the popup.
		BackButton.GetInstance().Unregister(Close); 		
		EventSystem.current.SetSelectedGameObject(LanguagePopup.transform.parent.Find("MenuBtn").gameObject);
	}
	
	public void Open(){
		// Close is registered before the popup shows, so the back key closes the popup first.
		BackButton.GetInstance().Register(Close); 
		LanguagePopup.GetComponent<TweenUIPosition>().PlayForward();
		EventSystem.current.SetSelectedGameObject(LanguagePopup.transform.Find("CloseBtn").gameObject);


				// The transfer button shows only when Facebook connect is enabled and no Facebook
				// user is logged in yet.
				if(Config.GetInstance().FBConnectAvailable){
					 
					if( FBCaller.GetFBUserId() == null){
							TransfertButton.SetActive(true);
						}else{
							TransfertButton.SetActive(false);
					}
				}

	}
}
