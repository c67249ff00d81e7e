/*
 * Holds a reference to a GoogleAnalyticsV4 component, which can be assigned in the inspector.
 */
using UnityEngine;

public class MyGA : MonoBehaviour 
{
	public GoogleAnalyticsV4 googleAnalytics;

}
