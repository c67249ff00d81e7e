/*
 * Runs scripted visual effects on its object: iTween fades, a slide between two points, and a
 * static vibrate helper. defaultX and defaultY start at -1000 as a not-yet-captured marker;
 * SaveDefaultXY stores the first real position once, and Reset snaps back to it with full alpha.
 * bFadeIn and bFadeOut record which fade last ran, so EndEffectNOW can replay it with zero
 * duration to finish it at once. Translation parses a five-string parameter array and overwrites
 * the saved position with the array's base coordinates.
 */
using UnityEngine;
using System.Collections;

public class FX : MonoBehaviour
{
	/// <summary>
	/// -1000 means unset, so an object whose real x is exactly -1000 is captured again on every
	/// SaveDefaultXY call.
	/// </summary>
	float defaultX = -1000;
	float defaultY = -1000;
	
	Color colorStart;
	Color colorEnd;
	string[] paramsTranslation;
	bool bFadeIn;
	bool bFadeOut;
	
	public static void Vibrate()
	{

		// Vibrates only when a VibrationMute instance exists and reports vibration as available.
		if (VibrationMute.GetInstance() != null && VibrationMute.GetInstance().VibrationAvailable()) {
			Handheld.Vibrate ();
			Debug.Log ("viiiiiibration");
		}
	}

	public void SaveDefaultXY()
	{
		if (defaultX == -1000) {
			defaultX = this.transform.position.x;
			defaultY = this.transform.position.y;
		}
	}
	
	IEnumerator Reset()
	{
		paramsTranslation = null;
		bFadeIn = false;
		bFadeOut = false;
		
		this.SaveDefaultXY ();
		this.transform.position = new Vector3 (defaultX, defaultY, this.transform.position.z);
		
		iTween.FadeTo(this.gameObject,iTween.Hash("alpha", 1,"time",0));
		
		yield return 1;
	}
	
	void EndEffectNOW()
	{
		// Replaying with duration 0 jumps to the fade's end alpha; fade-out is chosen if both
		// flags are set.
		if (bFadeOut)
			StartCoroutine(this.FadeOut(0));
		else if (bFadeIn)
			StartCoroutine(this.FadeIn (0));
	}
	
	IEnumerator FadeOut(float d)
	{
		Debug.Log ("FadeOut " + d);
		// The first fade-out forces alpha to 1 and waits 0.01 s so the fade starts from opaque;
		// later calls fade from whatever alpha is current.
		if (!bFadeOut) {
			bFadeOut = true;
			iTween.FadeTo(this.gameObject,iTween.Hash("alpha", 1,"time",0, "includechildren",true));
			yield return new WaitForSeconds(0.01f);
		}
		iTween.FadeTo(this.gameObject,iTween.Hash("alpha", 0,"time",d, "includechildren",true));
		bFadeIn = false;
	}
	
	IEnumerator FadeIn(float d)
	{
		// FadeFrom animates from alpha 0 back to the current alpha; the flag stops it from
		// repeating until Reset or FadeOut clears it.
		if (!bFadeIn) {
			iTween.FadeFrom(this.gameObject,iTween.Hash("alpha", (float) 0,"time",d, "includechildren",true));
			yield return 1;
			bFadeIn = true;
		}
	}

	Vector3 Destination;
	Vector3 LastDestination;

	IEnumerator Translation(string[] param)
	{
		// Expected order is direction, distance, time, base x, base y; a short array throws with
		// HistoireGoogleFU's chapitre, scene and phrase so the failing line can be traced.
		if (param.Length < 5) 
			throw new System.Exception ("translation " + HistoireGoogleFU.GetInstance().chapitre + " " + HistoireGoogleFU.GetInstance().scene + " " + HistoireGoogleFU.GetInstance().phrase);

		paramsTranslation = param;
		
		string dir = paramsTranslation[0];
		float distance = 0;
		try {
			distance = float.Parse(paramsTranslation[1]);
		} 
		catch(System.Exception e) {
			throw new System.Exception("translation 1 "+e.Message+" "+dir+" "+paramsTranslation[1]+" "+HistoireGoogleFU.GetInstance().chapitre + " " + HistoireGoogleFU.GetInstance().scene + " " + HistoireGoogleFU.GetInstance().phrase);
		}
		float time = 0;
		try {
			time = float.Parse(paramsTranslation[2]);
		}
		catch(System.Exception e) {
			throw new System.Exception("translation 2 "+e.Message+" "+dir+" "+paramsTranslation[2]+" "+HistoireGoogleFU.GetInstance().chapitre + " " + HistoireGoogleFU.GetInstance().scene + " " + HistoireGoogleFU.GetInstance().phrase);
		}
		
		Destination = this.transform.position;
		this.SaveDefaultXY ();
		
		try {

			defaultX = float.Parse(paramsTranslation[3]);
		}
		catch(System.Exception e) {
			throw new System.Exception("translation 3 "+e.Message+" "+dir+" "+paramsTranslation[3]+" "+HistoireGoogleFU.GetInstance().chapitre + " " + HistoireGoogleFU.GetInstance().scene + " " + HistoireGoogleFU.GetInstance().phrase);
		}
		
		try {
			
			defaultY = float.Parse(paramsTranslation[4]);
		}
		catch(System.Exception e) {
			throw new System.Exception("translation 4 "+e.Message+" "+dir+" "+paramsTranslation[4]+" "+HistoireGoogleFU.GetInstance().chapitre + " " + HistoireGoogleFU.GetInstance().scene + " " + HistoireGoogleFU.GetInstance().phrase);
		}

		Destination = this.transform.position;
		this.SaveDefaultXY ();
		defaultX = float.Parse(paramsTranslation[3]);
		defaultY = float.Parse(paramsTranslation[4]);
		
		// Trace with base (0,2) and distance 3: "horizontal" jumps to (3,2) and slides back to
		// (0,2); "horizontalout" snaps to the pre-call position and slides out to (3,2).
		this.transform.position = new Vector3 (defaultX, defaultY, this.transform.position.z);
		
		if (dir == "horizontalout")
			this.transform.position = new Vector3 (defaultX + distance, defaultY, this.transform.position.z);
		if (dir == "verticalout")
			this.transform.position = new Vector3 (defaultX, defaultY + distance, this.transform.position.z);
		
		if (dir == "horizontal")
			Destination = new Vector3 (defaultX + distance, defaultY, this.transform.position.z);
		if (dir == "vertical")
			Destination = new Vector3 (defaultX, defaultY + distance, this.transform.position.z);
		
		LastDestination = this.transform.position;
		
		this.transform.position = Destination;

		// The slide takes a third of the parsed time, and each step goes through setPosition.
		iTween.ValueTo(this.gameObject, iTween.Hash("from", Destination, "to",LastDestination, "time",time/3, "easetype", "linear","onupdate", "setPosition","oncomplete","setLastPosition"));

		
		yield return 1;
	}

	void setPosition(Vector3 p)
	{
		this.transform.localPosition = p;
	}
	void setLastPosition()
	{
		
	}
}
