// Stand-in for Unity's Debug, Random, UnityException, Java bridge (AndroidJavaClass/Object), SocialPlatforms, Advertisements, Cloud.Analytics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message) { Write("Log", message); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogError(object message) { Write("Error", message); }

        static void Write(string level, object message)
        {
            Runtime.LogOut.WriteLine(level + ": " + (message == null ? "Null" : message.ToString()));
            Runtime.LogOut.Flush();
        }
    }

    // System.Random seeded by Runtime.Configure.
    public class Random
    {
        public static int Range(int min, int max) { return max <= min ? min : Runtime.random.Next(min, max); }
        /// <summary>
        /// This never returns max, as NextDouble stays below 1, whereas Unity's float Range may
        /// return max itself.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)Runtime.random.NextDouble() * (max - min); }
    }

    public class UnityException : Exception { }

    public sealed class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }

    // Answers the few Java calls the game makes on a phone; anything else throws as JNI would.
    public class AndroidJavaObject : IDisposable
    {
        const string UnityPlayer = "com.unity3d.player.UnityPlayer";
        const string AdClient = "com.google.android.gms.ads.identifier.AdvertisingIdClient";
        const string AdInfo = AdClient + "$Info";
        const string Version = "android.os.Build$VERSION";
        const string Activity = "com.unity3d.player.UnityPlayerActivity";

        internal static string adId;
        readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            if (className != Activity && className != AdInfo)
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            this.className = className;
        }

        internal AndroidJavaObject(string className, bool isClass)
        {
            if (className != UnityPlayer && className != AdClient && className != Version)
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            this.className = className;
        }

        public ReturnType GetStatic<ReturnType>(string fieldName) { return Answer<ReturnType>("field " + fieldName); }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return Answer<ReturnType>("static " + methodName); }

        public ReturnType Call<ReturnType>(string methodName, params object[] args) { return Answer<ReturnType>(methodName); }

        /// <summary>
        /// The body is empty, where Unity's Dispose releases the Java reference.
        /// </summary>
        public void Dispose() { }

        ReturnType Answer<ReturnType>(string member)
        {
            object value;
            switch (className + " " + member) {
                case UnityPlayer + " field currentActivity":
                    value = new AndroidJavaObject(Activity);
                    break;
                case AdClient + " static getAdvertisingIdInfo":
                    value = new AndroidJavaObject(AdInfo);
                    break;
                case AdInfo + " getId":
                    value = adId ?? (adId = SystemInfo.KeptId("ad_id", Guid.NewGuid().ToString()));
                    break;
                case AdInfo + " isLimitAdTrackingEnabled":
                    value = false;
                    break;
                case Version + " field SDK_INT":
                    value = Runtime.SdkLevel;
                    break;
                default:
                    throw new AndroidJavaException("java.lang.NoSuchMethodError: " + className + " " + member);
            }
            if (!(value is ReturnType))
                throw new AndroidJavaException("java.lang.ClassCastException: " + className + " " + member + " is no " + typeof(ReturnType).Name);
            return (ReturnType)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true) { }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    // A video is "watched" at once.
    public static class Advertisement
    {
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Device.Print("ad", "video " + placementId);
            if (showOptions != null && showOptions.resultCallback != null)
                showOptions.resultCallback(ShowResult.Finished);
        }
    }
}

namespace UnityEngine.Cloud.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class UnityAnalytics
    {
        /// <summary>
        /// This only logs the event through Debug.Log and always answers Ok, and Transaction does
        /// the same; Unity sends these to its analytics service.
        /// </summary>
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            List<string> parts = new List<string>();
            if (eventData != null)
                foreach (KeyValuePair<string, object> kv in eventData)
                    parts.Add(kv.Key + "=" + kv.Value);
            Debug.Log("UnityAnalytics event " + customEventName + " " + string.Join(", ", parts));
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult Transaction(string productId, decimal amount, string currency)
        {
            Debug.Log("UnityAnalytics transaction " + productId + " " + amount + " " + currency);
            return AnalyticsResult.Ok;
        }
    }
}
