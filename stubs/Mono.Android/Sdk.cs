/*
 * Stand-in for the SDK's own Java classes, which are its maker's and are not fetched: every Java
 * member that src/ calls, and no other, each doing the plainest real work from its inputs. Calls
 * on a listener or an activity are virtual, so C# overrides run. Nothing is drawn or downloaded:
 * what a device would show or fetch is kept on the Java objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace StandIn {
	static class Sdk {
		const string Package = "net/hockeyapp/android/";
		const string Context = "(Landroid/content/Context;)";

		internal static void Define ()
		{
			var obj = Jvm.Find ("java/lang/Object");

			var deviceUtils = Singleton (Jvm.Define (Package + "utils/DeviceUtils", obj)
				.Def ("getAppName", Context + "Ljava/lang/String;", (self, a) => Jvm.Str (Host.AppLabel))
				.Def ("getCurrentVersionCode", Context + "I", (self, a) => Host.AppVersionCode), "DeviceUtilsHolder");

			var response = Jvm.Define (Package + "utils/FeedbackResponse", obj)
				.Def ("toString", "()Ljava/lang/String;", (self, a) =>
					Jvm.Str ("FeedbackResponse {" + string.Join (", ", self.Fields.Select (f => f.Key + "=" + ((JavaObject) f.Value).Value)) + "}"));
			Singleton (Jvm.Define (Package + "utils/FeedbackParser", obj)
				.Def ("parseFeedbackResponse", "(Ljava/lang/String;)L" + Package + "utils/FeedbackResponse;", (self, a) =>
					Parse (response, (string) ((JavaObject) a [0])?.Value)), "FeedbackParserHolder");

			Singleton (Jvm.Define (Package + "utils/ConnectionManager", obj)
				.Def ("getHttpClient", "()Lorg/apache/http/client/HttpClient;", (self, a) => self.Fields ["httpClient"]), "ConnectionManagerHolder")
				.Fields ["httpClient"] = Jvm.New (Jvm.Find ("org/apache/http/impl/client/DefaultHttpClient"));

			var versionHelper = Jvm.Define (Package + "utils/VersionHelper", obj);
			var downloadFileListener = Jvm.Define (Package + "listeners/DownloadFileListener", obj);
			Func<JavaObject, Release> release = self => (Release) ((JavaObject) self.Fields.GetValueOrDefault ("versionHelper"))?.Value;
			var updateActivity = Jvm.Define (Package + "UpdateActivity", Jvm.Find ("android/app/Activity"), "versionHelper")
				.Def ("onCreate", "(Landroid/os/Bundle;)V", (self, a) => Jvm.Call (self, "configureView", "()V"))
				.Def ("configureView", "()V", (self, a) => {
					var layout = (JavaObject) Jvm.Call (self, "getLayoutView", "()Landroid/view/ViewGroup;");
					self.Fields ["contentView"] = layout;
					layout.Fields ["appName"] = Jvm.Call (self, "getAppName", "()Ljava/lang/String;");
					layout.Fields ["releaseNotes"] = Jvm.Call (self, "getReleaseNotes", "()Ljava/lang/String;");
					((JavaObject) layout.Value).Fields ["onClickListener"] = self;
					return Jvm.Call (self, "enableUpdateButton", "()V");
				})
				// A view group whose value is the update button.
				.Def ("getLayoutView", "()Landroid/view/ViewGroup;", (self, a) =>
					Jvm.New (Jvm.Find ("android/view/ViewGroup"), Jvm.New (Jvm.Find ("android/view/View"))))
				.Def ("enableUpdateButton", "()V", (self, a) => ((JavaObject) ((JavaObject) self.Fields ["contentView"]).Value).Fields ["enabled"] = true)
				.Def ("getAppName", "()Ljava/lang/String;", (self, a) => Jvm.Call (deviceUtils, "getAppName", Context + "Ljava/lang/String;", self))
				.Def ("getCurrentVersionCode", "()I", (self, a) => Jvm.Call (deviceUtils, "getCurrentVersionCode", Context + "I", self))
				.Def ("getReleaseNotes", "()Ljava/lang/String;", (self, a) => Jvm.Str (release (self)?.ReleaseNotes))
				.Def ("onClick", "(Landroid/view/View;)V", (self, a) => Jvm.Call (self, "startDownloadTask", "()V"))
				.Def ("startDownloadTask", "()V", (self, a) => Jvm.Call (self, "startDownloadTask", "(Ljava/lang/String;)V", Jvm.Str (release (self)?.DownloadUrl)))
				.Def ("startDownloadTask", "(Ljava/lang/String;)V", (self, a) =>
					Jvm.Call (self, "createDownloadTask", "(Ljava/lang/String;L" + Package + "listeners/DownloadFileListener;)V", a [0], Jvm.New (downloadFileListener)))
				.Def ("createDownloadTask", "(Ljava/lang/String;L" + Package + "listeners/DownloadFileListener;)V", (self, a) => {
					// Only records the URL and listener on the activity, unlike the SDK, which
					// builds a download task here for startDownloadTask to run.
					self.Fields ["downloadUrl"] = a [0];
					return self.Fields ["downloadFileListener"] = a [1];
				});
			var updateFragment = Jvm.Define (Package + "UpdateFragment", updateActivity);

			var updateManagerListener = Jvm.Define (Package + "UpdateManagerListener", Jvm.Define (Package + "StringListener", obj))
				.Def ("getExpiryDate", "()Ljava/util/Date;", (self, a) => null)
				.Def ("getUpdateActivityClass", "()Ljava/lang/Class;", (self, a) => updateActivity)
				.Def ("getUpdateFragmentClass", "()Ljava/lang/Class;", (self, a) => updateFragment)
				.Def ("onBuildExpired", "()Z", (self, a) => true)
				.Def ("onNoUpdateAvailable", "()V", (self, a) => null)
				.Def ("onUpdateAvailable", "()V", (self, a) => null);

			var updateManager = Jvm.Define (Package + "UpdateManager", obj);
			Func<bool> fragmentsSupported = () => Host.ApiLevel >= 11;
			Func<JavaObject, bool> runsOnTablet = activity => activity != null && Host.SmallestWidthDp >= 600;
			// Runs the whole check at once against Host's published release, unlike the SDK, whose
			// register starts a background task that asks the update server. The listener's
			// callbacks therefore run before Register returns.
			object register (object activity, object serverUrl, object appId, object last)
			{
				updateManager.Fields ["lastListener"] = last;
				var listener = (JavaObject) last ?? Jvm.New (updateManagerListener);
				var expiry = (JavaObject) Jvm.Call (listener, "getExpiryDate", "()Ljava/util/Date;");
				if (expiry != null && (long) expiry.Value < DateTimeOffset.UtcNow.ToUnixTimeMilliseconds () && (bool) Jvm.Call (listener, "onBuildExpired", "()Z"))
					return Jvm.Call ((JavaObject) activity, "finish", "()V");
				var published = Host.Published ((string) ((JavaObject) serverUrl).Value, (string) ((JavaObject) appId).Value);
				if (published == null || published.VersionCode <= (int) Jvm.Call (deviceUtils, "getCurrentVersionCode", Context + "I", activity))
					return Jvm.Call (listener, "onNoUpdateAvailable", "()V");
				Jvm.Call (listener, "onUpdateAvailable", "()V");
				bool tablet = fragmentsSupported () && runsOnTablet ((JavaObject) activity);
				var screen = Jvm.NewInstance ((JavaClass) Jvm.Call (listener, tablet ? "getUpdateFragmentClass" : "getUpdateActivityClass", "()Ljava/lang/Class;"));
				screen.Fields ["versionHelper"] = Jvm.New (versionHelper, published);
				return Jvm.Call (screen, "onCreate", "(Landroid/os/Bundle;)V", new object [1]);
			}
			updateManager
				.Def ("register", "(Landroid/app/Activity;Ljava/lang/String;)V", (self, a) => register (a [0], Jvm.Str (Host.DefaultServerUrl), a [1], null))
				.Def ("register", "(Landroid/app/Activity;Ljava/lang/String;L" + Package + "UpdateManagerListener;)V", (self, a) => register (a [0], Jvm.Str (Host.DefaultServerUrl), a [1], a [2]))
				.Def ("register", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;L" + Package + "UpdateManagerListener;)V", (self, a) => register (a [0], a [1], a [2], a [3]))
				.Def ("unregister", "()V", (self, a) => updateManager.Fields.Remove ("lastListener"))
				.Def ("getLastListener", "()L" + Package + "UpdateManagerListener;", (self, a) => updateManager.Fields.GetValueOrDefault ("lastListener"))
				.Def ("fragmentsSupported", "()Ljava/lang/Boolean;", (self, a) => Jvm.New (Jvm.Find ("java/lang/Boolean"), fragmentsSupported ()))
				.Def ("runsOnTablet", "(Ljava/lang/ref/WeakReference;)Z", (self, a) => runsOnTablet ((JavaObject) ((JavaObject) a [0])?.Value));
		}

		// getInstance () gives the INSTANCE static field of the class's nested Holder class.
		static JavaObject Singleton (JavaClass cls, string holder)
		{
			var holderClass = Jvm.Define (cls.Name + "$" + holder, Jvm.Find ("java/lang/Object"), "INSTANCE");
			cls.Def ("getInstance", "()L" + cls.Name + ";", (self, a) => holderClass.Fields ["INSTANCE"]);
			var instance = Jvm.New (cls);
			holderClass.Fields ["INSTANCE"] = instance;
			return instance;
		}

		// A FeedbackResponse keeping the reply's top-level values; null for text that is not a JSON object.
		static JavaObject Parse (JavaClass response, string text)
		{
			try {
				using var json = JsonDocument.Parse (text ?? "");
				var result = Jvm.New (response);
				foreach (var value in json.RootElement.EnumerateObject ())
					result.Fields [value.Name] = Jvm.Str (value.Value.ValueKind == JsonValueKind.String ? value.Value.GetString () : value.Value.GetRawText ());
				return result;
			} catch (Exception e) when (e is JsonException || e is InvalidOperationException) {
				return null;
			}
		}
	}
}
