/*
 * Receives tween updates that set a card image's alpha and a card's world position.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniGameCardSlotFX : MonoBehaviour {

	 public void setAlpha (float a) {
		Color col = GetComponent<Image>().color;
		col.a =a;
		GetComponent<Image>().color = col ;
	}
	public void setPosition (Vector3 v) {
		transform.position= v;
	}
}
