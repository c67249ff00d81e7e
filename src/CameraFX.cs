/*
 * Runs one-second eased zoom and pan animations on the main camera through iTween. Other code sets
 * MustZoom, MustTranslate or MustBoth, and Update consumes each flag once. The static instance
 * gives callers access to the component.
 */
using UnityEngine;

public class CameraFX : MonoBehaviour {
	public bool MustZoom;
	
	public bool MustTranslate; 
	public Vector3 TranslateFinish;
	
	public bool MustBoth;  
	
	public float orthographicSize=10f;
	
	
	CameraShake CS=null; 
    static CameraFX instance =null; 

	public static CameraFX GetInstance(){
		return instance;
	} 
  

	// Use this for initialization
	void Start () {
		instance=this;
	}

	// Update is called once per frame
	void Update () {
	 	 
		// MustBoth is only a shortcut: it raises both other flags and clears itself, so both
		// animations start in the same frame.
		if(MustBoth){
			MustTranslate=MustBoth;
			MustZoom=MustBoth;
			MustBoth=false;
		}

		if(MustZoom){
			StartCoroutine("Zooming");
			MustZoom=false;
		}

		if(MustTranslate){
			StartCoroutine("Translating");
			MustTranslate=false;
		}

	}



	void Zooming() {  
	  

		CS=this.gameObject.GetComponent<CameraShake>();
		// CameraShake's Update resets position and size on every idle frame, so it is disabled
		// here to keep it from undoing the animation; nothing in this class enables it again.
		CS.enabled=false;

	 

		// iTween calls AnimateCameraZoom by name on every step, moving from the current size to
		// the orthographicSize field.
		iTween.ValueTo(gameObject, iTween.Hash(
			"from", Camera.main.orthographicSize,
			"to", orthographicSize,
			"time", 1,
			"onupdate", "AnimateCameraZoom",
			"easetype", "easeinoutcubic"
		));

	}

	void AnimateCameraZoom(float size) {
		Camera.main.orthographicSize = size;
	}

	void Translating() {  
		 
		CS=this.gameObject.GetComponent<CameraShake>();
		CS.enabled=false;
		

		// The path runs from the main camera's current position to TranslateFinish, including z,
		// through AnimateCameraTranslate.
		iTween.ValueTo(gameObject, iTween.Hash(
			"from", Camera.main.transform.position,
			"to", TranslateFinish,
			"time", 1,
			"onupdate", "AnimateCameraTranslate",
			"easetype", "easeinoutcubic"
		));
		
	}
	
	void AnimateCameraTranslate(Vector3 v) {
		
		Camera.main.transform.position = v;
	}

}
