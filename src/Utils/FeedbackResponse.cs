/*
 * Binds the SDK's Java result of parsing a feedback reply, which FeedbackParser returns. Its
 * values show through the Java toString.
 */
using System;
using Android.Runtime;

namespace Net.Hockeyapp.Android.Utils {
	[global::Android.Runtime.Register ("net/hockeyapp/android/utils/FeedbackResponse", DoNotGenerateAcw=true)]
	public class FeedbackResponse : global::Java.Lang.Object {
		protected FeedbackResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
