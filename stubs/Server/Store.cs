// Stand-in for the store's backend: catalogue, customers and orders, trolleys, smart boxes and the check-out weight check, staff, samplers; state in memory, seeded from data.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

// One order line: a unit item with a quantity, or one weighing of a weighted item (kg).
class Line
{
    public string id, code;
    public JObject item;
    public int qty;
    public double kg;
    public long time;
    public Line Copy() => (Line)MemberwiseClone();
}

class Order
{
    public long id, userId, checkoutTime;
    public string store, status = "Open", cart, last;
    public bool pushed;
    public double gap, expected;
    public List<Line> lines = new List<Line>();
    public JObject validation, rating, payment;
}

class Intervention { public long id, orderId; public JObject item; public bool approved; }

class Store
{
    public readonly string BaseUrl;
    public readonly Gateway Gateway;
    readonly JObject data;
    readonly List<JObject> items, trolleys, boxes, staff, samplers;
    readonly Dictionary<long, JObject> users = new Dictionary<long, JObject>();
    readonly Dictionary<long, Order> orders = new Dictionary<long, Order>();
    readonly Dictionary<long, long> active = new Dictionary<long, long>();             // user -> open order
    readonly Dictionary<string, List<JObject>> samples = new Dictionary<string, List<JObject>>();
    readonly Dictionary<string, double> loads = new Dictionary<string, double>();      // "box/order" -> grams on the box
    readonly List<Intervention> interventions = new List<Intervention>();
    long nextUser = 1, nextOrder = 1001, nextId = 1;

    public Store(JObject data, string baseUrl)
    {
        this.data = data;
        BaseUrl = baseUrl;
        Func<string, List<JObject>> list = k => (data[k] ?? new JArray()).Cast<JObject>().ToList();
        items = list("items"); trolleys = list("trolleys"); boxes = list("boxes"); staff = list("staff"); samplers = list("samplers");
        foreach (var t in trolleys)
        {
            string b = (string)t["barcode"];
            long n;   // the number that Cart.number reads from "743…743" codes
            t["id"] = t["id"] ?? (b.Length == 16 && b.StartsWith("743") && b.EndsWith("743") && long.TryParse(b.Substring(8, 5), out n) ? n : trolleys.IndexOf(t) + 1);
            t["weight"] = t["weight"] ?? 0.0;
        }
        for (int i = 0; i < samplers.Count; i++) { samplers[i]["id"] = i + 1; samplers[i]["uuid"] = Guid.NewGuid().ToString(); }
        Gateway = new Gateway(this);
    }

    static double R(double x) => Math.Round(x, 2, MidpointRounding.AwayFromZero);
    static bool B(JToken t, string k) => (bool?)t[k] ?? false;
    static double D(JToken t, string k) => (double?)t[k] ?? 0;
    static long Now() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    static Reply Json(JToken t) => Reply.Json(t);
    static T Need<T>(T v, int code, string what) where T : class { if (v == null) throw new HttpError(code, what); return v; }

    // ---- stores, catalogue ----

    public IEnumerable<JObject> StoreList => data["stores"].Cast<JObject>();
    string DefaultStore => (string)StoreList.First()["code"];

    // A Store as the app reads it; the gateway paths become absolute URLs on this server.
    public JObject StoreJson(string code)
    {
        var s = (JObject)Need(StoreList.FirstOrDefault(x => (string)x["code"] == code), 404, "Store not found: " + code).DeepClone();
        var d = (JObject)s["mpConnectivityDetails"];
        foreach (var k in new[] { "paymentUrl", "dddSecureUrl" })
            if (d != null && ((string)d[k] ?? "").StartsWith("/")) d[k] = BaseUrl + d[k];
        return s;
    }

    public Reply Stores() => Json(new JArray(StoreList.Select(x => new JObject { ["id"] = x["id"], ["code"] = x["code"], ["name"] = x["name"] })));

