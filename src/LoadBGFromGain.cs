/*
 * Shows one sprite taken from a sliced sprite sheet in Resources, named by fileName.
 */
using UnityEngine;

public class LoadBGFromGain : MonoBehaviour
{
	Texture2D tex;
	public GameObject go;
	
	
	public string fileName = string.Empty;
	public Vector3 Scale = new Vector3 (1f, 1f, 1f);

	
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
	

	public void Refresh ()
	{
		// For example, "GAIN/x_off" loads the sheet "GAIN/x" and picks the sprite named "x_off".
		// Without a match the sprite is left unchanged, and when several match the last one wins.
		string noOffName = fileName.Replace ("_off", string.Empty);
		Sprite[] GainlistSprite = Resources.LoadAll<Sprite> (noOffName);

		for (int i = 0; i < GainlistSprite.Length; i++) {
			if (fileName.Replace ("GAIN/", string.Empty) == GainlistSprite [i].name) {
				go.GetComponent<SpriteRenderer> ().sprite = GainlistSprite[i];
			}
		}

	}
	
	void OnDestroy ()
	{
		Destroy (tex);
	}
	
}
