/*
 * Wraps a Java activity class so C# code can call its members and so Java can call C# overrides of
 * them. Each bound member follows one pattern: a JNI method ID, looked up once through class_ref
 * and cached in a static field, drives the outbound call. A static connector, the Get...Handler
 * method named in the Register attribute, builds and caches a delegate that Java invokes when a
 * managed subclass overrides the member. That connector wraps the raw JNI handles as borrowed
 * managed objects and forwards to the virtual C# member. The versionHelper field is read and
 * written directly through JNI field access, and the constructor creates the Java peer unless one
 * already exists.
 */
using System;
using Android.Runtime;


namespace Net.Hockeyapp.Android
{
	[global::Android.Runtime.Register ("net/hockeyapp/android/UpdateActivity", DoNotGenerateAcw=true)]
	public partial class UpdateActivity : global::Android.App.Activity, global::Android.Views.View.IOnClickListener, IUpdateActivityInterface, IUpdateInfoListener
	{
		/// <summary>
		/// Cache for the Java class reference. JNIEnv.FindClass fills it on the first read of
		/// class_ref and returns it afterwards, so every method and field ID lookup below shares
		/// one class handle. It is declared new to hide the same-named member of the base Activity
		/// binding.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("net/hockeyapp/android/UpdateActivity", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let each member tell whether the runtime object is
		/// exactly this class or a managed subclass. The members compare GetType() against
		/// ThresholdType to choose between a virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UpdateActivity); }
		}

