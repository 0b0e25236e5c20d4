/*
 * Exposes the SDK's Java update-check listener as an abstract C# class, so C# code can both
 * subclass it and call it. Calls from C# go through JNI method IDs that are cached on first use,
 * and they use virtual or nonvirtual dispatch depending on whether the object is exactly the bound
 * type. Calls from Java arrive through one static n_ function per member. Each is reached through
 * a lazily built delegate named in that member's Register attribute, finds the managed peer, and
 * invokes its possibly overridden member. The invoker type at the end gives Java instances a
 * concrete wrapper.
 */
using System;
using Android.Runtime;

namespace Net.Hockeyapp.Android {
	/// <summary>
	/// <para>The listener interface for receiving updateManager events.</para>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='net.hockeyapp.android']/class[@name='UpdateManagerListener']"
	[global::Android.Runtime.Register ("net/hockeyapp/android/UpdateManagerListener", DoNotGenerateAcw=true)]
	public abstract class UpdateManagerListener : global::Net.Hockeyapp.Android.StringListener {
		/// <summary>
		/// JNI reference to the Java class, filled on first use by FindClass through class_ref. It
		/// is declared new so that it hides the base type's cache, and each bound class keeps its
		/// own.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java object. The transfer flag says whether this wrapper takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		protected UpdateManagerListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up once and reused, and only
		/// the branch that builds the exact bound type reads it.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// <para>Instantiates a new update manager listener.</para>
		/// </summary>
		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.hockeyapp.android']/class[@name='UpdateManagerListener']/constructor[@name='UpdateManagerListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public UpdateManagerListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, for example because the Java side created this
			// peer first, no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally is empty and has no effect on the result.
			try {
				// For a C# subclass, the Java object is created from the class registered for that
				// subclass, not the base class, so Java calls to overridden members reach the n_
				// callbacks. StartCreateInstance allocates the object and returns a local
				// reference, which SetHandle takes over. FinishCreateInstance then runs the "()V"
				// constructor. Because the handle is attached first, any callback the Java
				// constructor makes finds this peer.
				if (GetType () != typeof (UpdateManagerListener)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the exact bound type, the constructor ID is fetched once and the base Java
				// class is instantiated directly.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Resolves the Java class by its JNI name. FindClass stores the result in
		/// java_class_handle, so the lookup cost is paid only once.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("net/hockeyapp/android/UpdateManagerListener", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the bound level of the hierarchy. Members compare
		/// GetType() against ThresholdType to choose how to call Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UpdateManagerListener); }
		}

		/// <summary>
		/// Delegate for Java-to-C# calls of getExpiryDate. It is built once and then reused. The
		/// runtime finds GetGetExpiryDateHandler through the name in the property's Register
		/// attribute.
		/// </summary>
		static Delegate cb_getExpiryDate;
#pragma warning disable 0169
		static Delegate GetGetExpiryDateHandler ()
		{
			if (cb_getExpiryDate == null)
				cb_getExpiryDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExpiryDate);
			return cb_getExpiryDate;
		}

		/// <summary>
		/// Java-side entry point. It looks up the existing managed peer for the Java object, using
		/// DoNotTransfer because Java still owns that reference. It then reads the virtual property
		/// so that a subclass override answers, and returns a new local reference for Java to
		/// consume.
		/// </summary>
		static IntPtr n_GetExpiryDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateManagerListener __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExpiryDate);
		}
