/*
 * Stand-in for the Mono.Android bindings of the Java and Android classes that the binding uses
 * (Java.Lang.Object with its peers, Class, Boolean, WeakReference, Date, Activity, Context, Bundle,
 * View, and Apache's HttpClient), with only the members that are called. They reach the Java side
 * in Jvm.cs through JNIEnv, as the real ones reach a Java VM.
 */
using System;
using System.Reflection;
using Android.OS;
using Android.Runtime;
using StandIn;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject {
		static IntPtr java_class_handle;

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object", ref java_class_handle);

		protected virtual Type ThresholdType => typeof (Object);

		// Ties this managed object to its Java object, so GetObject finds it as the peer.
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			// The transfer argument is ignored here and the handle is kept as given, unlike
			// Mono.Android, which turns a handle passed with TransferLocalRef into a global
			// reference and frees the local one.
			Handle = value;
			Jvm.Peers [value] = this;
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (Jvm.Peers.TryGetValue (handle, out var peer))
				return (T) peer;
			var type = Jvm.WrapperType (Jvm.Get (handle).Class, typeof (T));
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);

		public override string ToString () =>
			JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "toString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
	}

	[Register ("java/lang/Class", DoNotGenerateAcw=true)]
	public sealed class Class : Object {
		Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static Class FromType (Type type) => GetObject<Class> (Jvm.ClassFor (type).Handle, JniHandleOwnership.DoNotTransfer);
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw=true)]
	public sealed class Boolean : Object {
		static IntPtr java_class_handle;

		Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public bool BooleanValue () =>
			JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Boolean", ref java_class_handle), "booleanValue", "()Z"));
	}
}

namespace Java.Lang.Ref {
	[Register ("java/lang/ref/WeakReference", DoNotGenerateAcw=true)]
	public class WeakReference : Java.Lang.Object {
		protected WeakReference (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public WeakReference (Java.Lang.Object r) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Object;)V", new JValue (r)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Object;)V", new JValue (r));
		}
	}
}

namespace Java.Util {
	[Register ("java/util/Date", DoNotGenerateAcw=true)]
	public class Date : Java.Lang.Object {
		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public Date (long date) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "(J)V", new JValue (date)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "(J)V", new JValue (date));
		}
	}
}

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw=true)]
	public abstract class Context : Java.Lang.Object {
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.App {
	[Register ("android/app/Activity", DoNotGenerateAcw=true)]
	public class Activity : Android.Content.Context {
		static IntPtr java_class_handle;

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public Activity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		public virtual bool IsFinishing =>
			JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (JNIEnv.FindClass ("android/app/Activity", ref java_class_handle), "isFinishing", "()Z"));

		// Android's own onCreate has nothing to do here; bound subclasses override it.
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "GetOnCreate_Landroid_os_Bundle_Handler")]
		protected virtual void OnCreate (Bundle savedInstanceState) {}
	}
}

namespace Android.OS {
	[Register ("android/os/Bundle", DoNotGenerateAcw=true)]
	public sealed class Bundle : Java.Lang.Object {
		Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.Views {
	[Register ("android/view/View", DoNotGenerateAcw=true)]
	public class View : Java.Lang.Object {
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("android/view/View$OnClickListener")]
		public interface IOnClickListener : IJavaObject {
			void OnClick (View v);
		}
	}
}

namespace Org.Apache.Http.Client {
	[Register ("org/apache/http/client/HttpClient")]
	public interface IHttpClient : IJavaObject {}

	// Wraps a Java object of a class implementing HttpClient.
	internal class IHttpClientInvoker : Java.Lang.Object, IHttpClient {
		public IHttpClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
