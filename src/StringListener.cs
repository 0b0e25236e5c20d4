/*
 * Binds the SDK's Java base class of the update-manager listener. UpdateManagerListener extends
 * it and reaches it only through this wrapping constructor.
 */
using System;
using Android.Runtime;

namespace Net.Hockeyapp.Android {
	[global::Android.Runtime.Register ("net/hockeyapp/android/StringListener", DoNotGenerateAcw=true)]
	public abstract class StringListener : global::Java.Lang.Object {
		protected StringListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
