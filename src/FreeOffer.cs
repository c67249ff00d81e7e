/*
 * Exposes the last started FreeOffer through a static field; both click handlers do nothing.
 */
using UnityEngine;

public class FreeOffer : MonoBehaviour {
	public static FreeOffer instance;

	public static FreeOffer GetInstance()
	{
		return instance;
	}

	void Start()
		{
		instance = this;
		}
	public void OnClick(){

	}
	public void ShowOfferWall(){

	}
	
}
