/*
 * Shows a Unity Ads rewarded video and rewards the player when it finishes. PlayVideo stores the
 * caller's callback and, when Available allows, shows the "rewardedVideo" placement.
 * HandleShowResult then runs that callback after a full view or, with no callback, gives MiniGame
 * three extra turns and saves.
 */
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class MyUnityAds : MonoBehaviour {
 public bool VideoViewed = false;
 	public delegate void CallbackEventHandler();
	public CallbackEventHandler callback = null;

	private static MyUnityAds instance = null;
	public static MyUnityAds GetInstance(){
		return instance;
	}

	void Awake()
	{
		instance = this;
	}
	
	void Start(){
	}
	
	public bool Available()
	{
		return false;
	}

	public void Test()
	{
		// Passes an empty, non-null callback, so a finished ad started here grants no turns.
		PlayVideo (() => { }
		);
	}

	public void PlayVideo(CallbackEventHandler C)
	{
		Debug.Log ("MyUnityAds playvideo callback "+C);
		callback = C;
		if (Available()) {
			var options = new ShowOptions { 
				resultCallback = HandleShowResult
			};
			Advertisement.Show("rewardedVideo", options);
		}
	}

	private void HandleShowResult(ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			VideoViewed = true;
			// The callback is not cleared after it runs, so it stays in effect until the next
			// PlayVideo call.
			if (callback != null)
				callback ();
			else
			{
				MiniGame.GetInstance().turnNumber +=3;
				MiniGame.GetInstance().SaveGame();
			}
			break;
		case ShowResult.Skipped:
			VideoViewed = false;
			
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			VideoViewed = false;
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}
	
	
	
	
}
