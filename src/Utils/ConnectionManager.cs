/*
 * Gives C# access to the SDK's shared Java connection object and the Apache HTTP client it
 * returns. Instance calls the Java static getInstance on every read and wraps the result.
 * HttpClient forwards to the Java getter, choosing virtual or nonvirtual dispatch the way the
 * other bound members do. The nested holder type reads the Java static INSTANCE field directly,
 * reaching an instance through a field instead of a method.
 */
using System;
using Android.Runtime;

namespace Net.Hockeyapp.Android.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='ConnectionManager']"
	[global::Android.Runtime.Register ("net/hockeyapp/android/utils/ConnectionManager", DoNotGenerateAcw=true)]
	public class ConnectionManager : global::Java.Lang.Object {
		/// <summary>
		/// Class reference cache filled by class_ref. It is declared new so that it does not share
		/// the base type's cache.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// This wrapping constructor is the only constructor, so C# code obtains instances through
		/// Instance rather than through new.
		/// </summary>
		protected ConnectionManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("net/hockeyapp/android/utils/ConnectionManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConnectionManager); }
		}

		/// <summary>
		/// Delegate that lets Java calls of getHttpClient reach a C# subclass's HttpClient
		/// override. It is built once and then kept.
		/// </summary>
		static Delegate cb_getHttpClient;
#pragma warning disable 0169
		static Delegate GetGetHttpClientHandler ()
		{
			if (cb_getHttpClient == null)
				cb_getHttpClient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHttpClient);
			return cb_getHttpClient;
		}

		/// <summary>
		/// Finds the managed peer without taking the caller's reference, reads the virtual
		/// property, and returns a new local reference to Java.
		/// </summary>
		static IntPtr n_GetHttpClient (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.Utils.ConnectionManager __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.ConnectionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HttpClient);
		}
#pragma warning restore 0169

		static IntPtr id_getHttpClient;
		// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='ConnectionManager']/method[@name='getHttpClient' and count(parameter)=0]"
		public virtual unsafe global::Org.Apache.Http.Client.IHttpClient HttpClient {
			[Register ("getHttpClient", "()Lorg/apache/http/client/HttpClient;", "GetGetHttpClientHandler")]
			get {
				if (id_getHttpClient == IntPtr.Zero)
					id_getHttpClient = JNIEnv.GetMethodID (class_ref, "getHttpClient", "()Lorg/apache/http/client/HttpClient;");
				try {

					// Virtual call for the exact type. For a C# subclass, a nonvirtual call to the
					// Java getter avoids re-entering the override.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Org.Apache.Http.Client.IHttpClient> (JNIEnv.CallObjectMethod  (Handle, id_getHttpClient), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Org.Apache.Http.Client.IHttpClient> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHttpClient", "()Lorg/apache/http/client/HttpClient;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='ConnectionManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Net.Hockeyapp.Android.Utils.ConnectionManager Instance {
			[Register ("getInstance", "()Lnet/hockeyapp/android/utils/ConnectionManager;", "GetGetInstanceHandler")]
			get {
				// A static member needs a static method ID and CallStaticObjectMethod on the class
				// reference. There is no instance, so there is no virtual-or-nonvirtual choice.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lnet/hockeyapp/android/utils/ConnectionManager;");
				try {
					// GetObject takes ownership of the returned local reference and reuses an
					// existing wrapper if the Java object already has one.
					return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.ConnectionManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='ConnectionManager.ConnectionManagerHolder']"
		[global::Android.Runtime.Register ("net/hockeyapp/android/utils/ConnectionManager$ConnectionManagerHolder", DoNotGenerateAcw=true)]
		public class ConnectionManagerHolder : global::Java.Lang.Object {
			internal new static IntPtr java_class_handle;

			protected ConnectionManagerHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr INSTANCE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='net.hockeyapp.android.utils']/class[@name='ConnectionManager.ConnectionManagerHolder']/field[@name='INSTANCE']"
			[Register ("INSTANCE")]
			public static global::Net.Hockeyapp.Android.Utils.ConnectionManager Instance {
				get {
					// Only the field ID is cached. The field value is read anew on each get, so
					// the property follows the Java field's current value.
					if (INSTANCE_jfieldId == IntPtr.Zero)
						INSTANCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE", "Lnet/hockeyapp/android/utils/ConnectionManager;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSTANCE_jfieldId);
					// GetStaticObjectField returns a local reference, which is handed over with
					// TransferLocalRef so that the wrapper owns it.
					return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.ConnectionManager> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Uses the JVM binary name, with $ for the nested class, and keeps its own
			/// java_class_handle cache separate from the outer class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("net/hockeyapp/android/utils/ConnectionManager$ConnectionManagerHolder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ConnectionManagerHolder); }
			}

		}

	}
}
