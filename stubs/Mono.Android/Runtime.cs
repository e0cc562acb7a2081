// Stands in for Xamarin.Android's Java interop (Android.Runtime, Java.Lang/IO/Net/Text/Util): an in-process "JVM" of bean records.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable { IntPtr Handle { get; } }

	[AttributeUsage(AttributeTargets.All)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>
	/// Hands back the same delegate unchanged, unlike Xamarin.Android, which wraps it so that a
	/// managed exception thrown from a Java callback goes to the unhandled-exception handler
	/// instead of crossing JNI.
	/// </summary>
	public static class JNINativeWrapper { public static Delegate CreateDelegate(Delegate d) => d; }

	/// <summary>One JNI argument slot; a Java object travels as its handle.</summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset(0)] internal bool z;
		[FieldOffset(0)] internal char c;
		[FieldOffset(0)] internal int i;
		[FieldOffset(0)] internal long j;
		[FieldOffset(0)] internal float f;
		[FieldOffset(0)] internal double d;
		[FieldOffset(0)] internal IntPtr l;
		public JValue(bool v) : this() { z = v; }
		public JValue(char v) : this() { c = v; }
		public JValue(int v) : this() { i = v; }
		public JValue(long v) : this() { j = v; }
		public JValue(float v) : this() { f = v; }
		public JValue(double v) : this() { d = v; }
		public JValue(IntPtr v) : this() { l = v; }
		public JValue(IJavaObject v) : this() { l = v == null ? IntPtr.Zero : v.Handle; }
	}

	/// <summary>
	/// The "JVM": a handle names a record of a class name and field values. A method call acts as a Java bean:
	/// setX(v) stores x, getX()/isX() returns it, and every call is recorded.
	/// </summary>
	public static unsafe class JNIEnv
	{
		internal sealed class JObject
		{
			public IntPtr Handle; public string Class; public object Value; public object Peer;
			public readonly Dictionary<string, object> Fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase); // a bean property set as "Cvv" and read as "CVV" is one field
			public readonly List<string> Calls = new List<string>();
		}
		static readonly object gate = new object();
		static readonly Dictionary<IntPtr, JObject> objects = new Dictionary<IntPtr, JObject>();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
		static readonly List<string[]> members = new List<string[]> { null };
		static long next = 0x1000;

		internal static JObject NewObject(string cls, object value, object peer)
		{
			lock (gate)
			{
				var o = new JObject { Handle = new IntPtr(next += 4), Class = cls, Value = value, Peer = peer };
				objects[o.Handle] = o; return o;
			}
		}
		internal static JObject Get(IntPtr h) { lock (gate) { JObject o; return h != IntPtr.Zero && objects.TryGetValue(h, out o) ? o : null; } }
		static JObject Need(IntPtr h) => Get(h) ?? throw new ArgumentException("Invalid JNI handle 0x" + h.ToString("x"));

		internal static string ClassName(Type t)
		{
			for (var x = t; x != null; x = x.BaseType)
				if (Attribute.GetCustomAttribute(x, typeof(RegisterAttribute), false) is RegisterAttribute r) return r.Name;
			return t.FullName.Replace('.', '/');
		}

		public static IntPtr FindClass(string name)
		{
			lock (gate)
			{
				IntPtr h;
				if (!classes.TryGetValue(name, out h)) classes[name] = h = NewObject("java/lang/Class", name, null).Handle;
				return h;
			}
		}
		public static IntPtr FindClass(string name, ref IntPtr cached) => cached != IntPtr.Zero ? cached : (cached = FindClass(name));
		public static IntPtr FindClass(Type type) => FindClass(ClassName(type));

		static IntPtr Member(IntPtr cls, string name, string sig)
		{
			lock (gate) { members.Add(new[] { Need(cls).Value as string, name, sig }); return new IntPtr(members.Count - 1); }
		}
		static string[] MemberOf(IntPtr id) { lock (gate) return members[(int)id]; }
		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Member(kls, name, signature);
		public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => Member(kls, name, signature);
		public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => Member(kls, name, signature);

		public static IntPtr StartCreateInstance(Type type, string sig, JValue* args) => NewObject(ClassName(type), null, null).Handle;
		public static IntPtr StartCreateInstance(Type type, string sig) => StartCreateInstance(type, sig, null);
		public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr ctor, JValue* args) => NewObject(Need(jclass).Value as string, null, null).Handle;
		public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr ctor) => StartCreateInstance(jclass, ctor, null);
		public static void FinishCreateInstance(IntPtr instance, string sig, JValue* args) => Record(Need(instance), "<init>", sig, args);
		public static void FinishCreateInstance(IntPtr instance, string sig) => FinishCreateInstance(instance, sig, null);
		public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr ctor, JValue* args) => Record(Need(instance), "<init>", MemberOf(ctor)[2], args);
		public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr ctor) => FinishCreateInstance(instance, jclass, ctor, null);

		static List<char> Params(string sig)
		{
			var r = new List<char>();
			for (int i = 1; i < sig.Length && sig[i] != ')'; i++)
			{
				char t = sig[i];
				while (sig[i] == '[') { t = '['; i++; }
				if (sig[i] == 'L') i = sig.IndexOf(';', i);
				r.Add(t);
			}
			return r;
		}
		static object Arg(JValue* args, int n, char t)
		{
			var v = args[n];
			switch (t)
			{
				case 'Z': return v.z; case 'C': return v.c; case 'B': return (sbyte)v.i; case 'S': return (short)v.i;
				case 'I': return v.i; case 'J': return v.j; case 'F': return v.f; case 'D': return v.d;
				default: return Get(v.l);
			}
		}
		static object[] Record(JObject o, string name, string sig, JValue* args)
		{
			var ps = Params(sig);
			var vals = ps.Select((t, n) => args == null ? null : Arg(args, n, t)).ToArray();
			lock (gate) o.Calls.Add(name + "(" + string.Join(", ", vals.Select(Show)) + ")");
			return vals;
		}
		static string Show(object v) => v is JObject j ? (j.Value is string s ? "\"" + s + "\"" : j.Value?.ToString() ?? j.Class) : v?.ToString() ?? "null";

		static object Invoke(IntPtr self, IntPtr method, JValue* args)
		{
			var o = Need(self); var m = MemberOf(method); string name = m[1], sig = m[2];
			var vals = Record(o, name, sig, args);
			bool isVoid = sig.EndsWith(")V");
			lock (gate)
			{
				if (name.StartsWith("set") && name.Length > 3 && vals.Length == 1 && isVoid) { o.Fields[Bean(name.Substring(3))] = vals[0]; return null; }
				object r;
				if (vals.Length == 0 && !isVoid)
				{
					var prop = name.StartsWith("get") ? name.Substring(3) : name.StartsWith("is") ? name.Substring(2) : null;
					if (prop != null && o.Fields.TryGetValue(Bean(prop), out r)) return r;
				}
			}
			return null;
		}
		static string Bean(string s) => s.Length > 1 && char.IsUpper(s[1]) && char.IsUpper(s[0]) ? s : char.ToLowerInvariant(s[0]) + s.Substring(1);
		static IntPtr Ref(object v) => v is JObject j ? j.Handle : v is IJavaObject p ? p.Handle : IntPtr.Zero;

		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* args) => Ref(Invoke(jobject, jmethod, args));
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => CallObjectMethod(jobject, jmethod, null);
		/// <summary>
		/// Ignores jclass and dispatches like CallObjectMethod, so an override is reached, unlike
		/// JNI, where a nonvirtual call runs the implementation declared by the given class.
		/// </summary>
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* args) => CallObjectMethod(jobject, jmethod, args);
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallObjectMethod(jobject, jmethod, null);
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* args) => Invoke(jobject, jmethod, args);
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Invoke(jobject, jmethod, null);
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* args) => Invoke(jobject, jmethod, args);
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Invoke(jobject, jmethod, null);

		public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : NewObject("java/lang/String", text, null).Handle;
		/// <summary>
		/// The transfer argument is ignored here, unlike Xamarin.Android, which deletes the local
		/// reference when given TransferLocalRef.
		/// </summary>
		public static string GetString(IntPtr value, JniHandleOwnership transfer) => Get(value)?.Value as string;
		/// <summary>
		/// Does nothing in this stub, unlike JNI, which frees the local reference; records in
		/// objects are never removed, so every handle stays valid for the life of the process.
		/// </summary>
		public static void DeleteLocalRef(IntPtr jobject) { }
		public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		static object Field(IntPtr o, IntPtr f) { lock (gate) { object v; return Need(o).Fields.TryGetValue(MemberOf(f)[1], out v) ? v : null; } }
		static void Put(IntPtr o, IntPtr f, object v) { lock (gate) Need(o).Fields[MemberOf(f)[1]] = v; }
		public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => Ref(Field(jobject, jfieldID));
		public static int GetIntField(IntPtr jobject, IntPtr jfieldID) => Field(jobject, jfieldID) is int v ? v : 0;
		public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) => Field(jobject, jfieldID) is bool v && v;
		public static float GetFloatField(IntPtr jobject, IntPtr jfieldID) => Field(jobject, jfieldID) is float v ? v : 0f;
		public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) => Put(jobject, jfieldID, Get(val));
		public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) => Put(jobject, jfieldID, val);
		public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) => Put(jobject, jfieldID, val);
		public static void SetField(IntPtr jobject, IntPtr jfieldID, float val) => Put(jobject, jfieldID, val);

		/// <summary>Device helpers: the Java class of a handle, a field's value (primitive, string or managed peer) and the calls made on it.</summary>
		public static string GetClassName(IntPtr handle) => Get(handle)?.Class;
		public static object GetJavaField(IntPtr handle, string name)
		{
			object v = null;
			lock (gate) Get(handle)?.Fields.TryGetValue(name, out v);
			return v is JObject j ? (j.Value ?? j.Peer ?? j.Handle) : v;
		}
		public static IList<string> GetCalls(IntPtr handle) { lock (gate) return Get(handle)?.Calls.ToList() ?? new List<string>(); }
	}

	/// <summary>Maps the app's generated Resource ids to their names and back, by reflection over every loaded "Resource" class.</summary>
	public static class ResourceIdManager
	{
		static readonly object gate = new object();
		static readonly Dictionary<int, string> names = new Dictionary<int, string>();
		static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
		static readonly Dictionary<int, System.Reflection.Assembly> owners = new Dictionary<int, System.Reflection.Assembly>();
		static readonly HashSet<System.Reflection.Assembly> seen = new HashSet<System.Reflection.Assembly>();
		static readonly List<System.Reflection.Assembly> resourceAssemblies = new List<System.Reflection.Assembly>();
		static int synthetic = 0x7fff0000;
		static readonly Dictionary<string, string> kinds = new Dictionary<string, string> {
			{ "Animation", "anim" }, { "Attribute", "attr" }, { "Dimension", "dimen" }, { "Boolean", "bool" } };

		/// <summary>
		/// Empty in this stub, unlike Xamarin.Android, which invokes the app's Resource designer
		/// UpdateIdValues here; ids are instead read by reflection when GetName or GetId first
		/// misses.
		/// </summary>
		public static void UpdateIdValues() { }

		public static void Register(Type resource)
		{
			lock (gate)
			{
				if (!resourceAssemblies.Contains(resource.Assembly)) resourceAssemblies.Add(resource.Assembly);
				foreach (var nested in resource.GetNestedTypes())
				{
					string kind; if (!kinds.TryGetValue(nested.Name, out kind)) kind = nested.Name.ToLowerInvariant();
					foreach (var f in nested.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
					{
						if (f.FieldType != typeof(int) || kind == "styleable") continue;
						int id = (int)f.GetValue(null); string key = kind + "/" + f.Name;
						if (!names.ContainsKey(id)) { names[id] = key; owners[id] = resource.Assembly; }
						if (!ids.ContainsKey(key)) ids[key] = id;
					}
				}
			}
		}
		static int lastCount;
		static void Scan()
		{
			var all = AppDomain.CurrentDomain.GetAssemblies();
			if (all.Length == lastCount) return;
			lastCount = all.Length;
			foreach (var a in all)
			{
				lock (gate) { if (!seen.Add(a)) continue; }
				if (a.IsDynamic || a.GetName().Name.StartsWith("System") || a == typeof(ResourceIdManager).Assembly) continue;
				Type[] types;
				try { types = a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); } catch { continue; }
				foreach (var t in types)
					if (t.Name == "Resource" && !t.IsNested && (t.GetNestedType("Id") != null || t.GetNestedType("Layout") != null)) Register(t);
			}
		}
		/// <summary>"layout/main_activity" for a layout id, or null.</summary>
		public static string GetName(int id)
		{
			string n;
			lock (gate) if (names.TryGetValue(id, out n)) return n;
			Scan();
			lock (gate) return names.TryGetValue(id, out n) ? n : null;
		}
		/// <summary>The id of kind/name (kind as in XML: layout, id, string, color, dimen, drawable, attr...), or 0.</summary>
		public static int GetId(string kind, string name)
		{
			int id; string key = kind + "/" + name;
			lock (gate) if (ids.TryGetValue(key, out id)) return id;
			Scan();
			lock (gate) return ids.TryGetValue(key, out id) ? id : 0;
		}
		public static int GetOrCreateId(string kind, string name)
		{
			int id = GetId(kind, name);
			if (id != 0) return id;
			lock (gate) { id = ++synthetic; names[id] = kind + "/" + name; ids[kind + "/" + name] = id; return id; }
		}
		/// <summary>Resolves "@string/x", "@+id/x", "@android:id/x"... to an id; 0 when it is not a known reference.</summary>
		public static int Parse(string reference, bool create = false)
		{
			if (string.IsNullOrEmpty(reference) || reference[0] != '@' && reference[0] != '?') return 0;
			var s = reference.Substring(1).TrimStart('+'); int c = s.IndexOf(':'), sl = s.IndexOf('/');
			if (sl < 0) return 0;
			if (c >= 0 && c < sl) s = s.Substring(c + 1);
			sl = s.IndexOf('/');
			string kind = s.Substring(0, sl), name = s.Substring(sl + 1);
			return create || kind == "id" && reference.StartsWith("@+") ? GetOrCreateId(kind, name) : GetId(kind, name);
		}
		public static System.Reflection.Assembly GetAssembly(int id) { GetName(id); lock (gate) { System.Reflection.Assembly a; return owners.TryGetValue(id, out a) ? a : null; } }
		public static IList<System.Reflection.Assembly> Assemblies { get { Scan(); lock (gate) return resourceAssemblies.ToList(); } }

		static readonly Dictionary<System.Reflection.Assembly, string[]> manifest = new Dictionary<System.Reflection.Assembly, string[]>();
		static string[] Manifest(System.Reflection.Assembly a)
		{
			lock (gate)
			{
				string[] r;
				if (!manifest.TryGetValue(a, out r)) { try { r = a.IsDynamic ? new string[0] : a.GetManifestResourceNames(); } catch { r = new string[0]; } manifest[a] = r; }
				return r;
			}
		}
		static IEnumerable<System.Reflection.Assembly> Search(System.Reflection.Assembly first)
		{
			var all = Assemblies.Concat(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && !a.GetName().Name.StartsWith("System") && a.GetName().Name != "mscorlib"));
			return (first != null ? new[] { first }.Concat(all) : all).Distinct();
		}
		/// <summary>Opens an embedded file by its logical name ("Resources/layout/x.axml", "Assets/x.html"), ignoring case; null when absent.</summary>
		public static Stream OpenEmbedded(string path, System.Reflection.Assembly first = null)
		{
			foreach (var a in Search(first))
			{
				var n = Manifest(a).FirstOrDefault(x => x == path) ?? Manifest(a).FirstOrDefault(x => string.Equals(x, path, StringComparison.OrdinalIgnoreCase));
				if (n != null) return a.GetManifestResourceStream(n);
			}
			return null;
		}
		public static IEnumerable<KeyValuePair<System.Reflection.Assembly, string>> ListEmbedded(string prefix) =>
			Search(null).SelectMany(a => Manifest(a).Where(n => n.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)).Select(n => new KeyValuePair<System.Reflection.Assembly, string>(a, n)));
	}
}

