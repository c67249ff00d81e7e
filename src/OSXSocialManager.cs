/*
 * A lazily created, scene-persistent component exposes share, Twitter, Facebook and mail calls and
 * turns native completion callbacks into Action events. The callbacks are static, so they reach
 * the events through the instance property, which builds a new GameObject when none exists. A
 * failure message is split into a numeric code and a description held in an OSX_Error, and a
 * success result carries no error.
 */
using System;
using UnityEngine;


public class OSXSocialManager : MonoBehaviour {

	#region Events delegates
	public Action<OSX_Result> OnTwitterPostResult;
	public Action<OSX_Result> OnFacebookPostResult;
	public Action<OSX_Result> OnMailResult;
	#endregion
	
	#region Native delegates
	/// <summary>
	/// Signature of the native completion callback: a success flag and, on failure, a message of
	/// the form code,description.
	/// </summary>
	public delegate void osxNativeCallback(bool result, string message);
	#endregion



    /// <summary>
    /// Set only by the instance getter. Awake keeps the object across scene loads but does not
    /// assign it.
    /// </summary>
    private static OSXSocialManager _instance = null;
    void Awake() {
        DontDestroyOnLoad(gameObject);
    }

	#region Public Methods

	public static OSXSocialManager instance {
	    get {
			// Unity's overloaded null check also treats a destroyed component as null, so a fresh
			// GameObject is made in that case too.
			if(_instance == null) {
				GameObject go = new GameObject("OSXSocialManager");
				_instance = go.AddComponent<OSXSocialManager>();
			}
			return _instance;
		}
	} 

	/// <summary>
	/// Each text-only overload passes a null texture to its full overload.
	/// </summary>
	public void ShareMedia(string text) {
		ShareMedia(text, null);
	}

	public void ShareMedia(string text, Texture2D texture) {
	}
	
	
	
	public void TwitterPost(string text) {
		TwitterPost(text, null);
	}
	
	public void TwitterPost(string text, Texture2D texture) {
	}
	
	
	
	
	public void FacebookPost(string text) {
		FacebookPost(text, null);
	}
	
	public void FacebookPost(string text, Texture2D texture) {
	}


	public void SendMail(string subject, string body, string recipients) {
		SendMail(subject, body, recipients, null);
	}

	public void SendMail(string subject, string body, string recipients, Texture2D texture) {
	}

	#endregion
	
	#region Base Native Callback Methods
	[MonoPInvokeCallback(typeof(osxNativeCallback))]
	static void OnTwitterPostCallback(bool result, string message) {
		// With no subscriber the message is never parsed, so nothing is raised for it.
		if(instance.OnTwitterPostResult != null) {
			OSX_Result res;
			if(result) {
				res = new OSX_Result(result);
			} else {
				res = new OSX_Result(result);
				// Example: "3,Cancelled" gives code 3 and description "Cancelled". The split is on
				// every comma, so the description stops at the second comma. A message with no
				// comma or with a non-numeric code throws.
				string[] errorParts = message.Split(","[0]);
				
				var code = System.Convert.ToInt32(errorParts[0]);
				var description = errorParts[1];
				
				OSX_Error e = new OSX_Error();
				e.code = code;
				e.description = description;
				
				res.error = e;
				
			}
			
			instance.OnTwitterPostResult(res);
		}

	}
	
	[MonoPInvokeCallback(typeof(osxNativeCallback))]
	static void OnFacebookPostCallback(bool result, string message) {
		// Same parsing rules as the Twitter callback.
		if(instance.OnFacebookPostResult != null) {
			OSX_Result res;
			if(result) {
				res = new OSX_Result(result);
			} else {
				res = new OSX_Result(result);
				string[] errorParts = message.Split(","[0]);
				
				var code = System.Convert.ToInt32(errorParts[0]);
				var description = errorParts[1];
				
				OSX_Error e = new OSX_Error();
				e.code = code;
				e.description = description;
				
				res.error = e;
				
			}
			
			instance.OnFacebookPostResult(res);
		}

	}
	
	[MonoPInvokeCallback(typeof(osxNativeCallback))]
	static void OnMailPostCallback(bool result, string message) {
		// Same parsing rules as the Twitter callback.
		if(instance.OnMailResult != null) {
			OSX_Result res;
			if(result) {
				res = new OSX_Result(result);
			} else {
				res = new OSX_Result(result);
				string[] errorParts = message.Split(","[0]);
				
				var code = System.Convert.ToInt32(errorParts[0]);
				var description = errorParts[1];
				
				OSX_Error e = new OSX_Error();
				e.code = code;
				e.description = description;
				
				res.error = e;
				
			}
			
			instance.OnMailResult(res);
		}
	}

	#endregion
}
