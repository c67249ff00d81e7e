/*
 * Holds three inspector keys and a static instance that Start sets, so GetInstance returns null
 * before Start runs. The tracking methods for purchases, UI interactions, sound options and
 * level-ups have empty bodies, so calling them records nothing.
 */
using UnityEngine;
using DeltaDNA;

public class MyDeltaDNA : MonoBehaviour 
{
	private static MyDeltaDNA instance;

	public string LiveKey 		= "YOUR_DELTADNA_LIVE_KEY";
	public string CollectURL 	= "YOUR_DELTADNA_COLLECT_URL";
	public string EngageURL 	= "YOUR_DELTADNA_ENGAGE_URL";

	public static MyDeltaDNA GetInstance()
	{
		return MyDeltaDNA.instance;
	}
	
	void Start()
	{
		MyDeltaDNA.instance = this;
    }

	public void TrackPurchase(string name,int amount,string curr)
	{
	}

	public void TrackUIInteraction(string name)
	{
	}

	public void TrackOptions(bool soundAble)
	{
	}

	public void TrackLevelUp(int level, int influence)
	{
	}
	
}
