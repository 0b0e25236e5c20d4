/*
 * Exposes the static members of a Java update-manager class to C#. These are registration
 * overloads taking an activity plus one, two or three more arguments, an unregister call, a
 * last-listener getter and two query methods. Each call resolves its static method ID once through
 * class_ref and caches it in a static field. String arguments become Java local references before
 * the call and are deleted in finally blocks, while Activity, listener and WeakReference arguments
 * are passed as their existing Java objects. The class can also be instantiated, and its
 * constructor creates the Java object unless a handle already exists.
 */
using System;
using Android.Runtime;


namespace Net.Hockeyapp.Android
{
	[global::Android.Runtime.Register ("net/hockeyapp/android/UpdateManager", DoNotGenerateAcw=true)]
	public class UpdateManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Caches the Java class reference that all static method ID lookups in this class share.
		/// It is declared new to hide the base binding's member of the same name.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("net/hockeyapp/android/UpdateManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UpdateManager); }
		}

		/// <summary>
		/// Wraps an existing Java object, owning or borrowing its reference as transfer says.
		/// </summary>
		protected UpdateManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe UpdateManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, so the constructor stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java object of its own registered Java class. The
				// exact type uses the cached <init> ID of the bound class.
				if (GetType () != typeof (UpdateManager)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
					  		JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
				  		JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("getLastListener", "()Lnet/hockeyapp/android/UpdateManagerListener;", "GetGetLastListenerHandler")]
		public static unsafe global::Net.Hockeyapp.Android.UpdateManagerListener LastListener {
			get {
				// Static call: there is no instance handle and no virtual-versus-nonvirtual
				// choice.
				if (id_getLastListener == IntPtr.Zero)
					id_getLastListener = JNIEnv.GetStaticMethodID (class_ref, "getLastListener", "()Lnet/hockeyapp/android/UpdateManagerListener;");
				try {
					// The returned listener is wrapped, with the wrapper taking over the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateManagerListener>(JNIEnv.CallStaticObjectMethod  (class_ref, id_getLastListener), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getLastListener;

		[global::Android.Runtime.Register ("fragmentsSupported", "()Ljava/lang/Boolean;", "")]
		public static unsafe global::Java.Lang.Boolean FragmentsSupported ()
		{
			if (id_fragmentsSupported == IntPtr.Zero)
				id_fragmentsSupported = JNIEnv.GetStaticMethodID (class_ref, "fragmentsSupported", "()Ljava/lang/Boolean;");
			try {
				// The result is a boxed java.lang.Boolean wrapper, not a C# bool.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean>(JNIEnv.CallStaticObjectMethod  (class_ref, id_fragmentsSupported), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_fragmentsSupported;

		[global::Android.Runtime.Register ("register", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
		public static unsafe void Register (global::Android.App.Activity p0, string p1)
		{
			if (id_register_Landroid_app_Activity_Ljava_lang_String_ == IntPtr.Zero)
				id_register_Landroid_app_Activity_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "register", "(Landroid/app/Activity;Ljava/lang/String;)V");
			// p1 becomes a local reference that is freed in finally even if the call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Arguments go into a stack-allocated JValue array in the order of the Java
				// signature: Activity first, then String.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_register_Landroid_app_Activity_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_register_Landroid_app_Activity_Ljava_lang_String_;

		[global::Android.Runtime.Register ("register", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Lnet/hockeyapp/android/UpdateManagerListener;)V", "")]
		public static unsafe void Register (global::Android.App.Activity p0, string p1, string p2, global::Net.Hockeyapp.Android.UpdateManagerListener p3)
		{
			if (id_register_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lnet_hockeyapp_android_UpdateManagerListener_ == IntPtr.Zero)
				id_register_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lnet_hockeyapp_android_UpdateManagerListener_ = JNIEnv.GetStaticMethodID (class_ref, "register", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Lnet/hockeyapp/android/UpdateManagerListener;)V");
			// Both strings get local references, and both are deleted together in the finally
			// block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Four arguments are packed in signature order: activity, the two strings, then
				// the listener.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_register_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lnet_hockeyapp_android_UpdateManagerListener_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static IntPtr id_register_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Lnet_hockeyapp_android_UpdateManagerListener_;

		[global::Android.Runtime.Register ("register", "(Landroid/app/Activity;Ljava/lang/String;Lnet/hockeyapp/android/UpdateManagerListener;)V", "")]
		public static unsafe void Register (global::Android.App.Activity p0, string p1, global::Net.Hockeyapp.Android.UpdateManagerListener p2)
		{
			if (id_register_Landroid_app_Activity_Ljava_lang_String_Lnet_hockeyapp_android_UpdateManagerListener_ == IntPtr.Zero)
				id_register_Landroid_app_Activity_Ljava_lang_String_Lnet_hockeyapp_android_UpdateManagerListener_ = JNIEnv.GetStaticMethodID (class_ref, "register", "(Landroid/app/Activity;Ljava/lang/String;Lnet/hockeyapp/android/UpdateManagerListener;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three arguments are packed in signature order: activity, string, then listener.
				// Only the string needs a local reference to free.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_register_Landroid_app_Activity_Ljava_lang_String_Lnet_hockeyapp_android_UpdateManagerListener_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_register_Landroid_app_Activity_Ljava_lang_String_Lnet_hockeyapp_android_UpdateManagerListener_;

		[global::Android.Runtime.Register ("runsOnTablet", "(Ljava/lang/ref/WeakReference;)Z", "")]
		public static unsafe bool RunsOnTablet (global::Java.Lang.Ref.WeakReference p0)
		{
			if (id_runsOnTablet_Ljava_lang_ref_WeakReference_ == IntPtr.Zero)
				id_runsOnTablet_Ljava_lang_ref_WeakReference_ = JNIEnv.GetStaticMethodID (class_ref, "runsOnTablet", "(Ljava/lang/ref/WeakReference;)Z");
			try {
				// The Java boolean comes back as a C# bool, and the WeakReference is passed as its
				// Java object.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_runsOnTablet_Ljava_lang_ref_WeakReference_, new JValue (p0));
			} finally {
			}
		}

		static IntPtr id_runsOnTablet_Ljava_lang_ref_WeakReference_;

		[global::Android.Runtime.Register ("unregister", "()V", "")]
		public static unsafe void Unregister ()
		{
			if (id_unregister == IntPtr.Zero)
				id_unregister = JNIEnv.GetStaticMethodID (class_ref, "unregister", "()V");
			try {
				// Takes no arguments, so no references are created or freed around the call.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_unregister);
			} finally {
			}
		}

		static IntPtr id_unregister;
	}
}
