/*
 * Each frame, sizes the orthographic camera so one world unit spans floatable screen pixels.
 */
using UnityEngine;

public class PixelPerfect : MonoBehaviour {
	public float floatable = 100.0f;
	
	void Update () {
		// Example: 1080 px height, full viewport and 100 give 5.4, which makes the view 10.8 units
		// tall.
		GetComponent<Camera>().orthographicSize = Screen.height * gameObject.GetComponent<Camera>().rect.height / floatable/2.0f;
	}
}
