// Stands in for Android.Widget and Android.Text: widgets that keep their state and raise their events, lists fed by adapters, popups and toasts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Database
{
	public class DataSetObserver : Java.Lang.Object { public virtual void OnChanged() { } public virtual void OnInvalidated() { } }
}

namespace Android.Text
{
	public interface ITextWatcher : IJavaObject
	{
		void AfterTextChanged(IEditable s);
		void BeforeTextChanged(ICharSequence s, int start, int count, int after);
		void OnTextChanged(ICharSequence s, int start, int before, int count);
	}
	/// <summary>The live text of a TextView: each edit changes the view's text and fires its watchers.</summary>
	public interface IEditable : ICharSequence
	{
		IEditable Append(string text);
		IEditable Insert(int where, string text);
		IEditable Delete(int start, int end);
		IEditable Replace(int start, int end, string text);
		void Clear();
	}
	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount) { Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}
	public class AfterTextChangedEventArgs : EventArgs { public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; } public IEditable Editable { get; } }
	[Flags]
	public enum InputTypes
	{
		Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, NumberVariationPassword = 0x10, TextVariationPassword = 0x80,
	}
	[Register("android/text/TextPaint")]
	public class TextPaint : Paint { public TextPaint() { } protected TextPaint(IntPtr h, JniHandleOwnership t) : base(h, t) { } }

	sealed class CharSeq : Java.Lang.Object, ICharSequence
	{
		readonly string s;
		public CharSeq(string s) { this.s = s ?? ""; }
		public char CharAt(int index) => s[index];
		public int Length() => s.Length;
		public override string ToString() => s;
		public IEnumerator<char> GetEnumerator() => s.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => s.GetEnumerator();
	}
	sealed class Editable : Java.Lang.Object, IEditable
	{
		readonly Android.Widget.TextView view;
		public Editable(Android.Widget.TextView v) { view = v; }
		string S => view.Text ?? "";
		public char CharAt(int index) => S[index];
		public int Length() => S.Length;
		public override string ToString() => S;
		public IEnumerator<char> GetEnumerator() => S.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => S.GetEnumerator();
		public IEditable Replace(int start, int end, string text) { view.Change(start, end - start, text ?? ""); return this; }
		public IEditable Append(string text) => Replace(S.Length, S.Length, text);
		public IEditable Insert(int where, string text) => Replace(where, where, text);
		public IEditable Delete(int start, int end) => Replace(start, end, "");
		public void Clear() => Replace(0, S.Length, "");
	}
}

namespace Android.Widget
{
	public enum ToastLength { Short = 0, Long = 1 }
	public enum Orientation { Horizontal = 0, Vertical = 1 }
	public enum LayoutRules
	{
		LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8,
		AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14,
		CenterVertical = 15, StartOf = 16, EndOf = 17, AlignStart = 18, AlignEnd = 19, AlignParentStart = 20, AlignParentEnd = 21
	}

