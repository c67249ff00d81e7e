/*
 * Slides a menu panel in and out from a button and switches the button background and down
 * navigation to match. It closes the menu on the back button or after secBeforeClose seconds open.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuOpen : MonoBehaviour
{
	private bool AlreadyOpen = false;
	public GameObject Menu;
	public float elapseTime = 0f;
	public float secBeforeClose = 4f;
	public GameObject NavigationNextOpen;
	public GameObject NavigationNextClose;

	public void Open ()
	{
		elapseTime = 0;
		BackButton.GetInstance ().Register (Close);
		GetComponent<SwitchBackgroundImage> ().Toggle ();
		// Both Open and Close call toggles, so the two calls must alternate; Toggle keeps them in
		// step with AlreadyOpen.
		Menu.GetComponent<TweenUIPosition> ().PlayToggle ();
		AlreadyOpen = true;
		// Navigation is a struct, so the edited copy must be assigned back to the button.
		Navigation MyNavigation = GetComponent<Button>().navigation;
		MyNavigation.selectOnDown = NavigationNextOpen.GetComponent<Button>();
		GetComponent<Button>().navigation = MyNavigation;
	}
	public void Close ()
	{
		BackButton.GetInstance ().Unregister (Close);
		GetComponent<SwitchBackgroundImage> ().Toggle ();
		Menu.GetComponent<TweenUIPosition> ().PlayToggle ();
		AlreadyOpen = false;
		Navigation MyNavigation = GetComponent<Button>().navigation;
		MyNavigation.selectOnDown = NavigationNextClose.GetComponent<Button>();
		GetComponent<Button>().navigation = MyNavigation;
	}
	
	public void Toggle ()
	{
		if (AlreadyOpen) {
			Close ();
		} else {
			Open ();
		}
	}
	
	void Update ()
	{
		if (AlreadyOpen) {
			elapseTime+=Time.deltaTime;
			// The default is 4 seconds, and Open resets the timer, so each opening gets the full
			// time.
			if(elapseTime>secBeforeClose){
				elapseTime = 0f;
				Close();
			}
		}
	}
}