    static bool Weighted(JObject it) => B(it, "weighted");
    JObject TrolleyOf(string code) => trolleys.FirstOrDefault(t => (string)t["barcode"] == code);
    JObject Box(string code) => boxes.FirstOrDefault(b => (string)b["code"] == code);
    List<JObject> SamplesOf(JObject it)
    {
        List<JObject> l;
        if (!samples.TryGetValue((string)it["id"], out l)) samples[(string)it["id"]] = l = new List<JObject>();
        return l;
    }

    // [average, standard deviation] in grams: the data file's until the item has three samples, then the samples'.
    double[] Signature(JObject it)
    {
        var w = SamplesOf(it).Select(s => (double)s["weight"]).ToList();
        if (w.Count < 3) return new[] { D(it, "avgWeight"), D(it, "stdDev") };
        double avg = w.Average();
        return new[] { R(avg), R(Math.Sqrt(w.Sum(x => (x - avg) * (x - avg)) / (w.Count - 1))) };
    }

    JObject Promo(JObject it)
    {
        var p = (JObject)it["promotion"]?.DeepClone();
        if (p != null) p["barcode"] = it["barcode"];
        return p;
    }

    public JObject ItemJson(JObject it, bool withSamples = false)
    {
        var sig = Signature(it);
        var p = Promo(it);
        return new JObject
        {
            ["id"] = it["id"], ["name"] = it["name"], ["description"] = it["description"], ["barcode"] = it["barcode"],
            ["image"] = it["image"], ["price"] = D(it, "price"), ["isWeightedItem"] = Weighted(it),
            ["weightSignature"] = new JObject { ["avgWeight"] = sig[0], ["stdDev"] = sig[1], ["vsc"] = SamplesOf(it).Count.ToString(),
                ["samples"] = withSamples ? new JArray(SamplesOf(it)) : null },
            ["additionalIdentifiers"] = new JArray((it["additionalIdentifiers"] ?? new JArray()).Select((c, i) => new JObject { ["id"] = it["id"] + "-" + (i + 1), ["code"] = c })),
            ["promotions"] = p == null ? new JArray() : new JArray(p)
        };
    }

    // The item of a scanned code: by barcode or additional identifier, or for a weighted code (12 or 13 digits
    // starting with "2") the weighted item with the same prefix; the 5 digits before the check digit are the grams
    // (00000: one average piece).
    JObject Find(string code, out double grams)
    {
        grams = 0;
        if (string.IsNullOrEmpty(code)) return null;
        var it = items.FirstOrDefault(x => (string)x["barcode"] == code || (x["additionalIdentifiers"] ?? new JArray()).Any(c => (string)c == code));
        bool shaped = (code.Length == 12 || code.Length == 13) && code[0] == '2' && code.All(char.IsDigit);
        if (it == null && shaped)
            it = items.FirstOrDefault(x => Weighted(x) && ((string)x["barcode"]).Length == code.Length && ((string)x["barcode"]).StartsWith(code.Substring(0, code.Length - 6)));
        if (it != null && Weighted(it))
        {
            if (shaped) grams = double.Parse(code.Substring(code.Length - 6, 5), CultureInfo.InvariantCulture);
            if (grams == 0) grams = D(it, "avgWeight");
        }
        return it;
    }

    public Reply ItemImage(string path)
    {
        var it = Need(items.FirstOrDefault(x => (string)x["image"] == path), 404, "No image " + path);
        int shade = 120 + Math.Abs(((string)it["name"]).GetHashCode()) % 100;
        return Reply.Bytes(Invoices.Png(32, 32, (x, y) => (byte)(x < 2 || y < 2 || x > 29 || y > 29 ? 60 : shade)), "image/png");
    }

    // ---- customers and orders ----

    JObject User(long id) => Need(users.ContainsKey(id) ? users[id] : null, 404, "User not found: " + id);
    Order OrderOf(long id) => Need(orders.ContainsKey(id) ? orders[id] : null, 404, "Order not found: " + id);
    Order Active(long userId) { User(userId); long id; return active.TryGetValue(userId, out id) ? orders[id] : NewOrder(userId); }
    bool IsActive(Order o) { long id; return active.TryGetValue(o.userId, out id) && id == o.id; }

