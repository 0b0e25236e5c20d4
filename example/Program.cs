// An app's part: it checks for updates with its own listener and update screen, and uses the
// SDK's utilities. StandIn.Host plays the device, the installed app and the update server.
using System;
using Android.App;
using Net.Hockeyapp.Android;
using Net.Hockeyapp.Android.Listeners;
using Net.Hockeyapp.Android.Utils;
using StandIn;

const string AppId = "field-notes";
Host.AppLabel = "Field Notes";
Host.AppVersionCode = 3;
Host.ApiLevel = 21;
Host.SmallestWidthDp = 360;
// Publishes under the default server URL, which the three-argument Register checks, so installed
// code 3 against published 4 counts as an update.
Host.Publish (Host.DefaultServerUrl, AppId, 4, "Faster sync and a dark theme", "http://localhost/field-notes-4.apk");

var activity = new Activity ();
var listener = new AppUpdateListener ();
Console.WriteLine ("Installed version 3, published version 4; registering:");
// At 360 dp, below the 600 dp tablet width, the listener is asked for its activity class rather
// than the fragment class, so an AppUpdateScreen is built and prints its details after
// OnUpdateAvailable.
UpdateManager.Register (activity, AppId, listener);

Console.WriteLine ("Tapping the update button of the shown screen:");
// Shown was set when Register built the screen. Had no screen been built, Shown would be null and
// this call would throw.
AppUpdateScreen.Shown.OnClick (null);

Console.WriteLine ("Publishing version 3 again; registering:");
Host.Publish (Host.DefaultServerUrl, AppId, 3, "Nothing new", "http://localhost/field-notes-3.apk");
// Published code 3 is not above installed code 3, so only OnNoUpdateAvailable runs and no new
// screen is made.
UpdateManager.Register (activity, AppId, listener);

Console.WriteLine ($"Fragments supported (API level {Host.ApiLevel}): {UpdateManager.FragmentsSupported ().BooleanValue ()}");
Console.WriteLine ($"Runs on a tablet (smallest width {Host.SmallestWidthDp} dp): {UpdateManager.RunsOnTablet (new Java.Lang.Ref.WeakReference (activity))}");
Console.WriteLine ($"DeviceUtils: app name \"{DeviceUtils.Instance.GetAppName (activity)}\", version code {DeviceUtils.Instance.GetCurrentVersionCode (activity)}");
Console.WriteLine ($"Feedback reply parsed: {FeedbackParser.Instance.ParseFeedbackResponse ("{\"status\":\"success\",\"token\":\"7f3a\"}")}");
// Empty text is not a JSON object, so the parser yields null and ?? prints the word.
Console.WriteLine ($"Empty feedback reply parsed: {FeedbackParser.Instance.ParseFeedbackResponse ("")?.ToString () ?? "null"}");
Console.WriteLine ($"ConnectionManager gives the same HttpClient twice: {ReferenceEquals (ConnectionManager.Instance.HttpClient, ConnectionManager.Instance.HttpClient)}");
UpdateManager.Unregister ();
Console.WriteLine ($"After Unregister, LastListener: {UpdateManager.LastListener?.ToString () ?? "null"}");

class AppUpdateListener : UpdateManagerListener {
	/// <summary>
	/// Makes the SDK create this subclass as the update screen, so the overrides below run.
	/// </summary>
	public override Java.Lang.Class UpdateActivityClass => Java.Lang.Class.FromType (typeof (AppUpdateScreen));
	public override void OnUpdateAvailable () => Console.WriteLine ("  listener: OnUpdateAvailable");
	public override void OnNoUpdateAvailable () => Console.WriteLine ("  listener: OnNoUpdateAvailable");
	public override bool OnBuildExpired ()
	{
		Console.WriteLine ("  listener: OnBuildExpired");
		return base.OnBuildExpired ();
	}
}

class AppUpdateScreen : UpdateActivity {
	/// <summary>
	/// Register does not return the screen it creates, so the constructor keeps it here for the
	/// click that follows.
	/// </summary>
	public static AppUpdateScreen Shown;

	public AppUpdateScreen () { Shown = this; }

	protected override void ConfigureView ()
	{
		base.ConfigureView ();
		Console.WriteLine ($"  update screen: {AppName}, release notes \"{ReleaseNotes}\"");
	}

	protected override void CreateDownloadTask (string url, DownloadFileListener listener)
	{
		Console.WriteLine ($"  update screen: downloading {url}");
		base.CreateDownloadTask (url, listener);
	}
}
