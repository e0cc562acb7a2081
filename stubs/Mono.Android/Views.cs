// Stands in for Android.Views: View and ViewGroup keeping state and raising events (no drawing), layout inflation from the embedded axml, windows, input events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum LayerType { None = 0, Software = 1, Hardware = 2 }
	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4 }
	public enum KeyEventActions { Down = 0, Up = 1 }
	public enum Keycode { Back = 4, Enter = 66, Del = 67, Menu = 82 }
	public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }
	[Flags] public enum WindowManagerFlags { KeepScreenOn = 0x80, LayoutNoLimits = 0x200, Fullscreen = 0x400, ForceNotFullscreen = 0x800, Secure = 0x2000 }
	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Center = 17, Top = 48, Bottom = 80,
		FillHorizontal = 7, FillVertical = 112, Fill = 119, Start = 8388611, End = 8388613
	}

	public interface IViewParent : IJavaObject { IViewParent Parent { get; } }

	public class InflateException : Java.Lang.RuntimeException { public InflateException(string m) : base(m) { } public InflateException(string m, Exception inner) : base(m, inner) { } }

	public sealed class MotionEvent : Java.Lang.Object
	{
		float x, y;
		public MotionEventActions Action { get; private set; }
		public long DownTime { get; private set; }
		public long EventTime { get; private set; }
		public float GetX() => x;
		public float GetY() => y;
		/// <summary>
		/// The metaState argument is dropped and nothing is pooled, so the event keeps only times,
		/// action and position; Android also keeps the meta state.
		/// </summary>
		public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) =>
			new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y };
		/// <summary>
		/// Does nothing in this stub; Android returns the event to its pool, after which it must
		/// not be used.
		/// </summary>
		public void Recycle() { }
	}

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
	}

	public class View : Java.Lang.Object
	{
		public const string AndroidNs = "http://schemas.android.com/apk/res/android";
		public interface IOnClickListener : IJavaObject { void OnClick(View v); }
		public interface IOnTouchListener : IJavaObject { bool OnTouch(View v, MotionEvent e); }
		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		EventHandler click; IOnClickListener clickListener; IOnTouchListener touchListener;
		bool? clickable;

		public View(Context context) { Context = context; }
		public View(Context context, IAttributeSet attrs) : this(context, attrs, 0, 0) { }
		public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
		public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
		{
			Context = context; Attributes = attrs;
			if (attrs == null) return;
			var id = Attr(attrs, "id");
			if (id != null) Id = ResourceIdManager.Parse(id, true);
			var vis = Attr(attrs, "visibility");
			Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			if (Attr(attrs, "enabled") == "false") Enabled = false;
			var c = Attr(attrs, "clickable"); if (c != null) clickable = c == "true";
			var bg = Attr(attrs, "background");
			if (bg != null) Background = bg.StartsWith("#") ? new ColorDrawable(new Color(Android.Content.Res.Resources.ParseColor(bg))) : new Drawable(bg.TrimStart('@'));
		}
		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		protected internal static string Attr(IAttributeSet a, string name) => a?.GetAttributeValue(AndroidNs, name) ?? a?.GetAttributeValue(name);
		protected internal string TextAttr(IAttributeSet a, string name)
		{
			var v = Attr(a, name);
			return v == null ? null : v.StartsWith("@") ? Resources.Resolve(v) : Android.Content.Res.Resources.Unescape(v, false);
		}

		public Context Context { get; }
		public IAttributeSet Attributes { get; }
		public Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;
		public int Id { get; set; }
		public string IdName { get { var n = Id == 0 ? null : ResourceIdManager.GetName(Id); return n?.Substring(n.IndexOf('/') + 1); } }
		public virtual ViewStates Visibility { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public virtual bool Clickable { get => clickable ?? DefaultClickable; set => clickable = value; }
		internal virtual bool DefaultClickable => false;
		public bool Focusable { get; set; }
		public bool IsFocused { get; private set; }
		public Java.Lang.Object Tag { get; set; }
		public IViewParent Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Drawable Background { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public float X { get; set; }
		public float Y { get; set; }
		public float GetX() => X;
		public void SetX(float x) => X = x;
		public float GetY() => Y;
		public void SetY(float y) => Y = y;
		public bool HorizontalScrollBarEnabled { get; set; } = true;
		public bool VerticalScrollBarEnabled { get; set; } = true;

		public int Width => Size(true);
		public int Height => Size(false);
		/// <summary>
		/// Width and Height come from the layout params. A match_parent view with no View parent
		/// gets 1080 by 1920, and a wrap_content view gets its wrap size. Android instead reports
		/// the measured size, which stays 0 until layout.
		/// </summary>
		int Size(bool w)
		{
			var lp = LayoutParameters; int spec = lp == null ? ViewGroup.LayoutParams.WrapContent : w ? lp.Width : lp.Height;
			if (spec >= 0) return spec;
			if (spec == ViewGroup.LayoutParams.MatchParent) return Parent is View p ? (w ? p.Width : p.Height) : (w ? 1080 : 1920);
			return w ? WrapWidth : WrapHeight;
		}
		internal virtual int WrapWidth => 144;
		internal virtual int WrapHeight => 144;

		public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
		public bool IsShown
		{
			get
			{
				View v = this;
				while (true)
				{
					if (v.Visibility != ViewStates.Visible) return false;
					if (v is DecorView d) return d.Showing;
					var p = v.Parent as ViewGroup;
					if (p == null || !p.IsChildShown(v)) return false;
					v = p;
				}
			}
		}
		public bool IsAttachedToWindow => RootView is DecorView d && d.Attached;

		public event EventHandler Click { add { click += value; if (clickable == null) clickable = true; } remove { click -= value; } }
		public event EventHandler<TouchEventArgs> Touch;
		public void SetOnClickListener(IOnClickListener l) { clickListener = l; if (l != null && clickable == null) clickable = true; }
		public void SetOnTouchListener(IOnTouchListener l) => touchListener = l;
		public virtual bool PerformClick()
		{
			clickListener?.OnClick(this);
			click?.Invoke(this, EventArgs.Empty);
			return clickListener != null || click != null;
		}
		public virtual bool DispatchTouchEvent(MotionEvent e)
		{
			if (!Enabled) return Clickable;
			if (touchListener != null && touchListener.OnTouch(this, e)) return true;
			if (Touch != null) { var a = new TouchEventArgs(true, e); Touch(this, a); if (a.Handled) return true; }
			return OnTouchEvent(e);
		}
		public virtual bool OnTouchEvent(MotionEvent e)
		{
			if (!Clickable || !Enabled) return false;
			// Any Up on an enabled clickable view clicks in this stub; Android clicks only when a
			// Down on the view set its pressed state first and the pointer stayed inside.
			if (e.Action == MotionEventActions.Up) PerformClick();
			return true;
		}
		/// <summary>
		/// Always focuses and returns true, ignoring Focusable, and other views keep their focus;
		/// Android refuses a view that cannot take focus and moves focus away from the previously
		/// focused view.
		/// </summary>
		public virtual bool RequestFocus() { IsFocused = true; return true; }
		public virtual void ClearFocus() => IsFocused = false;

		public bool Post(Action action) { Looper.MainLooper.Enqueue(action, 0, this); return true; }
		public bool PostDelayed(Action action, long delayMillis) { Looper.MainLooper.Enqueue(action, delayMillis, this); return true; }
		public bool RemoveCallbacks(Action action) { Looper.MainLooper.Remove(action, this); return true; }
		/// <summary>
		/// No redraw happens and OnDraw is never called, whereas Android schedules a draw.
		/// </summary>
		public void Invalidate() { }
		public void PostInvalidate() { }
		public void SetLayerType(LayerType layerType, Paint paint) { }
		public void SetScrollContainer(bool isScrollContainer) { }
		public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
		public void SetBackgroundResource(int resid) => Background = resid == 0 ? null : Resources.GetDrawable(resid);

		protected virtual void OnDraw(Canvas canvas) { }
		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
		protected virtual void OnFinishInflate() { }
		internal void FinishInflate() => OnFinishInflate();

		public View FindViewById(int id) => id == 0 ? null : Find(id);
		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
		internal virtual View Find(int id) => Id == id ? this : null;
		public override string ToString() => GetType().Name + (IdName != null ? " " + IdName : "");
	}

	public class ViewGroup : View, IViewParent
	{
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
			public LayoutParams(int width, int height) { Width = width; Height = height; }
			public LayoutParams(Context c, IAttributeSet attrs) : this(Parse(c, attrs, "layout_width"), Parse(c, attrs, "layout_height")) { }
			public int Width { get; set; }
			public int Height { get; set; }
			static int Parse(Context c, IAttributeSet a, string name)
			{
				var v = Attr(a, name);
				if (v == null || v == "wrap_content") return WrapContent;
				if (v == "match_parent" || v == "fill_parent") return MatchParent;
				var r = c?.Resources ?? Android.Content.Res.Resources.System;
				try { return (int)Android.Content.Res.Resources.ParseDimension(r.Resolve(v), r.DisplayMetrics); } catch { return WrapContent; }
			}
		}
		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height) { }
			public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}

		readonly List<View> children = new List<View>();
		public ViewGroup(Context context) : base(context) { }
		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }

		public int ChildCount => children.Count;
		public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
		public IList<View> Children => children.ToList();
		public void AddView(View child) => AddView(child, -1, child.LayoutParameters ?? GenerateDefaultLayoutParams());
		public void AddView(View child, int index) => AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());
		public void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));
		public void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
		public virtual void AddView(View child, int index, LayoutParams @params)
		{
			if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.Parent = this; child.LayoutParameters = @params;
			if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
		}
		public virtual void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }
		public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }
		protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
		public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new MarginLayoutParams(Context, attrs);
		internal virtual bool IsChildShown(View child) => children.Contains(child);
		internal override View Find(int id) => Id == id ? this : children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
	}

	/// <summary>The root of a window (an activity's content, a dialog, a popup); shown while its owner is.</summary>
	public sealed class DecorView : Android.Widget.FrameLayout
	{
		internal DecorView(Context context, object owner) : base(context) { Owner = owner; LayoutParameters = new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent); }
		public object Owner { get; }
		public bool Showing => Phone.IsShowing(Owner);
		public bool Attached => !(Owner is Activity a) || !a.IsDestroyed;
	}

	public class Window : Java.Lang.Object
	{
		internal Window(Context context, object owner) { DecorView = new DecorView(context, owner); }
		public View DecorView { get; }
		internal ViewGroup Root => (ViewGroup)DecorView;
		public WindowManagerFlags Flags { get; private set; }
		public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
		public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
		public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = Flags & ~mask | flags & mask;
		public void SetContentView(View view) { Root.RemoveAllViews(); if (view != null) Root.AddView(view, view.LayoutParameters ?? new ViewGroup.LayoutParams(-1, -1)); }
		public View FindViewById(int id) => DecorView.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
	}

	public interface IWindowManager : IJavaObject { Display DefaultDisplay { get; } }
	sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		internal static readonly WindowManagerImpl Instance = new WindowManagerImpl();
		public Display DefaultDisplay { get; } = new Display();
	}
	public class Display : Java.Lang.Object
	{
		static DisplayMetrics M => Android.Content.Res.Resources.System.DisplayMetrics;
		public void GetRealSize(Point outSize) { outSize.X = M.WidthPixels; outSize.Y = M.HeightPixels; }
	}

	/// <summary>
	/// Inflates Resources/layout/NAME.axml (or .xml) embedded in the assembly of the Resource class that names the layout.
	/// An element is a widget short name or a full view type name; the Factory, when set, is asked first.
	/// </summary>
	public class LayoutInflater : Java.Lang.Object
	{
		public interface IFactory { View OnCreateView(string name, Context context, IAttributeSet attrs); }

		protected LayoutInflater(Context context) { Context = context; }
		public Context Context { get; }
		public IFactory Factory { get; set; }
		public static LayoutInflater From(Context context) => context.inflater ?? (context.inflater = new LayoutInflater(context));
		public virtual LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext) { Factory = Factory };

		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var name = ResourceIdManager.GetName(resource);
			if (name == null || !name.StartsWith("layout/")) throw new Resources.NotFoundException("Resource ID #0x" + resource.ToString("x") + " is not a layout");
			var file = name.Substring(7); var asm = ResourceIdManager.GetAssembly(resource);
			XElement doc;
			using (var s = ResourceIdManager.OpenEmbedded("Resources/layout/" + file + ".axml", asm) ?? ResourceIdManager.OpenEmbedded("Resources/layout/" + file + ".xml", asm))
			{
				if (s == null) throw new Resources.NotFoundException("Layout " + name + " is not embedded (Resources/layout/" + file + ".axml)");
				doc = XDocument.Load(s, LoadOptions.SetLineInfo).Root;
			}
			if (doc.Name.LocalName == "merge")
			{
				if (root == null || !attachToRoot) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				Children(doc, file, root); return root;
			}
			var v = Create(doc, file, root);
			if (root != null && attachToRoot) { root.AddView(v, v.LayoutParameters); return root; }
			return v;
		}
		View Create(XElement e, string file, ViewGroup parent)
		{
			var name = e.Name.LocalName;
			var attrs = new XmlAttributes(e, "Binary XML file " + file + " line #" + ((IXmlLineInfo)e).LineNumber);
			View v;
			try { v = Factory?.OnCreateView(name, Context, attrs) ?? CreateView(name, null, attrs); }
			catch (InflateException) { throw; }
			catch (Exception x) { throw new InflateException(attrs.PositionDescription + ": Error inflating class " + name, x is TargetInvocationException t ? t.InnerException : x); }
			// A view inflated without a parent still gets layout params from its layout_
			// attributes here; Android leaves them unset in that case.
			v.LayoutParameters = parent != null ? parent.GenerateLayoutParams(attrs) : new ViewGroup.LayoutParams(Context, attrs);
			if (v is ViewGroup g) Children(e, file, g);
			v.FinishInflate();
			return v;
		}
		void Children(XElement e, string file, ViewGroup parent)
		{
			foreach (var c in e.Elements())
			{
				var n = c.Name.LocalName;
				// These elements are skipped; Android gives focus to the enclosing view for
				// requestFocus and sets a tag on it for tag.
				if (n == "requestFocus" || n == "tag") continue;
				if (n == "include")
				{
					int before = parent.ChildCount;
					Inflate(ResourceIdManager.Parse((string)c.Attribute("layout")), parent, true);
					var added = parent.ChildCount == before + 1 ? parent.GetChildAt(before) : null;
					var inc = new XmlAttributes(c, file);
					// Only id and visibility on the include element reach the included view;
					// Android also applies layout_width and layout_height when both are given.
					if (added != null && View.Attr(inc, "id") != null) added.Id = ResourceIdManager.Parse(View.Attr(inc, "id"), true);
					var vis = View.Attr(inc, "visibility");
					if (added != null && vis != null) added.Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
					continue;
				}
				var v = Create(c, file, parent);
				parent.AddView(v, v.LayoutParameters);
			}
		}

		public View CreateView(string name, string prefix, IAttributeSet attrs)
		{
			var t = ResolveType(name) ?? throw new InflateException((attrs?.PositionDescription ?? "") + ": Error inflating class " + name + ": no such view type");
			try
			{
				var c = t.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
				if (c != null) return (View)c.Invoke(new object[] { Context, attrs });
				// Falls back to a (Context) constructor; Android requires the (Context,
				// AttributeSet) constructor and fails without it.
				c = t.GetConstructor(new[] { typeof(Context) }) ?? throw new InflateException(name + " has no (Context, IAttributeSet) constructor");
				return (View)c.Invoke(new object[] { Context });
			}
			catch (TargetInvocationException x) { throw new InflateException((attrs?.PositionDescription ?? "") + ": Error inflating class " + name, x.InnerException); }
		}

		static readonly object gate = new object();
		static Dictionary<string, Type> byFull, byShort;
		static int indexed;
		public static Type ResolveType(string name)
		{
			var mine = typeof(View).Assembly; string shortName = name.Substring(name.LastIndexOf('.') + 1);
			if (!name.Contains(".") || name.StartsWith("android.widget.") || name.StartsWith("android.view.") || name.StartsWith("android.webkit."))
			{
				var t = mine.GetType("Android.Widget." + shortName) ?? mine.GetType("Android.Views." + shortName) ?? mine.GetType("Android.Webkit." + shortName);
				if (t != null) return t;
			}
			lock (gate)
			{
				var all = AppDomain.CurrentDomain.GetAssemblies();
				if (byFull == null || indexed != all.Length)
				{
					byFull = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase); byShort = new Dictionary<string, Type>(); indexed = all.Length;
					foreach (var a in all.Where(a => !a.IsDynamic && !a.GetName().Name.StartsWith("System") && a.GetName().Name != "mscorlib"))
					{
						Type[] types;
						try { types = a.GetTypes(); } catch (ReflectionTypeLoadException x) { types = x.Types.Where(t => t != null).ToArray(); } catch { continue; }
						foreach (var t in types.Where(t => typeof(View).IsAssignableFrom(t)))
						{
							byFull[t.FullName.Replace('+', '.')] = t;
							byShort[t.Name] = byShort.ContainsKey(t.Name) ? null : t;
						}
					}
				}
				Type r;
				if (byFull.TryGetValue(name, out r)) return r;
				// A bare name also matches a view type with that short name in any loaded
				// assembly, when only one type has it; Android looks bare names up only in its own
				// packages.
				return byShort.TryGetValue(shortName, out r) ? r : null;
			}
		}
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object { }
}
