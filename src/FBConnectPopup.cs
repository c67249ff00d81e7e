/*
 * Slides a Facebook-connect popup in and out with its tween, registering Close with the back
 * button while shown and moving UI selection to the connect button, then back to MenuBtn.
 */
using UnityEngine;

public class FBConnectPopup : MonoBehaviour {

	private static FBConnectPopup instance;
	public static FBConnectPopup GetInstance() {
		return instance;
	}

	void Start () {
		// Set in Start, so GetInstance returns null until this object has started.
		instance = this;
	}

	public void Open() {
		BackButton.GetInstance().Register(Close);
		GetComponent<TweenUIPosition>().PlayForward();
		UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(transform.Find("container/FBConnect").gameObject);
	}
	public void Close() {
		BackButton.GetInstance().Unregister(Close);
		GetComponent<TweenUIPosition>().PlayReverse();
		UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(transform.parent.Find("MenuBtn").gameObject);
	}
}