    Order NewOrder(long userId)
    {
        var o = new Order { id = nextOrder++, userId = userId, store = DefaultStore };
        orders[o.id] = o;
        active[userId] = o.id;
        return o;
    }

    public Order PaidOrder(long id)
    {
        var o = OrderOf(id);
        if (o.status != "Paid") throw new HttpError(404, "Order " + id + " is not paid");
        return o;
    }

    // "1.2" < "1.10"; missing or non-numeric parts count as 0
    static string Ver(string v) => string.Join(".", (v + ".0.0.0").Split('.').Take(4).Select(x => { int n; int.TryParse(x, out n); return n.ToString("D9"); }));

    // E1: the customer by uuid, created with an open order on first sign-in; 412 when profile.appVersion is below minAppVersion.
    public Reply SignIn(JObject u)
    {
        string uuid = (string)Need(u, 400, "AppUser expected")["uuid"];
        if (string.IsNullOrEmpty(uuid)) throw new HttpError(400, "uuid is required");
        string ver = (string)u.SelectToken("profile.appVersion"), min = (string)data["minAppVersion"];
        if (ver != null && min != null && string.CompareOrdinal(Ver(ver), Ver(min)) < 0) throw new HttpError(412, "App version " + ver + " is below " + min);
        var user = users.Values.FirstOrDefault(x => (string)x["uuid"] == uuid);
        if (user == null) users[nextUser] = user = new JObject { ["id"] = nextUser++ };
        foreach (var p in u.Properties())
            if (p.Name != "id" && p.Name != "activeOrder" && p.Name != "paymentData" && p.Value.Type != JTokenType.Null) user[p.Name] = p.Value.DeepClone();
        var j = (JObject)user.DeepClone();
        j["paymentData"] = user["paymentData"] ?? JValue.CreateNull();
        j["activeOrder"] = OrderJson(Active((long)user["id"]));
        return Json(j);
    }

    // Stands in for the app store: the app's listing page, offering the version the server asks for.
    public Reply StorePage() => Reply.Text("<html><body><h1>Scan and Go</h1><p>Version " + data["minAppVersion"] + "</p></body></html>", "text/html; charset=utf-8");

    // After a change of lines: a checked-out order opens again; age checks (interventions) follow the lines.
    void Changed(Order o)
    {
        if (o.status == "Pending") o.status = "Open";
        foreach (var it in o.lines.Select(l => l.item).Where(it => B(it, "ageRestricted")).Distinct())
            if (!interventions.Any(v => v.orderId == o.id && v.item == it))
                interventions.Add(new Intervention { id = nextId++, orderId = o.id, item = it });
        interventions.RemoveAll(v => v.orderId == o.id && !v.approved && !o.lines.Any(l => l.item == v.item));
    }

    void Editable(Order o)
    {
        if (o.pushed) throw new HttpError(304, "Order already pushed to the till");
        if (!IsActive(o)) throw new HttpError(504, "Order " + o.id + " is " + o.status + "; sign in again");
    }

    void Add(Order o, string code, int qty)
    {
        if (qty <= 0) throw new HttpError(429, "Quantity must be positive");
        double grams;
        var it = Find(code, out grams);
        if (it == null && TrolleyOf(code) != null) throw new HttpError(406, "A trolley code is not an item");
        if (Need(it, 404, "Item not found") != null && B(it, "blocked")) throw new HttpError(407, "Item blocked for sale: " + it["name"]);
        if (it["price"] == null || it["price"].Type == JTokenType.Null) throw new HttpError(510, "Item has no price: " + it["name"]);
        if (Weighted(it))
            for (int i = 0; i < qty; i++) o.lines.Add(new Line { id = o.last = "L" + nextId++, code = code, item = it, qty = 1, kg = grams / 1000, time = Now() });
        else
        {
            var l = o.lines.FirstOrDefault(x => x.item == it);
            if (l == null) o.lines.Add(l = new Line { id = "L" + nextId++, code = code, item = it });
            l.qty += qty; l.time = Now(); o.last = l.id;
        }
    }

