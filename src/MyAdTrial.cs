/*
 * Holds the rewarded-video trial component. The last instance to run Start becomes the static
 * instance returned by GetInstance. Other code then calls Available and PlayVideo on it, passing a
 * parameterless callback.
 */
using UnityEngine;

public class MyAdTrial : MonoBehaviour {

	public string urlAdTrial="gateway.php?action=adtrial";
	public bool bAdTrialActive=false;

    private static MyAdTrial instance;

    public string callbackStr = "null";
    public CallbackEventHandler callback;

    public delegate void CallbackEventHandler();

    /// <summary>
    /// Returns null until some instance has run Start.
    /// </summary>
    public static MyAdTrial GetInstance()
    {
        return instance;
    }

    void Start () {
        instance = this;
    }

	void OnAdTrialReady(bool success)
	{
	}

	void OnAdTrialResultNoAd()
	{
	}
		
	void OnAdTrialResultAdNoReward()
	{
	}

	void OnAdTrialResultAdRewarded()
	{
	}

	public bool Available()
	{
		if (bAdTrialActive)
		{
		}
		return false;
	}
		
	public void Test()
	{
		PlayVideo(delegate {});
	}

	public void PlayVideo(CallbackEventHandler C)
	{
	}
}
