/*
 * Holds sign-in result fields and a timeout flag. The flag becomes true once more than
 * TimeOutDuration seconds of frame time (3 by default) have passed since the component started
 * updating. GetInstance creates a new object carrying the component when none exists, and Awake
 * makes the latest instance the shared one.
 */
using UnityEngine;

public class MyGameCenter : MonoBehaviour 
{
	public bool Success = false;
	public bool Ended = false;
	
	public string PlayerId = string.Empty;
	public string PlayerNickname = string.Empty;
	public string PortailName = string.Empty;
	
	public float TimeOutDuration = 3.0f;
	float ElapseTime = 0.0f;
	public bool TimeOut = false;
	
	static MyGameCenter Instance;

	public static MyGameCenter GetInstance()
	{
		if (Instance == null)
		{
			Instance = new GameObject("MyGameCenter").AddComponent<MyGameCenter>();
		}
		
		return MyGameCenter.Instance;
	}
	
	void Awake()
	{
		Instance = this;
	}
	
	void Update()
	{
		if (TimeOut == true)
		{
			return;
		}
		
		ElapseTime += Time.deltaTime;
		
		if (ElapseTime > TimeOutDuration)
		{
			TimeOut = true;
		}
	}
}
