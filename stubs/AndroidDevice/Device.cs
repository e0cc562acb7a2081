// Stands in for the phone that hosts the app: loads the app assembly, starts its launcher activity and runs device commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace AndroidDevice
{
	/// <summary>
	/// A headless phone. Start loads the app and opens its [Activity(MainLauncher = true)]; Run executes one command
	/// (screen, tap, swipe, type, back, scan, ok, cancel, answer, wait, quit) on the UI thread, waits until the UI is idle
	/// and returns what the device printed meanwhile.
	/// </summary>
	public class Device
	{
		readonly StringBuilder log = new StringBuilder();
		readonly TextWriter echo;
		TextWriter console;
		string appDir;

		public Device(TextWriter echo = null) { this.echo = echo; }
		public int IdleTimeoutMs { get; set; } = 10000;
		public int CommandTimeoutMs { get; set; } = 30000;
		public Assembly App { get; private set; }
		public Type Launcher { get; private set; }
		public bool Quit { get; private set; }

		sealed class Capture : TextWriter
		{
			readonly Device d; public Capture(Device d) { this.d = d; }
			public override Encoding Encoding => Encoding.UTF8;
			public override void Write(char c) { lock (d.log) { d.log.Append(c); d.echo?.Write(c); } }
			public override void Write(string s) { lock (d.log) { d.log.Append(s); d.echo?.Write(s); } }
			public override void Write(char[] b, int i, int n) => Write(new string(b, i, n));
			public override void Flush() => d.echo?.Flush();
		}

		public string Start(string appAssemblyPath, string dataFolder = null)
		{
			var path = Path.GetFullPath(appAssemblyPath); appDir = Path.GetDirectoryName(path);
			AppDomain.CurrentDomain.AssemblyResolve += Resolve;
			App = Assembly.LoadFrom(path);
			var all = new List<Assembly>(); Visit(App, all, new HashSet<string>());
			Launcher = all.SelectMany(Types).FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract
				&& ((ActivityAttribute)Attribute.GetCustomAttribute(t, typeof(ActivityAttribute), false))?.MainLauncher == true)
				?? throw new InvalidOperationException("No [Activity(MainLauncher = true)] in " + App.GetName().Name + " or the assemblies it references");
			int start; lock (log) start = log.Length;
			Phone.Out = new Capture(this);
			console = Console.Out; Console.SetOut(Phone.Out);
			AppDomain.CurrentDomain.UnhandledException += OnUnhandled;
			TaskScheduler.UnobservedTaskException += OnUnobserved;
			Phone.PackageName = Launcher.Namespace?.ToLowerInvariant() ?? App.GetName().Name.ToLowerInvariant();
			Phone.Boot(dataFolder ?? Path.Combine(appDir, "device-data"));
			Ui(() => Phone.Application.StartActivity(new Intent(Phone.Application, Launcher).AddFlags(ActivityFlags.NewTask)));
			Settle();
			lock (log) return log.ToString(start, log.Length - start);
		}

		Assembly Resolve(object sender, ResolveEventArgs e)
		{
			var name = new AssemblyName(e.Name).Name;
			var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
			if (loaded != null) return loaded;
			foreach (var ext in new[] { ".dll", ".exe" })
				if (File.Exists(Path.Combine(appDir, name + ext))) return Assembly.LoadFrom(Path.Combine(appDir, name + ext));
			return null;
		}
		void Visit(Assembly a, List<Assembly> all, HashSet<string> seen)
		{
			if (!seen.Add(a.GetName().Name)) return;
			all.Add(a);
			foreach (var r in a.GetReferencedAssemblies())
			{
				if (r.Name == "mscorlib" || r.Name.StartsWith("System") || !File.Exists(Path.Combine(appDir, r.Name + ".dll"))) continue;
				try { Visit(Assembly.Load(r), all, seen); } catch (Exception x) { Phone.Log("W/Device: cannot load " + r.Name + ": " + x.Message); }
			}
		}
		static IEnumerable<Type> Types(Assembly a)
		{
			try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
		}
		static void OnUnhandled(object s, UnhandledExceptionEventArgs e) => Phone.ReportError(e.ExceptionObject as Exception ?? new Exception(e.ExceptionObject?.ToString()));
		static void OnUnobserved(object s, UnobservedTaskExceptionEventArgs e) { Phone.ReportError(e.Exception); e.SetObserved(); }

		public void Stop()
		{
			Ui(Phone.Reset); Phone.WaitIdle(2000);
			AppDomain.CurrentDomain.UnhandledException -= OnUnhandled;
			TaskScheduler.UnobservedTaskException -= OnUnobserved;
			AppDomain.CurrentDomain.AssemblyResolve -= Resolve;
			if (console != null) Console.SetOut(console);
			Phone.Out = null;
		}

		void Print(string s) => Phone.Log(s);
		void Ui(Action a) { if (!Phone.Send(a, CommandTimeoutMs)) Print("W/Device: the UI thread is still busy with the command"); }
		void Settle() { if (!Phone.WaitIdle(IdleTimeoutMs)) Print("W/Device: the UI did not settle within " + IdleTimeoutMs / 1000 + " s"); }

		public string Run(string line)
		{
			int start; lock (log) start = log.Length;
			line = (line ?? "").Trim();
			if (line.Length > 0 && !line.StartsWith("#"))
			{
				int sp = line.IndexOf(' ');
				string cmd = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
				string[] args = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				switch (cmd)
				{
					case "screen": Ui(() => Print(Screen().TrimEnd())); break;
					case "tap": Ui(() => Tap(args.ElementAtOrDefault(0), args.Length > 1 ? int.Parse(args[1]) : (int?)null)); Settle(); break;
					case "swipe": Ui(() => Swipe(args.ElementAtOrDefault(0))); Settle(); break;
					case "type": Ui(() => Type(args.ElementAtOrDefault(0), rest.Length > (args.ElementAtOrDefault(0) ?? "").Length ? rest.Substring(args[0].Length + 1) : "")); Settle(); break;
					case "back": Ui(Phone.Back); Settle(); break;
					case "scan": Ui(() => { if (Phone.Scan(rest) == 0) Print("W/Device: no barcode scanner on screen"); }); Settle(); break;
					case "ok": case "cancel": case "answer": Ui(() => Answer(cmd, rest)); Settle(); break;
					case "wait": Thread.Sleep((int)(double.Parse(rest.Length > 0 ? rest : "1", CultureInfo.InvariantCulture) * 1000)); Settle(); break;
					case "quit": Quit = true; break;
					default: Print("W/Device: unknown command " + cmd + " (screen, tap ID [ROW], swipe ID, type ID TEXT, back, scan CODE, ok, cancel, answer TEXT, wait SECONDS, quit)"); break;
				}
			}
			lock (log) return log.ToString(start, log.Length - start);
		}

		IEnumerable<View> Roots()
		{
			foreach (var w in Phone.Windows.Reverse()) yield return Phone.RootOf(w);
			if (Phone.Top != null) yield return Phone.Top.Window.DecorView;
		}
		IEnumerable<KeyValuePair<View, int>> All()
		{
			foreach (var r in Roots()) foreach (var x in WithRows(r, -1)) yield return x;
		}
		static IEnumerable<KeyValuePair<View, int>> WithRows(View v, int row)
		{
			yield return new KeyValuePair<View, int>(v, row);
			if (v is AbsListView l) { var rows = l.Rows; for (int i = 0; i < rows.Count; i++) if (rows[i] != null) foreach (var x in WithRows(rows[i], i)) yield return x; }
			else if (v is ViewGroup g) foreach (var c in g.Children) foreach (var x in WithRows(c, row)) yield return x;
		}
		View Find(string id, int? row)
		{
			var named = All().Where(p => p.Key.IdName == id).ToList();
			var hit = named.FirstOrDefault(p => p.Key.IsShown && (row == null || p.Value == row || p.Key is AbsListView)).Key;
			if (hit == null) Print(named.Count == 0 ? "W/Device: no view '" + id + "' on screen" : "W/Device: view '" + id + "'" + (row != null ? " in row " + row : "") + " is not shown");
			return hit;
		}

		void Tap(string id, int? row)
		{
			var v = Find(id, row); if (v == null) return;
			if (v is AbsListView list && row != null)
			{
				if (row < 0 || row >= list.Count) Print("W/Device: " + id + " has no row " + row);
				else list.PerformItemClick(row.Value);
				return;
			}
			float x = v.Width / 2f, y = v.Height / 2f; long t = Environment.TickCount;
			View prev = null;
			for (var cur = v; cur != null; prev = cur, cur = cur.Parent as View)
			{
				if (cur is AbsListView l && prev != null) { int i = l.Rows.IndexOf(prev); if (i >= 0) { l.PerformItemClick(i); return; } }
				if (cur.DispatchTouchEvent(MotionEvent.Obtain(t, t, MotionEventActions.Down, x, y, 0)))
				{
					cur.DispatchTouchEvent(MotionEvent.Obtain(t, t + 80, MotionEventActions.Up, x, y, 0));
					return;
				}
			}
		}
		void Swipe(string id)
		{
			var v = Find(id, null); if (v == null) return;
			float w = v.Width, y = v.Height / 2f; long t = Environment.TickCount;
			v.DispatchTouchEvent(MotionEvent.Obtain(t, t, MotionEventActions.Down, 0, y, 0));
			for (int k = 1; k <= 10; k++) v.DispatchTouchEvent(MotionEvent.Obtain(t, t + 20 * k, MotionEventActions.Move, w * k / 10, y, 0));
			v.DispatchTouchEvent(MotionEvent.Obtain(t, t + 240, MotionEventActions.Up, w, y, 0));
		}
		void Type(string id, string text)
		{
			var v = Find(id, null); if (v == null) return;
			if (v is RatingBar rb) { rb.SetRating(float.Parse(text, CultureInfo.InvariantCulture), true); return; }
			if (!(v is TextView tv)) { Print("W/Device: cannot type into " + v.GetType().Name); return; }
			tv.RequestFocus();
			var e = tv.EditableText;
			if (tv.Text.Length > 0) Key(tv, e.Clear);
			foreach (var c in text) Key(tv, () => e.Append(c.ToString()));
		}
		static void Key(TextView tv, Action edit)
		{
			tv.ResetErrorChangedFlag(); edit(); tv.HideErrorIfUnchanged();
		}
		void Answer(string cmd, string text)
		{
			var w = Phone.Windows.LastOrDefault();
			if (w is Dialog d)
			{
				bool done = cmd == "ok" ? d.PressOk() : cmd == "cancel" ? d.PressCancel() : d.Answer(text);
				if (!done) Print("W/Device: the dialog has no " + (cmd == "answer" ? "text field" : cmd + " button"));
			}
			else if (w is PopupWindow p)
			{
				var root = Phone.RootOf(p);
				if (cmd == "answer")
				{
					var e = Phone.Walk(root).OfType<EditText>().FirstOrDefault(x => x.IsShown);
					if (e == null) { Print("W/Device: the popup has no text field"); return; }
					e.Text = text;
				}
				if (cmd == "cancel") { if (!Phone.Press(root, "^(cancel|no(?!t)|negative|close|dismiss)", false)) p.Dismiss(); }
				else if (!Phone.Press(root, "^(ok|yes|positive|confirm|accept|done)", true)) Print("W/Device: the popup has no ok button");
			}
			else Print("W/Device: no dialog open");
		}

		public string Screen()
		{
			var sb = new StringBuilder(); var top = Phone.Top;
			sb.AppendLine("activity: " + (top?.GetType().FullName ?? "(none)"));
			if (top != null) Tree(sb, top.Window.DecorView, 1);
			foreach (var w in Phone.Windows) { sb.AppendLine(w is Dialog ? "dialog:" : "popup:"); Tree(sb, Phone.RootOf(w), 1); }
			foreach (var t in Phone.Toasts) sb.AppendLine("toast: " + Q(t.Text));
			return sb.ToString();
		}
		static readonly Type[] plain = { typeof(LinearLayout), typeof(RelativeLayout), typeof(FrameLayout), typeof(ScrollView), typeof(DecorView) };
		void Tree(StringBuilder sb, View v, int depth)
		{
			if (v == null) return;
			bool anonymous = v.IdName == null && v.Visibility == ViewStates.Visible;
			if (anonymous && v.GetType() == typeof(View)) return;
			if (!(anonymous && plain.Contains(v.GetType()))) { sb.Append(' ', depth * 2).AppendLine(Describe(v)); depth++; }
			if (v.Visibility != ViewStates.Visible) return;
			if (v is AbsListView list)
			{
				var rows = list.Rows;
				for (int i = 0; i < rows.Count; i++) sb.Append(' ', depth * 2).AppendLine("[" + i + "] " + RowText(rows[i]));
				return;
			}
			if (v is ViewGroup g)
				foreach (var c in g.Children)
				{
					if (c.Visibility == ViewStates.Visible && !c.IsShown && v.IsShown) { sb.Append(' ', depth * 2).AppendLine(Describe(c) + " closed"); continue; }
					Tree(sb, c, depth);
				}
		}
		static string RowText(View row)
		{
			if (row == null) return "(null)";
			var texts = Phone.Walk(row).OfType<TextView>().Where(t => t.Visibility == ViewStates.Visible && t.Text.Length > 0 && Visible(t, row)).Select(t => Q(t.Text)).ToList();
			return texts.Count > 0 ? string.Join(" | ", texts) : "(" + row.GetType().Name + ")";
		}
		static bool Visible(View v, View root) { for (var x = v; x != null && x != root; x = x.Parent as View) if (x.Visibility != ViewStates.Visible) return false; return true; }
		static string Describe(View v)
		{
			var p = new List<string> { v.IdName ?? "-", Name(v.GetType()) };
			if (v is TextView t)
			{
				if (t.Text.Length > 0) p.Add(Q(t.Text)); else if (!string.IsNullOrEmpty(t.Hint)) p.Add("hint=" + Q(t.Hint));
				if (t.Error != null) p.Add("error=" + Q(t.Error));
			}
			if (v is CompoundButton cb && cb.Checked) p.Add("checked");
			if (v is ImageView iv && iv.Drawable != null) p.Add("image=" + Image(iv.Drawable));
			if (v is RatingBar rb) p.Add("rating=" + rb.Rating.ToString(CultureInfo.InvariantCulture));
			if (v is WebView wv)
			{
				p.Add("url=" + (wv.Url == null ? "(none)" : wv.Url.Length > 80 ? wv.Url.Substring(0, 80) + "..." : wv.Url));
				var text = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(wv.Content ?? "", @"<(script|style)[^>]*>.*?</\1>|<[^>]+>", " ",
					System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase), @"\s+", " ").Trim();
				if (text.Length > 0) p.Add(Q(text.Length > 60 ? text.Substring(0, 60) + "..." : text));
			}
			if (v.Visibility == ViewStates.Invisible) p.Add("invisible");
			if (v.Visibility == ViewStates.Gone) p.Add("gone");
			if (!v.Enabled) p.Add("disabled");
			return string.Join(" ", p);
		}
		static string Image(Android.Graphics.Drawables.Drawable d) { var s = d.ToString(); return s.StartsWith("drawable/") ? s.Substring(9) : s; }
		static string Name(Type t) { var n = t.Name; int i = n.IndexOf('`'); return i < 0 ? n : n.Substring(0, i); }
		static string Q(string s) => "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";
	}
}
