/*
 * Lazily computes and caches the device's unique identifier, its Md5Sum, and the first seven
 * characters of that sum. Each getter builds on the one below it, so the first call to
 * GetUniqueIdShort also hashes the id.
 */
using UnityEngine;

public class UniqueId : MonoBehaviour {
	static string id = string.Empty;
	static string idShort = string.Empty;
	static string idHash = string.Empty;
	// Use this for initialization
	void Start () {
		Debug.Log("UNIQUE ID "+SystemInfo.deviceUniqueIdentifier+" "+Joueur.GetIDFA());
	}
	
	public static string GetUniqueIdShort() {
		if (idShort == string.Empty) {
			idShort = GetUniqueIdHash().Substring(0,7);
		}
		return idShort;
	}
	
	public static string GetUniqueId() {
		if(id == string.Empty) {
            id = SystemInfo.deviceUniqueIdentifier;
		}
		return id;
	}
	
	public static string GetUniqueIdHash() {
		if (idHash == string.Empty) {
			idHash = MD5.Md5Sum(GetUniqueId());
		}
		return idHash;
	}
 
}
