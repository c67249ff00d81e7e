using System.Collections;
using UnityEngine;

public class MyOBB : MonoBehaviour
{
	
	private string expPath = string.Empty;
	private string mainPath = string.Empty;
	
	void Start () {
		expPath = GooglePlayDownloader.GetExpansionFilePath();
		mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
		if (mainPath == null)
		{
		}
	}
	private bool downloadStarted = false;
	/// <summary>
	/// Re-queries the path every half second until it is non-null; downloadStarted then keeps the
	/// load from running twice.
	/// </summary>
	protected IEnumerator WaitAndDisplayPlayBtn()
	{
		do
		{
			yield return new WaitForSeconds(0.5f);
			mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
		} while (mainPath == null);
		
		if (!downloadStarted)
		{
			downloadStarted = true;
			string uri = "file://" + mainPath;
			WWW www = WWW.LoadFromCacheOrDownload(uri, 0);
			yield return www;
			
			if (www.error != null)
			{
				Debug.LogError("wwww error "+www.error);
			}
		}
	}
	
	
	private void OnGUI()
	{
		if (!GooglePlayDownloader.RunningOnAndroid())
		{
			GUI.Label(new Rect(10, 10, Screen.width-10, 20), "Use GooglePlayDownloader only on Android device!");
			return;
		}
		
		string expPath = GooglePlayDownloader.GetExpansionFilePath();
		if (expPath == null)
		{
			GUI.Label(new Rect(10, 10, Screen.width-10, 20), "External storage is not available!");
		}
		else
		{
			// Substring drops the folder prefix, so mainPath must start with expPath. For example,
			// expPath plus "/main.obb" reads "Main = .../main.obb".
			GUI.Label(new Rect(10, 10, Screen.width-10, 20), "Main = ..." + 
				(mainPath == null ? " NOT AVAILABLE" : mainPath.Substring(expPath.Length)));
			
			if (mainPath == null && GUI.Button(new Rect(10,100,100,100), "Fetch OBBs"))
			{
				GooglePlayDownloader.FetchOBB();
			}
		}
	}


}
