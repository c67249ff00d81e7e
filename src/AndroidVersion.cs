/*
 * Reads the device's Android API level (Build.VERSION.SDK_INT) through JNI, the way Joueur reads
 * the advertising id.
 */
using UnityEngine;

public class AndroidVersion {
	public static int GetSDKLevel() {
		AndroidJavaClass version = new AndroidJavaClass("android.os.Build$VERSION");
		return version.GetStatic<int>("SDK_INT");
	}
}
