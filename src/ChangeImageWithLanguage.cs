/*
 * Shows the sprite paired by index with the current language code, and leaves the image as it is
 * when no code matches.
 */
using UnityEngine;
using UnityEngine.UI;


public class ChangeImageWithLanguage : MonoBehaviour {
   public Image img;
	public string[] lg;
	public Sprite[] sprite_lg;

	void Start(){
	 	Do(i18n.GetInstance().GetLangue());
	}

	public void Do(string _lg){

		bool ok=false;
		int i=0;
		// lg and sprite_lg are parallel arrays, and the first match wins.
		while(!ok && i<lg.Length){
			if(lg[i] == _lg){
 				Debug.LogWarning("LANG "+_lg);
				img.sprite=sprite_lg[i];
				ok=true;
			}

			i++;
		}
	}
}
