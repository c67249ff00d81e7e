/*
 * The app's version constants: version is the full bundle version, shortVersion the one sent to
 * the server with every request.
 */
public static class CurrentBundleVersion {
	public static readonly string version = "1.0.0";
	public static readonly string shortVersion = "1.0";
}
