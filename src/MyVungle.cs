/*
 * Declares the same surface as the other ad wrappers: platform keys, availability and viewed
 * flags, a completion callback and a static accessor. Available reports the VideoAvailable field.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyVungle : MonoBehaviour
{

	public string AndroidKey = string.Empty;
	public string iOSKey = string.Empty;
	public bool VideoViewed = false;
	public bool VideoAvailable = false;
	
	public delegate void CallbackEventHandler();
	public CallbackEventHandler callback = null;
	
	private static MyVungle instance = null;
	public static MyVungle GetInstance(){
		return instance;
	}

	

	void Awake()
	{

	}

	void Start(){

	}

	public bool Available()
	{
		return VideoAvailable;
	}
	

	public void PlayVideo(CallbackEventHandler C)
	{
	}


	private void HandleShowResult()
	{
		
	}

	#region Handle Game Focus
	void OnApplicationPause( bool pauseStatus )
	{
	}
	#endregion




}
