/*
 * Pauses or resumes all game audio through AudioListener.pause and shows the matching sprite on
 * this object's Image. The choice is saved under "sound_mute" so that Start restores it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundMute : MonoBehaviour {
	public bool bmute;
	public Sprite sound_off;
	public Sprite sound_on;	
	
	void Start () {
		int savedMute = MyPlayerPrefs.GetInt("sound_mute",0);
		bmute = (savedMute==1);
		SoundCheck();		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ToggleSound() {
		int mute = 0; 
		bmute = !bmute;
		if(bmute) mute=1; else mute = 0;
		MyPlayerPrefs.SetInt("sound_mute",mute);
		SoundCheck();
	}
	
	private void SoundCheck() {
		if(bmute) {
			AudioListener.pause = true;
			gameObject.GetComponent<Image>().sprite = sound_off;
		}
		else {
			AudioListener.pause = false;
			gameObject.GetComponent<Image>().sprite = sound_on;
		}
	}
	
	void OnApplicationPause(bool Pause) {
		// Audio always pauses while the app is paused. On resume the saved state is reapplied, so
		// a muted game stays silent.
		if(!Pause) SoundCheck(); else AudioListener.pause = true;
	}
}
