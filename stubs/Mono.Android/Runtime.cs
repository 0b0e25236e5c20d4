/*
 * Stand-in for Xamarin.Android's Android.Runtime types that the binding calls: JNIEnv, JValue,
 * JniHandleOwnership, RegisterAttribute, JNINativeWrapper and IJavaObject, with only the members
 * the binding uses. JNIEnv works over the managed Java side in Jvm.cs instead of a Java VM.
 */
using System;
using System.Collections.Generic;
using StandIn;

namespace Android.Runtime {
	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	// One JNI argument. It holds the raw bits; JNIEnv reads them by the method's JNI signature.
	public struct JValue {
		internal long value;

		public JValue (long value) { this.value = value; }
		public JValue (IntPtr value) { this.value = (long) value; }
		public JValue (IJavaObject value) { this.value = (long) (value == null ? IntPtr.Zero : value.Handle); }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged, unlike Mono.Android, which wraps it so that a managed
		/// exception thrown in a callback is passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JNIEnv {
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = Jvm.Find (classname).Handle;
			return cachedJniClassHandle;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Jvm.Method (Jvm.ClassOf (kls), name, signature).Id;
		/// <summary>
		/// Finds instance and static methods alike, unlike JNI's GetStaticMethodID, which looks up
		/// only static methods.
		/// </summary>
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => GetMethodID (kls, name, signature);
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => Jvm.Field (Jvm.ClassOf (kls), name);
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => GetFieldID (kls, name, signature);

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => Jvm.Ref (Jvm.Get (jobject).Fields.GetValueOrDefault (Jvm.FieldName (jfieldID)));
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => GetObjectField (jclass, jfieldID);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => Jvm.Get (jobject).Fields [Jvm.FieldName (jfieldID)] = Jvm.Get (val);

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Jvm.Ref (Jvm.Call (jobject, jmethod, true, parms));
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Jvm.Ref (Jvm.Call (jobject, jmethod, false, parms));
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Jvm.Ref (Jvm.Call (IntPtr.Zero, jmethod, false, parms));
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (int) Jvm.Call (jobject, jmethod, true, parms);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (int) Jvm.Call (jobject, jmethod, false, parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (bool) Jvm.Call (jobject, jmethod, true, parms);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool) Jvm.Call (jobject, jmethod, false, parms);
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool) Jvm.Call (IntPtr.Zero, jmethod, false, parms);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Jvm.Call (jobject, jmethod, true, parms);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Jvm.Call (jobject, jmethod, false, parms);
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Jvm.Call (IntPtr.Zero, jmethod, false, parms);

		public static unsafe void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			var args = new JValue [Jvm.MethodById (jmethod).Parameters.Length];
			for (int i = 0; i < args.Length; i++)
				args [i] = parms [i];
			CallStaticVoidMethod (jclass, jmethod, args);
		}

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Jvm.Str (text).Handle;
		/// <summary>
		/// The transfer argument is ignored here, unlike Mono.Android, where TransferLocalRef makes
		/// GetString delete the local reference after reading it.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => (string) Jvm.Get (value)?.Value;
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		// Each Java object keeps one handle for its life, so a local reference needs no freeing.
		public static void DeleteLocalRef (IntPtr localRef) {}

		// A managed type's Java object: of the type's bound class, or of the class made for a subclass.
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] parms) => Jvm.New (Jvm.ClassFor (type)).Handle;
		public static IntPtr StartCreateInstance (IntPtr jniClass, IntPtr constructorId, params JValue[] parms) => Jvm.New (Jvm.ClassOf (jniClass)).Handle;

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] parms) =>
			Jvm.Call (instance, GetMethodID (Jvm.Get (instance).Class.Handle, "<init>", jniCtorSignature), false, parms);
		public static void FinishCreateInstance (IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue[] parms) =>
			Jvm.Call (instance, constructorId, false, parms);
	}
}
