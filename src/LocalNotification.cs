/*
 * Provides thin static wrappers over the Prime31 EtceteraAndroid plugin for scheduling and
 * cancelling Android local notifications.
 */
using Prime31;
using UnityEngine;


public class LocalNotification : MonoBehaviour
{
	public LocalNotification ()
	{
	}
	
	// Use this for initialization
	void Start ()
	{

	}	
	
	public static void CancelNotification(int MyNotificationId) {
		EtceteraAndroid.cancelNotification(MyNotificationId);
	}

	public static int LocalShedule(int sec, string msg, bool sound, int badges) {
		Debug.LogWarning("local notif android "+msg);
		AndroidNotificationConfiguration notif = new AndroidNotificationConfiguration( sec, "Hey", msg, string.Empty ) { extraData = string.Empty, groupKey = "comeback", smallIcon = "notif_small", largeIcon="notify"};
		
		notif.sound = sound;
		notif.vibrate = true;
		// Returns the plugin id, which callers save so they can cancel this notification later.
		return EtceteraAndroid.scheduleNotification( notif );
	}
	public static void LocalSheduleGroup(int sec, string msg, bool sound, int badges) {
		// Fires two seconds after members given the same delay and marks the summary for the
		// "comeback" group, which LocalShedule puts every notification into.
		AndroidNotificationConfiguration notif = new AndroidNotificationConfiguration( sec+2, "Hey", msg, string.Empty ) { groupKey = "comeback", isGroupSummary = true};
		EtceteraAndroid.scheduleNotification( notif );
	}

}
