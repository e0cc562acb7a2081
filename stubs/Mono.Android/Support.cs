// Stands in for Android.Webkit (a WebView that loads pages without drawing them) and the Android support library (DrawerLayout, ContextCompat).
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
	public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8, FileNotFound = -14 }

	public class WebSettings : Java.Lang.Object
	{
		public enum RenderPriority { Normal = 0, High = 1, Low = 2 }
		public enum LayoutAlgorithm { Normal = 0, SingleColumn = 1, NarrowColumns = 2, TextAutosizing = 3 }
		public bool JavaScriptEnabled { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool BuiltInZoomControls { get; set; }
		/// <summary>
		/// Both setters do nothing in this stub, unlike Android, where they change how the page is
		/// rendered and laid out; this WebView draws nothing.
		/// </summary>
		public void SetRenderPriority(RenderPriority priority) { }
		public void SetLayoutAlgorithm(LayoutAlgorithm l) { }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
		public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
		public virtual void OnPageFinished(WebView view, string url) { }
		public virtual bool ShouldOverrideKeyEvent(WebView view, KeyEvent e) => false;
		public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
	}

	/// <summary>
	/// Keeps the URL and content it loads (assets from Assets/, http(s) fetched) and tells its client the page finished,
	/// on the UI thread. A page that redirects by meta refresh, or submits a form from script, is followed.
	/// </summary>
	public class WebView : ViewGroup
	{
		WebViewClient client; int generation;
		public WebView(Context context) : base(context) { }
		public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public WebView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		public WebSettings Settings { get; } = new WebSettings();
		public string Url { get; private set; }
		public string Content { get; private set; }
		public void SetWebViewClient(WebViewClient c) => client = c;
		public void LoadUrl(string url) => Navigate(url, null, false);
		/// <summary>
		/// The encoding argument is ignored and the data is kept as given, unlike Android, which
		/// decodes the data when encoding is "base64".
		/// </summary>
		public void LoadData(string data, string mimeType, string encoding) => Show("data:" + (mimeType ?? "text/html") + "," , data, null);
		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Show(baseUrl ?? "about:blank", data, baseUrl);

		void Navigate(string url, FormUrlEncodedContent post, bool fromPage)
		{
			int gen = ++generation;
			Post(() =>
			{
				if (gen != generation) return;
				if (fromPage && client != null && client.ShouldOverrideUrlLoading(this, url)) return;
				const string asset = "file:///android_asset/";
				if (url.StartsWith(asset))
				{
					using (var s = Android.Runtime.ResourceIdManager.OpenEmbedded("Assets/" + url.Substring(asset.Length)))
					{
						if (s == null) { client?.OnReceivedError(this, ClientError.FileNotFound, "not found", url); Show(url, "", null); }
						else Show(url, new System.IO.StreamReader(s).ReadToEnd(), null);
					}
				}
				else if (url.StartsWith("http://") || url.StartsWith("https://"))
				{
					Android.OS.Looper.MainLooper.Operation(1);
					System.Threading.Tasks.Task.Run(async () =>
					{
						string final = url, body = "", error = null;
						try
						{
							using (var http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
							{
								var r = post == null ? await http.GetAsync(url) : await http.PostAsync(url, post);
								final = r.RequestMessage.RequestUri.ToString(); body = await r.Content.ReadAsStringAsync();
							}
						}
						catch (Exception e) { error = e.GetBaseException().Message; }
						Post(() =>
						{
							Android.OS.Looper.MainLooper.Operation(-1);
							if (gen != generation) return;
							// Every fetch failure is reported as HostLookup, unlike Android, which
							// reports a code for the kind of failure, such as Timeout or Connect.
							if (error != null) client?.OnReceivedError(this, ClientError.HostLookup, error, url);
							Show(final, body, final);
						});
					});
				}
				else Show(url, "", null);
			});
		}
		void Show(string url, string content, string baseUrl)
		{
			int gen = ++generation;
			Url = url; Content = content ?? "";
			Post(() =>
			{
				if (gen != generation) return;
				client?.OnPageStarted(this, url, null);
				client?.OnPageFinished(this, url);
				if (gen == generation) FollowPage(baseUrl);
			});
		}
		void FollowPage(string baseUrl)
		{
			var c = Content;
			var meta = Regex.Match(c, @"<meta[^>]+http-equiv\s*=\s*[""']?refresh[^>]+content\s*=\s*[""']\s*\d*\s*;\s*url\s*=\s*([^""'>]+)", RegexOptions.IgnoreCase);
			if (meta.Success) { Navigate(Absolute(meta.Groups[1].Value.Trim(), baseUrl), null, true); return; }
			if (!Settings.JavaScriptEnabled || !Regex.IsMatch(c, @"\.submit\s*\(\s*\)")) return;
			var form = Regex.Match(c, @"<form\b([^>]*)>(.*?)</form>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (!form.Success) return;
			string Attr(string tag, string name) { var m = Regex.Match(tag, name + @"\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase); return m.Success ? System.Net.WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value) : null; }
			var action = Absolute(Attr(form.Groups[1].Value, "action") ?? baseUrl ?? "", baseUrl);
			var fields = Regex.Matches(form.Groups[2].Value, @"<input\b[^>]*>", RegexOptions.IgnoreCase).Cast<Match>()
				.Select(m => m.Value).Where(t => Attr(t, "name") != null)
				.Select(t => new System.Collections.Generic.KeyValuePair<string, string>(Attr(t, "name"), Attr(t, "value") ?? ""));
			bool get = (Attr(form.Groups[1].Value, "method") ?? "get").ToLowerInvariant() == "get";
			if (get) Navigate(action + (action.Contains("?") ? "&" : "?") + new FormUrlEncodedContent(fields).ReadAsStringAsync().Result, null, true);
			else Navigate(action, new FormUrlEncodedContent(fields), true);
		}
		static string Absolute(string url, string baseUrl) =>
			Regex.IsMatch(url, "^[a-zA-Z][a-zA-Z0-9+.-]*:") || baseUrl == null || !Uri.TryCreate(new Uri(baseUrl), url, out var u) ? url : u.ToString();
	}
}

namespace Android.Support.V4.Widget
{
	using View = Android.Views.View;
	/// <summary>Its drawers are the children with a layout_gravity of start/left/end/right; a closed drawer is not shown.</summary>
	public class DrawerLayout : ViewGroup
	{
		public interface IDrawerListener : IJavaObject
		{
			void OnDrawerClosed(View drawerView);
			void OnDrawerOpened(View drawerView);
			void OnDrawerSlide(View drawerView, float slideOffset);
			void OnDrawerStateChanged(int newState);
		}
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(int width, int height, int gravity) : base(width, height) { Gravity = gravity; }
			public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
			{
				var g = (Attr(attrs, "layout_gravity") ?? "").ToLowerInvariant();
				Gravity = g.Contains("start") || g.Contains("left") ? (int)GravityFlags.Start : g.Contains("end") || g.Contains("right") ? (int)GravityFlags.End : 0;
			}
			public int Gravity { get; set; }
		}
		readonly System.Collections.Generic.List<IDrawerListener> listeners = new System.Collections.Generic.List<IDrawerListener>();
		readonly System.Collections.Generic.HashSet<View> open = new System.Collections.Generic.HashSet<View>();
		public DrawerLayout(Context context) : base(context) { }
		public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public DrawerLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);
		public void AddDrawerListener(IDrawerListener l) => listeners.Add(l);
		public void SetDrawerListener(IDrawerListener l) { listeners.Clear(); if (l != null) listeners.Add(l); }
		static bool IsDrawer(View v) => (v.LayoutParameters as LayoutParams)?.Gravity != 0 && v.LayoutParameters is LayoutParams;
		View Drawer(int gravity)
		{
			bool end = gravity == (int)GravityFlags.End || gravity == (int)GravityFlags.Right;
			return Children.FirstOrDefault(c => IsDrawer(c) && (((LayoutParams)c.LayoutParameters).Gravity == (int)GravityFlags.End) == end);
		}
		public bool IsDrawerOpen(View drawer) => open.Contains(drawer);
		public bool IsDrawerOpen(int gravity) => Drawer(gravity) is View d && open.Contains(d);
		public void OpenDrawer(int gravity) { var d = Drawer(gravity); if (d != null) OpenDrawer(d); }
		public void CloseDrawer(int gravity) { var d = Drawer(gravity); if (d != null) CloseDrawer(d); }
		public void CloseDrawers() { foreach (var d in open.ToList()) CloseDrawer(d); }
		public void OpenDrawer(View drawer)
		{
			if (!open.Add(drawer)) return;
			// Listeners get one slide to 1, then the opened call and an idle state, all in a
			// single posted step, unlike Android, which reports the slide as it animates and
			// passes through dragging or settling states.
			Post(() => { foreach (var l in listeners.ToList()) { l.OnDrawerSlide(drawer, 1f); l.OnDrawerOpened(drawer); l.OnDrawerStateChanged(0); } });
		}
		public void CloseDrawer(View drawer)
		{
			if (!open.Remove(drawer)) return;
			Post(() => { foreach (var l in listeners.ToList()) { l.OnDrawerSlide(drawer, 0f); l.OnDrawerClosed(drawer); l.OnDrawerStateChanged(0); } });
		}
		internal override bool IsChildShown(View child) => base.IsChildShown(child) && (!IsDrawer(child) || open.Contains(child));
	}
}

namespace Android.Support.V4.View
{
	public static class GravityCompat { public const int Start = 8388611, End = 8388613; }
}

namespace Android.Support.V4.Content
{
	public static class ContextCompat
	{
		public static int GetColor(Context context, int id) => context.Resources.GetColor(id).ToArgb();
		public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
	}
}

namespace Android.Support.V4.Graphics.Drawable
{
	/// <summary>
	/// Does nothing in this stub, unlike the support library, which applies the tint to the
	/// drawable.
	/// </summary>
	public static class DrawableCompat { public static void SetTint(Android.Graphics.Drawables.Drawable drawable, int tint) { } }
}

namespace Android.Annotation
{
	[AttributeUsage(AttributeTargets.All)]
	public sealed class TargetApiAttribute : Attribute { public int Value { get; set; } }
}
