/*
 * Stand-in for the Java VM behind JNIEnv, all managed: Java classes, objects and strings reached
 * through IntPtr handles, methods and fields by name and JNI signature, managed peers, and the Java
 * classes made for managed subclasses (what Android's generated callable wrappers do). It also
 * holds the Java classes of Android and java.* that the jobs touch; Sdk.cs adds the SDK's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace StandIn {
	// A Java method's body: the receiver (null for a static method) and the Java arguments.
	delegate object JavaBody (JavaObject self, object[] args);

	// A Java object: its class, its fields by name, and the value of a string, Boolean, Date or reference.
	class JavaObject {
		public JavaClass Class;
		public object Value;
		public readonly Dictionary<string, object> Fields = new ();
		public readonly IntPtr Handle;

		public JavaObject (JavaClass cls, object value = null)
		{
			Class = cls;
			Value = value;
			Handle = Jvm.Add (this);
		}
	}

	class JavaMethod {
		public string Name, Signature;
		public char[] Parameters;
		public JavaBody Body;
		public IntPtr Id;
	}

	// A Java class is a Java object of java/lang/Class too; its Fields hold its static fields.
	class JavaClass : JavaObject {
		public readonly string Name;
		public readonly JavaClass Super;
		public readonly string[] FieldNames;
		public readonly Dictionary<string, JavaMethod> Methods = new ();
		public Type Managed;

		public JavaClass (string name, JavaClass super, string[] fieldNames) : base (Jvm.ClassClass)
		{
			Name = name;
			Super = super;
			FieldNames = fieldNames;
		}

		public JavaClass Def (string name, string signature, JavaBody body)
		{
			Methods [name + signature] = Jvm.AddMethod (name, signature, body);
			return this;
		}
	}

	static class Jvm {
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly Dictionary<IntPtr, JavaObject> objects = new ();
		static readonly Dictionary<string, JavaClass> classes = new ();
		static readonly List<JavaMethod> methods = new ();
		static readonly List<(JavaClass owner, string name)> fields = new ();
		static readonly Dictionary<Type, JavaClass> callableWrappers = new ();
		static ILookup<string, Type> bound;
		static int scannedAssemblies;
		internal static readonly Dictionary<IntPtr, IJavaObject> Peers = new ();
		internal static JavaClass ClassClass, StringClass;

		static Jvm ()
		{
			var obj = Define ("java/lang/Object", null)
				.Def ("<init>", "()V", (self, a) => null)
				.Def ("toString", "()Ljava/lang/String;", (self, a) => Str (self.Class.Name + "@" + self.Handle.ToString ("x")));
			ClassClass = Define ("java/lang/Class", obj);
			obj.Class = ClassClass.Class = ClassClass;
			StringClass = Define ("java/lang/String", obj);
			Define ("java/lang/Boolean", obj).Def ("booleanValue", "()Z", (self, a) => self.Value);
			Define ("java/lang/ref/WeakReference", obj).Def ("<init>", "(Ljava/lang/Object;)V", (self, a) => self.Value = a [0]);
			Define ("java/util/Date", obj).Def ("<init>", "(J)V", (self, a) => self.Value = a [0]);
			Define ("android/app/Activity", Define ("android/content/Context", obj))
				.Def ("onCreate", "(Landroid/os/Bundle;)V", (self, a) => null)
				.Def ("finish", "()V", (self, a) => self.Fields ["finishing"] = true)
				.Def ("isFinishing", "()Z", (self, a) => self.Fields.ContainsKey ("finishing"));
			Define ("android/os/Bundle", obj);
			Define ("android/view/ViewGroup", Define ("android/view/View", obj));
			Define ("org/apache/http/impl/client/DefaultHttpClient", Define ("org/apache/http/client/HttpClient", obj));
			Sdk.Define ();
		}

		internal static JavaClass Define (string name, JavaClass super, params string[] fieldNames) => classes [name] = new JavaClass (name, super, fieldNames);

		internal static JavaClass Find (string name) =>
			classes.TryGetValue (name, out var cls) ? cls : throw new InvalidOperationException ($"Java class not found: {name}");

		internal static IntPtr Add (JavaObject obj)
		{
			var handle = (IntPtr) (objects.Count + 1);
			objects [handle] = obj;
			return handle;
		}

		internal static JavaMethod AddMethod (string name, string signature, JavaBody body)
		{
			var parameters = new List<char> ();
			for (int i = 1; signature [i] != ')'; i++) {
				parameters.Add (signature [i] == '[' ? 'L' : signature [i]);
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
			}
			var method = new JavaMethod { Name = name, Signature = signature, Parameters = parameters.ToArray (), Body = body, Id = (IntPtr) (methods.Count + 1) };
			methods.Add (method);
			return method;
		}

		internal static JavaObject Get (IntPtr handle) =>
			handle == IntPtr.Zero ? null : objects.TryGetValue (handle, out var obj) ? obj : throw new InvalidOperationException ($"No Java object has handle {handle}");

		internal static JavaClass ClassOf (IntPtr handle) => (JavaClass) Get (handle);

		internal static IntPtr Ref (object value) => value is JavaObject obj ? obj.Handle : IntPtr.Zero;

		internal static JavaObject Str (string text) => text == null ? null : new JavaObject (StringClass, text);

		internal static JavaObject New (JavaClass cls, object value = null) => new JavaObject (cls, value);

		// Class.newInstance (): a class made for a managed type creates the managed object, whose constructor makes the Java one.
		internal static JavaObject NewInstance (JavaClass cls)
		{
			if (cls.Managed != null)
				return Get (((IJavaObject) Activator.CreateInstance (cls.Managed)).Handle);
			var obj = New (cls);
			Call (obj, "<init>", "()V");
			return obj;
		}

		internal static JavaMethod Method (JavaClass cls, string name, string signature)
		{
			for (var c = cls; c != null; c = c.Super)
				if (c.Methods.TryGetValue (name + signature, out var method))
					return method;
			throw new InvalidOperationException ($"Java method not found: {cls.Name}.{name}{signature}");
		}

		internal static JavaMethod MethodById (IntPtr id) => methods [(int) id - 1];

		internal static IntPtr Field (JavaClass cls, string name)
		{
			for (var c = cls; c != null; c = c.Super)
				if (c.FieldNames.Contains (name)) {
					int index = fields.IndexOf ((c, name));
					if (index < 0) {
						fields.Add ((c, name));
						index = fields.Count - 1;
					}
					return (IntPtr) (index + 1);
				}
			throw new InvalidOperationException ($"Java field not found: {cls.Name}.{name}");
		}

		// A field's value lives in the Fields of its instance, or of its class for a static field.
		internal static string FieldName (IntPtr fieldId) => fields [(int) fieldId - 1].name;

		// A call from Java code: virtual, on the receiver's class.
		internal static object Call (JavaObject self, string name, string signature, params object[] args) => Method (self.Class, name, signature).Body (self, args);

		// A call through JNIEnv: each JValue is read by the method's signature.
		internal static object Call (IntPtr jobject, IntPtr methodId, bool isVirtual, JValue[] parms)
		{
			var method = MethodById (methodId);
			var self = Get (jobject);
			if (isVirtual)
				method = Method (self.Class, method.Name, method.Signature);
			var args = new object [method.Parameters.Length];
			for (int i = 0; i < args.Length; i++)
				args [i] = method.Parameters [i] switch {
					'Z' => parms [i].value != 0,
					'I' => (int) parms [i].value,
					'J' => parms [i].value,
					_ => Get ((IntPtr) parms [i].value),
				};
			return method.Body (self, args);
		}

		// The Java class of a managed type: its bound class, or one made for a managed subclass,
		// extending its base type's class, whose overrides of registered members call their connectors.
		internal static JavaClass ClassFor (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null && register.DoNotGenerateAcw)
				return Find (register.Name);
			if (callableWrappers.TryGetValue (type, out var cls))
				return cls;
			cls = callableWrappers [type] = Define (type.FullName.Replace ('.', '/').Replace ('+', '$'), ClassFor (type.BaseType));
			cls.Managed = type;
			foreach (var method in type.GetMethods (Members).Where (m => m.IsVirtual && m.GetBaseDefinition () != m)) {
				var (member, declarer) = Registered (method);
				if (string.IsNullOrEmpty (member?.Connector))
					continue;
				var connector = declarer.GetMethod (member.Connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					?? throw new InvalidOperationException ($"Connector not found: {declarer}.{member.Connector}");
				var callback = (Delegate) connector.Invoke (null, null);
				cls.Def (member.Name, member.Signature, (self, args) => {
					var native = new object [args.Length + 2];
					native [0] = IntPtr.Zero;
					native [1] = self.Handle;
					for (int i = 0; i < args.Length; i++)
						native [i + 2] = args [i] is JavaObject obj ? obj.Handle : args [i] ?? IntPtr.Zero;
					var result = callback.DynamicInvoke (native);
					return result is IntPtr handle ? Get (handle) : result;
				});
			}
			return cls;
		}

		// The Register attribute of the nearest base member that a method overrides, on the method or its property.
		static (RegisterAttribute, Type) Registered (MethodInfo method)
		{
			var types = method.GetParameters ().Select (p => p.ParameterType).ToArray ();
			for (var b = method.DeclaringType.BaseType; b != null; b = b.BaseType) {
				var over = b.GetMethod (method.Name, Members, null, types, null);
				var register = over?.GetCustomAttribute<RegisterAttribute> (false)
					?? (over != null && over.IsSpecialName ? b.GetProperty (method.Name.Substring (4), Members)?.GetCustomAttribute<RegisterAttribute> (false) : null);
				if (register != null)
					return (register, b);
			}
			return (null, null);
		}

		// The managed type that wraps a Java object as T: a bound type registered for its class or a
		// superclass, else T's Invoker.
		internal static Type WrapperType (JavaClass cls, Type t)
		{
			var assemblies = AppDomain.CurrentDomain.GetAssemblies ();
			if (assemblies.Length != scannedAssemblies) {
				scannedAssemblies = assemblies.Length;
				bound = assemblies
					.Where (a => a == typeof (Jvm).Assembly || a.GetReferencedAssemblies ().Any (r => r.Name == typeof (Jvm).Assembly.GetName ().Name))
					.SelectMany (a => a.GetTypes ())
					.Select (type => (type, register: type.GetCustomAttribute<RegisterAttribute> (false)))
					.Where (x => x.register != null && x.register.DoNotGenerateAcw)
					.ToLookup (x => x.register.Name, x => x.type);
			}
			for (var c = cls; c != null; c = c.Super)
				foreach (var type in bound [c.Name])
					if (t.IsAssignableFrom (type) && !type.IsAbstract)
						return type;
			return t.Assembly.GetType (t.FullName + "Invoker") ?? throw new InvalidOperationException ($"No managed type wraps {cls.Name} as {t}");
		}
	}
}
