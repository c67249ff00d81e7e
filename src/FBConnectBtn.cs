/*
 * Keeps a Facebook connect button's label and account linking in step with the SDK's login state.
 * Update polls FB.IsInitialized and runs OnInitComplete once, guarded by OnInitCompleteYet, which
 * Logout clears so the label can be refreshed again. Toggle logs in or out. The auth callback and
 * the logout polling coroutine both end in OnInitComplete, which sets the label text and, on a
 * linking button, may reload Main or call Joueur's FBLink with the user id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine.UI;


public class FBConnectBtn : MonoBehaviour {

	/// <summary>
	/// Set by OnInitComplete so that Update's initialization check fires only once; Logout resets
	/// it.
	/// </summary>
	bool OnInitCompleteYet = false;

	public bool LinkAccount = false;
	/// <summary>
	/// Only Toggle sets this, and only on a LinkAccount button, so FBLink is never called on a
	/// linking button before Toggle has run.
	/// </summary>
	bool bCanLink = false;
	public bool LinkingInProgress;

	void CallFBInit()
	{
	}
	

	void Update()
	{
		if (FB.IsInitialized && OnInitCompleteYet == false) {
			OnInitComplete();
		}
	}

	void OnInitComplete()
	{
		OnInitCompleteYet = true;
		if (FB.IsLoggedIn) {
			Debug.LogWarning("FB Already : "+FBCaller.GetFBUserId());

			if(LinkAccount) {
				Text label = gameObject.transform.Find("Text").gameObject.GetComponent<Text>();
				label.text = i18n.GetInstance().getTranslation("FB_CONNECT");
				// When a link was flagged as in progress, the fader is restored and faded in, Main
				// is reloaded, and the flag is cleared.
				if(LinkingInProgress) {
					FadeOut.GetInstance().RestoreFader();
					Fader.Instance.FadeIn(0);
					Application.LoadLevelAsync("Main");
					LinkingInProgress = false;
				}
				if(bCanLink) 
					Joueur.GetInstance().FBLink(FBCaller.GetFBUserId(),
				                            			delegate() {
														FBConnectPopup.GetInstance().Close();
				});
			} else {
				Text label = gameObject.transform.Find("Text").gameObject.GetComponent<Text>();
				label.text = i18n.GetInstance().getTranslation("FB_DISCONNECT");
			}
		} else {
			
			Text label = gameObject.transform.Find("Text").gameObject.GetComponent<Text>();
			label.text = i18n.GetInstance().getTranslation("FB_CONNECT");
		}
	}
	public void linkingInProgress() {
		LinkingInProgress = true;
	}
	public void Login() {
		FB.LogInWithReadPermissions(new List<string>() {"public_profile","email","user_friends"}, AuthCallback);
	}
	public void Logout() {
		FB.LogOut();
		OnInitCompleteYet = false;
		StartCoroutine("CheckForSuccessfulLogout");
	}
	
	/// <summary>
	/// FB.IsLoggedIn may still be true right after FB.LogOut, so this coroutine restarts itself
	/// every 0.1 s until it turns false and then refreshes the label.
	/// </summary>
	IEnumerator CheckForSuccessfulLogout() {
		if(FB.IsLoggedIn) {
			//Wait 0.1 seconds before we check again
			yield return new WaitForSeconds(0.1f);
			StartCoroutine("CheckForSuccessfulLogout");
		} else {
			OnInitComplete();
		}
	}

	public void Toggle()
	{
		if(LinkAccount)
			bCanLink = true;
		if(FB.IsLoggedIn ) {

			Logout();

		} else {

			Login();

		}
	}

	void AuthCallback(IResult result)
    {
        if (FB.IsLoggedIn) {
			OnInitComplete();
			Debug.LogWarning("facebook AuthCallback #"+FBCaller.GetFBUserId()+"#");
		}  else {
			
            Debug.LogWarning("User cancelled login");
        }
    }

}
