/*
 * Each Toggle swaps this Image between the default sprite and alpha and the changed sprite and
 * alpha. The first call applies the changed pair, because Changed starts false.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwitchBackgroundImage : MonoBehaviour {
	
	public Sprite DefaultImage;
	public Sprite ChangedImage;
	public float DefaultAlpha = 0.5f;
	public float ChangedAlpha = 1f;
	
	bool Changed = false;
	
	public void Toggle() {
		Image bimg = this.GetComponent<Image>();
		Color bimgcolor = bimg.color;
		
		if (Changed) {
			bimg.sprite = DefaultImage;
			bimgcolor.a = DefaultAlpha;
		}
		else {
			bimg.sprite = ChangedImage;
			bimgcolor.a = ChangedAlpha;
		}
		bimg.color = bimgcolor;				
		Changed = !Changed;
	}
}
