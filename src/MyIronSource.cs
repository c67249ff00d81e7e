using UnityEngine;

public class MyIronSource : MonoBehaviour 
{
	private static MyIronSource instance = null;

	public string AndroidKey = string.Empty;
	public string iOSKey = string.Empty;

    public bool VideoViewed = false;

    private bool rewardedVideoAvailability = false;
    public delegate void CallbackEventHandler();
    public CallbackEventHandler callback;

	public static MyIronSource GetInstance()
	{
		return instance;
	}

	void Start()
	{
		instance  = this;

		Supersonic.Agent.start();

      

        var userId = UniqueId.GetUniqueId();
        var appKey = string.Empty;
        #if UNITY_ANDROID
        appKey = AndroidKey;
        #elif UNITY_IPHONE
        appKey = iOSKey;
		#else
			appKey = string.Empty;
        #endif
        SupersonicEvents.onRewardedVideoInitSuccessEvent += RewardedVideoInitSuccessEvent;
        SupersonicEvents.onRewardedVideoInitFailEvent += RewardedVideoInitFailEvent;
        SupersonicEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
        SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
        SupersonicEvents.onRewardedVideoAdClosedEvent += RewardedVideoAdClosedEvent;
        SupersonicEvents.onVideoAvailabilityChangedEvent += VideoAvailabilityChangedEvent;
        SupersonicEvents.onVideoStartEvent += VideoStartEvent;
        SupersonicEvents.onVideoEndEvent += VideoEndEvent;
        Supersonic.Agent.initRewardedVideo(appKey, userId);
    }

    void RewardedVideoInitSuccessEvent()
    {
        Debug.Log("MY IRON SOURCE RewardedVideoInitSuccessEvent ");
    }

    void RewardedVideoInitFailEvent(SupersonicError error)
    {
        Debug.Log("MY IRON SOURCE Init rewarded video error ");
    }

    void RewardedVideoAdOpenedEvent()
    {
        Debug.Log("MY IRON SOURCE RewardedVideoAdOpenedEvent ");
    }

    void RewardedVideoAdClosedEvent()
    {
        Debug.Log("MY IRON SOURCE RewardedVideoAdClosedEvent ");
    }

    void VideoAvailabilityChangedEvent(bool available)
    {
        Debug.Log("MY IRON SOURCE VideoAvailabilityChangedEvent ");
        //this will be false when a video starts playing and become true once the video ends
        rewardedVideoAvailability = available;
    }

    void VideoStartEvent()
    {
        Debug.Log("MY IRON SOURCE VideoStartEvent ");
    }

    void VideoEndEvent()
    {
        Debug.Log("MY IRON SOURCE VideoEndEvent ");
    }

    void RewardedVideoAdRewardedEvent(SupersonicPlacement placement)
    {
        VideoViewed = true;
        Debug.Log("MY IRON SOURCE RewardedVideoAdRewardedEvent " + placement);
        if (callback != null)
        {
            callback();
        }
        else
        {
            MiniGame.GetInstance().turnNumber += 3;
            MiniGame.GetInstance().SaveGame();
        }
    }

    public bool Available()
    {
        return Supersonic.Agent.isRewardedVideoAvailable();
    }

	public void Test()
	{
        PlayVideo(delegate { return; });
        Supersonic.Agent.validateIntegration();
    }

    public void PlayVideo(CallbackEventHandler C)
    {
        Debug.Log("MY IRON SOURCE MyIronSource playvideo callback " + C);
        callback = C;

        if (Available() == true)
        {
            Debug.Log("MY IRON SOURCE Available " + C);

            Supersonic.Agent.showRewardedVideo("DefaultRewardedVideo");
        }
    }

}
