// Stand-in for the store's backend server: an HttpListener on 127.0.0.1 that routes the app's URLs to Store, Gateway and Invoices.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

class Reply
{
    public int Code = 200;
    public string Type;
    public byte[] Body;
    public static Reply Json(JToken t) => Text(t == null ? "null" : t.ToString(Formatting.None), "application/json; charset=utf-8");
    public static Reply Text(string s, string type = "text/plain; charset=utf-8") => Bytes(Encoding.UTF8.GetBytes(s), type);
    public static Reply Bytes(byte[] b, string type) => new Reply { Body = b, Type = type };
}

// A refusal with its HTTP status; the message becomes the body.
class HttpError : Exception
{
    public readonly int Code;
    public HttpError(int code, string message) : base(message) { Code = code; }
}

class Request
{
    public string Method, Path, Body;
    public NameValueCollection Query;
    public string Q(string key) => Query[key];
    public long L(string key)
    {
        long v;
        if (!long.TryParse(Query[key], out v)) throw new HttpError(400, "Query parameter " + key + " must be a number");
        return v;
    }
    // The body as JSON (dates left as text); a body that is not JSON is taken as a string.
    public JToken Json
    {
        get
        {
            if (string.IsNullOrWhiteSpace(Body)) return null;
            try { return Program.Parse(Body); } catch (JsonException) { return new JValue(Body.Trim()); }
        }
    }
    // A form body "K=V&K=V" as ordered pairs.
    public List<KeyValuePair<string, string>> Form => Body.Split('&').Where(s => s.Length > 0).Select(s => s.Split(new[] { '=' }, 2))
        .Select(kv => new KeyValuePair<string, string>(Dec(kv[0]), kv.Length > 1 ? Dec(kv[1]) : "")).ToList();
    static string Dec(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));
}

static class Program
{
    // reason phrases the runtime may not know, or would word for another meaning
    static readonly Dictionary<int, string> Reasons = new Dictionary<int, string> {
        {407, "Item Blocked For Sale"}, {424, "Failed Dependency"}, {429, "Zero Quantity"}, {510, "No Price"} };