    void Remove(Order o, string code, int qty)
    {
        if (qty <= 0) throw new HttpError(429, "Quantity must be positive");
        double g;
        var it = Find(code, out g);
        var l = Need(o.lines.LastOrDefault(x => x.code == code) ?? o.lines.LastOrDefault(x => x.item == it), 404, "Item not found in the order: " + code);
        if ((l.qty -= qty) <= 0) o.lines.Remove(l);
    }

    // E3/E4: applies the posted offline scans (refused ones come back in offlineItems), then the scan or delete; all or nothing.
    public Reply Scan(Request r, long orderId, string code, bool delete)
    {
        var o = OrderOf(orderId);
        Editable(o);
        int qty = r.Q("quantity") == null ? 1 : int.Parse(r.Q("quantity"));
        var snapshot = o.lines.Select(l => l.Copy()).ToList();
        var refused = new JArray();
        try
        {
            foreach (var s in (r.Method == "POST" ? r.Json as JArray : null) ?? new JArray())
            {
                string c = (string)s["scannedBarcode"] ?? (string)s.SelectToken("item.barcode");
                int q = (int?)s["quantity"] ?? 0;
                try { if (q >= 0) Add(o, c, q); else Remove(o, c, -q); }
                catch (HttpError)
                {   // echoed in the OfflineScannedItem shape only: the app's own Item JSON has "samples" before "weightSignature", which it cannot read back
                    refused.Add(new JObject { ["scannedBarcode"] = c, ["quantity"] = q, ["weight"] = s["weight"] ?? 0,
                        ["item"] = new JObject { ["name"] = c, ["barcode"] = c, ["isWeightedItem"] = (bool?)s.SelectToken("item.isWeightedItem") ?? false } });
                }
            }
            if (delete) Remove(o, code, qty);
            else if (!(code == "" && qty == 0)) Add(o, code, qty);
        }
        catch { o.lines = snapshot; throw; }
        Changed(o);
        return Json(OrderJson(o, refused));
    }

    public Reply GetOrder(long id) => Json(OrderJson(OrderOf(id)));

    // E2: links a trolley to the user's open order, which moves to the trolley's store; 406 when another open order has it.
    public Reply LinkCart(string barcode, long userId)
    {
        var t = Need(TrolleyOf(barcode), 404, "Trolley not found: " + barcode);
        var o = Active(userId);
        Editable(o);
        var other = orders.Values.FirstOrDefault(x => x != o && x.cart == barcode && IsActive(x));
        if (other != null) throw new HttpError(406, "Trolley is in use by order " + other.id);
        o.cart = barcode;
        o.store = (string)t["store"];
        return Json(OrderJson(o));
    }

    public Reply Release(long userId) { Active(userId).status = "Released"; return Json(OrderJson(NewOrder(userId))); }

    public Reply Push(long id)
    {
        var o = OrderOf(id);
        if (o.pushed) throw new HttpError(304, "Order already pushed");
        o.pushed = true;
        return Json(OrderJson(o));
    }

    public Reply Rate(long id, JObject rate)
    {
        OrderOf(id).rating = Need(rate, 400, "Rating expected");
        return Json(new JObject { ["orderId"] = id, ["rank"] = rate["rank"], ["text"] = rate["text"] });
    }

    public Reply History(long userId)
    {
        User(userId);
        return Json(new JArray(orders.Values.Where(o => o.userId == userId && o.status == "Paid").OrderByDescending(o => o.checkoutTime).Select(o => OrderJson(o))));
    }

    JObject CartJson(JObject t) => t == null ? null : new JObject { ["id"] = t["id"], ["barcode"] = t["barcode"], ["weight"] = t["weight"], ["store"] = StoreJson((string)t["store"]) };

