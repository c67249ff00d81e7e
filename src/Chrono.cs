/*
 * After Go, counts sec seconds down in fixed steps and writes the remaining time into the sibling
 * Text as mm:ss, or as hh:mm:ss once it passes an hour. It also raises end and calls the callback
 * once time runs out.
 */
using UnityEngine;
using System;

using UnityEngine.UI;

public class Chrono : MonoBehaviour {
	public delegate void CallbackEventHandler();

	Chrono.CallbackEventHandler callback;

	float startTime;
	bool started;
	float elapseTime;
	bool DisableAfterTime;
	public float sec = -1f;
	public bool end;

	public void SetSec(float s){
		sec = s;
		// The object is activated only for positive durations; zero or negative leaves it as it
		// is.
		if(sec > 0f){
			this.gameObject.SetActive(true);
		}
	}

	public void SetCallback(bool _DisableAfterTime , Chrono.CallbackEventHandler c){
		callback = c;
		DisableAfterTime = _DisableAfterTime;
	}

	public void Go(){
			startTime = elapseTime;
			started = true;
	}

	void Display(){
				// For example, sec 90 with 30 seconds elapsed leaves 60 and shows "01:00"; 3725
				// seconds shows "01:02:05".
				float remain =  sec - (elapseTime - startTime);
				if( remain <= 0f){
					remain =  0f;
					end = true;
					// This fires on every fixed step after the end, unless DisableAfterTime
					// deactivates the object and so stops the updates.
					if(callback != null)callback();

						if(DisableAfterTime){
							this.gameObject.SetActive(false);
						}

				}
				TimeSpan t = TimeSpan.FromSeconds( remain );

				string answer = string.Empty;

				if(t.Hours>0){
					answer = string.Format("{0:D2}:{1:D2}:{2:D2}",  t.Hours,		            
					                       t.Minutes,		            
					                       t.Seconds);
				}else{
							answer = string.Format("{0:D2}:{1:D2}", 
							                       t.Minutes, 
							                       t.Seconds);
				}
				GetComponent<Text>().text = answer;
	}


	void FixedUpdate()
	{
		if(started){
			elapseTime += Time.fixedDeltaTime;
		
			Display();

		}

	}

}
