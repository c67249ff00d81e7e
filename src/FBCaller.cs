/*
 * Wraps the Facebook SDK. The first instance becomes the static singleton and starts SDK
 * initialisation. When that completes, it activates the app, starts a read-permission login if
 * FBLoginEnable is set, and fetches deferred app link data. Other code uses the instance for
 * requests, shares, invites and analytics, and the static GetFBUserId for the logged-in user.
 * Purchase and level events are sent only after initialisation has completed.
 */
using UnityEngine;

using Facebook.Unity;

public class FBCaller : MonoBehaviour {
  
	static FBCaller Instance;

	public bool FBLoginEnable=false;

	public bool FBAppInstalled=false;


	private FBCaller(){
	}

 	/// <summary>
 	/// Static, so it survives scene loads, but it is set only when initialisation completes; a
 	/// Start that runs before then calls Init again.
 	/// </summary>
 	static bool FbInit = false;
    // Use this for initialization
    void Start() {

		if (GetInstance() == null)
		{
			Instance = this;

		}
		else
		{
			// Later duplicates destroy their whole game object, so nothing else should live on it.
			Destroy(gameObject);
		}

        if(!FbInit){
        	CallFBInit();
        }
    }
 

    void checkOpenParams(){
	}
	
	void AppLinkCallback(IAppLinkResult response)
	{
	}

	public static FBCaller GetInstance(){
	    return Instance;
	} 
	  
	void CallFBInit(){
		Debug.Log("callfbinit");
		
		FB.Init(OnInitComplete, null, string.Empty);
	}

	/// <summary>
	/// Returns null when there is no access token; ChangeLanguage uses that null to mean not logged
	/// in.
	/// </summary>
	public static string GetFBUserId(){
		if(AccessToken.CurrentAccessToken != null){
			return AccessToken.CurrentAccessToken.UserId;
		}
		return null;
	}

	void OnInitComplete() {
		

		
		Debug.Log ("OnInitComplete");

	 	
		FB.ActivateApp();



		Debug.Log ("Activate App FB");
		FbInit = true;

 		if(FB.IsLoggedIn){
			Debug.LogWarning("ALREADY LOGGED? "+GetFBUserId());
		}else{			

		 	 

			if(FBLoginEnable){
				GetInstance().Login();
			}
		}

		Debug.Log ("OnInitComplete 2");
			
		checkOpenParams();
		FB.Mobile.FetchDeferredAppLinkData(AppLinkCallback);

	} 

	public void AppRequest(string msg)
	{
		// The request result is only written to the log.
		FacebookDelegate<IAppRequestResult> generateAppRequestCallback  = delegate(IAppRequestResult result) {
			LogCallback(result);

		};


		FB.AppRequest(msg, null, null, null, null, string.Empty, string.Empty, generateAppRequestCallback);
	}



	public void ShareLink(string url,string title,string desc,string photoURL){
		// System.Uri throws on a null or malformed string, so both addresses must be absolute
		// URLs.
		FB.ShareLink(new System.Uri(url),title,desc,new System.Uri(photoURL),null);
	}

	public void AppInvite(string url,string photoURL){
		FB.Mobile.AppInvite(new System.Uri(url), new System.Uri(photoURL), null);
	}

	public void AppInviteTest(){
		FB.Mobile.AppInvite(new System.Uri("http://studio.example"), new System.Uri("http://studio.example/image/logo_corp.png"),null);

	}

	void Logout(){
		FB.LogOut();

	}


	void Login() {

        FB.LogInWithReadPermissions(null,
	                 delegate(ILoginResult result) {
	                     // sign in completed (with success, cancel, or error)
	                     // the handler itself interprets the result
	                     AuthCallback(result);
	                 }
        );
        
	}
	
	void LogCallback(IResult response)
	{
		Debug.Log(response.RawResult);
	}

	
	void AuthCallback(IResult result) {
		if (FB.IsLoggedIn) {
			Debug.LogWarning(AccessToken.CurrentAccessToken.UserId);
			// Every successful login opens the share dialog for the store link at once.
			GetInstance().ShareLink("https://itunes.apple.com/app/sample-story/id000000000",string.Empty,string.Empty,"http://studio.example/image/image_top.jpg");
		} else {
			Debug.LogWarning("User cancelled login");
		}
	}
 

	public void TrackPurchase(float amount,string curr){
		// Events raised before initialisation completes are dropped, not queued.
		if(FbInit){
			FB.LogPurchase(amount,curr);
		}
	}

	public void TrackLevel(int level){
		if(FbInit){
			System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
		
			// "fb_level" and "fb_mobile_level_achieved" are the Facebook standard names for the
			// level-achieved event.
			parameters["fb_level"] = level;
			FB.LogAppEvent("fb_mobile_level_achieved", null, parameters);
		}
	}
}