    // The order as SmartOrder/ExtendedSmartOrder: lines priced (weighted: price per kg × kg; plus deposits), promotion rewards, net total.
    public JObject OrderJson(Order o, JArray refused = null)
    {
        var lines = new JArray();
        var rewards = new JArray();
        double total = 0;
        int count = 0;
        foreach (var l in o.lines)
        {
            var it = l.item;
            double unit = D(it, "price"), price = Weighted(it) ? R(unit * l.kg) * l.qty : unit * l.qty;
            var dep = it["deposit"] as JObject;
            if (dep != null) price += D(dep, "price") * l.qty;
            var p = Promo(it);
            var j = new JObject
            {
                ["id"] = l.id, ["scannedBarcode"] = l.code, ["item"] = ItemJson(it), ["scanTime"] = l.time, ["clicked"] = l.id == o.last,
                ["quantity"] = l.qty, ["price"] = R(price), ["unitPrice"] = unit, ["adminVerificationQuantity"] = 0, ["weight"] = l.kg, ["pos"] = lines.Count,
                ["promotions"] = p == null ? null : new JArray(p),
                ["depositItems"] = new JArray(new[] { dep }.Where(x => x != null)), ["hasDeposit"] = dep != null,
                ["tagged"] = interventions.Any(v => v.orderId == o.id && v.item == it && !v.approved), ["ageRestriction"] = B(it, "ageRestricted")
            };
            var lineRewards = new JArray();
            if (p != null && l.qty >= D(p, "minimumQuantity"))
            {
                double cut = R((unit - D(p, "discountedPrice")) * l.qty);
                var rw = new JObject { ["reductionPrice"] = cut, ["relatedPormotion"] = p, ["relatedItems"] = new JArray(j.DeepClone()) };
                rewards.Add(rw); lineRewards.Add(rw.DeepClone());
                total -= cut;
            }
            j["rewards"] = lineRewards;
            lines.Add(j);
            total += price; count += l.qty;
        }
        var user = users.ContainsKey(o.userId) ? users[o.userId] : null;
        return new JObject
        {
            ["id"] = o.id, ["orderId"] = o.id, ["reversed"] = false, ["memberId"] = user?["memberId"], ["items"] = lines,
            ["netWeight"] = o.expected, ["weightGap"] = o.gap, ["totalPrice"] = R(total), ["totalItems"] = count, ["cart"] = CartJson(TrolleyOf(o.cart)),
            ["calculatedProbability"] = o.validation == null ? null : ((double)o.validation["probability"]).ToString(CultureInfo.InvariantCulture),
            ["lastValidation"] = o.validation ?? Validation(0, 0, 0, 0, false, new JArray()),
            ["rewards"] = rewards, ["interventionResults"] = new JArray(interventions.Where(v => v.orderId == o.id).Select(InterventionJson)),
            ["checkoutTime"] = o.checkoutTime, ["pushed"] = o.pushed, ["status"] = o.status, ["store"] = StoreJson(o.store),
            ["offlineItems"] = refused ?? new JArray()
        };
    }

    // ---- check-out: the smart box's weight against the lines ----

    static JObject Validation(double p, double expected, double real, double sd, bool ok, JArray guesses) => new JObject
    {
        ["probability"] = Math.Round(p, 4),
        ["gaussianValidatorResult"] = new JObject { ["grossWeight"] = R(expected), ["realWeight"] = R(real), ["stdDev"] = R(sd) },
        ["possibleMissingItems"] = guesses, ["isSuccessfull"] = ok
    };

    // erfc(x), Abramowitz-Stegun 7.1.26.
    static double Erfc(double x)
    {
        double t = 1 / (1 + 0.3275911 * x);
        return t * (0.254829592 + t * (-0.284496736 + t * (1.421413741 + t * (-1.453152027 + t * 1.061405429)))) * Math.Exp(-x * x);
    }

