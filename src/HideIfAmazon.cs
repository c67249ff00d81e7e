/*
 * Deactivates its object at Start when Amazon.isItAmazon() returns true.
 */
using UnityEngine;

public class HideIfAmazon : MonoBehaviour {
	void Start()
		{
		if (Amazon.isItAmazon())
			this.gameObject.SetActive(false);
		}

}
