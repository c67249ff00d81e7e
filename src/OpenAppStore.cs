/*
 * Sends the player to the publisher's store page, either straight away or after a translated
 * confirmation popup whose callback calls Open.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenAppStore : MonoBehaviour {

	public GameObject ConfirmTextPopup;

	public string urlApple = "itms://itunes.com/apps/<publisher_name>";
	public string urlAndroid = "market://search?q=pub:<publisher_name>";

	public void Open()
	{
		Application.OpenURL(urlAndroid);
	}

	public void ConfirmBeforeOpen() {
		Confirm C = ConfirmTextPopup.GetComponent<Confirm>();
		C.Display(delegate() { this.Open(); }, i18n.GetInstance().getTranslation("PLUS_DE_JEUX_CONFIRM"));
	}

}