    // E6. The box weighs the goods once per order (sum of line weights + its adjustment) and keeps that reading until
    // the check passes or its adjustment is set again, so scanning a missing item closes the gap.
    // Pass: |reading - expected| within max(toleranceGrams, sigmas × σ), σ² = Σ qty × stdDev².
    public Reply Checkout(long userId, string boxCode)
    {
        var o = Active(userId);
        if (o.pushed) return Json(OrderJson(o));
        var box = Need(Box(boxCode), 404, "Box not found: " + boxCode);
        if ((string)box["store"] != o.store) throw new HttpError(424, "Box " + boxCode + " belongs to store " + box["store"] + ", the order to " + o.store);
        double expected = 0, variance = 0, reading;
        foreach (var l in o.lines)
        {
            var sig = Signature(l.item);
            expected += (Weighted(l.item) ? l.kg * 1000 : sig[0]) * l.qty;
            variance += sig[1] * sig[1] * l.qty;
        }
        string key = boxCode + "/" + o.id;
        if (!loads.TryGetValue(key, out reading)) loads[key] = reading = expected + D(box, "adjustment");
        var cfg = data["checkout"] ?? new JObject();
        double sd = Math.Sqrt(variance), gap = R(reading - expected);
        double tol = Math.Max((double?)cfg["toleranceGrams"] ?? 20, ((double?)cfg["sigmas"] ?? 3) * sd);
        bool ok = Math.Abs(gap) <= tol;
        double p = sd > 0 ? Erfc(Math.Abs(gap) / (sd * Math.Sqrt(2))) : (ok ? 1 : 0);
        o.validation = Validation(p, expected, reading, sd, ok, ok ? new JArray() : Guess(o, gap, variance, tol));
        o.gap = gap; o.expected = R(expected);
        if (ok) { o.status = "Pending"; o.checkoutTime = Now(); loads.Remove(key); }
        else if (o.status == "Pending") o.status = "Open";
        return Json(OrderJson(o));
    }

    // Items whose weight explains the gap: for a surplus on the box, catalogue items ×1-3 (positive qty); for a
    // shortfall, units of the order's lines (negative qty). Gaussian likelihoods, normalised; the best five.
    JArray Guess(Order o, double gap, double variance, double tol)
    {
        var found = new List<Tuple<JObject, long, double>>();
        Action<JObject, double, double, int, int> tryItem = (it, avg, sd, max, sign) =>
        {
            Tuple<JObject, long, double> best = null;
            for (int k = 1; k <= max; k++)
            {
                double v = Math.Max(variance + k * sd * sd, 1), res = Math.Abs(gap) - k * avg;
                if (Math.Abs(res) > Math.Max(tol, 3 * Math.Sqrt(v))) continue;
                double like = Math.Exp(-res * res / (2 * v));
                if (best == null || like > best.Item3) best = Tuple.Create(it, (long)(sign * k), like);
            }
            if (best != null) found.Add(best);
        };
        if (gap > 0)
            foreach (var it in items.Where(x => !Weighted(x) && !B(x, "blocked") && x["price"] != null && D(x, "avgWeight") > 0))
                tryItem(it, Signature(it)[0], Signature(it)[1], 3, 1);
        else
            foreach (var l in o.lines)
                tryItem(l.item, Weighted(l.item) ? l.kg * 1000 : Signature(l.item)[0], Signature(l.item)[1], Math.Min(l.qty, 3), -1);
        double sum = found.Sum(f => f.Item3);
        return new JArray(found.OrderByDescending(f => f.Item3).Take(5).Select(f =>
            new JObject { ["item"] = ItemJson(f.Item1), ["qty"] = f.Item2, ["missingProbability"] = Math.Round(f.Item3 / sum, 3) }));
    }

    // POST /stub/box/{code}/adjustment, body the grams: the box reads that much more (negative: less) from its next weighing.
    public Reply SetAdjustment(string code, JToken grams)
    {
        var box = Need(Box(code), 404, "Box not found: " + code);
        box["adjustment"] = double.Parse(((string)grams ?? "0").Trim('"', ' '), CultureInfo.InvariantCulture);
        foreach (var k in loads.Keys.Where(k => k.StartsWith(code + "/")).ToList()) loads.Remove(k);
        return Json(box);
    }

