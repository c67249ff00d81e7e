/*
 * Slides the invite popup in and out, keeping Close registered with the back button while the
 * popup is open.
 */
using UnityEngine;

public class invite : MonoBehaviour {
  public GameObject InvitePopup;
  public invite() {
  }
  public void Close() {
    InvitePopup.GetComponent<TweenUIPosition>().PlayReverse();
    BackButton.GetInstance().Unregister(Close);
  }
  public void Open() {
    BackButton.GetInstance().Register(Close);
    InvitePopup.GetComponent<TweenUIPosition>().PlayForward();
  }
}
