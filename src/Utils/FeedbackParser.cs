/*
 * Binds the SDK's Java parser for feedback replies. Instance obtains a parser by calling the Java
 * static getInstance. The n_ callback lets Java calls of parseFeedbackResponse with a reply string
 * be answered by ParseFeedbackResponse on the managed peer. It converts the string on the way in
 * and the result to a local reference on the way out. The nested holder type reads the Java static
 * INSTANCE field.
 */
using System;
using Android.Runtime;

namespace Net.Hockeyapp.Android.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='FeedbackParser']"
	[global::Android.Runtime.Register ("net/hockeyapp/android/utils/FeedbackParser", DoNotGenerateAcw=true)]
	public partial class FeedbackParser : global::Java.Lang.Object {
		/// <summary>
		/// Class reference cache for FeedbackParser. It is declared new so that it hides the base
		/// type's field.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java parser. No public constructor exists, so instances come from
		/// Instance.
		/// </summary>
		protected FeedbackParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Resolves the Java class once by its JNI name and caches it in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("net/hockeyapp/android/utils/FeedbackParser", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FeedbackParser); }
		}

		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='FeedbackParser']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Net.Hockeyapp.Android.Utils.FeedbackParser Instance {
			[Register ("getInstance", "()Lnet/hockeyapp/android/utils/FeedbackParser;", "GetGetInstanceHandler")]
			get {
				// The static method ID is cached, but each read of Instance makes a fresh Java
				// call.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lnet/hockeyapp/android/utils/FeedbackParser;");
				try {
					// The local reference is transferred to the wrapper, and an existing wrapper
					// is reused if one exists.
					return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.FeedbackParser> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls of parseFeedbackResponse(String). It is created lazily and kept
		/// in this field.
		/// </summary>
		static Delegate cb_parseFeedbackResponse_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetParseFeedbackResponse_Ljava_lang_String_Handler ()
		{
			if (cb_parseFeedbackResponse_Ljava_lang_String_ == null)
				cb_parseFeedbackResponse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseFeedbackResponse_Ljava_lang_String_);
			return cb_parseFeedbackResponse_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry point. It finds the peer, converts the argument, calls the virtual
		/// method, and returns its result as a local reference.
		/// </summary>
		static IntPtr n_ParseFeedbackResponse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Hockeyapp.Android.Utils.FeedbackParser __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.FeedbackParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string's text into a C# string. DoNotTransfer leaves the
			// caller's reference untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ParseFeedbackResponse (p0));
		}
#pragma warning restore 0169

		static IntPtr id_parseFeedbackResponse_Ljava_lang_String_;

		[Register ("parseFeedbackResponse", "(Ljava/lang/String;)Lnet/hockeyapp/android/utils/FeedbackResponse;", "GetParseFeedbackResponse_Ljava_lang_String_Handler")]
		public virtual unsafe global::Net.Hockeyapp.Android.Utils.FeedbackResponse ParseFeedbackResponse (string p0)
		{
			if (id_parseFeedbackResponse_Ljava_lang_String_ == IntPtr.Zero)
				id_parseFeedbackResponse_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "parseFeedbackResponse", "(Ljava/lang/String;)Lnet/hockeyapp/android/utils/FeedbackResponse;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.FeedbackResponse> (JNIEnv.CallObjectMethod  (Handle, id_parseFeedbackResponse_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.FeedbackResponse> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseFeedbackResponse", "(Ljava/lang/String;)Lnet/hockeyapp/android/utils/FeedbackResponse;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='FeedbackParser.FeedbackParserHolder']"
		[global::Android.Runtime.Register ("net/hockeyapp/android/utils/FeedbackParser$FeedbackParserHolder", DoNotGenerateAcw=true)]
		public class FeedbackParserHolder : global::Java.Lang.Object {
			/// <summary>
			/// Cache of the nested Java class reference, separate from the outer class's.
			/// </summary>
			internal new static IntPtr java_class_handle;

			protected FeedbackParserHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Field ID of the Java static INSTANCE field, fetched on first access.
			/// </summary>
			static IntPtr INSTANCE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='FeedbackParser.FeedbackParserHolder']/field[@name='INSTANCE']"
			[Register ("INSTANCE")]
			public static global::Net.Hockeyapp.Android.Utils.FeedbackParser Instance {
				get {
					if (INSTANCE_jfieldId == IntPtr.Zero)
						INSTANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE", "Lnet/hockeyapp/android/utils/FeedbackParser;");
					// The field value is read on every get, so changes on the Java side are
					// visible.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSTANCE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.FeedbackParser> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The $ in the name selects the nested Java class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("net/hockeyapp/android/utils/FeedbackParser$FeedbackParserHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FeedbackParserHolder); }
			}

		}
	}
}