		/// <summary>
		/// Used when a Java object already exists and needs a managed wrapper. The transfer
		/// argument says whether the wrapper takes over the reference or only borrows it.
		/// </summary>
		protected UpdateActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("getAppName", "()Ljava/lang/String;", "GetGetAppNameHandler")]
		public virtual unsafe string AppName {
			get {
				// The method ID is looked up on first use and reused afterwards. It stays valid
				// because the class handle it came from is kept in java_class_handle.
				if (id_getAppName == IntPtr.Zero)
					id_getAppName = JNIEnv.GetMethodID (class_ref, "getAppName", "()Ljava/lang/String;");
				try {

					// For the exact type this is an ordinary virtual Java call. For a subclass it
					// is a nonvirtual call to this class's own getAppName, so a C# override that
					// reads base.AppName reaches the Java body and does not recurse through Java's
					// dispatch back into the override. Example: for class MyUpdate :
					// UpdateActivity, GetType() is MyUpdate, which differs from UpdateActivity, so
					// the else branch runs. That branch looks up the method ID anew on each call.
					// TransferLocalRef lets GetString free the returned local reference after
					// copying the text.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getAppName;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this connector when it registers a managed subclass's override. The
		/// delegate wrapping n_GetAppName is built once and kept in cb_getAppName for later
		/// registrations.
		/// </summary>
		static Delegate GetGetAppNameHandler ()
		{
			if (cb_getAppName == null)
				cb_getAppName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppName);
			return cb_getAppName;
		}

		/// <summary>
		/// Java enters here when getAppName is called on a managed subclass. The managed object for
		/// native__this is found without taking ownership of the borrowed reference, the virtual
		/// AppName is read, and the text goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetAppName (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppName);
		}
#pragma warning restore 0169

		static IntPtr id_getAppName;
		[global::Android.Runtime.Register ("getCurrentVersionCode", "()I", "GetGetCurrentVersionCodeHandler")]
		public virtual unsafe int CurrentVersionCode {
			get {
				// Same caching and virtual-versus-nonvirtual choice as AppName. The int comes back
				// by value, so no reference needs freeing.
				if (id_getCurrentVersionCode == IntPtr.Zero)
					id_getCurrentVersionCode = JNIEnv.GetMethodID (class_ref, "getCurrentVersionCode", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCurrentVersionCode);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentVersionCode", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getCurrentVersionCode;
#pragma warning disable 0169
		static Delegate GetGetCurrentVersionCodeHandler ()
		{
			if (cb_getCurrentVersionCode == null)
				cb_getCurrentVersionCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentVersionCode);
			return cb_getCurrentVersionCode;
		}

		static int n_GetCurrentVersionCode (IntPtr jnienv, IntPtr native__this)
		{
			// Only the this reference needs wrapping here; the override's int is returned to Java
			// as it is.
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentVersionCode;
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentVersionCode;
		[global::Android.Runtime.Register ("getLayoutView", "()Landroid/view/ViewGroup;", "GetGetLayoutViewHandler")]
		public virtual unsafe global::Android.Views.View LayoutView {
			get {
				if (id_getLayoutView == IntPtr.Zero)
					id_getLayoutView = JNIEnv.GetMethodID (class_ref, "getLayoutView", "()Landroid/view/ViewGroup;");
				try {

					// The Java method is declared to return a ViewGroup, and the result is wrapped
					// as a View. TransferLocalRef lets the wrapper own and release the local
					// reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Views.View>(JNIEnv.CallObjectMethod  (Handle, id_getLayoutView), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Views.View>(JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLayoutView", "()Landroid/view/ViewGroup;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getLayoutView;
#pragma warning disable 0169
		static Delegate GetGetLayoutViewHandler ()
		{
			if (cb_getLayoutView == null)
				cb_getLayoutView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLayoutView);
			return cb_getLayoutView;
		}

		static IntPtr n_GetLayoutView (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the view's Java object as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.LayoutView);
		}
#pragma warning restore 0169

		static IntPtr id_getLayoutView;
		[global::Android.Runtime.Register ("getReleaseNotes", "()Ljava/lang/String;", "GetGetReleaseNotesHandler")]
		protected virtual unsafe string ReleaseNotes {
			get {
				if (id_getReleaseNotes == IntPtr.Zero)
					id_getReleaseNotes = JNIEnv.GetMethodID (class_ref, "getReleaseNotes", "()Ljava/lang/String;");
				try {

					// Same dispatch as AppName. The property is protected, so only subclasses read
					// it, and a subclass override is what n_GetReleaseNotes returns to Java.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getReleaseNotes), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReleaseNotes", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getReleaseNotes;
#pragma warning disable 0169
		static Delegate GetGetReleaseNotesHandler ()
		{
			if (cb_getReleaseNotes == null)
				cb_getReleaseNotes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReleaseNotes);
			return cb_getReleaseNotes;
		}

		static IntPtr n_GetReleaseNotes (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ReleaseNotes);
		}
#pragma warning restore 0169

		static IntPtr id_getReleaseNotes;
		[global::Android.Runtime.Register ("configureView", "()V", "GetConfigureViewHandler")]
		protected virtual unsafe void ConfigureView ()
		{
			if (id_configureView == IntPtr.Zero)
				id_configureView = JNIEnv.GetMethodID (class_ref, "configureView", "()V");
			try {

				// The virtual call is used for the exact type and the nonvirtual call for
				// subclasses. This lets an override of ConfigureView call base.ConfigureView() to
				// run the Java body without looping back into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_configureView);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "configureView", "()V"));
			} finally {
			}
		}

		static Delegate cb_configureView;
#pragma warning disable 0169
		static Delegate GetConfigureViewHandler ()
		{
			if (cb_configureView == null)
				cb_configureView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ConfigureView);
			return cb_configureView;
		}

		static void n_ConfigureView (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java configureView call to the managed virtual method, so a C# override
			// runs in place of the Java body.
			__this.ConfigureView ();
		}
#pragma warning restore 0169

		static IntPtr id_configureView;

		static IntPtr id_createDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_;
		[global::Android.Runtime.Register ("createDownloadTask", "(Ljava/lang/String;Lnet/hockeyapp/android/listeners/DownloadFileListener;)V", "GetCreateDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_Handler")]
		protected virtual unsafe void CreateDownloadTask (string p0, global::Net.Hockeyapp.Android.Listeners.DownloadFileListener p1)
		{
			if (id_createDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_ == IntPtr.Zero)
				id_createDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_ = JNIEnv.GetMethodID (class_ref, "createDownloadTask", "(Ljava/lang/String;Lnet/hockeyapp/android/listeners/DownloadFileListener;)V");
			// The string becomes a Java local reference before the call and is deleted in the
			// finally block, so it is freed even if the Java call throws. The listener p1 is
			// passed as its existing Java object, with no new reference to free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_createDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_, new JValue (native_p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createDownloadTask", "(Ljava/lang/String;Lnet/hockeyapp/android/listeners/DownloadFileListener;)V"), new JValue (native_p0), new JValue (p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_createDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_;
#pragma warning disable 0169
		static Delegate GetCreateDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_Handler ()
		{
			if (cb_createDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_ == null)
				cb_createDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_);
			return cb_createDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_;
		}

		static void n_CreateDownloadTask_Ljava_lang_String_Lnet_hockeyapp_android_listeners_DownloadFileListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are borrowed from the Java caller. The string is copied into managed
			// text and the listener is wrapped, neither with ownership, before the virtual
			// CreateDownloadTask runs.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Net.Hockeyapp.Android.Listeners.DownloadFileListener p1 = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Listeners.DownloadFileListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CreateDownloadTask (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_enableUpdateButton;
#pragma warning disable 0169
		static Delegate GetEnableUpdateButtonHandler ()
		{
			if (cb_enableUpdateButton == null)
				cb_enableUpdateButton = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableUpdateButton);
			return cb_enableUpdateButton;
		}

		static void n_EnableUpdateButton (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java enableUpdateButton call on a managed subclass to its C#
			// EnableUpdateButton.
			__this.EnableUpdateButton ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("enableUpdateButton", "()V", "GetEnableUpdateButtonHandler")]
		public virtual unsafe void EnableUpdateButton ()
		{
			if (id_enableUpdateButton == IntPtr.Zero)
				id_enableUpdateButton = JNIEnv.GetMethodID (class_ref, "enableUpdateButton", "()V");
			try {

				// Same virtual-versus-nonvirtual choice as the other members, so an override
				// calling base.EnableUpdateButton() reaches the Java body.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enableUpdateButton);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableUpdateButton", "()V"));
			} finally {
			}
		}

		static IntPtr id_enableUpdateButton;

		/// <summary>
		/// These fields and the connector below serve Java's onClick. The clicked view is wrapped
		/// as borrowed and handed to the managed OnClick.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
		static IntPtr id_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View p0)
		{
			if (id_onClick_Landroid_view_View_ == IntPtr.Zero)
				id_onClick_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Landroid/view/View;)V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onClick_Landroid_view_View_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClick", "(Landroid/view/View;)V"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Serves Java's onCreate on a managed subclass. The Bundle argument is wrapped as borrowed
		/// and passed to the managed OnCreate.
		/// </summary>
		static Delegate cb_onCreate_Landroid_os_Bundle_;
		static IntPtr id_onCreate_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnCreate_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreate_Landroid_os_Bundle_ == null)
				cb_onCreate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_os_Bundle_);
			return cb_onCreate_Landroid_os_Bundle_;
		}

		static void n_OnCreate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		protected override unsafe void OnCreate (global::Android.OS.Bundle p0)
		{
			if (id_onCreate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onCreate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onCreate", "(Landroid/os/Bundle;)V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onCreate_Landroid_os_Bundle_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCreate", "(Landroid/os/Bundle;)V"), new JValue (p0));
			} finally {
			}
		}

		static Delegate cb_startDownloadTask;
