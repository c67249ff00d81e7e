/*
 * Polls the server time every secondesBetweenCheckServer seconds and keeps the last value in a
 * static field. GetServerTime adds the caller's delegate to a queue and posts through GetWWWCrypt.
 * CallbackGetServerTime parses "time", stores it, and detaches the queued delegates before
 * invoking them, so delegates added during that call wait for the next reply. GetWWWCrypt also
 * calls it directly for promo replies.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GetTimeStamp : MonoBehaviour 
{
	private static GetTimeStamp Instance;
	public string url = "gateway.php?action=ts_nrj";

	static int lastServerTime;

	
	GetTimeStamp ()
	{}
	
	public void Start()
	{
		if (Instance == null)
			Instance = this;
	}
	
	
	public float elapseTime = 0.0f;
	public float secondesBetweenCheckServer = 10;
	
	void Update ()
	{
		elapseTime += Time.deltaTime;
		if (elapseTime > secondesBetweenCheckServer) {
			elapseTime = 0.0f;
			StartCoroutine(GetServerTime(delegate(int t) {
			}));
		}
	}

	public static GetTimeStamp GetInstance()
	{
		if (Instance == null)
			Instance = new GameObject ("GetTimeStampContainer").AddComponent<GetTimeStamp>();
		return Instance;
	}

	public int GetLastServerTime()
	{
		return lastServerTime;
	}

	public delegate void CallbackEventHandler( int t);
	CallbackEventHandler callback;
	public IEnumerator GetServerTime(CallbackEventHandler c)
	{
		// Callers waiting at once are all answered by the next server time, each once.
		callback += c;

		Debug.LogWarning("GetServerTime");

		GetWWWCrypt W = GetWWWCrypt.GetInstance();
		
		SortedDictionary<string, string> SD = new SortedDictionary<string,string>();
		W.POST (url, SD, CallbackGetServerTime
		                    , delegate() {

		});

		yield return 1;
	}
	
	public static void CallbackGetServerTime(SortedDictionary<string,string> SD) {
		// A missing "time" key or a non-numeric value throws before anything is stored or invoked.
		int result = int.Parse (SD["time"]);

		lastServerTime = result ;

		CallbackEventHandler waiting = GetInstance ().callback;
		GetInstance ().callback = null;
		if (waiting != null)
			waiting.Invoke (result);
		
	}
}