namespace Java.Lang
{
	/// <summary>A Java object: its Handle names a record in JNIEnv, made on first use for objects built in C#.</summary>
	public class Object : IJavaObject
	{
		IntPtr handle; bool lazy;
		public Object() { lazy = true; }
		public Object(IntPtr handle, JniHandleOwnership transfer) { if (handle != IntPtr.Zero) SetHandle(handle, transfer); }
		public IntPtr Handle
		{
			get
			{
				if (handle == IntPtr.Zero && lazy) { lazy = false; handle = JNIEnv.NewObject(JNIEnv.ClassName(GetType()), JavaValue, this).Handle; }
				return handle;
			}
		}
		internal virtual object JavaValue => null;
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = value; lazy = false;
			var o = JNIEnv.Get(value);
			if (o != null) o.Peer = this;
		}
		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass(GetType());
		protected virtual Type ThresholdType => typeof(Object);
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero) return null;
			var o = JNIEnv.Get(handle);
			if (o?.Peer is T t) return t;
			var ctor = typeof(T).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
				null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
			if (ctor == null || typeof(T).IsAbstract) throw new InvalidCastException("No peer of type " + typeof(T) + " for " + o?.Class);
			return (T)ctor.Invoke(new object[] { handle, transfer });
		}
		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T>(handle, transfer);
		internal static object ValueOf(IntPtr handle) => JNIEnv.Get(handle)?.Value;
		public void Dispose() { Dispose(true); }
		/// <summary>
		/// Empty in this stub, unlike Xamarin.Android, which releases the Java reference and drops
		/// the peer mapping; here the record and its Peer stay in JNIEnv after Dispose.
		/// </summary>
		protected virtual void Dispose(bool disposing) { }
	}

	public interface ICharSequence : IJavaObject, IEnumerable<char> { char CharAt(int index); int Length(); string ToString(); }

	[Register("java/lang/Boolean")]
	public sealed class Boolean : Object
	{
		readonly bool value;
		public Boolean(bool value) { this.value = value; }
		Boolean(IntPtr h, JniHandleOwnership t) : base(h, t) { value = ValueOf(h) is bool b && b; }
		internal override object JavaValue => value;
		public bool BooleanValue() => value;
		public override string ToString() => value ? "true" : "false";
	}

	[Register("java/lang/Integer")]
	public sealed class Integer : Object
	{
		readonly int value;
		public Integer(int value) { this.value = value; }
		Integer(IntPtr h, JniHandleOwnership t) : base(h, t) { value = ValueOf(h) is int v ? v : 0; }
		internal override object JavaValue => value;
		public int IntValue() => value;
		public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	[Register("java/lang/Long")]
	public sealed class Long : Object
	{
		readonly long value;
		public Long(long value) { this.value = value; }
		public Long(string s) { value = ParseLong(s); }
		Long(IntPtr h, JniHandleOwnership t) : base(h, t) { value = ValueOf(h) is long v ? v : 0; }
		internal override object JavaValue => value;
		public long LongValue() => value;
		public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static long ParseLong(string s)
		{
			if (s == null) throw new NumberFormatException("null");
			int i = s.Length > 0 && (s[0] == '-' || s[0] == '+') ? 1 : 0;
			bool ok = s.Length > i;
			for (int k = i; k < s.Length; k++) ok &= s[k] >= '0' && s[k] <= '9';
			long v;
			if (!ok || !long.TryParse(s, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out v))
				throw new NumberFormatException("For input string: \"" + s + "\"");
			return v;
		}
	}

	public class Throwable : System.Exception { public Throwable(string message = null, System.Exception cause = null) : base(message, cause) { } }
	public class Exception : Throwable { public Exception(string message = null, System.Exception cause = null) : base(message, cause) { } }
	public class RuntimeException : Exception { public RuntimeException(string message = null, System.Exception cause = null) : base(message, cause) { } }
	public class IllegalArgumentException : RuntimeException { public IllegalArgumentException(string message) : base(message) { } }
	public class IllegalStateException : RuntimeException { public IllegalStateException(string message) : base(message) { } }
	public class NumberFormatException : IllegalArgumentException { public NumberFormatException(string message) : base(message) { } }
}