    // E25: a box's last reading (its adjustment when it holds nothing), or a trolley's weight.
    public Reply BoxWeight(string code)
    {
        var box = Box(code);
        double w = box != null ? loads.Where(x => x.Key.StartsWith(code + "/")).Select(x => x.Value).DefaultIfEmpty(D(box, "adjustment")).Last()
                               : D(Need(TrolleyOf(code), 404, "No box or trolley " + code), "weight");
        return Reply.Text(w.ToString(CultureInfo.InvariantCulture));
    }

    // ---- payment (backend side) ----

    // E17: saves the card token registered at the gateway; later sign-ins return it as paymentData.
    public Reply SaveCard(JObject pd)
    {
        var user = User((long)Need(pd, 400, "PaymentData expected")["appUserId"]);
        if (!Gateway.KnowsSubscriber((string)pd["subscriberId"], (string)pd["token"])) throw new HttpError(400, "Token unknown to the gateway");
        pd["id"] = nextId++;
        user["paymentData"] = pd;
        return Json(pd);
    }

    // E18: needs an approved, unused gateway debit of the order's total; the order is paid and the user gets a new one.
    public Reply Pay(JObject pay)
    {
        var o = OrderOf((long)Need(pay, 400, "Payment expected")["orderId"]);
        if (o.status == "Paid") throw new HttpError(409, "Order " + o.id + " is already paid");
        string err = Gateway.UseDebit((string)pay["transactionId"], (long)Math.Round((double)OrderJson(o)["totalPrice"] * 100));
        if (err != null) throw new HttpError(402, err);
        o.status = "Paid"; o.payment = pay;
        if (o.checkoutTime == 0) o.checkoutTime = Now();
        if (IsActive(o)) NewOrder(o.userId);
        return Json(OrderJson(o));
    }

    // ---- staff ----

    // E13: the staff member is found by the password alone; a wrong one gives the JSON null.
    public Reply AdminAuth(string uuid, JToken password)
    {
        var s = staff.FirstOrDefault(x => (string)x["password"] == (string)password);
        return Json(s == null ? null : new JObject
        {
            ["id"] = s["id"], ["userName"] = s["userName"], ["name"] = s["name"], ["roles"] = new JArray(s["roles"].Select(x => new JObject { ["Name"] = x }))
        });
    }

    // E14: rows [id, totalItems, totalPrice, validationReason, weightGap] of the store's open orders with lines (store id 0: all stores).
    public Reply ActiveOrders(long storeId)
    {
        var codes = StoreList.Where(s => storeId == 0 || (long)s["id"] == storeId).Select(s => (string)s["code"]).ToList();
        return Json(new JArray(orders.Values.Where(o => IsActive(o) && o.lines.Count > 0 && codes.Contains(o.store)).Select(o =>
        {
            var j = OrderJson(o);
            string why = o.validation == null ? null : B(o.validation, "isSuccessfull") ? "OK" : "Weight gap " + o.gap + " g";
            return new JArray(o.id, (int)j["totalItems"], (double)j["totalPrice"], why, o.gap);
        })));
    }

    public Reply Hijack(long staffId, long orderId)
    {
        Need(staff.FirstOrDefault(x => (long)x["id"] == staffId), 403, "Not a staff member: " + staffId);
        var o = OrderOf(orderId);
        if (o.pushed) throw new HttpError(304, "Order already pushed");
        return Json(OrderJson(o));
    }

    JObject InterventionJson(Intervention v) => new JObject
    {
        ["id"] = v.id, ["orderId"] = v.orderId, ["message"] = "Age check: " + v.item["name"], ["taggedItems"] = new JArray(ItemJson(v.item)), ["approved"] = v.approved
    };

    public Reply Unapproved() => Json(new JArray(interventions.Where(v => !v.approved && IsActive(orders[v.orderId])).Select(InterventionJson)));

    public Reply Approve(long id)
    {
        var v = Need(interventions.FirstOrDefault(x => x.id == id), 404, "Intervention not found: " + id);
        v.approved = true;
        return Json(InterventionJson(v));
    }

