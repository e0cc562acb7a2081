// Stands in for Android.Content (Context, Intent, SharedPreferences, Resources read from the app's embedded values XML), Android.Util and Android.Net.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Content
{
	public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32, MultiProcess = 4 }

	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 1, GrantWriteUriPermission = 2, ClearTask = 0x8000, NoAnimation = 0x10000, ReorderToFront = 0x20000,
		ClearTop = 0x4000000, NewTask = 0x10000000, SingleTop = 0x20000000, NoHistory = 0x40000000
	}

	public abstract class Context : Java.Lang.Object
	{
		public const string LayoutInflaterService = "layout_inflater", WindowService = "window", InputMethodService = "input_method";
		internal LayoutInflater inflater;
		public virtual Resources Resources => Resources.System;
		public virtual AssetManager Assets => AssetManager.Instance;
		public virtual Context ApplicationContext => Application.Context;
		public virtual string PackageName => Phone.PackageName;
		public virtual Android.Content.PM.PackageManager PackageManager => Android.Content.PM.PackageManager.Instance;
		public Looper MainLooper => Looper.MainLooper;
		/// <summary>
		/// The mode argument is ignored here.
		/// </summary>
		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);
		public virtual void StartActivity(Intent intent) => Phone.StartActivity(this, intent);
		public void StartActivity(Type type) => StartActivity(new Intent(this, type));
		public string GetString(int resId) => Resources.GetString(resId);
		public Drawable GetDrawable(int id) => Resources.GetDrawable(id);
		public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs) => new TypedArray(Resources, set, attrs);
		public virtual Java.IO.File CacheDir => Phone.Folder("cache");
		public virtual Java.IO.File ExternalCacheDir => Phone.Folder("external/cache");
		public virtual Java.IO.File FilesDir => Phone.Folder("files");
		/// <summary>
		/// Any other name, InputMethodService included, gives null in this stub; Android returns
		/// its system service, such as an InputMethodManager.
		/// </summary>
		public virtual object GetSystemService(string name) =>
			name == LayoutInflaterService ? LayoutInflater.From(this) : name == WindowService ? (object)WindowManagerImpl.Instance : null;
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper(Context @base) { BaseContext = @base; }
		public Context BaseContext { get; protected set; }
	}

	/// <summary>An intent names its target activity type (ActivityType) or an action for outside the app, with extras.</summary>
	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionMain = "android.intent.action.MAIN", ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND", ActionChooser = "android.intent.action.CHOOSER",
			ExtraStream = "android.intent.extra.STREAM", ExtraText = "android.intent.extra.TEXT", ExtraSubject = "android.intent.extra.SUBJECT",
			ExtraIntent = "android.intent.extra.INTENT", ExtraTitle = "android.intent.extra.TITLE";
		Bundle extras;
		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(Context packageContext, Type type) { ActivityType = type; }
		public Intent(Intent o) { Action = o.Action; ActivityType = o.ActivityType; Flags = o.Flags; Type = o.Type; Data = o.Data; if (o.extras != null) extras = new Bundle(o.extras); }
		public string Action { get; set; }
		public Type ActivityType { get; set; }
		public ActivityFlags Flags { get; set; }
		public string Type { get; set; }
		public Android.Net.Uri Data { get; set; }
		/// <summary>
		/// This hands out the intent's own bundle, so changes to it change the intent; Android's
		/// getExtras returns a copy.
		/// </summary>
		public Bundle Extras => extras;
		Bundle X => extras ?? (extras = new Bundle());
		public Intent SetType(string type) { Type = type; return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
		public Intent PutExtra(string name, string value) { X.Put(name, value); return this; }
		public Intent PutExtra(string name, int value) { X.Put(name, value); return this; }
		public Intent PutExtra(string name, bool value) { X.Put(name, value); return this; }
		public Intent PutExtra(string name, Bundle value) { X.Put(name, value); return this; }
		public Intent PutExtra(string name, IParcelable value) { X.Put(name, value); return this; }
		public Intent PutExtras(Bundle extras) { X.PutAll(extras); return this; }
		public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);
		public string GetStringExtra(string name) => extras?.GetString(name);
		public int GetIntExtra(string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt(name, defaultValue);
		public bool GetBooleanExtra(string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
		public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
		public override string ToString() => (ActivityType?.FullName ?? Action) + (Type != null ? " " + Type : "") + (Data != null ? " " + Data : "") + (extras != null && !extras.IsEmpty ? " {" + extras + "}" : "");
	}

	public interface ISharedPreferences : IJavaObject
	{
		bool Contains(string key);
		string GetString(string key, string defValue);
		bool GetBoolean(string key, bool defValue);
		int GetInt(string key, int defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor Remove(string key);
		ISharedPreferencesEditor Clear();
		bool Commit();
		void Apply();
	}

	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
		readonly string file;
		readonly Dictionary<string, object> map = new Dictionary<string, object>();
		internal static ISharedPreferences Open(string name)
		{
			var path = System.IO.Path.Combine(Phone.Folder("shared_prefs").Path, name + ".xml");
			lock (open)
			{
				SharedPreferences p;
				if (!open.TryGetValue(path, out p)) open[path] = p = new SharedPreferences(path);
				return p;
			}
		}
		SharedPreferences(string file)
		{
			this.file = file;
			if (System.IO.File.Exists(file))
				foreach (var e in XDocument.Load(file).Root.Elements())
					map[(string)e.Attribute("name")] = Convert.ChangeType((string)e.Attribute("value") ?? e.Value, e.Name.LocalName == "int" ? typeof(int) : e.Name.LocalName == "boolean" ? typeof(bool) : typeof(string), CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// A stored value of another type gives the default here, while Android throws
		/// ClassCastException.
		/// </summary>
		T Get<T>(string key, T def) { lock (map) return map.TryGetValue(key, out object v) && v is T t ? t : def; }
		public bool Contains(string key) { lock (map) return map.ContainsKey(key); }
		public string GetString(string key, string defValue) => Get(key, defValue);
		public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
		public int GetInt(string key, int defValue) => Get(key, defValue);
		public ISharedPreferencesEditor Edit() => new Editor(this);

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs; readonly Dictionary<string, object> changes = new Dictionary<string, object>(); bool clear;
			public Editor(SharedPreferences p) { prefs = p; }
			ISharedPreferencesEditor Put(string k, object v) { changes[k] = v; return this; }
			public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
			public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
			public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
			public ISharedPreferencesEditor Remove(string key) => Put(key, null);
			public ISharedPreferencesEditor Clear() { clear = true; return this; }
			/// <summary>
			/// Apply writes the file at once, on the calling thread; Android updates memory at once
			/// and writes the file in the background.
			/// </summary>
			public void Apply() => Commit();
			public bool Commit()
			{
				lock (prefs.map)
				{
					if (clear) prefs.map.Clear();
					foreach (var kv in changes) if (kv.Value == null) prefs.map.Remove(kv.Key); else prefs.map[kv.Key] = kv.Value;
					new XDocument(new XElement("map", prefs.map.Select(kv => new XElement(kv.Value is int ? "int" : kv.Value is bool ? "boolean" : "string",
						new XAttribute("name", kv.Key), Convert.ToString(kv.Value, CultureInfo.InvariantCulture))))).Save(prefs.file);
				}
				// The result is always true, and a failed save throws instead; Android's commit
				// returns false when the write fails.
				return true;
			}
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, SensorLandscape = 6, SensorPortrait = 7 }
	[Flags] public enum ConfigChanges { Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64, Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, LayoutDirection = 8192 }
	[Flags] public enum PackageInfoFlags { None = 0 }
	public class PackageInfo : Java.Lang.Object { public string PackageName, VersionName; public int VersionCode; }
	/// <summary>Reads the installed app's version from the AndroidManifest.xml embedded in a loaded assembly.</summary>
	public class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager();
		/// <summary>
		/// The package name is ignored: the first loaded assembly with an embedded manifest
		/// answers, whatever name is asked.
		/// </summary>
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a.IsDynamic) continue;
				var name = a.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("AndroidManifest.xml"));
				if (name == null) continue;
				System.Xml.Linq.XNamespace android = "http://schemas.android.com/apk/res/android";
				var root = System.Xml.Linq.XDocument.Load(a.GetManifestResourceStream(name)).Root;
				int code;
				int.TryParse((string)root.Attribute(android + "versionCode"), out code);
				return new PackageInfo { PackageName = (string)root.Attribute("package"), VersionName = (string)root.Attribute(android + "versionName"), VersionCode = code };
			}
			throw new NameNotFoundException(packageName);
		}
		public class NameNotFoundException : Java.Lang.Exception { public NameNotFoundException(string name) : base(name) { } }
	}
}

