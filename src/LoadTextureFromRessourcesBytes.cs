/*
 * Builds a sprite from image bytes stored as a TextAsset under Resources/Bytes, optionally blurs
 * it, and scales its object.
 */
using UnityEngine;

public class LoadTextureFromRessourcesBytes : MonoBehaviour
{
	Texture2D tex;
	public GameObject go;
	public bool BlurIt;

	
	public string fileName = string.Empty;
	public Vector3 Scale = new Vector3 (1f, 1f, 1f);
	public int BlurIteration = 5;
	public int BlurRadius = 5;
	
	void Awake ()
	{
		if (go == null) {
			go = gameObject;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		Refresh ();
	}
	
	/// <summary>
	/// Setting BlurIt at runtime triggers one blurred reload, because Refresh clears the flag.
	/// </summary>
	void Update ()
	{
		if (BlurIt) {
			Refresh ();
		}
	}

	public void Refresh ()
	{
		Debug.Log (fileName);
		TextAsset bindata= Resources.Load ("Bytes/"+ fileName) as TextAsset;
		// LoadImage replaces the 1x1 placeholder size with the decoded image size; the sprite
		// pivot is the center.
		Texture2D lTheTexture = new Texture2D (1,1);
		lTheTexture.LoadImage(bindata.bytes);
		
		if (BlurIt) {
			Blur mb = new Blur ();
			lTheTexture = mb.FastBlur (lTheTexture, BlurRadius, BlurIteration);
			BlurIt = false;
		}	
		// The texture shown before is freed; the new one is kept for the next load and OnDestroy.
		Destroy (tex);
		tex = lTheTexture;
		go.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (lTheTexture, new Rect(0, 0, lTheTexture.width, lTheTexture.height), new Vector2(0.5f, 0.5f));
		go.transform.localScale = Scale;
	}
	
	void OnDestroy ()
	{
		Destroy (tex);
	}
	
}
