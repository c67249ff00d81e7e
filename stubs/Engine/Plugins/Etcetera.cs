// Stand-in for the Prime31 Etcetera plugin (native dialogs, notifications, share): alerts open the
// device dialog and answer through EtceteraAndroidManager's events; notifications, the review page and
// the share sheet are printed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
    public class AndroidNotificationConfiguration
    {
        internal readonly long secondsFromNow;
        internal readonly string title;
        internal readonly string subtitle;

        public string extraData { get; set; }
        public string groupKey { get; set; }
        public bool isGroupSummary { get; set; }
        public string largeIcon { get; set; }
        public string smallIcon { get; set; }
        public bool sound { get; set; }
        public bool vibrate { get; set; }

        /// <summary>
        /// tickerText is dropped here; only the delay, title and subtitle are kept and printed.
        /// </summary>
        public AndroidNotificationConfiguration(long secondsFromNow, string title, string subtitle, string tickerText)
        {
            this.secondsFromNow = secondsFromNow;
            this.title = title;
            this.subtitle = subtitle;
        }
    }

    public static class EtceteraAndroid
    {
        static int lastId;
        static readonly Dictionary<int, AndroidNotificationConfiguration> scheduled = new Dictionary<int, AndroidNotificationConfiguration>();

        // Notifications scheduled and not cancelled, by id (for tests).
        public static IReadOnlyDictionary<int, AndroidNotificationConfiguration> Scheduled { get { return scheduled; } }

        /// <summary>
        /// Empty in this stub, so the theme is ignored; the plugin's own call sets the theme its
        /// later alert dialogs use.
        /// </summary>
        public static void setAlertDialogTheme(int theme)
        {
        }

        public static void showAlert(string title, string message, string positiveButton)
        {
            Show(title, message, new[] { positiveButton });
        }

        public static void showAlert(string title, string message, string positiveButton, string negativeButton)
        {
            Show(title, message, new[] { positiveButton, negativeButton });
        }

        static void Show(string title, string message, string[] buttons)
        {
            Device.ShowDialog(title, message, buttons, EtceteraAndroidManager.RaiseButtonClicked, EtceteraAndroidManager.RaiseCancelled);
        }

        public static int scheduleNotification(AndroidNotificationConfiguration config)
        {
            // The notification is printed when scheduled and never shown later, unlike on Android,
            // where it appears after secondsFromNow.
            int id = ++lastId;
            scheduled[id] = config;
            Device.Print("notify", "in " + config.secondsFromNow + "s: " + config.title + ": " + config.subtitle);
            return id;
        }

        public static void cancelNotification(int id)
        {
            scheduled.Remove(id);
        }

        public static void openReviewPageInPlayStore(bool useAmazonAppStore)
        {
            Device.Print("url", useAmazonAppStore ? "review page (Amazon Appstore)" : "review page (Play Store)");
        }

        public static void shareWithNativeShareIntent(string body, string subject, string chooserText, string fileUri)
        {
            Device.Print("share", subject + ": " + body + (string.IsNullOrEmpty(fileUri) ? "" : " [" + fileUri + "]"));
        }

        internal static void Reset()
        {
            lastId = 0;
            scheduled.Clear();
        }
    }

    public static class EtceteraAndroidManager
    {
        public static event Action<string> alertButtonClickedEvent;
        public static event Action alertCancelledEvent;

        internal static void RaiseButtonClicked(string label)
        {
            if (alertButtonClickedEvent != null)
                alertButtonClickedEvent(label);
        }

        internal static void RaiseCancelled()
        {
            if (alertCancelledEvent != null)
                alertCancelledEvent();
        }

        internal static void Reset()
        {
            alertButtonClickedEvent = null;
            alertCancelledEvent = null;
        }
    }
}
