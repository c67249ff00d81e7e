/*
 * Sizes this camera once on wake from the screen height, with defaultRatio as the floor, then
 * scales the result by parallaxRatio.
 */
using UnityEngine;

public class AutoScale : MonoBehaviour {


	public int defaultWidth=1254;
	public int defaultHeight=836;
	public float defaultRatio=10f;
	
	public float parallaxRatio=0.9f;

	void Awake () {


		// The division is on integers: heights from 836 to 1671 pixels give 10 and 1672 gives 20,
		// before the 0.9 factor is applied.
		float f=(Screen.height/defaultHeight)*defaultRatio;

		if(f <= defaultRatio){
			f=defaultRatio;
		}
		GetComponent<Camera>().orthographicSize = f;
		GetComponent<Camera>().orthographicSize = GetComponent<Camera>().orthographicSize *parallaxRatio;


	}

}
