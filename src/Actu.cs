/*
 * The news popup. A server reply with an "actu_id" shows its "actu" text once per id: the id is
 * remembered, and the popup slides in with its TweenUIPosition (set to register with the back key,
 * which closes it).
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Actu : MonoBehaviour {
	private static Actu Instance;
	public GameObject Popup;
	public Text Text;

	void Awake () {
		Instance = this;
	}

	public static Actu GetInstance () {
		return Instance;
	}

	public void CallbackGetActu (SortedDictionary<string, string> SD) {
		string id = SD["actu_id"];
		if (MyPlayerPrefs.GetString("actu_id", string.Empty) == id)
			return;
		MyPlayerPrefs.SetString("actu_id", id);
		if (SD.ContainsKey("actu"))
			Text.text = SD["actu"];
		Popup.GetComponent<TweenUIPosition>().PlayForward();
	}
}
