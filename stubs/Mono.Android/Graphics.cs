// Stands in for Android.Graphics(.Drawables): colours, bitmaps that keep their pixels, placeholder typefaces and drawables; nothing is drawn.
using System;
using System.IO;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
	public struct Color
	{
		readonly uint argb;
		public Color(int argb) { this.argb = (uint)argb; }
		public Color(int r, int g, int b) : this(r, g, b, 255) { }
		public Color(int r, int g, int b, int a) { argb = (uint)(a & 255) << 24 | (uint)(r & 255) << 16 | (uint)(g & 255) << 8 | (uint)(b & 255); }
		public byte A => (byte)(argb >> 24);
		public byte R => (byte)(argb >> 16);
		public byte G => (byte)(argb >> 8);
		public byte B => (byte)argb;
		public int ToArgb() => (int)argb;
		public static explicit operator int(Color c) => (int)c.argb;
		public override string ToString() => "#" + argb.ToString("X8");
		public static Color Argb(int alpha, int red, int green, int blue) => new Color(red, green, blue, alpha);
		/// <summary>#RRGGBB, #AARRGGBB or a colour name, as Android's parseColor.</summary>
		public static Color ParseColor(string s)
		{
			if (s.StartsWith("#") && (s.Length == 7 || s.Length == 9)) return new Color((int)Convert.ToUInt32((s.Length == 7 ? "FF" : "") + s.Substring(1), 16));
			var d = System.Drawing.Color.FromName(s);
			if (!d.IsKnownColor) throw new ArgumentException("Unknown color");
			return new Color(d.ToArgb());
		}
		public static Color Black => new Color(unchecked((int)0xFF000000));
		public static Color White => new Color(-1);
		public static Color Transparent => new Color(0);
		public static Color AntiqueWhite => new Color(unchecked((int)0xFFFAEBD7));
	}

	public class Point : Java.Lang.Object
	{
		public int X, Y;
		public Point() { }
		public Point(int x, int y) { X = x; Y = y; }
	}

	[Register("android/graphics/Rect")]
	public class Rect : Java.Lang.Object
	{
		public int Left, Top, Right, Bottom;
		public Rect() { }
		public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		protected Rect(IntPtr h, JniHandleOwnership t) : base(h, t) { }
		public int Width() => Right - Left;
		public int Height() => Bottom - Top;
	}

	public class Bitmap : Java.Lang.Object
	{
		public sealed class Config : Java.Lang.Object { Config() { } public static readonly Config Argb8888 = new Config(), Rgb565 = new Config(), Alpha8 = new Config(); }
		readonly int[] pixels;
		Bitmap(int w, int h) { Width = w; Height = h; pixels = new int[w * h]; }
		/// <summary>
		/// The config argument is ignored in this stub, so every bitmap stores 32-bit ARGB ints;
		/// Android sets the pixel format from the config.
		/// </summary>
		public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);
		public int Width { get; }
		public int Height { get; }
		/// <summary>
		/// This stub does no bounds check: an out-of-range x, with y in range, reads a pixel on
		/// another row. Android throws IllegalArgumentException for any coordinate outside the
		/// bitmap.
		/// </summary>
		public int GetPixel(int x, int y) => pixels[y * Width + x];
		public void SetPixel(int x, int y, Color color) => pixels[y * Width + x] = color.ToArgb();
		public void SetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
		{
			for (int r = 0; r < height; r++) for (int c = 0; c < width; c++) this.pixels[(y + r) * Width + x + c] = pixels[offset + r * stride + c];
		}
		public void EraseColor(Color c) { for (int i = 0; i < pixels.Length; i++) pixels[i] = c.ToArgb(); }
	}

	public static class BitmapFactory
	{
		public static Bitmap DecodeStream(Stream stream)
		{
			if (stream == null) return null;
			var head = new byte[24]; int n = 0, r;
			while (n < 24 && (r = stream.Read(head, n, 24 - n)) > 0) n += r;
			if (n < 24 || head[0] != 0x89 || head[1] != 'P' || head[2] != 'N' || head[3] != 'G') return null;
			int w = head[16] << 24 | head[17] << 16 | head[18] << 8 | head[19], h = head[20] << 24 | head[21] << 16 | head[22] << 8 | head[23];
			// Unlike Android, which decodes the whole image, this stub reads only the PNG width
			// and height from the header and fills the bitmap with white. Any other format gives
			// null.
			var b = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888); b.EraseColor(Color.White); return b;
		}
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeStream(new MemoryStream(data, offset, length));
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }
	public class Typeface : Java.Lang.Object
	{
		Typeface(string name, TypefaceStyle style) { Name = name; Style = style; }
		public string Name { get; }
		public TypefaceStyle Style { get; }
		public static Typeface Default { get; } = new Typeface("default", TypefaceStyle.Normal);
		public static Typeface CreateFromAsset(AssetManager mgr, string path) => new Typeface(path, TypefaceStyle.Normal);
		public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.Name ?? "default", style);
		public override string ToString() => Name;
	}

	public class Paint : Java.Lang.Object
	{
		public sealed class Style : Java.Lang.Object { Style() { } public static readonly Style Fill = new Style(), Stroke = new Style(), FillAndStroke = new Style(); }
		public Paint() { }
		protected Paint(IntPtr h, JniHandleOwnership t) : base(h, t) { }
		public Color Color { get; set; }
		public float StrokeWidth { get; set; }
		public void SetStyle(Style style) { }
	}

	public class Canvas : Java.Lang.Object
	{
		public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public Drawable() { }
		public Drawable(string name) { Name = name; }
		public string Name { get; }
		/// <summary>
		/// This stub's base Drawable reports a fixed 144 by 144 size, where Android's base Drawable
		/// returns -1 for having no intrinsic size.
		/// </summary>
		public virtual int IntrinsicWidth => 144;
		public virtual int IntrinsicHeight => 144;
		public Rect Bounds { get; private set; } = new Rect();
		public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);
		public override string ToString() => Name ?? GetType().Name;
	}
	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color) { Color = color; }
		public Color Color { get; set; }
		public override string ToString() => Color.ToString();
	}
	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Resources res, Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
		public override int IntrinsicWidth => Bitmap?.Width ?? 0;
		public override int IntrinsicHeight => Bitmap?.Height ?? 0;
		public override string ToString() => "bitmap " + Bitmap?.Width + "x" + Bitmap?.Height;
	}
	public class GradientDrawable : Drawable
	{
		public void SetStroke(int width, Color color) { }
	}
}
