/*
 * Stand-in for the host: the device and the installed app's manifest, which the example and tests
 * set, and the SDK's update server, which keeps per server URL and app identifier the published
 * version code, release notes and download URL. Nothing is fetched over a network.
 */
using System.Collections.Generic;

namespace StandIn {
	public static class Host {
		public const string DefaultServerUrl = "http://localhost/";

		public static string AppLabel;
		public static int AppVersionCode;
		public static int ApiLevel;
		public static int SmallestWidthDp;

		static readonly Dictionary<(string, string), Release> published = new ();

		public static void Publish (string serverUrl, string appId, int versionCode, string releaseNotes, string downloadUrl) =>
			published [(serverUrl, appId)] = new Release (versionCode, releaseNotes, downloadUrl);

		internal static Release Published (string serverUrl, string appId) => published.GetValueOrDefault ((serverUrl, appId));
	}

	record Release (int VersionCode, string ReleaseNotes, string DownloadUrl);
}
