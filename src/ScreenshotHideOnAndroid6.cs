using UnityEngine;

public class ScreenshotHideOnAndroid6 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if (AndroidVersion.GetSDKLevel()>=23)
			gameObject.SetActive(false);
	}
}
