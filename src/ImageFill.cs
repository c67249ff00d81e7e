/*
 * FillItStart tweens the Image's fillAmount linearly from 0.001 to 1 over 2 seconds through
 * setFillAmount.
 */
using UnityEngine;

public class ImageFill : MonoBehaviour {

	public void FillItStart()
	{
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0.001f, "to",(float) 1, "time", (float) 2, "easetype", "linear","onupdate", "setFillAmount"));
	}
	
	void setFillAmount(float amount)
	{
		this.GetComponent<UnityEngine.UI.Image> ().fillAmount = amount;
	}

}
