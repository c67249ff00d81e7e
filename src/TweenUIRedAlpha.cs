/*
 * Fades the alpha of this object's Image between Origine and Destination with iTween, always
 * keeping the same red tint. The played flag records the last direction so PlayToggle can pick the
 * opposite one. In pingPong mode each finished tween starts the other, looping from Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TweenUIRedAlpha : MonoBehaviour {

	public float Origine = 0f;
	public float Destination = 0f;
	public float Duration = 1f;
	public iTween.EaseType mode;
	private bool played=false;
	public bool backButtonRegister = false;
	public bool pingPong=false;
	void Start () {
		if (pingPong)
		{
			PlayForward();
		}
	}
	
	public void PlayForward () {

		played = true;
		Hashtable hashPosition = new Hashtable();
		hashPosition.Add("from", Origine);
		hashPosition.Add("to", Destination);
		hashPosition.Add("time", Duration);
		hashPosition.Add("easetype", mode);
		// iTween sends each tweened value by message name, so TweenedAlpha must keep its name and
		// float parameter.
		hashPosition.Add("onupdate", "TweenedAlpha");
		if (pingPong)
		{
			hashPosition.Add("oncomplete", "PlayReverse");
		}
		iTween.ValueTo(gameObject, hashPosition);

		if (backButtonRegister)
		{
			// Pressing back then fades the overlay out, and PlayReverse removes this registration
			// again.
			BackButton.GetInstance().Register(PlayReverse);
		}
	}

	public void PlayReverse () {
		played = false;
		Hashtable hashPosition = new Hashtable();
		hashPosition.Add("from", Destination);
		hashPosition.Add("to", Origine);
		hashPosition.Add("time", Duration);
		hashPosition.Add("easetype", mode);
		hashPosition.Add("onupdate", "TweenedAlpha");
		if (pingPong)
		{
			hashPosition.Add("oncomplete", "PlayForward");
		}
		iTween.ValueTo(gameObject, hashPosition);

		if (backButtonRegister)
		{
			BackButton.GetInstance().Unregister(PlayReverse);
		}	

	}
	public void PlayToggle () {
		if (played)
		{
			PlayReverse();
		}
		else
		{
			PlayForward();			
		}
	}

	public void TweenedAlpha(float f)
	{
		gameObject.GetComponent<Image>().color = new Color(196.0f/255.0f, 26.0f/255.0f,32.0f/255.0f,f);

	}

}
