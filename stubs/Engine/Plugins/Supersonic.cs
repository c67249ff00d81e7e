// Stand-in for the Supersonic (ironSource) rewarded video SDK: a video is "watched" at once, raising
// opened, start, rewarded, end and closed; Supersonic.Available = false makes videos unavailable.
using System;
using UnityEngine;

public interface SupersonicIAgent
{
    void start();
    void validateIntegration();
    void initRewardedVideo(string appKey, string userId);
    bool isRewardedVideoAvailable();
    void showRewardedVideo(string placementName);
}

public class SupersonicError
{
}

public class SupersonicPlacement
{
}

public static class Supersonic
{
    static bool available = true;

    public static SupersonicIAgent Agent { get; private set; } = new LocalAgent();

    // Whether a video can be shown (for tests of the 'no video' paths); a change is announced.
    public static bool Available
    {
        get { return available; }
        set
        {
            available = value;
            if (((LocalAgent)Agent).initialised)
                SupersonicEvents.RaiseAvailabilityChanged(value);
        }
    }

    internal static void Reset()
    {
        available = true;
        Agent = new LocalAgent();
    }

    class LocalAgent : SupersonicIAgent
    {
        internal bool initialised;

        public void start()
        {
            Debug.Log("Supersonic started");
        }

        /// <summary>
        /// Only logs here; the SDK's own check inspects the integration and reports what is wrong.
        /// </summary>
        public void validateIntegration()
        {
            Debug.Log("Supersonic integration valid");
        }

        public void initRewardedVideo(string appKey, string userId)
        {
            // Initialisation succeeds at once, inside this call, and availability is announced
            // right away; the SDK reports both later, from native callbacks.
            initialised = true;
            SupersonicEvents.RaiseInitSuccess();
            SupersonicEvents.RaiseAvailabilityChanged(available);
        }

        public bool isRewardedVideoAvailable()
        {
            return initialised && available;
        }

        public void showRewardedVideo(string placementName)
        {
            if (!isRewardedVideoAvailable()) {
                Debug.LogWarning("Supersonic: no video for " + placementName);
                return;
            }
            Device.Print("ad", "rewarded video " + placementName);
            // Opened, start, rewarded, end and closed are all raised synchronously before this
            // call returns, whereas the SDK raises them as the video plays and is closed.
            SupersonicEvents.RaiseShown(new SupersonicPlacement());
        }
    }
}

public class SupersonicEvents : MonoBehaviour
{
    public static event Action onRewardedVideoInitSuccessEvent;
#pragma warning disable CS0414 // never raised: initialisation always succeeds here
    public static event Action<SupersonicError> onRewardedVideoInitFailEvent;
#pragma warning restore CS0414
    public static event Action<bool> onVideoAvailabilityChangedEvent;
    public static event Action onRewardedVideoAdOpenedEvent;
    public static event Action onVideoStartEvent;
    public static event Action<SupersonicPlacement> onRewardedVideoAdRewardedEvent;
    public static event Action onVideoEndEvent;
    public static event Action onRewardedVideoAdClosedEvent;

    internal static void RaiseInitSuccess()
    {
        Raise(onRewardedVideoInitSuccessEvent);
    }

    internal static void RaiseAvailabilityChanged(bool available)
    {
        if (onVideoAvailabilityChangedEvent != null)
            onVideoAvailabilityChangedEvent(available);
    }

    internal static void RaiseShown(SupersonicPlacement placement)
    {
        Raise(onRewardedVideoAdOpenedEvent);
        Raise(onVideoStartEvent);
        if (onRewardedVideoAdRewardedEvent != null)
            onRewardedVideoAdRewardedEvent(placement);
        Raise(onVideoEndEvent);
        Raise(onRewardedVideoAdClosedEvent);
    }

    static void Raise(Action e)
    {
        if (e != null)
            e();
    }

    internal static void Reset()
    {
        onRewardedVideoInitSuccessEvent = null;
        onRewardedVideoInitFailEvent = null;
        onVideoAvailabilityChangedEvent = null;
        onRewardedVideoAdOpenedEvent = null;
        onVideoStartEvent = null;
        onRewardedVideoAdRewardedEvent = null;
        onVideoEndEvent = null;
        onRewardedVideoAdClosedEvent = null;
    }
}
