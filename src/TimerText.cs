/*
 * Counts secondesAvantFin down each frame and shows it as readable time. At zero or below it
 * deactivates its parent, which also stops this script's updates.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerText : MonoBehaviour {
	public float secondesAvantFin;

	void Update () {	
		secondesAvantFin -= Time.deltaTime;
		
		if (secondesAvantFin <= 0)
			gameObject.transform.parent.gameObject.SetActive(false);
		
		string s = ReadableTime.SecondesToReadableTime(secondesAvantFin);
		this.GetComponent<Text>().text = s;
		
	}
}
