// Stand-in for the GCM push plugin (Google Cloud Messaging registration): Register makes a
// registration id at once and GetRegistrationId returns it afterwards ("" before).
using System;
using UnityEngine;

public static class GCM
{
    static string registrationId = string.Empty;

    public static void Initialize()
    {
        Debug.Log("GCM initialized");
    }

    public static void Register(params string[] senderIds)
    {
        registrationId = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
        Debug.Log("GCM registered for " + string.Join(",", senderIds));
    }

    public static string GetRegistrationId()
    {
        return registrationId;
    }

    internal static void Reset()
    {
        registrationId = string.Empty;
    }
}
