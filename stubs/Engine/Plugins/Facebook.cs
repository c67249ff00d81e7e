// Stand-in for the Facebook SDK for Unity (sign-in, share, invites, app events): Init calls back at
// once, logging in signs in a local stand-in user whose id comes from the device id, share/request/
// invite dialogs print [share] and call back, app events go to Debug.Log.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);

    public interface IResult
    {
        string RawResult { get; }
    }

    public interface ILoginResult : IResult { }
    public interface IAppRequestResult : IResult { }
    public interface IShareResult : IResult { }
    public interface IAppInviteResult : IResult { }
    public interface IAppLinkResult : IResult { }

    class Result : ILoginResult, IAppRequestResult, IShareResult, IAppInviteResult, IAppLinkResult
    {
        public string RawResult { get; private set; }

        public Result(string raw)
        {
            RawResult = raw;
        }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string UserId { get; private set; }

        internal AccessToken(string userId)
        {
            UserId = userId;
        }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            IsInitialized = true;
            if (onInitComplete != null)
                onInitComplete();
        }

        public static void ActivateApp()
        {
            Debug.Log("Facebook: app activated");
        }

        /// <summary>
        /// Permissions are ignored and sign-in never fails or is cancelled here, whereas the real
        /// SDK asks the user and can return an error or a cancel.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            AccessToken.CurrentAccessToken = new AccessToken(StandInUserId());
            Device.Print("signin", "Facebook: user " + AccessToken.CurrentAccessToken.UserId);
            Call(callback, "{\"user_id\":\"" + AccessToken.CurrentAccessToken.UserId + "\"}");
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
            Device.Print("signin", "Facebook: signed out");
        }

        public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
        {
            Device.Print("share", "Facebook: " + contentTitle + " " + contentURL);
            Call(callback, "{\"posted\":true}");
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
        {
            Device.Print("share", "Facebook request: " + message);
            Call(callback, "{\"request\":\"sent\"}");
        }

        /// <summary>
        /// valueToSum is dropped in this stub; the real SDK sends it with the event.
        /// </summary>
        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            Debug.Log("Facebook event " + logEvent + (parameters == null ? "" : " " + Describe(parameters)));
        }

        /// <summary>
        /// The parameters are dropped here; the real SDK logs them with the purchase.
        /// </summary>
        public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
        {
            Debug.Log("Facebook purchase " + logPurchase + " " + currency);
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
            {
                Device.Print("share", "Facebook invite: " + appLinkUrl);
                Call(callback, "{\"invited\":true}");
            }

            /// <summary>
            /// Always answers with an empty result, as if the install came with no deferred app
            /// link.
            /// </summary>
            public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback = null)
            {
                Call(callback, "{}");
            }
        }

        static void Call<T>(FacebookDelegate<T> callback, string raw) where T : IResult
        {
            if (callback != null)
                callback((T)(IResult)new Result(raw));
        }

        static string Describe(Dictionary<string, object> parameters)
        {
            List<string> parts = new List<string>();
            foreach (KeyValuePair<string, object> p in parameters)
                parts.Add(p.Key + "=" + p.Value);
            return string.Join(", ", parts);
        }

        // A numeric id made from the device id, so the same device signs in as the same user.
        static string StandInUserId()
        {
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes("facebook:" + SystemInfo.deviceUniqueIdentifier));
            return "10" + (BitConverter.ToUInt64(hash, 0) % 10000000000000UL).ToString("D13");
        }

        internal static void Reset()
        {
            IsInitialized = false;
            AccessToken.CurrentAccessToken = null;
        }
    }
}
