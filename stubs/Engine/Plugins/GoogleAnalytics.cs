// Stand-in for the Google Analytics v4 plugin: screens, events and transactions are logged.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public string bundleIdentifier;
    public string bundleVersion;
    public string productName;

    public void LogScreen(string title)
    {
        Debug.Log("GA screen " + title);
    }

    public void LogEvent(EventHitBuilder builder)
    {
        Debug.Log("GA event " + builder);
    }

    /// <summary>
    /// Tax and shipping are ignored by this stub, which only logs; the plugin sends them to
    /// Analytics with the transaction.
    /// </summary>
    public void LogTransaction(string transactionId, string affiliation, double revenue, double tax, double shipping, string currencyCode)
    {
        Debug.Log("GA transaction " + transactionId + " " + affiliation + " " + revenue + " " + currencyCode);
    }
}

public class EventHitBuilder
{
    string category = string.Empty;
    string action = string.Empty;
    string label = string.Empty;
    long value;

    public EventHitBuilder SetEventCategory(string eventCategory)
    {
        category = eventCategory;
        return this;
    }

    public EventHitBuilder SetEventAction(string eventAction)
    {
        action = eventAction;
        return this;
    }

    public EventHitBuilder SetEventLabel(string eventLabel)
    {
        label = eventLabel;
        return this;
    }

    public EventHitBuilder SetEventValue(long eventValue)
    {
        value = eventValue;
        return this;
    }

    public override string ToString()
    {
        return category + "/" + action + "/" + label + "/" + value;
    }
}
