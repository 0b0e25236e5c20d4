/*
 * Exercises the update manager binding: registering an activity with a C# listener, comparing
 * published versions with the installed version code, expiry handling, choosing between the
 * activity and fragment screens, and the C# overrides on the update screen. Listener records each
 * callback in Heard and supplies the Screen and FragmentScreen classes for the SDK to open. Screen
 * appends each overridden step to Steps and stores itself in the static Shown, so a test can reach
 * the instance the SDK created. The test constructor resets the Host settings and publishes
 * version 4 before every test. Parallel runs are off because the tests share static state.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Android.Views;
using Net.Hockeyapp.Android;
using Net.Hockeyapp.Android.Listeners;
using Net.Hockeyapp.Android.Utils;
using StandIn;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Heard keeps the callbacks in the order they arrive; Expiry stays null unless a test sets it, so
/// ExpiryDate is null by default.
/// </summary>
public class Listener : UpdateManagerListener {
	public readonly List<string> Heard = new ();
	public Java.Util.Date Expiry;

	public override Java.Util.Date ExpiryDate => Expiry;
	public override Java.Lang.Class UpdateActivityClass => Java.Lang.Class.FromType (typeof (Screen));
	public override Java.Lang.Class UpdateFragmentClass => Java.Lang.Class.FromType (typeof (FragmentScreen));
	/// <summary>
	/// The base call runs after recording, so the Java body still decides whether expiry is
	/// reported as handled.
	/// </summary>
	public override bool OnBuildExpired () { Heard.Add ("expired"); return base.OnBuildExpired (); }
	public override void OnNoUpdateAvailable () => Heard.Add ("none");
	public override void OnUpdateAvailable () => Heard.Add ("update");
}

public class Screen : UpdateActivity {
	/// <summary>
	/// The constructor sets Shown; the test constructor clears it, so null afterwards means no
	/// screen was opened.
	/// </summary>
	public static Screen Shown;
	public readonly List<string> Steps = new ();
	public DownloadFileListener DownloadListener;

	public Screen () { Shown = this; }

	/// <summary>
	/// Exposes the protected VersionHelper so tests can read it and move it between screens.
	/// </summary>
	public VersionHelper Helper { get => VersionHelper; set => VersionHelper = value; }
	public string Notes => ReleaseNotes;

	/// <summary>
	/// Every override below appends a step and then calls base, so Steps shows the order in which
	/// the Java side calls them.
	/// </summary>
	protected override void ConfigureView () { Steps.Add ("configure"); base.ConfigureView (); }
	public override View LayoutView { get { Steps.Add ("layout"); return base.LayoutView; } }
	public override string AppName { get { var name = base.AppName; Steps.Add ("name " + name); return name; } }
	protected override string ReleaseNotes { get { var notes = base.ReleaseNotes; Steps.Add ("notes " + notes); return notes; } }
	public override void EnableUpdateButton () { Steps.Add ("enable"); base.EnableUpdateButton (); }
	protected override void StartDownloadTask () { Steps.Add ("start"); base.StartDownloadTask (); }
	protected override void StartDownloadTask (string url) { Steps.Add ("start " + url); base.StartDownloadTask (url); }
	protected override void CreateDownloadTask (string url, DownloadFileListener listener)
	{
		Steps.Add ("download " + url);
		// Kept so a test can check that the SDK passed a listener along with the download.
		DownloadListener = listener;
		base.CreateDownloadTask (url, listener);
	}
}

/// <summary>
/// Adds nothing, so the type of Shown alone shows which class the SDK picked.
/// </summary>
public class FragmentScreen : Screen {}

public class UpdateTests {
	const string App = "app-id";
	readonly Activity activity = new Activity ();

	/// <summary>
	/// xUnit builds a new instance for each test. The setup is installed version 3 with published
	/// version 4 at the default server, so a plain Register finds an update.
	/// </summary>
	public UpdateTests ()
	{
		Host.AppLabel = "Notes";
		Host.AppVersionCode = 3;
		Host.ApiLevel = 10;
		Host.SmallestWidthDp = 360;
		Host.Publish (Host.DefaultServerUrl, App, 4, "Faster sync", "http://localhost/app-4.apk");
		Screen.Shown = null;
	}

	[Fact]
	public void Register_tells_the_CSharp_listener_the_outcome_through_each_overload ()
	{
		var listener = new Listener ();
		// Published 4 is newer than installed 3, so the listener hears "update".
		UpdateManager.Register (activity, App, listener);
		Assert.Equal (new [] { "update" }, listener.Heard);
		Assert.Same (listener, UpdateManager.LastListener);

		var other = new Listener ();
		// Version 3 equals the installed one, so the server-URL overload reports "none".
		Host.Publish ("http://localhost/other/", App, 3, "Same", "http://localhost/app-3.apk");
		UpdateManager.Register (activity, "http://localhost/other/", App, other);
		Assert.Equal (new [] { "none" }, other.Heard);
		Assert.Same (other, UpdateManager.LastListener);

		// The overload without a listener clears LastListener.
		UpdateManager.Register (activity, App);
		Assert.Null (UpdateManager.LastListener);

		UpdateManager.Register (activity, App, listener);
		UpdateManager.Unregister ();
		Assert.Null (UpdateManager.LastListener);
	}

	[Fact]
	public void Only_a_version_newer_than_the_installed_one_is_an_update ()
	{
		var listener = new Listener ();
		// Equal (3), older (2) and never published each give "none" and open no screen.
		Host.Publish (Host.DefaultServerUrl, App, 3, "Same", "http://localhost/app-3.apk");
		UpdateManager.Register (activity, App, listener);
		Host.Publish (Host.DefaultServerUrl, App, 2, "Older", "http://localhost/app-2.apk");
		UpdateManager.Register (activity, App, listener);
		UpdateManager.Register (activity, "unpublished-app", listener);
		Assert.Equal (new [] { "none", "none", "none" }, listener.Heard);
		Assert.Null (Screen.Shown);
	}

	[Fact]
	public void An_expired_build_gets_no_update_check_and_stays_blocked ()
	{
		// Expiry was yesterday, so each Register reports "expired" and finishes the activity;
		// "update" is never heard even though version 4 is published.
		var listener = new Listener { Expiry = new Java.Util.Date (DateTimeOffset.UtcNow.AddDays (-1).ToUnixTimeMilliseconds ()) };
		UpdateManager.Register (activity, App, listener);
		UpdateManager.Register (activity, App, listener);
		Assert.Equal (new [] { "expired", "expired" }, listener.Heard);
		Assert.True (activity.IsFinishing);
		Assert.Null (Screen.Shown);

		// An expiry one day ahead behaves like no expiry.
		var current = new Listener { Expiry = new Java.Util.Date (DateTimeOffset.UtcNow.AddDays (1).ToUnixTimeMilliseconds ()) };
		var other = new Activity ();
		UpdateManager.Register (other, App, current);
		Assert.Equal (new [] { "update" }, current.Heard);
		Assert.False (other.IsFinishing);
	}

	[Fact]
	public void The_update_is_shown_as_a_fragment_only_on_a_tablet_that_supports_fragments ()
	{
		var reference = new Java.Lang.Ref.WeakReference (activity);
		var shown = new List<Type> ();
		// Only API 11 together with a smallest width of 600 gives the fragment screen; API 10 at
		// width 720 and API 11 at width 599 both give the activity.
		foreach (var (api, width) in new [] { (10, 720), (11, 599), (11, 600) }) {
			Host.ApiLevel = api;
			Host.SmallestWidthDp = width;
			UpdateManager.Register (activity, App, new Listener ());
			shown.Add (Screen.Shown.GetType ());
		}
		Assert.Equal (new [] { typeof (Screen), typeof (Screen), typeof (FragmentScreen) }, shown);
		// The loop left the Host at API 11 and width 600.
		Assert.True (UpdateManager.FragmentsSupported ().BooleanValue ());
		Assert.True (UpdateManager.RunsOnTablet (reference));
		Host.ApiLevel = 10;
		Host.SmallestWidthDp = 599;
		Assert.False (UpdateManager.FragmentsSupported ().BooleanValue ());
		Assert.False (UpdateManager.RunsOnTablet (reference));
	}

	[Fact]
	public void The_SDK_creates_the_CSharp_update_screen_and_its_overrides_reach_the_Java_bodies ()
	{
		UpdateManager.Register (activity, App, new Listener ());
		var screen = Screen.Shown;
		// Creation order: configure, layout, app name from Host.AppLabel, release notes from the
		// published version, then enable.
		Assert.Equal (new [] { "configure", "layout", "name Notes", "notes Faster sync", "enable" }, screen.Steps);
		Assert.Equal (3, screen.CurrentVersionCode);

		var copy = new Screen ();
		// A directly built screen has no helper until one is assigned; once it shares the helper,
		// its release notes match the shown screen's.
		Assert.Null (copy.Helper);
		copy.Helper = screen.Helper;
		Assert.Same (screen.Helper, copy.Helper);
		Assert.Equal ("Faster sync", copy.Notes);
	}

	[Fact]
	public void A_click_on_the_update_screen_starts_the_download_of_the_update ()
	{
		UpdateManager.Register (activity, App, new Listener ());
		var screen = Screen.Shown;
		screen.Steps.Clear ();
		// The "layout" step comes from evaluating the argument; the click then runs both
		// StartDownloadTask overloads before creating the download task for the published URL.
		screen.OnClick (screen.LayoutView);
		Assert.Equal (new [] { "layout", "start", "start http://localhost/app-4.apk", "download http://localhost/app-4.apk" }, screen.Steps);
		Assert.NotNull (screen.DownloadListener);
	}

	[Fact]
	public void A_listener_made_on_the_Java_side_is_wrapped_by_the_invoker_and_keeps_its_Java_bodies ()
	{
		// Builds a bare Java instance through JNI, so no C# peer exists for it.
		IntPtr cache = IntPtr.Zero;
		var cls = JNIEnv.FindClass ("net/hockeyapp/android/UpdateManagerListener", ref cache);
		var ctor = JNIEnv.GetMethodID (cls, "<init>", "()V");
		var handle = JNIEnv.StartCreateInstance (cls, ctor);
		JNIEnv.FinishCreateInstance (handle, cls, ctor);

		// DoNotTransfer leaves ownership of the handle with the caller; with no C# peer, the
		// returned object is the generated invoker, whose calls reach the Java bodies.
		var listener = Java.Lang.Object.GetObject<UpdateManagerListener> (handle, JniHandleOwnership.DoNotTransfer);
		Assert.Equal ("UpdateManagerListenerInvoker", listener.GetType ().Name);
		Assert.True (listener.OnBuildExpired ());
		Assert.Null (listener.ExpiryDate);
		UpdateManager.Register (activity, App, listener);
		Assert.Same (listener, UpdateManager.LastListener);
	}
}
