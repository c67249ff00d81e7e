/*
 * Stores the vibration choice under "vibration_mute" (1 means off) and shows the sound_off or
 * sound_on sprite to match. Other code asks VibrationAvailable through the static instance, and
 * GetInstance returns null until Start has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class VibrationMute : MonoBehaviour {
	public bool bmute;
	public Sprite sound_off;
	public Sprite sound_on;	
	
	static VibrationMute instance;
	
	public static VibrationMute GetInstance() {
		return instance;
	}
	
	// Use this for initialization
	void Start () {
		instance = this;
		int savedMute = MyPlayerPrefs.GetInt("vibration_mute",0);
		bmute = (savedMute==1);
		VibrationCheck();		
	}
	
	public bool VibrationAvailable() {
		return !bmute;
	}
	
	public void ToggleVibration() {
		int mute = 0; 
		bmute = !bmute;
		if(bmute) mute=1; else mute = 0;
		MyPlayerPrefs.SetInt("vibration_mute",mute);
		VibrationCheck();
	}
	
	private void VibrationCheck() {
		if(bmute) {
			gameObject.GetComponent<Image>().sprite = sound_off;
		}
		else {
			gameObject.GetComponent<Image>().sprite = sound_on;
		}
	}
	
	void OnApplicationPause(bool Pause) {
		VibrationCheck();
	}
}