	public class FrameLayout : ViewGroup
	{
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
			public GravityFlags Gravity { get; set; }
		}
		public FrameLayout(Context context) : base(context) { }
		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);
	}
	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
		public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
	}

	public class LinearLayout : ViewGroup
	{
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
			public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
		public LinearLayout(Context context) : base(context) { }
		public LinearLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { if (Attr(attrs, "orientation") == "vertical") Orientation = Orientation.Vertical; }
		public Orientation Orientation { get; set; }
		public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);
	}

	public class RelativeLayout : ViewGroup
	{
		public new class LayoutParams : MarginLayoutParams
		{
			readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
			public void AddRule(LayoutRules verb) => rules[verb] = -1;
			public void AddRule(LayoutRules verb, int anchor) => rules[verb] = anchor;
		}
		public RelativeLayout(Context context) : base(context) { }
		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
		public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);
	}

	public class TextView : View
	{
		public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
		string text = "";
		readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
		public TextView(Context context) : base(context) { }
		public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
		public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			if (attrs == null) return;
			text = TextAttr(attrs, "text") ?? ""; Hint = TextAttr(attrs, "hint");
		}
		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
		public string Text { get => text; set => SetText(value); }
		public void SetText(string value) => Change(0, text.Length, value ?? "");
		/// <summary>
		/// The buffer type is ignored, so text is always kept as a plain string.
		/// </summary>
		public void SetText(string value, BufferType type) => SetText(value);
		public void SetText(int resid) => SetText(Resources.GetText(resid));
		public void Append(string value) => Change(text.Length, 0, value ?? "");
		/// <summary>
		/// Always returns an editable bound to this view; Android returns null unless the text
		/// buffer is editable, as in an EditText.
		/// </summary>
		public IEditable EditableText => new Editable(this);
		public string Hint { get; set; }
		string error; bool errorChanged;
		public string Error { get => error; set { error = value; errorChanged = true; } }
		public void SetError(string error, Drawable icon) => Error = error;
		// The input method's pair around each typed edit (hidden in Android): typing hides an error that the edit itself did not set.
		public void ResetErrorChangedFlag() => errorChanged = false;
		public void HideErrorIfUnchanged() { if (!errorChanged) error = null; }
		public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();
		public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();
		/// <summary>
		/// Kept in sp in this stub, while Android's TextSize getter reports pixels.
		/// </summary>
		public float TextSize { get; set; } = 14;
		public void SetTextSize(ComplexUnitType unit, float size) => TextSize = unit == ComplexUnitType.Sp ? size : TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics) / Resources.DisplayMetrics.ScaledDensity;
		public Typeface Typeface { get; set; }
		/// <summary>
		/// The style argument is dropped; Android applies it, synthesising bold or italic when the
		/// typeface lacks that style.
		/// </summary>
		public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
		public GravityFlags Gravity { get; set; }
		public InputTypes InputType { get; set; }
		public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
		public void RemoveTextChangedListener(ITextWatcher watcher) => watchers.Remove(watcher);
		internal override int WrapWidth => System.Math.Max(144, (int)(text.Length * TextSize * 1.5f));

		internal void Change(int start, int before, string insert)
		{
			var old = text; var ws = watchers.ToArray();
			// Out-of-range positions are clamped here, so no error is raised; Android's editable
			// text throws IndexOutOfBoundsException for them.
			start = System.Math.Max(0, System.Math.Min(start, old.Length)); before = System.Math.Max(0, System.Math.Min(before, old.Length - start));
			foreach (var w in ws) w.BeforeTextChanged(new CharSeq(old), start, before, insert.Length);
			BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(old, start, before, insert.Length));
			text = old.Substring(0, start) + insert + old.Substring(start + before);
			foreach (var w in ws) w.OnTextChanged(new CharSeq(text), start, before, insert.Length);
			TextChanged?.Invoke(this, new TextChangedEventArgs(text, start, before, insert.Length));
			var e = new Editable(this);
			foreach (var w in ws) w.AfterTextChanged(e);
			AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(e));
		}
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }
		public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		internal override bool DefaultClickable => true;
		/// <summary>
		/// Both overloads do nothing; Android moves the cursor and throws when an index lies
		/// outside the text.
		/// </summary>
		public void SetSelection(int index) { }
		public void SetSelection(int start, int stop) { }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
		public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		internal override bool DefaultClickable => true;
	}

	public class CompoundButton : Button
	{
		public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; } public bool IsChecked { get; } }
		bool isChecked;
		public CompoundButton(Context context) : base(context) { }
		public CompoundButton(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { isChecked = Attr(attrs, "checked") == "true"; }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); } }
		public void Toggle() => Checked = !Checked;
		/// <summary>
		/// Returns true even when no click handler is set; Android returns what the base click
		/// returned.
		/// </summary>
		public override bool PerformClick() { Toggle(); base.PerformClick(); return true; }
	}
	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }
		public ImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			var src = Attr(attrs, "src");
			if (src != null) Drawable = new Drawable(src.TrimStart('@'));
		}
		public Drawable Drawable { get; private set; }
		public void SetImageResource(int resId) => Drawable = resId == 0 ? null : Resources.GetDrawable(resId);
		public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(Resources, bm);
		public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
		internal override int WrapWidth => (Drawable as BitmapDrawable)?.Bitmap?.Width ?? Drawable?.IntrinsicWidth ?? 0;
		internal override int WrapHeight => (Drawable as BitmapDrawable)?.Bitmap?.Height ?? Drawable?.IntrinsicHeight ?? 0;
	}
	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { }
		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		internal override bool DefaultClickable => true;
	}


	public class RatingBar : View
	{
		public class RatingBarChangeEventArgs : EventArgs
		{
			public RatingBarChangeEventArgs(RatingBar ratingBar, float rating, bool fromUser) { RatingBar = ratingBar; Rating = rating; FromUser = fromUser; }
			public RatingBar RatingBar { get; }
			public float Rating { get; }
			public bool FromUser { get; }
		}
		float rating;
		public RatingBar(Context context) : base(context) { }
		/// <summary>
		/// Attributes such as numStars, rating and isIndicator are not read from the layout in this
		/// stub, unlike Android.
		/// </summary>
		public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;
		public float Rating { get => rating; set => SetRating(value, false); }
		public int NumStars { get; set; } = 5;
		public bool IsIndicator { get; set; }
		public void SetRating(float value, bool fromUser)
		{
			// The value is clamped to 0..NumStars but not rounded to a step; Android rounds to the
			// step size, 0.5 by default, so 2.3 is stored as 2.5 there and as 2.3 here.
			value = System.Math.Max(0, System.Math.Min(NumStars, value));
			if (value == rating) return;
			rating = value; RatingBarChange?.Invoke(this, new RatingBarChangeEventArgs(this, value, fromUser));
		}
	}

	public interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		int GetItemViewType(int position);
		int ViewTypeCount { get; }
		bool HasStableIds { get; }
		bool IsEmpty { get; }
		View GetView(int position, View convertView, ViewGroup parent);
		void RegisterDataSetObserver(DataSetObserver observer);
		void UnregisterDataSetObserver(DataSetObserver observer);
	}
	public interface IListAdapter : IAdapter { }

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver>();
		protected BaseAdapter() { }
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);
		public virtual int GetItemViewType(int position) => 0;
		public virtual int ViewTypeCount => 1;
		public virtual bool HasStableIds => false;
		public virtual bool IsEmpty => Count == 0;
		public virtual void RegisterDataSetObserver(DataSetObserver observer) { lock (observers) observers.Add(observer); }
		public virtual void UnregisterDataSetObserver(DataSetObserver observer) { lock (observers) observers.Remove(observer); }
		public virtual void NotifyDataSetChanged() { DataSetObserver[] o; lock (observers) o = observers.ToArray(); foreach (var x in o) x.OnChanged(); }
		public virtual void NotifyDataSetInvalidated() { DataSetObserver[] o; lock (observers) o = observers.ToArray(); foreach (var x in o) x.OnInvalidated(); }
	}
	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
		public override Java.Lang.Object GetItem(int position) => null;
	}

	public abstract class AdapterView : ViewGroup
	{
		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
		protected AdapterView(Context context) : base(context) { }
		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected AdapterView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		public event EventHandler<ItemClickEventArgs> ItemClick;
		public virtual bool PerformItemClick(View view, int position, long id)
		{
			if (ItemClick == null) return false;
			// The row's own click runs before ItemClick in this stub; Android does not click the
			// row view.
			view?.PerformClick();
			ItemClick(this, new ItemClickEventArgs(this, view, position, id));
			return true;
		}
	}

	/// <summary>Rows are the adapter's views for 0..Count-1, rebuilt (reusing a row of the same view type) when the data changes.</summary>
	public abstract class AbsListView : AdapterView
	{
		sealed class Observer : DataSetObserver
		{
			readonly AbsListView list; public Observer(AbsListView l) { list = l; }
			public override void OnChanged() => list.Invalidated();
			public override void OnInvalidated() => list.Invalidated();
		}
		IListAdapter adapter; readonly Observer observer; List<View> rows = new List<View>(); List<int> rowTypes = new List<int>(); bool dirty, posted;
		protected AbsListView(Context context) : base(context) { observer = new Observer(this); }
		protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { observer = new Observer(this); }
		protected AbsListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { observer = new Observer(this); }
		public virtual IListAdapter Adapter
		{
			get => adapter;
			set { adapter?.UnregisterDataSetObserver(observer); adapter = value; adapter?.RegisterDataSetObserver(observer); rows.Clear(); rowTypes.Clear(); Invalidated(); }
		}
		void Invalidated()
		{
			lock (observer) { dirty = true; if (posted) return; posted = true; }
			Post(() => { lock (observer) posted = false; Refresh(); });
		}
		void Refresh()
		{
			lock (observer) { if (!dirty) return; dirty = false; }
			var a = adapter; int n = a?.Count ?? 0; var fresh = new List<View>(); var types = new List<int>();
			// Every position gets a row in this stub; Android builds rows only for positions on
			// screen.
			for (int i = 0; i < n; i++)
			{
				int type = a.GetItemViewType(i);
				var old = i < rows.Count && rowTypes[i] == type ? rows[i] : null;
				var v = a.GetView(i, old, this);
				if (v != null && v.Parent == null) v.Parent = this;
				fresh.Add(v); types.Add(type);
			}
			foreach (var r in rows.Except(fresh)) if (r != null && r.Parent == this) r.Parent = null;
			rows = fresh; rowTypes = types;
		}
		public IList<View> Rows { get { Refresh(); return rows.ToList(); } }
		public int Count => adapter?.Count ?? 0;
		public bool PerformItemClick(int position) { var r = Rows; return PerformItemClick(position < r.Count ? r[position] : null, position, adapter?.GetItemId(position) ?? position); }
		internal override bool IsChildShown(View child) => base.IsChildShown(child) || rows.Contains(child);
	}
	public class ListView : AbsListView
	{
		public ListView(Context context) : base(context) { }
		public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
	}

	/// <summary>A popup is a window over its activity, kept open (and listed by the device) until dismissed.</summary>
	public class PopupWindow : Java.Lang.Object
	{
		View content; Window window;
		public PopupWindow() { }
		public PopupWindow(Context context) { Context = context; }
		public PopupWindow(View contentView, int width, int height) : this(contentView, width, height, false) { }
		public PopupWindow(View contentView, int width, int height, bool focusable) { ContentView = contentView; Width = width; Height = height; Focusable = focusable; }
		internal Context Context { get; private set; }
		public View ContentView { get => content; set { content = value; if (window != null) window.SetContentView(value); } }
		public int Width { get; set; } = ViewGroup.LayoutParams.WrapContent;
		public int Height { get; set; } = ViewGroup.LayoutParams.WrapContent;
		public bool IsShowing { get; private set; }
		public bool Touchable { get; set; } = true;
		public bool OutsideTouchable { get; set; }
		public bool Focusable { get; set; }
		public event EventHandler DismissEvent;
		/// <summary>
		/// Gravity and offsets are ignored, so the popup has no position.
		/// </summary>
		public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y) => Show(parent);
		void Show(View anchor)
		{
			if (IsShowing) return;
			Context = Context ?? anchor?.Context ?? content?.Context;
			window = new Window(Context, this); window.SetContentView(content);
			IsShowing = true; Phone.AddWindow(this);
		}
		/// <summary>
		/// Does nothing in this stub; Android re-applies the popup's state. The Update(width,
		/// height) overload below only stores the size, while Android resizes a showing popup.
		/// </summary>
		public void Update() { }
		public void Update(int width, int height) { Width = width; Height = height; }
		public void Dismiss()
		{
			if (!IsShowing) return;
			IsShowing = false; Phone.RemoveWindow(this); window?.Root.RemoveAllViews(); window = null;
			DismissEvent?.Invoke(this, EventArgs.Empty);
		}
		internal View Root => window?.DecorView;
	}

	public class Toast : Java.Lang.Object
	{
		/// <summary>
		/// The context is ignored.
		/// </summary>
		public Toast(Context context) { }
		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context) { Text = text, Duration = duration };
		public static Toast MakeText(Context context, int resId, ToastLength duration) => MakeText(context, context.Resources.GetText(resId), duration);
		public string Text { get; set; }
		public ToastLength Duration { get; set; }
		/// <summary>
		/// Gravity and offsets are ignored.
		/// </summary>
		public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
		public void Show() => Phone.AddToast(this);
		public void Cancel() => Phone.RemoveToast(this);
	}
}