    public static JToken Parse(string s) => JsonConvert.DeserializeObject<JToken>(s, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });

    static int Main(string[] args)
    {
        int port = 8081;
        string data = null;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[++i]);
            else if (args[i] == "--data") data = args[++i];
        }
        string exeDir = AppDomain.CurrentDomain.BaseDirectory;
        data = data ?? new[] { "stubs/Server/data.json", Path.Combine(exeDir, "../../../data.json"), Path.Combine(exeDir, "data.json") }.FirstOrDefault(File.Exists);
        if (data == null || !File.Exists(data)) { Console.Error.WriteLine("data file not found; use --data <file>"); return 1; }
        string baseUrl = "http://127.0.0.1:" + port;
        var store = new Store((JObject)Parse(File.ReadAllText(data)), baseUrl);
        var listener = new HttpListener();
        listener.Prefixes.Add(baseUrl + "/");
        listener.Start();
        Console.WriteLine("Server listening on " + baseUrl + "/ with data " + Path.GetFullPath(data));
        while (true)
        {
            var ctx = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => Serve(store, ctx));
        }
    }

    static void Serve(Store store, HttpListenerContext ctx)
    {
        var rq = ctx.Request;
        Reply rep;
        try
        {
            string body;
            using (var rd = new StreamReader(rq.InputStream, Encoding.UTF8)) body = rd.ReadToEnd();
            var r = new Request { Method = rq.HttpMethod, Path = Uri.UnescapeDataString(rq.Url.AbsolutePath), Query = rq.QueryString, Body = body };
            lock (store) rep = Route(store, r);
        }
        catch (HttpError e) { rep = Reply.Text(e.Message); rep.Code = e.Code; }
        catch (Exception e) when (e is JsonException || e is InvalidCastException || e is FormatException || e is NullReferenceException || e is ArgumentException)
        {
            rep = Reply.Text("Bad request: " + e.Message); rep.Code = 400;
        }
        catch (Exception e) { rep = Reply.Text(e.ToString()); rep.Code = 500; }
        Console.WriteLine(rq.HttpMethod + " " + rq.Url.PathAndQuery + " -> " + rep.Code + (rep.Code >= 300 ? " " + Encoding.UTF8.GetString(rep.Body) : ""));
        try
        {
            var o = ctx.Response;
            o.StatusCode = rep.Code;
            string reason;
            if (Reasons.TryGetValue(rep.Code, out reason)) o.StatusDescription = reason;
            if (rep.Code != 304)
            {
                o.ContentType = rep.Type;
                o.ContentLength64 = rep.Body.Length;
                o.OutputStream.Write(rep.Body, 0, rep.Body.Length);
            }
            o.Close();
        }
        catch (Exception e) { Console.WriteLine("reply failed: " + e.Message); }
    }

    static Reply Route(Store s, Request r)
    {
        string p = r.Path.Length > 1 ? r.Path.TrimEnd('/') : r.Path;
        var g = s.Gateway;
        switch (p)
        {
            // Shopper
            case "/services/v2/customer/signin": return s.SignIn(r.Json as JObject);
            case "/services/v2/order/scan/cart": return s.LinkCart(r.Q("barcode"), r.L("user"));
            case "/services/order/scan/item": return s.Scan(r, r.L("order"), r.Q("barcode") ?? "", false);
            case "/services/user/checkout": return s.Checkout(r.L("userId"), r.Q("smartBoxId"));
            case "/services/mobile/releaseorder": return s.Release((long)r.Json);
            case "/services/order/post": return s.Push(r.L("orderId"));
            case "/services/order/rate": return s.Rate(r.L("orderId"), r.Json as JObject);
            case "/services/invoice": return Reply.Bytes(Invoices.Pdf(s, s.PaidOrder(r.L("orderId"))), "application/pdf");
            case "/services/invoiceImg": return Reply.Bytes(Invoices.Image(s, s.PaidOrder(r.L("orderId"))), "image/png");
            // Staff and the builders that the missing staff screens use
            case "/services/orders/activeforstore/lite": return s.ActiveOrders(r.Json == null ? 0 : (long)r.Json);
            case "/services/v2/admin/hijack": return s.Hijack(r.L("userId"), r.L("orderId"));
            case "/services/stores/user": return s.Stores();
            case "/services/admin/unapproved": return s.Unapproved();
            case "/services/order/historical/paid": return s.History((long)r.Json);
            // Card payment
            case "/services/mobile/userSecureToken": return g.UserToken(r.Body);
            case "/services/mobile/paymentSecureToken": return g.SaveToken(r);
            case "/services/maintenance/save/token": return s.SaveCard(r.Json as JObject);
            case "/services/order/pay": return s.Pay(r.Json as JObject);
            // Sampler and scale
            case "/services/v2/sampler/signin": return s.SamplerSignIn(r.Json as JObject);
            case "/services/item": return s.ItemLookup(r.Q("barcode"), r.Q("returnAlways") == "true");
            case "/services/cart": return s.Trolley(r.Q("barcode"));
            case "/services/cart/add": return s.AddTrolley(r.Json as JObject);
            case "/services/box/getweight": return s.BoxWeight((string)r.Json);
            // The app store's listing that MarketView opens (string storeUrl)
            case "/store": return s.StorePage();
        }
        Match m = null;
        Func<string, bool> at = re => (m = Regex.Match(p, "^" + re + "$")).Success;
        Func<int, string> a = i => m.Groups[i].Value;
        if (at(@"/services/order/(\d+)/delete/(.+)")) return s.Scan(r, long.Parse(a(1)), a(2), true);
        if (at(@"/services/order/(\d+)")) return s.GetOrder(long.Parse(a(1)));
        if (at("/services/v2/admin/auth/(.*)")) return s.AdminAuth(a(1), r.Json);
        if (at(@"/services/administration/intervention/(\d+)/approve")) return s.Approve(long.Parse(a(1)));
        if (at("/services/sample/item/(.+)")) return s.AddSample(a(1), r.Json as JObject);
        if (at("/services/delete/lastsample/item/(.+)")) return s.DeleteSample(a(1));
        if (at("/stub/box/(.+)/adjustment")) return s.SetAdjustment(a(1), r.Json);
        if (p.StartsWith("/static/images/items/")) return s.ItemImage(p);
        if (g.IsPaymentUrl(p)) return g.Pay(r.Form);
        if (g.Is3DSecureUrl(p)) return g.ThreeDSecure(r.Form);
        throw new HttpError(404, "No such URL: " + r.Method + " " + p);
    }
}