namespace Java.IO
{
	public class IOException : Java.Lang.Exception { public IOException(string message, System.Exception cause = null) : base(message, cause) { } }
	public class FileNotFoundException : IOException { public FileNotFoundException(string message) : base(message) { } }

	public class File : Java.Lang.Object
	{
		public File(string path) { Path = path; }
		public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child)) { }
		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath(Path);
		public override string ToString() => Path;
	}
}

namespace Java.Net
{
	public class URL : Java.Lang.Object
	{
		readonly string spec;
		public URL(string spec) { this.spec = spec; }
		/// <summary>GETs the URL and returns the whole body as a stream.</summary>
		public Stream OpenStream()
		{
			try
			{
				using (var c = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(30) })
				{
					var r = c.GetAsync(spec).Result;
					if (!r.IsSuccessStatusCode) throw new Java.IO.FileNotFoundException(spec);
					return new MemoryStream(r.Content.ReadAsByteArrayAsync().Result);
				}
			}
			catch (AggregateException e) { throw new Java.IO.IOException(e.InnerException?.Message ?? e.Message, e.InnerException); }
		}
		public override string ToString() => spec;
	}
}

namespace Java.Text
{
	[Register("java/text/DecimalFormat")]
	public class DecimalFormat : Java.Lang.Object
	{
		public DecimalFormat(string pattern) { Pattern = pattern; }
		protected DecimalFormat(IntPtr h, JniHandleOwnership t) : base(h, t) { }
		public string Pattern { get; }
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		static Locale current = new Locale("en", "US");
		public Locale(string language) : this(language, "") { }
		public Locale(string language, string country) { Language = (language ?? "").ToLowerInvariant(); Country = (country ?? "").ToUpperInvariant(); }
		public string Language { get; }
		public string Country { get; }
		/// <summary>
		/// A null value keeps the current default, unlike Java, where Locale.setDefault(null)
		/// throws NullPointerException; the starting default is fixed at en_US instead of being
		/// read from the device.
		/// </summary>
		public static Locale Default { get => current; set => current = value ?? current; }
		public override string ToString() => Country.Length > 0 ? Language + "_" + Country : Language;
	}
}
