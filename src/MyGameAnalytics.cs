/*
 * Sends screens, progress events and purchases to Google Analytics and Unity Analytics through a
 * static instance that Awake sets. Awake finds the component on the GAv4 object when none is
 * assigned and sets its bundle version. Start then fills in the bundle id and app name from
 * Config, so those values exist only after every Awake has run. TrackPurchase is static but reads
 * the instance, so it depends on Awake having run.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Cloud.Analytics;

public class MyGameAnalytics : MonoBehaviour 
{
	private static MyGameAnalytics instance;
	public GoogleAnalyticsV4 googleAnalytics;
	
	public static MyGameAnalytics GetInstance()
	{
		return MyGameAnalytics.instance;
	}

    public void LogScreen(string screenName)
    {

        if (googleAnalytics != null)
        {
            googleAnalytics.LogScreen(screenName);
        }

    }

	public static void TrackPurchase(string name,string currency, float amount)
	{
        // The amount is scaled to hundredths and truncated to int before the division by 100.0m,
        // through decimal, so 4.99 gives 499 (498.99997 in float) and a whole 3 gives 300.
        int hundredths = (int)((decimal)amount * 100);

        UnityAnalytics.Transaction(name, hundredths / 100.0m, currency);

        // Google Analytics receives the raw float amount, with zero shipping and tax. The
        // transaction id is the device id plus a new GUID in its 32-digit N format, so every call
        // logs a distinct transaction.
        GetInstance().googleAnalytics.LogTransaction(
            UniqueId.GetUniqueId() + "_" + System.Guid.NewGuid().ToString("N"),
			//transaction ID
			name,
			//product Name
            amount,
			//Price
			0,
			//Shipping
			0,
			//Tax
			currency
			//currencyCode
			);


        float P = 0.0f;
        if (name.Contains("inapp1") == true)
        {
            P = 2.793f;
        }
        else if (name.Contains("inapp2") == true)
        {
            P = 3.4929998f;
        }
        else if (name.Contains("inapp3") == true)
        {
            P = 6.2929997f;
        }
        else if (name.Contains("inapp4") == true)
        {
            P = 12.592999f;
        }
        else if (name.Contains("inapp5") == true)
        {
            P = 31.493f;
        }
        else if (name.Contains("earlybird") == true)
        {
            P = 6.9929996f;
        }
        else if (name.Contains("secret") == true)
        {
            P = 1.393f;
        }
	}

	public void TrackProgress(string eventName)
	{
        // The whole name is also logged as a screen before it is split.
        LogScreen(eventName);

        // A name such as Chapter:3 becomes action Chapter and label 3 with value 1, and is also
        // sent to Unity Analytics as Cat and SubCat. Any parts after a second colon are dropped.
        string[] tab = eventName.Split(':');

        if (tab.Length >= 2)
        {
            googleAnalytics.LogEvent(new EventHitBuilder()
                                     .SetEventCategory("Progress")
                                     .SetEventAction(tab[0])
                                     .SetEventLabel(tab[1])
                                     .SetEventValue(1));


            UnityAnalytics.CustomEvent("Progress", new Dictionary<string, object>()
               {
                { "Cat", tab[0] },
                { "SubCat", tab[1] }
            });

        }
        else
        {
            // A name without a colon sends only a Google Analytics event, with the whole name as
            // the action and no label.
            googleAnalytics.LogEvent(new EventHitBuilder()
                                     .SetEventCategory("Progress")
                                     .SetEventAction(tab[0]));
        }
	}



	void Awake()
	{
		instance = this;
		
		if (googleAnalytics == null)
		{
            // Falls back to the component on the scene object named GAv4 when none was assigned in
            // the inspector.
            googleAnalytics = GameObject.Find("GAv4").GetComponent<GoogleAnalyticsV4>();
        }
		googleAnalytics.bundleVersion = CurrentBundleVersion.shortVersion;

        // Logs a sample id in the same form as the purchase transaction ids.
        Debug.Log(UniqueId.GetUniqueId() + "_" + System.Guid.NewGuid().ToString("N"));
	}

	void Start()
	{
        // Bundle Identifier: This is the unique identifier assigned to your app. If you haven't changed/set this in Unity before, it is located in Player Settings > Other Settings > Bundle Identifier
        googleAnalytics.bundleIdentifier = Config.GetInstance().Bundle;

        // Product Name: This is the name of your app. If you haven't changed/set this in Unity before, it is located in Player Settings > Resolution and Presentation > Product Name
        googleAnalytics.productName = Config.GetInstance().AppName;
	}

	

}
