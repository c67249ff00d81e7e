/*
 * Opens a native rate-this-app popup through the OSXPopup library and turns its integer return
 * into an OSXRateResult. The three Create overloads differ only in whether a title, a message and
 * button labels are passed.
 */
using System.Runtime.InteropServices;

public class OSXRateUsPopUp {
	#region Plugin interface	
	[DllImport ("OSXPopup")]
	private static extern int OpenRate();
	
	[DllImport ("OSXPopup")]
	private static extern int OpenRateWithTitleMessage(string title, string message);

	[DllImport ("OSXPopup")]
	private static extern int OpenRateWithTitleMessageButton(string title, string message,  string rate, string remind, string declined);
	#endregion


	public static OSXRateResult Create() {
		// The cast accepts any integer, including one with no named OSXRateResult member.
		return (OSXRateResult) OpenRate();
	}
	
	public static OSXRateResult Create(string title, string message) {
		return (OSXRateResult) OpenRateWithTitleMessage(title, message);
	}
	
	
	public static OSXRateResult Create(string title, string message,  string rate, string remind, string declined) {
		return (OSXRateResult) OpenRateWithTitleMessageButton(title, message, rate, remind, declined);
	}

}
