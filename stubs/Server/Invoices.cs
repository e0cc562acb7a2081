// Stand-in for the store's invoice service: a one-page PDF of a paid order's lines, and a PNG drawn from them (own minimal encoders).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

static class Invoices
{
    static string N(JToken v) { return ((double)v).ToString("0.00", CultureInfo.InvariantCulture); }

    static List<string> Lines(Store s, Order o)
    {
        var j = s.OrderJson(o);
        var t = new List<string> {
            "Invoice for order " + o.id + " - " + j.SelectToken("store.name"),
            "Date: " + DateTimeOffset.FromUnixTimeMilliseconds(o.checkoutTime).UtcDateTime.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture) + " UTC", "" };
        foreach (var l in j["items"])
            t.Add(((double)l["weight"] > 0 ? l["weight"] + " kg" : l["quantity"] + " x") + "  " + l.SelectToken("item.name") + "  " + N(l["price"]));
        foreach (var r in j["rewards"]) t.Add("Promotion " + r.SelectToken("relatedPormotion.description") + "  -" + N(r["reductionPrice"]));
        t.Add("");
        t.Add("Total (" + j["totalItems"] + " items): " + N(j["totalPrice"]));
        if (o.payment != null) t.Add("Paid by card, transaction " + o.payment["transactionId"]);
        return t;
    }

    // A one-page PDF 1.4 with Helvetica text; non-ASCII characters become '?'.
    public static byte[] Pdf(Store s, Order o)
    {
        var text = new StringBuilder("BT /F1 11 Tf 50 800 Td 15 TL\n");
        foreach (var line in Lines(s, o).Take(50))
            text.Append('(').Append(new string(line.Select(c => c < 32 || c > 126 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
        text.Append("ET");
        var objs = new[] {
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream" };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (int i = 0; i < objs.Length; i++) { offsets.Add(pdf.Length); pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n"); }
        int xref = pdf.Length;
        pdf.Append("xref\n0 ").Append(objs.Length + 1).Append("\n0000000000 65535 f \n");
        foreach (var off in offsets) pdf.Append(off.ToString("D10")).Append(" 00000 n \n");
        pdf.Append("trailer\n<< /Size ").Append(objs.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }

    // The invoice as an image: white, a grey bar per line (length by price; the last bar is the total).
    public static byte[] Image(Store s, Order o)
    {
        var j = s.OrderJson(o);
        var bars = j["items"].Select(l => (double)l["price"]).Concat(new[] { (double)j["totalPrice"] }).ToList();
        double max = Math.Max(bars.Max(), 0.01);
        return Png(240, 16 * bars.Count + 16, (x, y) => (byte)(y >= 16 && y % 16 < 10 && x >= 20 && x < 20 + 200 * bars[y / 16 - 1] / max ? 120 : 255));
    }

    // An 8-bit greyscale PNG: IHDR, one zlib IDAT (deflate + Adler-32), IEND, each with its CRC-32.
    public static byte[] Png(int w, int h, Func<int, int, byte> pixel)
    {
        var raw = new byte[(w + 1) * h];
        for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) raw[y * (w + 1) + 1 + x] = pixel(x, y);
        var z = new MemoryStream();
        z.WriteByte(0x78); z.WriteByte(0x9C);
        using (var d = new DeflateStream(z, CompressionMode.Compress, true)) d.Write(raw, 0, raw.Length);
        uint a = 1, b = 0;
        foreach (var c in raw) { a = (a + c) % 65521; b = (b + a) % 65521; }
        z.Write(BE(b << 16 | a), 0, 4);
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
        Chunk(png, "IHDR", BE((uint)w).Concat(BE((uint)h)).Concat(new byte[] { 8, 0, 0, 0, 0 }).ToArray());
        Chunk(png, "IDAT", z.ToArray());
        Chunk(png, "IEND", new byte[0]);
        return png.ToArray();
    }

    static byte[] BE(uint v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }

    static void Chunk(Stream s, string type, byte[] data)
    {
        var td = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
        uint crc = 0xFFFFFFFF;
        foreach (var x in td) { crc ^= x; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1; }
        s.Write(BE((uint)data.Length), 0, 4);
        s.Write(td, 0, td.Length);
        s.Write(BE(~crc), 0, 4);
    }
}