namespace Android.Content.Res
{
	public class Configuration : Java.Lang.Object
	{
		Java.Util.Locale locale;
		public Java.Util.Locale Locale { get => locale ?? Java.Util.Locale.Default; set => locale = value; }
		public void SetLocale(Java.Util.Locale l) => locale = l;
		/// <summary>
		/// This does nothing here; Android sets the layout direction from the locale.
		/// </summary>
		public void SetLayoutDirection(Java.Util.Locale l) { }
	}

	/// <summary>
	/// Values come from the embedded Resources/values[-lang[-rREGION]]/*.xml of the assemblies that hold a Resource class;
	/// the folder follows Configuration.Locale.
	/// </summary>
	public class Resources : Java.Lang.Object
	{
		public class NotFoundException : Java.Lang.RuntimeException { public NotFoundException(string m) : base(m) { } }
		public static Resources System { get; } = new Resources();
		public Configuration Configuration { get; } = new Configuration();
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
		public AssetManager Assets => AssetManager.Instance;

		readonly object gate = new object();
		Dictionary<string, Dictionary<string, XElement>> folders;
		int loadedFrom = -1;
		static readonly Dictionary<string, string> aliases = new Dictionary<string, string> { { "he", "iw" }, { "iw", "he" }, { "id", "in" }, { "in", "id" }, { "yi", "ji" }, { "ji", "yi" } };

