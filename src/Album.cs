/*
 * The album of images won in the story. LastBtnNavigation is the button that gets the focus back
 * when a zoomed image closes. A server reply with an "image" value (names separated by commas)
 * unlocks those images, as HistoireGoogleFU.GainImage does for an image won on a screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Album : MonoBehaviour {
	private static Album Instance;
	public Button LastBtnNavigation;

	void Awake () {
		Instance = this;
	}

	public static Album GetInstance () {
		return Instance;
	}

	public void CallbackGetImageGain (SortedDictionary<string, string> SD) {
		foreach (string name in SD["image"].Split(',')) {
			if (name == string.Empty)
				continue;
			MyPlayerPrefs.SetInt("imagegain_" + name, 1);
			HistoireGoogleFU.GetInstance().hashImagesGains[name] = 1;
		}
	}
}
