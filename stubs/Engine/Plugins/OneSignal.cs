// Stand-in for the OneSignal push SDK: Init is logged, tags are kept here and printed as [push].
using System.Collections.Generic;
using UnityEngine;

public class OneSignal : MonoBehaviour
{
    static readonly Dictionary<string, string> tags = new Dictionary<string, string>();

    // The tags sent and not deleted (for tests).
    public static IReadOnlyDictionary<string, string> Tags { get { return tags; } }

    public static void Init(string appId, string googleProjectNumber)
    {
        Debug.Log("OneSignal init " + appId);
    }

    public static void SendTags(IDictionary<string, string> newTags)
    {
        foreach (KeyValuePair<string, string> tag in newTags)
            tags[tag.Key] = tag.Value;
        Device.Print("push", "tags " + Describe());
    }

    public static void DeleteTags(IList<string> keys)
    {
        foreach (string key in keys)
            tags.Remove(key);
        Device.Print("push", "tags " + Describe());
    }

    static string Describe()
    {
        List<string> parts = new List<string>();
        foreach (KeyValuePair<string, string> tag in tags)
            parts.Add(tag.Key + "=" + tag.Value);
        return "{" + string.Join(", ", parts) + "}";
    }

    internal static void Reset()
    {
        tags.Clear();
    }
}