		Dictionary<string, Dictionary<string, XElement>> Folders()
		{
			var files = ResourceIdManager.ListEmbedded("Resources/values").ToList();
			lock (gate)
			{
				if (folders != null && loadedFrom == files.Count) return folders;
				folders = new Dictionary<string, Dictionary<string, XElement>>(StringComparer.OrdinalIgnoreCase); loadedFrom = files.Count;
				foreach (var f in files)
				{
					var parts = f.Value.Split('/');
					if (parts.Length != 3 || !parts[2].EndsWith(".xml", StringComparison.OrdinalIgnoreCase)) continue;
					Dictionary<string, XElement> d;
					if (!folders.TryGetValue(parts[1], out d)) folders[parts[1]] = d = new Dictionary<string, XElement>();
					using (var s = f.Key.GetManifestResourceStream(f.Value))
						foreach (var e in XDocument.Load(s).Root.Elements())
						{
							string kind = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
							if (kind == "string-array" || kind == "integer-array") kind = "array";
							d[kind + "/" + (string)e.Attribute("name")] = e;
						}
				}
				return folders;
			}
		}
		XElement Find(string key)
		{
			var l = Configuration.Locale; var all = Folders();
			var names = new List<string>();
			foreach (var lang in new[] { l.Language, aliases.TryGetValue(l.Language, out string a) ? a : null }.Where(x => !string.IsNullOrEmpty(x)))
			{
				if (l.Country.Length > 0) names.Add("values-" + lang + "-r" + l.Country);
				names.Add("values-" + lang);
			}
			names.Add("values");
			foreach (var n in names)
				if (all.TryGetValue(n, out var d) && d.TryGetValue(key, out var e)) return e;
			return null;
		}
		XElement Element(int id, bool required)
		{
			var name = ResourceIdManager.GetName(id);
			var e = name == null ? null : Find(name);
			if (e == null && required) throw new NotFoundException("Resource ID #0x" + id.ToString("x") + (name != null ? " (" + name + ")" : "") + " has no value");
			return e;
		}
		public string Resolve(string value, int depth = 0)
		{
			if (value == null || depth > 10 || !value.StartsWith("@") || value.StartsWith("@+")) return value;
			int id = ResourceIdManager.Parse(value);
			var e = id == 0 ? null : Element(id, false);
			return e == null ? value : Resolve(Text(e), depth + 1);
		}
		static string Text(XElement e) => e.Name.LocalName == "string" ? Unescape(string.Concat(e.Nodes().Select(n => n is XElement x ? x.Value : (n as XText)?.Value)), true) : e.Value.Trim();

