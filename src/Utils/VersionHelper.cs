/*
 * Binds the SDK's Java holder of the version that an update screen shows, the type of
 * UpdateActivity's versionHelper field.
 */
using System;
using Android.Runtime;

namespace Net.Hockeyapp.Android.Utils {
	[global::Android.Runtime.Register ("net/hockeyapp/android/utils/VersionHelper", DoNotGenerateAcw=true)]
	public class VersionHelper : global::Java.Lang.Object {
		protected VersionHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
