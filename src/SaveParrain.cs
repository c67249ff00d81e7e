/*
 * Sends a referral code with this device's short unique id to the server. The code is saved
 * locally only in the success callback; the failure handler does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class SaveParrain : MonoBehaviour
{
	
	public string urlSaveParrain = "gateway.php?action=addparrain";
	public string parrainId;
	
	public void Save (string _parrainId) 
	{
		parrainId = _parrainId;
		Debug.Log ("PARRAIN "+_parrainId);
		string MyUniqueId = UniqueId.GetUniqueIdShort();
	
		GetWWWCrypt GC = GetWWWCrypt.GetInstance();
		SortedDictionary<string, string> Data = new SortedDictionary<string, string>();
		Data.Add("MyId", MyUniqueId);
		Data.Add("ParrainId", parrainId);
		GC.POST (urlSaveParrain, Data, Callback, delegate() {
			
		});
	}

	void Callback(SortedDictionary<string, string> SD)
	{
		// Reads the field, so a second Save made before the first reply arrives stores the newer
		// code.
		MyPlayerPrefs.SetString("parrainId",parrainId);
	}
	
}
