/*
 * Loads nextScene once the time summed over fixed steps in playSince reaches Delay seconds.
 */
using UnityEngine;

public class AutoSwitchScene : MonoBehaviour {
	public float playSince=0f;
	public string nextScene="accueil";
	public float Delay=2f;
	void FixedUpdate () {
		playSince +=Time.deltaTime;
		if(playSince >= Delay){
			Application.LoadLevel(nextScene);
		}
	}
}
