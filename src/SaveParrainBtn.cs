/*
 * Drives the referral code input. A code that is already saved fills the sibling InputField, which
 * is then locked with the button hidden. A click sends the typed code to the SaveParrain on the
 * object named "Scripts" and locks the input the same way.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveParrainBtn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		string existingParrain = MyPlayerPrefs.GetString("parrainId", string.Empty);
		if (existingParrain != string.Empty){
			this.gameObject.transform.parent.Find("InputField").GetComponent<InputField>().text = existingParrain;
			this.gameObject.SetActive(false);
			this.gameObject.transform.parent.Find("InputField").GetComponent<InputField>().enabled = false;
		}
	}
	
	public void OnClick()
	{
		string Code = this.gameObject.transform.parent.Find("InputField").GetComponent<InputField>().text;
		GameObject.Find("Scripts").GetComponent<SaveParrain>().Save(Code);
		// Locking happens before the server answers. If the POST fails nothing is saved, so Start
		// leaves the field editable on the next launch.
		this.gameObject.SetActive(false);
		this.gameObject.transform.parent.Find("InputField").GetComponent<InputField>().enabled = false;
	}
}
