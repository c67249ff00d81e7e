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
		Hashtable args = new Hashtable();
		args.Add("from", Origine);
		args.Add("to", Destination);
		args.Add("time", Duration);
		args.Add("easetype", mode);
		// iTween sends each tweened value by message name, so TweenedAlpha must keep its name and
		// float parameter.
		args.Add("onupdate", "TweenedAlpha");
		if (pingPong)
		{
			args.Add("oncomplete", "PlayReverse");
		}
		iTween.ValueTo(gameObject, args);

		if (backButtonRegister)
		{
			// Pressing back then fades the overlay out, and PlayReverse removes this registration
			// again.
			BackButton.GetInstance().Register(PlayReverse);
		}
	}

	public void PlayReverse () {
		played = false;
		Hashtable args = new Hashtable();
		args.Add("from", Destination);
		args.Add("to", Origine);
		args.Add("time", Duration);
		args.Add("easetype", mode);
		args.Add("onupdate", "TweenedAlpha");
		if (pingPong)
		{
			args.Add("oncomplete", "PlayForward");
		}
		iTween.ValueTo(gameObject, args);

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
