using UnityEngine;
using UnityEngine.Cloud.Analytics;

public class UnityAnalyticsIntegration : MonoBehaviour {

	// Use this for initialization
	void Start () {
		#if UNITY_5_0 || UNITY_5_1
         
        // This should only be added if you are using Unity 5.0 or 5.1 since this will
        // automatically be added in later Unity 5 versions.
         
        UnityAnalytics.StartSDK ("YOUR_UNITY_ANALYTICS_PROJECT_ID");
         
        #endif

	}
}
