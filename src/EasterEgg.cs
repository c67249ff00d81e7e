/*
 * Watches clicks on this collider for a secret rhythm: each entry of sequence is a click count to
 * make in one burst. Completing every step opens the sibling ClickToZoom once.
 */
using UnityEngine;

public class EasterEgg : MonoBehaviour {
	public float pauseBetweenSequence=1f;
	public float pauseBeforeEnd=3f;

	public float ElapseTime=0f;
	public int nbClick=0;

	public int step=0;
	public int[] sequence ;
	bool already=false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
 
		if(nbClick>0){
			ElapseTime+=Time.deltaTime;
 			

			if(ElapseTime> pauseBeforeEnd){ 
				ElapseTime=0f;
				nbClick=0;
				step=0;
			}else{
				// A burst is accepted only after pauseBetweenSequence has passed with the exact
				// count; for example, with {2,3}, two clicks, a pause of more than 1 second, then
				// three clicks.
				if(ElapseTime>pauseBetweenSequence){
					if(step < sequence.Length && nbClick == sequence[step]){
							ElapseTime=0f;
							nbClick=0;
							step++;

					}

				}else{
					// Clicking past the expected count before the pause starts over from the first
					// step.
					if(step < sequence.Length && nbClick > sequence[step]){
							ElapseTime=0f;
							nbClick=0;
							step = 0;

					}
				}
			}

			 
		}
		
		// already makes the zoom happen only once per component lifetime.
		if(step >= sequence.Length && ! already){
			already = true;
			transform.gameObject.GetComponent<ClickToZoom>().Zoom();
		}
	}


	
	void OnMouseDown(){
		nbClick++;
	}
}
