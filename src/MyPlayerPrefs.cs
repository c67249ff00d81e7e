/*
 * Wraps PlayerPrefs and Anti-Cheat Toolkit's ObscuredPrefs behind one static API, with
 * cryptageActif choosing the store. Every Get or Set also records the key and its type as
 * "key|type" in KeyList. The whole set is then written back as a comma-joined string under
 * "keylist", so LoadKeys can rebuild the known keys later.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class MyPlayerPrefs  {
	public static bool cryptageActif=false;


	public static HashSet<string> KeyList = new HashSet<string> ();
	public static HashSet<string> ServerKeyList = new HashSet<string> ();





	
	void Start () {
		cryptageActif = true;
	}
	
	public static void LoadKeys() {
		// Splits on commas, so keys must not contain one. An empty keylist yields a single empty
		// entry.
		string[] entries=PlayerPrefs.GetString ("keylist", string.Empty).Split(","[0]);

		foreach(string entry in entries)
			KeyList.Add (entry);
	}

	public static void DeleteKey(string key,string type)
	{
		// Removes only the entry with the matching type. The value itself is deleted from
		// whichever store cryptageActif selects.
		KeyList.Remove(key + "|" + type);
		string[] temp = new string[KeyList.Count];  
		KeyList.CopyTo(temp);  
		PlayerPrefs.SetString ("keylist", string.Join (",", temp));
		if (cryptageActif)
			ObscuredPrefs.DeleteKey (key);
		else
			PlayerPrefs.DeleteKey (key);
	}

	public static void AddKeyAndSave(string k,string type)
	{
		// HashSet ignores a pair that is already present, but the stored list is still rewritten
		// on every call.
		KeyList.Add (k  + "|" + type);

		string[] temp = new string[KeyList.Count];  
		KeyList.CopyTo(temp);  
		PlayerPrefs.SetString ("keylist", string.Join (",", temp));
	}
	
	public static int GetInt(string key, int val) {
		AddKeyAndSave (key, "int");
		if (cryptageActif)
			return ObscuredPrefs.GetInt (key, val);
		else
			return PlayerPrefs.GetInt (key, val);
	}
	

	public static void SetInt(string key, int val) {
		AddKeyAndSave (key, "int");
		if (cryptageActif)
			ObscuredPrefs.SetInt (key, val);
		else
			PlayerPrefs.SetInt (key, val);
	}


	public static string GetString(string key, string val) {
		AddKeyAndSave (key, "string");
		if (cryptageActif)
			return ObscuredPrefs.GetString (key, val);
		else
			return PlayerPrefs.GetString (key, val);
	
	}
	
	
	public static void SetString(string key, string val) {
		AddKeyAndSave (key, "string");
		if (cryptageActif)
			ObscuredPrefs.SetString (key, val);
		else
			PlayerPrefs.SetString (key, val);
	}
}
