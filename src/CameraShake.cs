/*
 * Jitters the camera sideways while shake counts down. When idle, it pins the local position and
 * the orthographic size on every frame to the values captured on enable and at Start.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {



	// Transform of the camera to shake. Grabs the gameObject's transform
	// if null.
	private Transform camTransform;
	public Camera cam;
	// How long the object should shake for.
	public float shake ;
	
	// Amplitude of the shake. A larger value shakes the camera harder.
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;
	float camSize;
	
	/// <summary>
	/// Captured on every enable, so disabling and re-enabling the component takes the camera's
	/// current spot as its rest position.
	/// </summary>
	Vector3 originalPos;

	void Start(){

		if (camTransform == null) {
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}

		if (cam == null) {
			cam = Camera.main;
		}

		camSize = cam.orthographicSize;
		originalPos = camTransform.localPosition;

	}
	void  OnEnable()
	{

		if(camTransform != null)
		{

			originalPos = camTransform.localPosition;
		}

	}

	void Update()
	{
		if (shake > 0) {
						camTransform.localPosition = originalPos + new Vector3 (Random.Range(-1f,1f), 0, 0) * shakeAmount;
						// With shake 0.5 and decreaseFactor 1, the jitter lasts about half a
						// second.
						shake -= Time.deltaTime * decreaseFactor;
		} else {
						shake = 0f;
						camTransform.localPosition = originalPos;
						// This undoes the 10 percent zoom that Shake applies.
						cam.orthographicSize = camSize;
				}
	}
	
	void Shake(float s)
	{
		// Each call zooms in by 10 percent of the current size until the idle branch restores
		// camSize.
		cam.orthographicSize *=0.9f;
		Debug.Log(cam.orthographicSize);
		shake = s;
	}
}
