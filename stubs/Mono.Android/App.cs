// Stands in for Android.App (Activity, Application, Dialog, AlertDialog) and for the phone around the app: the activity stack, windows, toasts, the UI thread, the camera.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Content
{
	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }
	public class DialogClickEventArgs : EventArgs { public DialogClickEventArgs(int which) { Which = which; } public int Which { get; } }
}

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Application : ContextWrapper
	{
		public Application() : base(null) { }
		public static Context Context => Phone.Application;
		public virtual void OnCreate() { }
	}

	public class Activity : ContextWrapper
	{
		internal enum State { New, Created, Started, Resumed, Paused, Stopped, Destroyed }
		internal State state; internal bool finishing;
		public Activity() : base(null) { Window = new Window(this, this); }
		internal void Attach(Application app, Intent intent) { BaseContext = app; Intent = intent; }
		public Intent Intent { get; set; }
		public Application Application => Phone.Application;
		public override Context ApplicationContext => Phone.Application;
		public Window Window { get; }
		public IWindowManager WindowManager => WindowManagerImpl.Instance;
		public LayoutInflater LayoutInflater => LayoutInflater.From(this);
		public string Title { get; set; }
		public bool IsFinishing => finishing;
		public bool IsDestroyed => state == State.Destroyed;

		/// <summary>
		/// These callbacks are empty and nothing checks that an override calls the base one, while
		/// Android throws SuperNotCalledException when an override of OnCreate, OnStart, OnRestart,
		/// OnResume, OnPause, OnStop or OnDestroy skips it.
		/// </summary>
		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnRestart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }
		protected virtual void OnNewIntent(Intent intent) { }
		public virtual void OnBackPressed() => Finish();
		/// <summary>
		/// Here the key-down itself calls OnBackPressed and no key-up follows; Android starts
		/// tracking on key down and calls onBackPressed from onKeyUp.
		/// </summary>
		public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) { if (keyCode != Keycode.Back) return false; OnBackPressed(); return true; }
		internal void Do(State s, Intent newIntent = null)
		{
			switch (s)
			{
				// OnCreate always gets a null bundle and OnSaveInstanceState is never called, so
				// no saved state comes back as it does on Android after a relaunch.
				case State.Created: OnCreate(null); break;
				case State.Started: if (state == State.Stopped) OnRestart(); OnStart(); break;
				case State.Resumed: if (newIntent != null) OnNewIntent(newIntent); OnResume(); break;
				case State.Paused: OnPause(); break;
				case State.Stopped: OnStop(); break;
				case State.Destroyed: OnDestroy(); break;
			}
		}

		public virtual void SetContentView(int layoutResID) { Window.Root.RemoveAllViews(); LayoutInflater.Inflate(layoutResID, Window.Root, true); }
		public virtual void SetContentView(View view) => Window.SetContentView(view);
		public virtual void SetContentView(View view, ViewGroup.LayoutParams @params) { view.LayoutParameters = @params; Window.SetContentView(view); }
		public View FindViewById(int id) => Window.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
		public void RunOnUiThread(Action action) => Phone.RunOnUiThread(action);
		public virtual void Finish() { finishing = true; Phone.Post(() => Phone.Remove(new[] { this })); }
		/// <summary>
		/// The activity finishes and a new one starts from a copy of its intent through the normal
		/// start path, on top of the stack and without saved state, unlike Android's relaunch.
		/// </summary>
		public virtual void Recreate() { var again = new Intent(Intent); Finish(); StartActivity(again); }
		public void FinishAffinity()
		{
			var below = Phone.Activities.TakeWhile(a => a != this).Concat(new[] { this }).ToArray();
			foreach (var a in below) a.finishing = true;
			Phone.Post(() => Phone.Remove(below));
		}
		/// <summary>
		/// This always returns true, even after content is set; Android throws
		/// AndroidRuntimeException when a feature is requested after content was added.
		/// </summary>
		public bool RequestWindowFeature(WindowFeatures featureId) => true;
		public override string ToString() => GetType().FullName;
	}

	/// <summary>
	/// A dialog window over its activity. The device answers the open dialog with PressOk, PressCancel and Answer;
	/// a stand-in may override them.
	/// </summary>
	public class Dialog : Java.Lang.Object
	{
		bool created;
		public Dialog(Context context) : this(context, 0) { }
		/// <summary>
		/// The theme id is ignored here, while Android styles the dialog's window with it.
		/// </summary>
		public Dialog(Context context, int themeResId) { Context = context; Window = new Window(context, this); }
		public Context Context { get; }
		public Window Window { get; }
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; private set; } = true;
		public string Title { get; private set; }
		public event EventHandler CancelEvent, DismissEvent, ShowEvent;
		protected virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual void Show()
		{
			if (!created) { created = true; OnCreate(null); }
			if (IsShowing) return;
			IsShowing = true; Phone.AddWindow(this); ShowEvent?.Invoke(this, EventArgs.Empty);
		}
		public virtual void Dismiss()
		{
			if (!IsShowing) return;
			IsShowing = false; Phone.RemoveWindow(this); DismissEvent?.Invoke(this, EventArgs.Empty);
		}
		public void Cancel() { CancelEvent?.Invoke(this, EventArgs.Empty); Dismiss(); }
		public void SetCancelable(bool flag) => Cancelable = flag;
		public virtual void SetTitle(string title) => Title = title;
		public void SetContentView(View view) => Window.SetContentView(view);
		public void SetContentView(int layoutResID) { Window.Root.RemoveAllViews(); LayoutInflater.From(Context).Inflate(layoutResID, Window.Root, true); }
		public View FindViewById(int id) => Window.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
		/// <summary>"ok": a view whose id starts ok/yes/positive/confirm, else the first button.</summary>
		public virtual bool PressOk() => Phone.Press(Window.DecorView, "^(ok|yes|positive|confirm|accept|done)", true);
		/// <summary>"cancel": a view whose id starts cancel/no/negative/close, else cancels a cancelable dialog.</summary>
		public virtual bool PressCancel()
		{
			if (Phone.Press(Window.DecorView, "^(cancel|no(?!t)|negative|close|dismiss)", false)) return true;
			if (!Cancelable) return false;
			Cancel(); return true;
		}
		/// <summary>"answer TEXT": types into the first text field, then presses OK.</summary>
		public virtual bool Answer(string text)
		{
			var e = Phone.Walk(Window.DecorView).OfType<EditText>().FirstOrDefault(v => v.IsShown);
			if (e == null) return false;
			e.Text = text; return PressOk();
		}
	}

	/// <summary>Its title, message, custom view and buttons (ids button1/2/3: positive, negative, neutral) are real views.</summary>
	public class AlertDialog : Dialog
	{
		public const int ThemeHoloLight = 3;
		readonly string[] texts = new string[3];
		readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[3];
		View custom; TextView messageView;
		public AlertDialog(Context context) : base(context) { }
		public AlertDialog(Context context, int themeResId) : base(context, themeResId) { }
		public string Message { get; private set; }
		public void SetMessage(string message) { Message = message; if (messageView != null) messageView.Text = message; }
		public void SetView(View view) => custom = view;
		public void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler) { int i = -(int)which - 1; texts[i] = text; handlers[i] = handler; }
		public Button GetButton(DialogButtonType which) => (Button)FindViewById(ButtonId(-(int)which - 1));
		static int ButtonId(int i) => Android.Runtime.ResourceIdManager.GetOrCreateId("id", "button" + (i + 1));
		protected override void OnCreate(Bundle savedInstanceState)
		{
			var root = new LinearLayout(Context) { Orientation = Orientation.Vertical };
			if (Title != null) root.AddView(new TextView(Context) { Id = Android.Runtime.ResourceIdManager.GetOrCreateId("id", "alertTitle"), Text = Title });
			if (Message != null) root.AddView(messageView = new TextView(Context) { Id = Android.Runtime.ResourceIdManager.GetOrCreateId("id", "message"), Text = Message });
			if (custom != null) { (custom.Parent as ViewGroup)?.RemoveView(custom); root.AddView(custom); }
			for (int i = 0; i < 3; i++)
			{
				if (texts[i] == null) continue;
				int which = -i - 1; var h = handlers[i];
				var b = new Button(Context) { Id = ButtonId(i), Text = texts[i] };
				b.Click += (s, e) => { h?.Invoke(this, new DialogClickEventArgs(which)); Dismiss(); };
				root.AddView(b);
			}
			SetContentView(root);
		}
		public override bool PressOk() => GetButton(DialogButtonType.Positive)?.PerformClick() ?? base.PressOk();
		public override bool PressCancel() => GetButton(DialogButtonType.Negative)?.PerformClick() ?? base.PressCancel();

		public class Builder : Java.Lang.Object
		{
			readonly Context context; readonly int theme;
			string title, message; View view; bool cancelable = true;
			readonly string[] texts = new string[3];
			readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[3];
			public Builder(Context context) : this(context, 0) { }
			public Builder(Context context, int themeResId) { this.context = context; theme = themeResId; }
			public Builder SetTitle(string t) { title = t; return this; }
			public Builder SetMessage(string m) { message = m; return this; }
			public Builder SetView(View v) { view = v; return this; }
			public Builder SetView(int layoutResId) => SetView(LayoutInflater.From(context).Inflate(layoutResId, null));
			public Builder SetCancelable(bool c) { cancelable = c; return this; }
			Builder Button(int i, string text, EventHandler<DialogClickEventArgs> h) { texts[i] = text; handlers[i] = h; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(0, text, handler);
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(1, text, handler);
			public AlertDialog Create()
			{
				var d = new AlertDialog(context, theme);
				if (title != null) d.SetTitle(title);
				if (message != null) d.SetMessage(message);
				if (view != null) d.SetView(view);
				d.SetCancelable(cancelable);
				for (int i = 0; i < 3; i++) if (texts[i] != null) d.SetButton((DialogButtonType)(-i - 1), texts[i], handlers[i]);
				return d;
			}
			public AlertDialog Show() { var d = Create(); d.Show(); return d; }
		}
	}

	/// <summary>The phone around the app: UI thread, activity stack, open windows and toasts, the device log and the camera.</summary>
	public static class Phone
	{
		static readonly object gate = new object();
		static readonly List<Activity> stack = new List<Activity>();
		static readonly List<object> windows = new List<object>();
		static readonly List<KeyValuePair<Toast, long>> toasts = new List<KeyValuePair<Toast, long>>();
		static readonly List<KeyValuePair<View, Action<string>>> scanners = new List<KeyValuePair<View, Action<string>>>();
		static readonly List<Intent> outside = new List<Intent>();
		static TextWriter output; static Application app;

		public static string DataFolder { get; set; }
		public static string PackageName { get; set; } = "com.mivalin.android";
		/// <summary>The device log: app errors with their stack traces, log lines, outside intents.</summary>
		public static TextWriter Out { get => output ?? Console.Out; set => output = value == null ? null : TextWriter.Synchronized(value); }
		public static void Log(string line) => Out.WriteLine(line);
		public static void ReportError(Exception e)
		{
			while ((e is TargetInvocationException || e is AggregateException) && e.InnerException != null) e = e.InnerException;
			Log("E/AndroidRuntime: " + e);
		}
		public static Java.IO.File Folder(string sub)
		{
			var p = Path.Combine(DataFolder ?? Path.Combine(Path.GetTempPath(), "android-device"), sub);
			Directory.CreateDirectory(p); return new Java.IO.File(p);
		}
		public static Application Application { get { lock (gate) return app ?? (app = new Application()); } }
		/// <summary>Starts the UI thread with the app's Application object (a plain one when null) and calls its OnCreate.</summary>
		public static void Boot(string dataFolder, Application application = null)
		{
			DataFolder = dataFolder; lock (gate) app = application ?? new Application();
			Send(() => app.OnCreate());
		}

		public static bool IsUiThread => Looper.MainLooper.IsCurrentThread;
		public static void Post(Action action, long delayMillis = 0) => Looper.MainLooper.Enqueue(action, delayMillis);
		public static void RunOnUiThread(Action action) { if (IsUiThread) action(); else Post(action); }
		/// <summary>Runs on the UI thread and waits; an exception is printed. False when the timeout passed first.</summary>
		public static bool Send(Action action, int timeoutMs = Timeout.Infinite)
		{
			if (IsUiThread) { try { action(); } catch (Exception e) { ReportError(e); } return true; }
			var done = new ManualResetEventSlim();
			Post(() => { try { action(); } catch (Exception e) { ReportError(e); } finally { done.Set(); } });
			return done.Wait(timeoutMs);
		}
		public static bool WaitIdle(int timeoutMs) => Looper.MainLooper.WaitIdle(timeoutMs);

		public static IList<Activity> Activities { get { lock (gate) return stack.ToList(); } }
		public static Activity Top { get { lock (gate) return stack.Count > 0 ? stack[stack.Count - 1] : null; } }
		public static IList<Intent> OutsideIntents { get { lock (gate) return outside.ToList(); } }

		static void Call(Activity a, Activity.State s, Intent newIntent = null)
		{
			// An exception from a lifecycle callback is only logged and the activity still moves
			// to the new state; on Android an uncaught exception on the main thread ends the app.
			try { a.Do(s, newIntent); } catch (Exception e) { ReportError(e); }
			a.state = s;
		}
		static void Pause(Activity a) { if (a.state == Activity.State.Resumed) Call(a, Activity.State.Paused); }
		static void Stop(Activity a) { Pause(a); if (a.state == Activity.State.Started || a.state == Activity.State.Paused) Call(a, Activity.State.Stopped); }
		static void Resume(Activity a, Intent newIntent = null)
		{
			if (a.state == Activity.State.Stopped || a.state == Activity.State.Created) Call(a, Activity.State.Started);
			if (a.state != Activity.State.Resumed) Call(a, Activity.State.Resumed, newIntent);
		}
		static void Destroy(Activity a)
		{
			if (a.state == Activity.State.Destroyed) return;
			Stop(a); Call(a, Activity.State.Destroyed);
			object[] mine; lock (gate) mine = windows.Where(w => (w as Dialog)?.Context == a || (w as PopupWindow)?.Context == a).ToArray();
			foreach (var w in mine) { (w as Dialog)?.Dismiss(); (w as PopupWindow)?.Dismiss(); }
		}
		internal static void Remove(IEnumerable<Activity> gone)
		{
			var list = gone.Where(a => a.state != Activity.State.Destroyed).ToList();
			var top = Top; bool wasTop = list.Contains(top);
			if (wasTop) Pause(top);
			lock (gate) stack.RemoveAll(list.Contains);
			if (wasTop && Top != null) Resume(Top);
			foreach (var a in list.AsEnumerable().Reverse()) { a.finishing = true; Destroy(a); }
		}

		internal static void StartActivity(Context from, Intent intent) { var i = new Intent(intent); Post(() => Start(i)); }
		static void Start(Intent intent)
		{
			var type = intent.ActivityType;
			// An intent without an activity type is only logged and kept for OutsideIntents,
			// whereas Android hands it to another app or throws ActivityNotFoundException when
			// none takes it.
			if (type == null) { lock (gate) outside.Add(intent); Log("I/ActivityManager: START outside the app: " + intent); return; }
			var f = intent.Flags; var all = Activities.ToList(); var gone = new List<Activity>();
			if ((f & ActivityFlags.NewTask) != 0 && (f & ActivityFlags.ClearTask) != 0) gone.AddRange(all);
			else if ((f & ActivityFlags.ClearTop) != 0 && all.Any(a => a.GetType() == type))
			{
				int i = all.FindLastIndex(a => a.GetType() == type);
				gone.AddRange(all.Skip(i + 1));
				if ((f & ActivityFlags.SingleTop) != 0) { Remove(gone); Resume(all[i], intent); return; }
				gone.Add(all[i]);
			}
			else if ((f & ActivityFlags.SingleTop) != 0 && all.LastOrDefault()?.GetType() == type)
			{
				var t = all.Last(); Pause(t); Resume(t, intent); return;
			}
			var prev = Top;
			if (prev != null) Pause(prev);
			Activity act;
			try { act = (Activity)Activator.CreateInstance(type); }
			catch (Exception e) { ReportError(e); if (prev != null) Resume(prev); return; }
			var attr = (ActivityAttribute)Attribute.GetCustomAttribute(type, typeof(ActivityAttribute), false);
			act.Attach(Application, intent); act.Title = attr?.Label;
			foreach (var a in gone) a.finishing = true;
			lock (gate) { stack.RemoveAll(gone.Contains); stack.Add(act); }
			Call(act, Activity.State.Created);
			Resume(act);
			foreach (var a in gone.AsEnumerable().Reverse()) Destroy(a);
			if (prev != null && !gone.Contains(prev) && prev.state != Activity.State.Destroyed)
			{
				Stop(prev);
				var pa = (ActivityAttribute)Attribute.GetCustomAttribute(prev.GetType(), typeof(ActivityAttribute), false);
				if (pa?.NoHistory == true || (prev.Intent?.Flags & ActivityFlags.NoHistory) != 0) Remove(new[] { prev });
			}
		}

		/// <summary>The back key: cancels the open dialog, dismisses a focusable popup, else the top activity's OnKeyDown(Back).</summary>
		public static void Back()
		{
			var w = Windows.LastOrDefault();
			if (w is Dialog d) { if (d.Cancelable) d.Cancel(); return; }
			if (w is PopupWindow p && p.Focusable) { p.Dismiss(); return; }
			var top = Top;
			if (top != null && !top.finishing) top.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
		}

		internal static bool IsShowing(object owner)
		{
			if (owner is Activity a) return a == Top && !a.IsDestroyed;
			lock (gate) if (!windows.Contains(owner)) return false;
			var ctx = (owner as Dialog)?.Context ?? (owner as PopupWindow)?.Context;
			return !(ctx is Activity act) || act == Top;
		}
		public static IList<object> Windows { get { lock (gate) return windows.Where(IsShowing).ToList(); } }
		/// <summary>True while a dialog or popup with a button waits for the user.</summary>
		public static bool AwaitsAnswer => Windows.Any(w => HasButton(RootOf(w)));
		static bool HasButton(View v) => v is Android.Widget.Button || (v is ViewGroup g && Enumerable.Range(0, g.ChildCount).Any(i => HasButton(g.GetChildAt(i))));
		internal static void AddWindow(object w) { lock (gate) { windows.Remove(w); windows.Add(w); } }
		internal static void RemoveWindow(object w) { lock (gate) windows.Remove(w); }
		public static View RootOf(object window) => (window as Dialog)?.Window.DecorView ?? (window as PopupWindow)?.Root;

		public static IList<Toast> Toasts { get { long now = Looper.Now; lock (gate) return toasts.Where(t => now - t.Value < (t.Key.Duration == ToastLength.Long ? 3500 : 2000)).Select(t => t.Key).ToList(); } }
		internal static void AddToast(Toast t) { lock (gate) { toasts.RemoveAll(x => x.Key == t); toasts.Add(new KeyValuePair<Toast, long>(t, Looper.Now)); } Log("I/Toast: " + t.Text); }
		internal static void RemoveToast(Toast t) { lock (gate) toasts.RemoveAll(x => x.Key == t); }

		/// <summary>A barcode picker registers here; `scan` hands the code to the pickers shown on screen.</summary>
		public static void RegisterScanner(View picker, Action<string> onCode) { lock (gate) { scanners.RemoveAll(s => s.Key == picker); scanners.Add(new KeyValuePair<View, Action<string>>(picker, onCode)); } }
		public static void UnregisterScanner(View picker) { lock (gate) scanners.RemoveAll(s => s.Key == picker); }
		/// <summary>Delivers a scanned code (call on the UI thread); returns how many pickers on screen got it.</summary>
		public static int Scan(string code)
		{
			KeyValuePair<View, Action<string>>[] all;
			lock (gate) { scanners.RemoveAll(s => s.Key.RootView is DecorView d && !d.Attached); all = scanners.ToArray(); }
			int n = 0;
			foreach (var s in all.Where(s => s.Key.IsShown)) { n++; try { s.Value(code); } catch (Exception e) { ReportError(e); } }
			return n;
		}

		public static IEnumerable<View> Walk(View v)
		{
			if (v == null) yield break;
			yield return v;
			if (v is ViewGroup g) foreach (var c in g.Children) foreach (var x in Walk(c)) yield return x;
		}
		/// <summary>Clicks the first shown view under root whose id matches the pattern, else (firstButton) the first shown Button.</summary>
		public static bool Press(View root, string idPattern, bool firstButton)
		{
			var shown = Walk(root).Where(v => v.IsShown).ToList();
			var hit = shown.FirstOrDefault(x => x.IdName != null && Regex.IsMatch(x.IdName, idPattern, RegexOptions.IgnoreCase))
				?? (firstButton ? shown.FirstOrDefault(x => x is Button) : null);
			if (hit == null) return false;
			hit.PerformClick(); return true;
		}

		/// <summary>Closes everything: windows, toasts, scanners and every activity (destroyed top first). Call on the UI thread.</summary>
		public static void Reset()
		{
			foreach (var w in Windows) { (w as Dialog)?.Dismiss(); (w as PopupWindow)?.Dismiss(); }
			Remove(Activities);
			lock (gate) { windows.Clear(); toasts.Clear(); scanners.Clear(); outside.Clear(); }
		}
	}
}