#pragma warning restore 0169

		static IntPtr id_getExpiryDate;
		/// <summary>
		/// <para>Gets the date when the build of the app expires.</para>
		/// </summary>
		/// <returns>
		/// <para>The date when the build of the app expires</para>
		/// </returns>
		public virtual unsafe global::Java.Util.Date ExpiryDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android']/class[@name='UpdateManagerListener']/method[@name='getExpiryDate' and count(parameter)=0]"
			[Register ("getExpiryDate", "()Ljava/util/Date;", "GetGetExpiryDateHandler")]
			get {
				// The method ID is cached per class on first call, so later calls skip the lookup.
				if (id_getExpiryDate == IntPtr.Zero)
					id_getExpiryDate = JNIEnv.GetMethodID (class_ref, "getExpiryDate", "()Ljava/util/Date;");
				try {

					// When the object is exactly the bound type, a normal virtual call is correct.
					// For a C# subclass, the Java method is called nonvirtually on ThresholdClass.
					// A virtual call would land in the subclass's Java wrapper and come back
					// through n_GetExpiryDate to the C# override, so a base call from that
					// override would loop without end. The method ID used in the nonvirtual branch
					// is looked up on every call rather than cached.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod  (Handle, id_getExpiryDate), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpiryDate", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getUpdateActivityClass, built once on demand in the same way as
		/// the expiry-date delegate.
		/// </summary>
		static Delegate cb_getUpdateActivityClass;
#pragma warning disable 0169
		static Delegate GetGetUpdateActivityClassHandler ()
		{
			if (cb_getUpdateActivityClass == null)
				cb_getUpdateActivityClass = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUpdateActivityClass);
			return cb_getUpdateActivityClass;
		}

		/// <summary>
		/// Returns the Java Class object chosen by the override as a fresh local reference.
		/// </summary>
		static IntPtr n_GetUpdateActivityClass (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateManagerListener __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UpdateActivityClass);
		}