		public static string Unescape(string s, bool collapse)
		{
			var sb = new System.Text.StringBuilder(); bool quoted = false, space = false;
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					if (n == 'u' && i + 4 < s.Length) { sb.Append((char)Convert.ToInt32(s.Substring(i + 1, 4), 16)); i += 4; }
					else sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
					space = false; continue;
				}
				if (c == '"' && collapse) { quoted = !quoted; continue; }
				if (collapse && !quoted && char.IsWhiteSpace(c)) { if (!space && sb.Length > 0) sb.Append(' '); space = true; continue; }
				sb.Append(c); space = false;
			}
			var r = sb.ToString();
			return collapse && space ? r.Substring(0, r.Length - 1) : r;
		}

		public string GetString(int id) => Resolve(Text(Element(id, true)));
		public string GetText(int id) => GetString(id);
		public string GetText(int id, string def) { var e = Element(id, false); return e == null ? def : Resolve(Text(e)); }
		public Color GetColor(int id) => new Color(ParseColor(Resolve(Text(Element(id, true)))));
		public float GetDimension(int id) => ParseDimension(Resolve(Text(Element(id, true))), DisplayMetrics);
		public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));
		/// <summary>
		/// No image is loaded and an unknown id still gives a drawable named by its number; Android
		/// throws NotFoundException for an unknown id.
		/// </summary>
		public Drawable GetDrawable(int id) => new Drawable(ResourceIdManager.GetName(id) ?? "#" + id);
		public int GetIdentifier(string name, string defType, string defPackage) => ResourceIdManager.GetId(defType, name);
		/// <summary>
		/// An unknown id gives null here, while Android throws NotFoundException.
		/// </summary>
		public string GetResourceEntryName(int id) => ResourceIdManager.GetName(id)?.Split('/')[1];

		public static int ParseColor(string s)
		{
			s = s.Trim();
			if (!s.StartsWith("#")) return Color.ParseColor(s).ToArgb();
			var h = s.Substring(1);
			if (h.Length == 3 || h.Length == 4) h = string.Concat(h.Select(c => new string(c, 2)));
			if (h.Length == 6) h = "FF" + h;
			return (int)uint.Parse(h, NumberStyles.HexNumber);
		}
		public static float ParseDimension(string s, DisplayMetrics m)
		{
			var x = Regex.Match(s.Trim(), @"^(-?[0-9.]+)\s*([a-z]*)$");
			if (!x.Success) throw new NotFoundException("Not a dimension: " + s);
			int u = Array.IndexOf(new[] { "px", "dp", "sp", "pt", "in", "mm", "dip" }, x.Groups[2].Value);
			return TypedValue.ApplyDimension((ComplexUnitType)(u == 6 ? 1 : Math.Max(u, 0)), float.Parse(x.Groups[1].Value, CultureInfo.InvariantCulture), m);
		}
	}

	public class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager Instance = new AssetManager();
		public Stream Open(string fileName) => ResourceIdManager.OpenEmbedded("Assets/" + fileName.TrimStart('/')) ?? throw new Java.IO.FileNotFoundException(fileName);
		public string[] List(string path)
		{
			var p = "Assets/" + (path.Trim('/').Length > 0 ? path.Trim('/') + "/" : "");
			return ResourceIdManager.ListEmbedded(p).Select(kv => kv.Value.Substring(p.Length).Split('/')[0]).Distinct().ToArray();
		}
	}

	public class TypedArray : Java.Lang.Object
	{
		readonly Resources res; readonly string[] values;
		internal TypedArray(Resources res, IAttributeSet set, int[] attrs)
		{
			this.res = res;
			// Values come only from the attribute set, matched by entry name; theme and style
			// defaults, which Android also applies, are not read.
			values = (attrs ?? new int[0]).Select(a => { var n = ResourceIdManager.GetName(a); return n == null || set == null ? null : set.GetAttributeValue(n.Substring(n.IndexOf('/') + 1)); }).ToArray();
		}
		public int Length() => values.Length;
		public int IndexCount => values.Count(v => v != null);
		public int GetIndex(int at) => values.Select((v, i) => v == null ? -1 : i).Where(i => i >= 0).ElementAt(at);
		public bool HasValue(int index) => index < values.Length && values[index] != null;
		public string GetString(int index) => HasValue(index) ? res.Resolve(values[index]) : null;
		public int GetResourceId(int index, int defValue) { var id = HasValue(index) ? ResourceIdManager.Parse(values[index]) : 0; return id != 0 ? id : defValue; }
		public int GetInt(int index, int defValue) => int.TryParse(GetString(index), out int v) ? v : defValue;
		public bool GetBoolean(int index, bool defValue) => HasValue(index) ? GetString(index) == "true" : defValue;
		/// <summary>
		/// Recycling does nothing here, so a second call does not throw as it does on Android.
		/// </summary>
		public void Recycle() { }
	}
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public class DisplayMetrics : Java.Lang.Object
	{
		/// <summary>
		/// The metrics are fixed values of a 1080×1920 screen at density 3, not read from any
		/// device.
		/// </summary>
		public float Density = 3f, ScaledDensity = 3f, Xdpi = 480f, Ydpi = 480f;
		public int WidthPixels = 1080, HeightPixels = 1920;
	}

	public static class TypedValue
	{
		public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics m) =>
			value * new[] { 1, m.Density, m.ScaledDensity, m.Xdpi / 72f, m.Xdpi, m.Xdpi / 25.4f }[(int)unit];
	}

	public static class Log
	{
		/// <summary>
		/// Each method returns 0, while Android's Log methods return the number of bytes written.
		/// </summary>
		static int W(string l, string tag, string msg) { Phone.Log(l + "/" + tag + ": " + msg); return 0; }
		public static int Debug(string tag, string msg) => W("D", tag, msg);
		public static int Info(string tag, string msg) => W("I", tag, msg);
		public static int Warn(string tag, string msg) => W("W", tag, msg);
		public static int Error(string tag, string msg) => W("E", tag, msg);
	}

	/// <summary>The attributes of one layout element. Names may be asked with or without prefix ("MvxBind", "local:MvxBind").</summary>
	public interface IAttributeSet : IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName(int index);
		string GetAttributeNamespace(int index);
		string GetAttributeValue(int index);
		string GetAttributeValue(string namespaceUri, string name);
		string GetAttributeValue(string name);
		int GetAttributeResourceValue(int index, int defaultValue);
		int GetAttributeResourceValue(string namespaceUri, string attribute, int defaultValue);
		int GetAttributeIntValue(string namespaceUri, string attribute, int defaultValue);
		bool GetAttributeBooleanValue(string namespaceUri, string attribute, bool defaultValue);
		string IdAttribute { get; }
		string PositionDescription { get; }
		string ElementName { get; }
	}

	public class XmlAttributes : Java.Lang.Object, IAttributeSet
	{
		readonly List<XAttribute> list;
		public XmlAttributes(XElement element, string position)
		{
			list = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
			ElementName = element.Name.LocalName; PositionDescription = position;
		}
		public string ElementName { get; }
		public string PositionDescription { get; }
		public int AttributeCount => list.Count;
		public string GetAttributeName(int index) => list[index].Name.LocalName;
		public string GetAttributeNamespace(int index) => list[index].Name.NamespaceName;
		public string GetAttributeValue(int index) => list[index].Value;
		XAttribute Find(string ns, string name)
		{
			string prefix = null; int c = name.IndexOf(':');
			if (c >= 0) { prefix = name.Substring(0, c); name = name.Substring(c + 1); }
			return list.FirstOrDefault(a => a.Name.LocalName == name && (string.IsNullOrEmpty(ns) || a.Name.NamespaceName == ns)
				&& (prefix == null || a.Parent?.GetPrefixOfNamespace(a.Name.Namespace) == prefix));
		}
		public string GetAttributeValue(string namespaceUri, string name) => Find(namespaceUri, name)?.Value;
		public string GetAttributeValue(string name) => Find(null, name)?.Value;
		public int GetAttributeResourceValue(int index, int defaultValue) { var id = ResourceIdManager.Parse(list[index].Value); return id != 0 ? id : defaultValue; }
		public int GetAttributeResourceValue(string ns, string attribute, int defaultValue) { var id = ResourceIdManager.Parse(GetAttributeValue(ns, attribute)); return id != 0 ? id : defaultValue; }
		public int GetAttributeIntValue(string ns, string attribute, int defaultValue) => int.TryParse(GetAttributeValue(ns, attribute), out int v) ? v : defaultValue;
		public bool GetAttributeBooleanValue(string ns, string attribute, bool defaultValue) { var v = GetAttributeValue(ns, attribute); return v == null ? defaultValue : v == "true"; }
		public string IdAttribute => GetAttributeValue("id");
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object, IParcelable
	{
		readonly string text;
		Uri(string s) { text = s; }
		public static Uri Parse(string uriString) => new Uri(uriString);
		public override string ToString() => text;
	}
}
