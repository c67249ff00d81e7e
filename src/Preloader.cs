/*
 * Loads the scene named lvlName after half a second. During the load it draws fadeTexture over the
 * whole screen with alpha equal to the load progress. loadLevel starts the async load and hands it
 * to loadLevelAsync, which copies the progress into the field that OnGUI reads.
 */
using UnityEngine;
using System.Collections;

public class Preloader : MonoBehaviour {
	public string lvlName;
	private float progress = 0;
	public Texture2D fadeTexture;
	int fadeDir = 1;
	int depth = -1000;
	// Use this for initialization
	void Start () {
		StartCoroutine(loadLevel(lvlName));
	}

	IEnumerator loadLevel(string name) {
		yield return new WaitForSeconds(0.5f);
		AsyncOperation async = Application.LoadLevelAsync(name);
		StartCoroutine(loadLevelAsync(async));
	}

	IEnumerator loadLevelAsync(AsyncOperation async) {
		while (!async.isDone)
		{
			progress = async.progress;
			yield return 0;
		}
	
	}

	void OnGUI()
	{

		Color backgroundColor = GUI.color;
		backgroundColor.a = fadeDir * progress;
		GUI.color = backgroundColor;
		
		GUI.depth = depth;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeTexture);
	}
}