#pragma warning restore 0169

		static IntPtr id_getUpdateActivityClass;
		/// <summary>
		/// <para>Gets the activity class for updating the app</para>
		/// </summary>
		/// <returns>
		/// <para>The update activity</para>
		/// </returns>
		public virtual unsafe global::Java.Lang.Class UpdateActivityClass {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android']/class[@name='UpdateManagerListener']/method[@name='getUpdateActivityClass' and count(parameter)=0]"
			[Register ("getUpdateActivityClass", "()Ljava/lang/Class;", "GetGetUpdateActivityClassHandler")]
			get {
				if (id_getUpdateActivityClass == IntPtr.Zero)
					id_getUpdateActivityClass = JNIEnv.GetMethodID (class_ref, "getUpdateActivityClass", "()Ljava/lang/Class;");
				try {

					// Same dispatch choice as ExpiryDate. The nonvirtual branch keeps a subclass's
					// base call from re-entering its own override.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getUpdateActivityClass), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUpdateActivityClass", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getUpdateFragmentClass, created once on demand and kept in this
		/// static field.
		/// </summary>
		static Delegate cb_getUpdateFragmentClass;
#pragma warning disable 0169
		static Delegate GetGetUpdateFragmentClassHandler ()
		{
			if (cb_getUpdateFragmentClass == null)
				cb_getUpdateFragmentClass = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUpdateFragmentClass);
			return cb_getUpdateFragmentClass;
		}

		static IntPtr n_GetUpdateFragmentClass (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to the Java object still belongs to the
			// Java caller.
			global::Net.Hockeyapp.Android.UpdateManagerListener __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UpdateFragmentClass);
		}
#pragma warning restore 0169

		static IntPtr id_getUpdateFragmentClass;
		/// <summary>
		/// <para>Gets the fragment class for updating the app</para>
		/// </summary>
		/// <returns>
		/// <para>The update fragment</para>
		/// </returns>
		public virtual unsafe global::Java.Lang.Class UpdateFragmentClass {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android']/class[@name='UpdateManagerListener']/method[@name='getUpdateFragmentClass' and count(parameter)=0]"
			[Register ("getUpdateFragmentClass", "()Ljava/lang/Class;", "GetGetUpdateFragmentClassHandler")]
			get {
				if (id_getUpdateFragmentClass == IntPtr.Zero)
					id_getUpdateFragmentClass = JNIEnv.GetMethodID (class_ref, "getUpdateFragmentClass", "()Ljava/lang/Class;");
				try {

					// Virtual call for the exact type, and a nonvirtual call to the Java method
					// for C# subclasses.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getUpdateFragmentClass), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUpdateFragmentClass", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for onBuildExpired. Its signature returns bool to match the Java "()Z"
		/// descriptor.
		/// </summary>
		static Delegate cb_onBuildExpired;
#pragma warning disable 0169
		static Delegate GetOnBuildExpiredHandler ()
		{
			if (cb_onBuildExpired == null)
				cb_onBuildExpired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnBuildExpired);
			return cb_onBuildExpired;
		}

		/// <summary>
		/// The override's bool is returned to Java directly. A JNI boolean maps to a C# bool, so no
		/// handle conversion is needed.
		/// </summary>
		static bool n_OnBuildExpired (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateManagerListener __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnBuildExpired ();
		}
#pragma warning restore 0169

		static IntPtr id_onBuildExpired;
		/// <summary>
		/// <para>Called when a build expires.</para>
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android']/class[@name='UpdateManagerListener']/method[@name='onBuildExpired' and count(parameter)=0]"
		[Register ("onBuildExpired", "()Z", "GetOnBuildExpiredHandler")]
		public virtual unsafe bool OnBuildExpired ()
		{
			if (id_onBuildExpired == IntPtr.Zero)
				id_onBuildExpired = JNIEnv.GetMethodID (class_ref, "onBuildExpired", "()Z");
			try {

				// Same dispatch rule as the other members, using the boolean call variants for the
				// "()Z" signature.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_onBuildExpired);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBuildExpired", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for onNoUpdateAvailable. It is an Action because the Java method
		/// returns void.
		/// </summary>
		static Delegate cb_onNoUpdateAvailable;
#pragma warning disable 0169
		static Delegate GetOnNoUpdateAvailableHandler ()
		{
			if (cb_onNoUpdateAvailable == null)
				cb_onNoUpdateAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnNoUpdateAvailable);
			return cb_onNoUpdateAvailable;
		}

		/// <summary>
		/// Void callback, so nothing is handed back to Java and only the peer lookup and the
		/// virtual call remain.
		/// </summary>
		static void n_OnNoUpdateAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateManagerListener __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnNoUpdateAvailable ();
		}
#pragma warning restore 0169

		static IntPtr id_onNoUpdateAvailable;
		/// <summary>
		/// <para>Called when the manager could not find an update</para>
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android']/class[@name='UpdateManagerListener']/method[@name='onNoUpdateAvailable' and count(parameter)=0]"
		[Register ("onNoUpdateAvailable", "()V", "GetOnNoUpdateAvailableHandler")]
		public virtual unsafe void OnNoUpdateAvailable ()
		{
			if (id_onNoUpdateAvailable == IntPtr.Zero)
				id_onNoUpdateAvailable = JNIEnv.GetMethodID (class_ref, "onNoUpdateAvailable", "()V");
			try {

				// A virtual call for the exact type, and a nonvirtual one for subclasses, so that
				// base calls from an override do not recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onNoUpdateAvailable);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onNoUpdateAvailable", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for onUpdateAvailable, built once and reused.
		/// </summary>
		static Delegate cb_onUpdateAvailable;
#pragma warning disable 0169
		static Delegate GetOnUpdateAvailableHandler ()
		{
			if (cb_onUpdateAvailable == null)
				cb_onUpdateAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnUpdateAvailable);
			return cb_onUpdateAvailable;
		}

		/// <summary>
		/// Routes Java's onUpdateAvailable to the managed peer's OnUpdateAvailable, so a subclass
		/// override runs.
		/// </summary>
		static void n_OnUpdateAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateManagerListener __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateManagerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpdateAvailable ();
		}
#pragma warning restore 0169

		static IntPtr id_onUpdateAvailable;
		/// <summary>
		/// <para>Called when an update is available</para>
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='net.hockeyapp.android']/class[@name='UpdateManagerListener']/method[@name='onUpdateAvailable' and count(parameter)=0]"
		[Register ("onUpdateAvailable", "()V", "GetOnUpdateAvailableHandler")]
		public virtual unsafe void OnUpdateAvailable ()
		{
			if (id_onUpdateAvailable == IntPtr.Zero)
				id_onUpdateAvailable = JNIEnv.GetMethodID (class_ref, "onUpdateAvailable", "()V");
			try {

				// Same virtual-or-nonvirtual choice as OnNoUpdateAvailable, with the same reason.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onUpdateAvailable);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onUpdateAvailable", "()V"));
			} finally {
			}
		}

	}

	/// <summary>
	/// Concrete subclass that can wrap a Java UpdateManagerListener handle, because the abstract
	/// class itself cannot be instantiated.
	/// </summary>
	[global::Android.Runtime.Register ("net/hockeyapp/android/UpdateManagerListener", DoNotGenerateAcw=true)]
	internal class UpdateManagerListenerInvoker : UpdateManagerListener {

		public UpdateManagerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reporting its own type as ThresholdType makes GetType() equal ThresholdType for every
		/// invoker. As a result, each of its calls uses virtual dispatch and reaches the Java
		/// object's own implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (UpdateManagerListenerInvoker); }
		}

	}

}
