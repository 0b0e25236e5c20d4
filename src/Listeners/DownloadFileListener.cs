/*
 * Binds the SDK's Java listener of a download task. UpdateActivity.CreateDownloadTask receives it,
 * and its connector wraps the Java object through this constructor.
 */
using System;
using Android.Runtime;

namespace Net.Hockeyapp.Android.Listeners {
	[global::Android.Runtime.Register ("net/hockeyapp/android/listeners/DownloadFileListener", DoNotGenerateAcw=true)]
	public class DownloadFileListener : global::Java.Lang.Object {
		protected DownloadFileListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
