/*
 * Loads an image from StreamingAssets into a sprite and keeps a JPG copy in persistent storage.
 * Later loads read that copy unless a refresh is forced.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;

public class LoadTextureFromStreamingAssets : MonoBehaviour
{
	Texture2D tex;
	public GameObject go;


	public string fileName = string.Empty;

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
		if (fileName == string.Empty) {
			return;
		}
		string finalpath = System.IO.Path.Combine (Application.streamingAssetsPath, fileName);
		StartCoroutine (GetTexture (finalpath, false));
	}	
	
	public void Refresh (string _filename, bool force)
	{
		// The field is set first because GetTexture builds the cache name from it, not from the
		// path.
		fileName = _filename;
		string finalpath = System.IO.Path.Combine (Application.streamingAssetsPath, fileName);
		
		StartCoroutine (GetTexture (finalpath, force));
	}
	
	IEnumerator GetTexture (string filePath, bool force)
	{
		// Slashes become underscores, so "bg/room.jpg" is cached as "bg_room.jpg.bytes" in
		// persistentDataPath.
		string cacheFile = Application.persistentDataPath + "/" + fileName.Replace ("/", "_") + ".bytes";
		if ((System.IO.File.Exists (cacheFile)) && !force) {
			Debug.Log ("file exists");
			LoadTextureFromFile (cacheFile);
			
			yield break;
		}

		Debug.Log ("dont exists");
		Debug.Log (filePath);
		if (filePath.Contains("://")) {
			
		} else {
			filePath="file://"+filePath;
		}
		Debug.Log (filePath);
		WWW www = new WWW (filePath);
		
		yield return www;
		// A missing or unreadable file leaves the picture and the cache as they are.
		if (www.error != null)
			yield break;
		tex = www.texture;
		go.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (tex, new Rect (0, 0, tex.width, tex.height), new Vector2 (0.5f, 0.5f));
		// The scale of 2 is applied only after a download; a load from the cache keeps the current
		// scale.
		go.transform.localScale = new Vector3 (2, 2, 1);
		SaveTextureToFile (tex, cacheFile);

	}
	
	void SaveTextureToFile (Texture2D texture, string filename)
	{
		Debug.Log (filename);
		// Re-encodes as JPG, so transparency is not kept in the cached copy.
		File.WriteAllBytes (filename, texture.EncodeToJPG ());	
	}
	
	void LoadTextureFromFile (string filename)
	{
		byte[] bytes = System.IO.File.ReadAllBytes (filename);
		Texture2D texture = new Texture2D (1, 1);
		texture.LoadImage (bytes);
		go.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
	}
	
	void OnDestroy ()
	{
		Destroy (tex);
	}
	
}
