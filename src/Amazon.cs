/*
 * The Amazon build flag. Unity reports the device model as "Manufacturer Model", so an Amazon
 * device reads for example "Amazon KFTT".
 */
using UnityEngine;

public class Amazon {
	public static bool isItAmazon() {
		return SystemInfo.deviceModel.StartsWith("Amazon");
	}
}
