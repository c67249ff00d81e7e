/*
 * Static app-store rating and preloader calls; the parameterless rating call forwards
 * OSXNativeSettings' Apple ID to the string overload.
 */
using UnityEngine;

public class OSXNativeUtility {

	public static void RedirectToAppStoreRatingPage() {
		RedirectToAppStoreRatingPage( OSXNativeSettings.Instance.AppleId);
	}


	public static void RedirectToAppStoreRatingPage(string appleId) {
	}



	public static void ShowPreloader() {
	}

	public static void HidePreloader() {
	}
}
