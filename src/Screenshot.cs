/*
 * Captures the screen with chosen objects hidden and hands the image to a share or mail flow.
 * Execute and ExecuteNoViralPic start the Android coroutine only when no capture is running. That
 * coroutine waits a frame and starts saveScreenshotToSDCard, which hides ToHide, writes a PNG,
 * passes its path to the native share intent and restores the objects. After secondsBetweenScreen
 * the outer coroutine restores them again and clears the guard.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;

// new screenshoting engine with ios and android native sharing......... 
public class Screenshot : MonoBehaviour {
    /// <summary>
    /// Set right after the coroutine starts and cleared only at the end of a share flow, so calls
    /// in between are ignored.
    /// </summary>
    private bool screenInProgress = false;
    /// <summary>
    /// Numbers the files written by savePNG; it only ever grows.
    /// </summary>
    private int count = 0;

    float secondsBetweenScreen = 2.0f;

	private static Screenshot Instance;
	
	public GameObject[] ToHide;
	public string[] ToShow;
	
	private i18n Translator;

	/// <summary>
	/// Only ExecuteNoViralPic writes this field, and it sets it false. After that call, every later
	/// capture leaves Config's ViralPic untouched.
	/// </summary>
	bool viralpic = true;

    private Screenshot() {}
	
	
	void Start()
	{
		Instance = this;
		Translator = i18n.GetInstance();
	}

	public static Screenshot GetInstance(){
		if (Instance == null)
		{
			Instance = new Screenshot();
		}
		return Instance;
	}


	public void ExecuteNoViralPic(string texte = "texte par defaut")
	{
		this.viralpic = false;
		Debug.Log ("execute screen");
		if (!screenInProgress)
		{
			MyGameAnalytics.GetInstance().TrackProgress("Screenshot");
			StartCoroutine( screenAndShareAndroid(texte) );
			screenInProgress = true;
		}
	}






    public void Execute(string texte = "texte par defaut")
    {
		Debug.Log ("execute screen");
        if (!screenInProgress)
        {
		    MyGameAnalytics.GetInstance().TrackProgress("Screenshot");
            StartCoroutine( screenAndShareAndroid(texte) );
            screenInProgress = true;
        }
    }
	
	
	public void HideGO()
	{
		// Every ToHide entry must be assigned; a null entry throws partway through hiding.
		for (int i=0;i<ToHide.Length;i++)
			ToHide[i].SetActive(false);

		if (viralpic)
			Config.GetInstance().ViralPic.SetActive(true);
	}
	
	public void ShowAfterHideGO()
	{
		for (int i=0;i<ToHide.Length;i++)
			ToHide[i].SetActive(true);

		if (viralpic)
			Config.GetInstance().ViralPic.SetActive(false);
	}

	IEnumerator savePNG(string texte)
	{
		HideGO();
		Debug.Log ("savepng");
		if (texte == string.Empty)
			texte = Translator.getTranslation("TEXTE_PARTAGE");
		
		
		
		yield return new WaitForEndOfFrame();
		string path = Application.dataPath;
		path = path + "/screen-" + count++ + ".png";
		Application.CaptureScreenshot(path);
		ShowAfterHideGO();
		
		yield return new WaitForSeconds(secondsBetweenScreen);


		//open folder
		OpenInFileBrowser.Open (path);

		//mail
		string url = string.Empty;
		url = "mailto:"+"?";
		url += "subject=" + "" + "&";
		// EscapeURL turns spaces into plus signs, which a mailto body keeps as literal pluses, so
		// they are rewritten as %20.
		url += "body=" + WWW.EscapeURL(texte).Replace("+","%20") ;    
		
		Application.OpenURL(url);
		screenInProgress = false;
		
	}

	IEnumerator savePNG_old()
	{
		
		yield return new WaitForEndOfFrame();
	}

    IEnumerator screenAndShareiOS(string texte = "")
    {
        
		HideGO();
		if (texte == string.Empty)
			texte = Translator.getTranslation("TEXTE_PARTAGE");
		
		
		Debug.Log ("screen and share ios : "+texte);
		yield return new WaitForEndOfFrame();
		
		IOSNativeUtility.ShowPreloader(); //Shows an activity indicator while the image is being processed
		
		//get screen dimensions
		int width = Screen.width;
		int height = Screen.height;
		
		//create empty texture
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);    
		//read screen pixels into texture
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);     
		tex.Apply();
		
		//hide preloader
		IOSNativeUtility.HidePreloader();
		
		//open share dialog
		IOSSocialManager.instance.ShareMedia(texte, tex);
		
		//delete texture to free memory
		Texture2D.Destroy(tex);	
		
		
		//Added a reset seconds because the sharing popup is sometimes too fast we need to see the screen and allow the Sharing panel dialog to complete
		ShowAfterHideGO();
		yield return new WaitForSeconds(secondsBetweenScreen);
		screenInProgress = false;
		        
    }
	
    IEnumerator screenAndShareAndroid(string texte = "")
    {
		// Only an empty text falls back to TEXTE_PARTAGE. The default parameter value is not
		// empty, so it is passed through unchanged.
		if (texte == string.Empty)
			texte = Translator.getTranslation("TEXTE_PARTAGE");
		
		
		Debug.Log ("screen and share android todo : "+texte);
		yield return new WaitForEndOfFrame();

		// This coroutine does not wait for the inner one, so its own two-second wait overlaps the
		// capture and the share.
		StartCoroutine(this.saveScreenshotToSDCard( path =>
		                                           {
			Prime31.EtceteraAndroid.shareWithNativeShareIntent("Check this out!", texte, texte, path);
		}));
		
		//Added a reset seconds because the sharing popup is sometimes too fast we need to see the screen and allow the Sharing panel dialog to complete
		yield return new WaitForSeconds(secondsBetweenScreen);


		// Shows the objects again after the inner coroutine has already restored them, and only
		// then allows a new Execute.
		ShowAfterHideGO();
		screenInProgress = false;
		
        
    }
	IEnumerator saveScreenshotToSDCard(Action<string> completionHandler )
	{
		HideGO();
		// need to wait one frame before we grab the screenshot
		yield return new WaitForEndOfFrame();
		
		// create a texture to pass to encode and fill it with pixels grabbed from the screen
		Texture2D tex = new Texture2D( Screen.width, Screen.height, TextureFormat.RGB24, false );
		// Pixels are read after WaitForEndOfFrame so that the frame drawn with ToHide switched off
		// is complete.
		tex.ReadPixels( new Rect( 0, 0, Screen.width, Screen.height ), 0, 0, false );

		// encode it as a png
		byte[] bytes = tex.EncodeToPNG();
		Texture2D.Destroy(tex);


		// save out the png to the persistent data path
		string path = Path.Combine( Application.persistentDataPath, "myImage.png" );
		// The same file name is reused, so each capture overwrites the previous one before it is
		// shared.
		File.WriteAllBytes( path, bytes );
		completionHandler( path );
		ShowAfterHideGO();


	}

}
