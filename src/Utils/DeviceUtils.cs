/*
 * Binds the SDK's Java helper for device and app details. Instance fetches a Java object through
 * the static getInstance on each read. The n_ callbacks let Java calls of getAppName and
 * getCurrentVersionCode be answered by GetAppName and GetCurrentVersionCode on the managed peer.
 * Each of those calls takes an Android Context, and the callbacks convert arguments and results
 * across JNI. The nested holder type exposes the Java static INSTANCE field.
 */
using System;
using Android.Runtime;

namespace Net.Hockeyapp.Android.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='DeviceUtils']"
	[global::Android.Runtime.Register ("net/hockeyapp/android/utils/DeviceUtils", DoNotGenerateAcw=true)]
	public partial class DeviceUtils : global::Java.Lang.Object {
		/// <summary>
		/// Per-class cache for the Java class reference. It is declared new so that it is separate
		/// from the base type's cache.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wrapping constructor, used when an existing Java object needs a C# peer. The transfer
		/// flag decides who owns the reference.
		/// </summary>
		protected DeviceUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Looks up the class by its JNI name, then stores it in java_class_handle for later calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("net/hockeyapp/android/utils/DeviceUtils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DeviceUtils); }
		}

		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='DeviceUtils']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Net.Hockeyapp.Android.Utils.DeviceUtils Instance {
			[Register ("getInstance", "()Lnet/hockeyapp/android/utils/DeviceUtils;", "GetGetInstanceHandler")]
			get {
				// Static method ID, fetched once with GetStaticMethodID. Every read of Instance
				// still calls into Java.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lnet/hockeyapp/android/utils/DeviceUtils;");
				try {
					// The returned local reference is passed to GetObject with TransferLocalRef,
					// so the wrapper owns it.
					return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.DeviceUtils> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls of getAppName(Context), created on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_getAppName_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetAppName_Landroid_content_Context_Handler ()
		{
			if (cb_getAppName_Landroid_content_Context_ == null)
				cb_getAppName_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAppName_Landroid_content_Context_);
			return cb_getAppName_Landroid_content_Context_;
		}

		/// <summary>
		/// Takes the Java object and a Context reference, and returns a Java string for the app
		/// name produced by the managed peer.
		/// </summary>
		static IntPtr n_GetAppName_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Hockeyapp.Android.Utils.DeviceUtils __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.DeviceUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context is wrapped with DoNotTransfer because the reference belongs to the Java
			// caller for the length of the call.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The C# string is turned into a new Java string by NewString, and that local
			// reference is what Java receives.
			return JNIEnv.NewString (__this.GetAppName (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getAppName_Landroid_content_Context_;

		[Register ("getAppName", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetAppName_Landroid_content_Context_Handler")]
		public virtual unsafe string GetAppName (global::Android.Content.Context p0)
		{
			if (id_getAppName_Landroid_content_Context_ == IntPtr.Zero)
				id_getAppName_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getAppName", "(Landroid/content/Context;)Ljava/lang/String;");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppName_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppName", "(Landroid/content/Context;)Ljava/lang/String;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls of getCurrentVersionCode(Context). Its Func returns int to match
		/// the Java int result.
		/// </summary>
		static Delegate cb_getCurrentVersionCode_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetCurrentVersionCode_Landroid_content_Context_Handler ()
		{
			if (cb_getCurrentVersionCode_Landroid_content_Context_ == null)
				cb_getCurrentVersionCode_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetCurrentVersionCode_Landroid_content_Context_);
			return cb_getCurrentVersionCode_Landroid_content_Context_;
		}

		/// <summary>
		/// The Context argument is wrapped the same way as in the app-name callback.
		/// </summary>
		static int n_GetCurrentVersionCode_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Hockeyapp.Android.Utils.DeviceUtils __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.DeviceUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A C# int maps straight to a Java int, so the value is returned without conversion.
			return __this.GetCurrentVersionCode (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentVersionCode_Landroid_content_Context_;

		[Register ("getCurrentVersionCode", "(Landroid/content/Context;)I", "GetGetCurrentVersionCode_Landroid_content_Context_Handler")]
		public virtual unsafe int GetCurrentVersionCode (global::Android.Content.Context p0)
		{
			if (id_getCurrentVersionCode_Landroid_content_Context_ == IntPtr.Zero)
				id_getCurrentVersionCode_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getCurrentVersionCode", "(Landroid/content/Context;)I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getCurrentVersionCode_Landroid_content_Context_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentVersionCode", "(Landroid/content/Context;)I"), new JValue (p0));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='DeviceUtils.DeviceUtilsHolder']"
		[global::Android.Runtime.Register ("net/hockeyapp/android/utils/DeviceUtils$DeviceUtilsHolder", DoNotGenerateAcw=true)]
		public class DeviceUtilsHolder : global::Java.Lang.Object {
			/// <summary>
			/// Class reference cache for the nested Java class, kept apart from the outer class's
			/// cache.
			/// </summary>
			internal new static IntPtr java_class_handle;

			protected DeviceUtilsHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Field ID of the Java static INSTANCE field, looked up once on first read.
			/// </summary>
			static IntPtr INSTANCE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='DeviceUtils.DeviceUtilsHolder']/field[@name='INSTANCE']"
			[Register ("INSTANCE")]
			public static global::Net.Hockeyapp.Android.Utils.DeviceUtils Instance {
				get {
					if (INSTANCE_jfieldId == IntPtr.Zero)
						INSTANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE", "Lnet/hockeyapp/android/utils/DeviceUtils;");
					// The field is read afresh on every get, so changes on the Java side show up.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSTANCE_jfieldId);
					// The local reference from the field read is handed to the wrapper with
					// TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.DeviceUtils> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The $ in the name selects the nested Java class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("net/hockeyapp/android/utils/DeviceUtils$DeviceUtilsHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DeviceUtilsHolder); }
			}

		}
	}
}