#pragma warning disable 0169
		static Delegate GetStartDownloadTaskHandler ()
		{
			if (cb_startDownloadTask == null)
				cb_startDownloadTask = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartDownloadTask);
			return cb_startDownloadTask;
		}

		static void n_StartDownloadTask (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the no-argument startDownloadTask from Java to the managed virtual method.
			__this.StartDownloadTask ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("startDownloadTask", "()V", "GetStartDownloadTaskHandler")]
		protected virtual unsafe void StartDownloadTask ()
		{
			if (id_startDownloadTask == IntPtr.Zero)
				id_startDownloadTask = JNIEnv.GetMethodID (class_ref, "startDownloadTask", "()V");
			try {

				// A subclass override of StartDownloadTask can call base.StartDownloadTask() and
				// reach the Java body through the nonvirtual branch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startDownloadTask);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startDownloadTask", "()V"));
			} finally {
			}
		}

		static IntPtr id_startDownloadTask;

		/// <summary>
		/// Connector for the Java startDownloadTask(String) overload. The string argument is copied
		/// into managed text and passed to the StartDownloadTask(string) overload on the managed
		/// object.
		/// </summary>
		static Delegate cb_startDownloadTask_Ljava_lang_String_;
		static IntPtr id_startDownloadTask_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStartDownloadTask_Ljava_lang_String_Handler ()
		{
			if (cb_startDownloadTask_Ljava_lang_String_ == null)
				cb_startDownloadTask_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartDownloadTask_Ljava_lang_String_);
			return cb_startDownloadTask_Ljava_lang_String_;
		}

		static void n_StartDownloadTask_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Hockeyapp.Android.UpdateActivity __this = global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.UpdateActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartDownloadTask (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("startDownloadTask", "(Ljava/lang/String;)V", "GetStartDownloadTask_Ljava_lang_String_Handler")]
		protected virtual unsafe void StartDownloadTask (string p0)
		{
			if (id_startDownloadTask_Ljava_lang_String_ == IntPtr.Zero)
				id_startDownloadTask_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "startDownloadTask", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startDownloadTask_Ljava_lang_String_, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startDownloadTask", "(Ljava/lang/String;)V"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("versionHelper")]
		protected global::Net.Hockeyapp.Android.Utils.VersionHelper VersionHelper {
			get {
				// The field ID is resolved once through class_ref and cached, in the same way as
				// the method IDs.
				if (versionHelper_jfieldId == IntPtr.Zero)
					versionHelper_jfieldId = JNIEnv.GetFieldID (class_ref, "versionHelper", "Lnet/hockeyapp/android/utils/VersionHelper;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, versionHelper_jfieldId);
				// The getter reads the Java field and wraps the result, taking over the local
				// reference that GetObjectField returned.
				return global::Java.Lang.Object.GetObject<global::Net.Hockeyapp.Android.Utils.VersionHelper>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (versionHelper_jfieldId == IntPtr.Zero)
					versionHelper_jfieldId = JNIEnv.GetFieldID (class_ref, "versionHelper", "Lnet/hockeyapp/android/utils/VersionHelper;");
				// The setter makes a temporary local reference to the value's Java object and
				// stores it in the field. It then deletes only that local reference in finally;
				// the field keeps its own reference to the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, versionHelper_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr versionHelper_jfieldId;

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe UpdateActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object already exists for this instance, so no second
			// one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the Java class
				// registered for GetType() through its no-argument constructor. This lets Java
				// calls on overridden members route back into C#. For the exact type, the cached
				// <init> ID of the bound class is used instead.
				if (GetType () != typeof (UpdateActivity)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
					  		JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle with TransferLocalRef makes the newly allocated local reference the
				// wrapper's own handle before FinishCreateInstance runs the Java constructor on
				// it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
				  		JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
