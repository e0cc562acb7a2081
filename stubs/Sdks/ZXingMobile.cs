// Stand-in for ZXing.Net.Mobile's Android BarcodeWriter: ZXing.Net encodes the matrix, drawn into a device Bitmap.
using Android.Graphics;
using ZXing.Common;

namespace ZXing.Mobile
{
    /// <summary>Writes a code of the given format and size (ZXing.Net's options) as black and white pixels.</summary>
    public class BarcodeWriter
    {
        public BarcodeWriter()
        {
            Options = new EncodingOptions();
        }

        public BarcodeFormat Format { get; set; }
        public EncodingOptions Options { get; set; }

        public Bitmap Write(string contents)
        {
            var options = Options ?? new EncodingOptions();
            var matrix = new MultiFormatWriter().encode(contents, Format, options.Width, options.Height, options.Hints);
            int width = matrix.Width, height = matrix.Height;
            var pixels = new int[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    pixels[y * width + x] = matrix[x, y] ? Color.Black.ToArgb() : Color.White.ToArgb();
            var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            bitmap.SetPixels(pixels, 0, width, 0, 0, width, height);
            return bitmap;
        }
    }
}