    // ---- samplers, items, trolleys ----

    // E19: by name; a new name becomes a new sampler of the first store; a blocked one gets 403.
    public Reply SamplerSignIn(JObject body)
    {
        string name = ((string)Need(body, 400, "Sampler expected")["name"] ?? "").Trim();
        if (name == "") throw new HttpError(400, "Sampler name is required");
        var s = samplers.FirstOrDefault(x => string.Equals((string)x["name"], name, StringComparison.OrdinalIgnoreCase));
        if (s == null) samplers.Add(s = new JObject { ["name"] = name, ["store"] = DefaultStore, ["id"] = samplers.Count + 1, ["uuid"] = Guid.NewGuid().ToString() });
        if (B(s, "blocked")) throw new HttpError(403, "Sampler " + name + " is blocked");
        long id = (long)s["id"];
        return Json(new JObject
        {
            ["id"] = id, ["name"] = s["name"], ["samplesCount"] = samples.Values.SelectMany(l => l).Count(x => (long?)x["samplerId"] == id),
            ["uuid"] = s["uuid"], ["store"] = StoreJson((string)s["store"] ?? DefaultStore)
        });
    }

    // An Item (with its samples) that also carries itself as "item", so it reads as an Item and as a ScannedItem.
    Reply ItemReply(JObject it)
    {
        var j = ItemJson(it, true);
        j["item"] = j.DeepClone();
        return Json(j);
    }

    // E20: unknown codes are 404, or with returnAlways a new unpriced item to be sampled.
    public Reply ItemLookup(string code, bool always)
    {
        double g;
        var it = Find(code, out g);
        if (it == null && always && !string.IsNullOrEmpty(code))
            items.Add(it = new JObject { ["id"] = (items.Count + 1).ToString(), ["barcode"] = code, ["name"] = code, ["description"] = "", ["avgWeight"] = 0, ["stdDev"] = 0 });
        return ItemReply(Need(it, 404, "Item not found"));
    }

    JObject ItemById(string id) => Need(items.FirstOrDefault(x => (string)x["id"] == id), 404, "Item not found: " + id);

    // E21: a weight in grams by a sampler that is not blocked.
    public Reply AddSample(string itemId, JObject sample)
    {
        var it = ItemById(itemId);
        if (((double?)Need(sample, 400, "Sample expected")["weight"] ?? 0) <= 0) throw new HttpError(400, "Weight must be positive");
        var sid = (long?)sample["samplerId"];
        if (sid != null && B(Need(samplers.FirstOrDefault(x => (long)x["id"] == sid), 404, "Sampler not found: " + sid), "blocked")) throw new HttpError(403, "Sampler is blocked");
        sample["id"] = nextId++;
        SamplesOf(it).Add(sample);
        return ItemReply(it);
    }

    public Reply DeleteSample(string itemId)
    {
        var l = SamplesOf(ItemById(itemId));
        if (l.Count > 0) l.RemoveAt(l.Count - 1);
        return ItemReply(ItemById(itemId));
    }

    // E23: a trolley by barcode; anything else is not a valid trolley (406).
    public Reply Trolley(string code) => Json(CartJson(Need(TrolleyOf(code), 406, "Not a valid trolley: " + code)));

    // E24: records a trolley's weight, adding the trolley when it is new.
    public Reply AddTrolley(JObject cart)
    {
        string code = (string)Need(cart, 400, "Cart expected")["barcode"];
        if (string.IsNullOrEmpty(code)) throw new HttpError(406, "Trolley barcode is required");
        var t = TrolleyOf(code);
        if (t == null) trolleys.Add(t = new JObject { ["barcode"] = code, ["id"] = (long?)cart["id"] > 0 ? cart["id"] : trolleys.Count + 1, ["store"] = (string)cart.SelectToken("store.code") ?? DefaultStore });
        t["weight"] = (double?)cart["weight"] ?? 0;
        return Json(CartJson(t));
    }
}
