/*
 * Shows a numeric badge on its GameObject and can ask the server to clear it. SetBadge keeps this
 * badge's own count. A menu badge adds MiniGame's badge count for display only. The object is
 * shown with the total, or hidden when the total is not positive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Pastille : MonoBehaviour
{
	
	public string urlResetPastille = "gateway.php?action=pastille_clear";
	private int badge;
	public bool MenuPastille = false;
	
	public void SetBadge(int i)
	{
		badge = i;
		// Example: an own count of 2 plus 3 from MiniGame shows "5", while GetBadge still returns
		// 2.
		if (MenuPastille)
			i += MiniGame.GetInstance ().Pastille.GetComponent<Pastille> ().GetBadge ();
	
		if (i > 0) {
			base.gameObject.SetActive (true);
			base.transform.Find ("Text").GetComponent<Text> ().text = i.ToString ();
		} else {
			base.gameObject.SetActive (false);
		}
	}
	
	public void Refresh()
	{
		SetBadge (badge);
	}
	
	public void ResetBadgeServer()
	{
		if (urlResetPastille == string.Empty){
			return;
		}
		
		GetWWWCrypt GC = GetWWWCrypt.GetInstance();
		SortedDictionary<string, string> Data = new SortedDictionary<string, string>();
		GC.POST(urlResetPastille, Data, delegate(SortedDictionary<string, string> SD2) {
			
		}, delegate() {
			
		});
	}
	
	public int GetBadge()
	{
		return badge;
	}
}
