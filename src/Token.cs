/*
 * Static helpers that post token requests through GetWWWCrypt. They do nothing when
 * Config.saveServer is false.
 */
using UnityEngine;
using System.Collections.Generic;

public class Token : MonoBehaviour {
	public static string urlSave = "gateway.php?action=token_save";
	public static string urlGet = "gateway.php?action=token_get";
	public static string urlGetAll = "gateway.php?action=token_getall";

	public static void Save(string tokenName, string tokenValue) {
		if (!Config.GetInstance().saveServer)
			return;
		
		GetWWWCrypt wc = GetWWWCrypt.GetInstance();
		
		SortedDictionary<string,string> SD = new SortedDictionary<string, string>();
		SD.Add ("token_name",tokenName);
		SD.Add ("token_value",tokenValue);
		
		// Both the reply and the error are ignored, so Save reports nothing back to its caller.
		wc.POST (urlSave, SD, (SortedDictionary<string,string> SD2) => {
		}, () => {			
		});
	}
	
	public static void Get(string tokenName) {
	}

	/// <summary>
	/// Sends an empty parameter set and passes the reply to the caller's callback. When saving to
	/// the server is off, the callback is never called.
	/// </summary>
	public static void GetAll(GetWWWCrypt.CallbackEventHandler callback) {
		if (!Config.GetInstance().saveServer)
			return;
			
		GetWWWCrypt wc = GetWWWCrypt.GetInstance();
		
		SortedDictionary<string,string> SD = new SortedDictionary<string, string>();
				
		wc.POST (urlGetAll, SD, callback, () => {			
		});
	}
}
