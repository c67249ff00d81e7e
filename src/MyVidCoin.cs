/*
 * Plays VidCoin rewarded videos and rewards a completed view. Start publishes the instance, picks
 * the placement code and subscribes to VidCoin events. Campaign updates refresh VideoAvailable.
 * When the view closes, ResumeGame reads the status and runs the callback stored by PlayVideo, or
 * else grants MiniGame three turns.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyVidCoin : MonoBehaviour
{
	public string PlacementCode = "YOUR_PLACEMENT_CODE";
	public string PlacementCodeTest = "YOUR_TEST_PLACEMENT_CODE";
	
	public bool UseCodeTest = false;
	
	public bool VideoAvailable = false;
	public bool VideoViewed = false;
	
	public delegate void CallbackEventHandler();
	public CallbackEventHandler callback = null;
	
	private static MyVidCoin instance = null;
	public static MyVidCoin GetInstance(){
		return instance;
	}
	void Start(){
		instance = this;
		
		// The test code overwrites PlacementCode itself, so every later availability check and
		// play uses it.
		if (UseCodeTest)
			PlacementCode = PlacementCodeTest;
		
		// Initialize the event observers
		VidCoin.OnCampaignsUpdate.Add( OnCampaignsUpdate );
		VidCoin.OnViewWillAppear.Add( PauseGame );
		VidCoin.OnViewDidDisappear.Add( ResumeGame );
		VidCoin.UpdateUserDictionary( new Dictionary<string, string>() { { "gender", "FEMALE" } } );
		
	}
	public void PlayVideo(CallbackEventHandler C)
	{
		callback = C;
		Debug.Log ("vidcoin playvideo callback "+C);
		// With no video available nothing plays, but the callback is still stored for the next
		// view.
		if (VideoAvailable) {
			VidCoin.PlayAdForPlacementCode( PlacementCode, true );
		}else
		{
		}
	}
	
	
	#region VidCoin SDK Event Listeners
	// Whenever the VidCoin campaign set is updated, update the video availability
	public void OnCampaignsUpdate()
	{
		if( VidCoin.VideoIsAvailableForPlacement(PlacementCode) )
		{
			VideoAvailable = true;
		}
		else
		{
			VideoAvailable = false;
		}
	}
	#endregion
	
	#region Handle Game Focus
	public void PauseGame()
	{
		
	}
	
	public void ResumeGame( Dictionary<string,object> viewInfo )
	{
		// The status must be boxed as a long. A missing key or another boxed type throws before
		// any reward.
		long statusCode = (long)viewInfo[ "statusCode" ];
		
		
		Debug.Log ("VidCoin.VCStatusCode statusCode " + statusCode);
		
		// Only status 1 counts as viewed. Statuses 2 and 3 clear VideoViewed, and any other value
		// changes nothing.
		switch( statusCode )
		{
		case 1:
			VideoViewed = true;
			if (callback != null)
				callback ();
			else{
				MiniGame.GetInstance().turnNumber +=3;
				MiniGame.GetInstance().SaveGame();
			}
			break;
		case 2:
			VideoViewed = false;
			break;
		case 3:
			VideoViewed = false;
			break;
		}
	}
	#endregion
}
