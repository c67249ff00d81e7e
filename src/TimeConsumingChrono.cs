/*
 * Counts down to the end timestamp from HistoireGoogleFU and shows the remaining time on this
 * Text. When no time is left, or none is known yet, it clears the text and makes the parent Button
 * interactable with a white normal colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeConsumingChrono : MonoBehaviour {
	public float? secondesAvantFin;

	void Update () {
		if (secondesAvantFin == null) {	
			Debug.Log(HistoireGoogleFU.GetInstance().TimeConsumingTimeStamp+" "+GetTimeStamp.GetInstance().GetLastServerTime());
			// The remaining time is computed once, as soon as both timestamps are positive. For
			// example, end 1000 and server time 940 give 60 seconds, and an end in the past is
			// clamped to 0. Until then the value stays null.
			if (HistoireGoogleFU.GetInstance().TimeConsumingTimeStamp > 0 && GetTimeStamp.GetInstance().GetLastServerTime() > 0)
				secondesAvantFin = Mathf.Max (0,HistoireGoogleFU.GetInstance().TimeConsumingTimeStamp - GetTimeStamp.GetInstance().GetLastServerTime());
		}
		
		if (secondesAvantFin == null) {
			this.gameObject.GetComponent<Text>().text = "";
			
			gameObject.transform.parent.GetComponent<Button>().interactable = true;
			var colors = gameObject.transform.parent.GetComponent<Button>().colors;
			colors.normalColor = new Color(1f, 1f, 1f, 1f);
			gameObject.transform.parent.GetComponent<Button>().colors = colors;
			
		}
		else {
			// After that single read, the countdown runs on local frame time rather than on fresh
			// server time.
			secondesAvantFin -= Time.deltaTime;		
			
			if (secondesAvantFin <= 0f) {
				this.gameObject.GetComponent<Text>().text = "";
			
				gameObject.transform.parent.GetComponent<Button>().interactable = true;
				var colors = gameObject.transform.parent.GetComponent<Button>().colors;
				colors.normalColor = new Color(1f, 1f, 1f, 1f);
				gameObject.transform.parent.GetComponent<Button>().colors = colors;
			}
			else {
				string s = ReadableTime.SecondesToReadableTime((float)secondesAvantFin);
				this.gameObject.GetComponent<Text>().text = s;
			}
		}
	}
}
