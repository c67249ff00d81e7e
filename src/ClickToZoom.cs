/*
 * Opens a shared zoom panel on a double click (two clicks within 0.4 seconds), showing either the
 * assigned sprite or this object's own Image sprite. The panel is shown by moving it to the centre
 * and hidden by moving it 1000 units up. Close is put on the back-key stack.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ClickToZoom : MonoBehaviour {

	GameObject ZoomImage;
	GameObject SoundUI;  
	public AudioClip sonOuverture;
	
	float lastClick=0f;

	public Sprite Img;

	// Use this for initialization
	void Start () {
		// Both lookups go by name and run once, so the scene must already contain "ZoomImage" and
		// "Sounds/Sound_ui" at Start.
		ZoomImage = GameObject.Find("ZoomImage");
		SoundUI = GameObject.Find("Sounds/Sound_ui");
	}

	public void Click(){
		// lastClick is updated on every click, so three quick clicks open the panel on both the
		// second and the third.
		if(Time.time-lastClick <0.4){
				Zoom();
		}
		lastClick = Time.time;
	}

	public void Zoom(){
		Sprite im=null;
		if(Img == null){
		 im=this.gameObject.GetComponent<Image>().sprite;
        }else{
        im=Img;
        }


		SoundUI.GetComponent<AudioSource>().PlayOneShot(sonOuverture);

		ZoomImage.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
		ZoomImage.GetComponent<Image>().sprite = im;

		BackButton.GetInstance().Register(Close); 			
		EventSystem.current.SetSelectedGameObject(this.gameObject);


	}

	public void Close(){
		ZoomImage.transform.parent.gameObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,1000f);
		
		BackButton.GetInstance().Unregister(Close); 	


		// Focus goes back to the album's last navigated button, so an Album instance must exist
		// when the panel closes.
		EventSystem.current.SetSelectedGameObject(Album.GetInstance().LastBtnNavigation.gameObject);
	}
}
