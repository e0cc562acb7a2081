// Stand-in for the card payment gateway and its 3-D Secure step (Paybox/Verifone style): HMAC-signed form posts, card checks, subscribers, debits.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

// Refusal codes (CODEREPONSE, or StatusPBX on the 3-D Secure page): 00004 card number (length, Luhn),
// 00008 expiry (MMYY, past), 00021 card brand not accepted (first digit not 3-6), 00022 CVV not 3 digits,
// 00040 no valid 3-D Secure authentication (ID3D missing, unknown, used, or for another card),
// 00105 subscriber, token or call numbers unknown, 00113 amount, 00114 merchant (SITE/RANG/IdMerchant) or HMAC.
class Gateway
{
    class Card { public string pan, exp, uuid; public bool used; }
    class Subscriber { public string token, pan, exp, numappel, numtrans; }

    static readonly string[] NotSigned = { "MODE", "REFABONNE", "NUMAPPEL", "NUMTRANS", "ID3D" };
    readonly Store store;
    readonly Random rnd = new Random();
    readonly Dictionary<string, Card> secure = new Dictionary<string, Card>();        // ID3D -> authenticated card
    readonly Dictionary<string, string> tokens = new Dictionary<string, string>();    // uuid -> token (or Error_code) for E16
    readonly Dictionary<string, Subscriber> subscribers = new Dictionary<string, Subscriber>(); // REFABONNE ->
    readonly Dictionary<string, long> debits = new Dictionary<string, long>();        // NUMTRANS -> cents, until E18 uses it

    public Gateway(Store store) { this.store = store; }

    static string Path(JObject s, string key) { var u = (string)s.SelectToken("mpConnectivityDetails." + key) ?? ""; return u.StartsWith("http") ? new Uri(u).AbsolutePath : u; }
    public bool IsPaymentUrl(string p) => store.StoreList.Any(s => Path(s, "paymentUrl") == p);
    public bool Is3DSecureUrl(string p) => store.StoreList.Any(s => Path(s, "dddSecureUrl") == p);

    // HashUtils.HmacCalc: HMAC-SHA512 keyed with the hex-decoded key over the ASCII data, uppercase hex.
    public static string Hmac(string data, string hexKey)
    {
        var key = Enumerable.Range(0, hexKey.Length / 2).Select(i => Convert.ToByte(hexKey.Substring(2 * i, 2), 16)).ToArray();
        using (var h = new HMACSHA512(key)) return BitConverter.ToString(h.ComputeHash(Encoding.ASCII.GetBytes(data))).Replace("-", "");
    }

    string Digits(int n, string a = "0123456789") => new string(Enumerable.Range(0, n).Select(_ => a[rnd.Next(a.Length)]).ToArray());
    string Token(int n) => Digits(n, "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789");
    static string Mask(string pan) => pan.Substring(0, 6) + new string('X', pan.Length - 10) + pan.Substring(pan.Length - 4);
    static Dictionary<string, string> Dict(List<KeyValuePair<string, string>> form) => form.GroupBy(p => p.Key).ToDictionary(g => g.Key, g => g.Last().Value);
    static string CheckExpiry(string exp)
    {
        int mm, yy;
        if (exp == null || exp.Length != 4 || !int.TryParse(exp.Substring(0, 2), out mm) || !int.TryParse(exp.Substring(2), out yy) || mm < 1 || mm > 12) return "00008";
        return new DateTime(2000 + yy, mm, 1).AddMonths(1) <= DateTime.Today ? "00008" : null;
    }

    static string CheckCard(string pan, string exp, string cvv)
    {
        if (pan == null || pan.Length < 12 || pan.Length > 19 || !pan.All(char.IsDigit)) return "00004";
        int sum = 0;
        for (int i = 0; i < pan.Length; i++)
        {
            int d = pan[pan.Length - 1 - i] - '0';
            if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
            sum += d;
        }
        if (sum % 10 != 0) return "00004";
        if (pan[0] < '3' || pan[0] > '6') return "00021";
        return CheckExpiry(exp) ?? (cvv != null && (cvv.Length != 3 || !cvv.All(char.IsDigit)) ? "00022" : null);
    }

    string Check3DS(string id3d, string pan)
    {
        Card c;
        if (string.IsNullOrEmpty(id3d) || !secure.TryGetValue(id3d, out c) || c.used || c.pan != pan) return "00040";
        c.used = true;
        return null;
    }

    static string Get(Dictionary<string, string> d, string k) { string v; return d.TryGetValue(k, out v) ? v : null; }

    // The 3-D Secure page (dddSecureUrl): checks merchant, amount and card; on success makes an ID3D and keeps
    // it for the user of IdSession (uuid before '&'), as its return page would through paymentSecureToken.
    public Reply ThreeDSecure(List<KeyValuePair<string, string>> form)
    {
        var d = Dict(form);
        string uuid = (Get(d, "IdSession") ?? "").Split('&')[0], pan = Get(d, "CCNumber"), id = "", amount = Get(d, "Amount");
        long cents;
        string code = !store.StoreList.Any(s => (string)s.SelectToken("mpConnectivityDetails.merchantId") == Get(d, "IdMerchant")) || uuid == "" ? "00114"
            : !long.TryParse(amount, out cents) || cents <= 0 ? "00113"
            : CheckCard(pan, Get(d, "CCExpDate"), Get(d, "CVVCode") ?? "");
        if (code == null)
        {
            id = Token(24);
            secure[id] = new Card { pan = pan, exp = Get(d, "CCExpDate"), uuid = uuid };
            tokens[uuid] = id;
        }
        Func<string, string> h = WebUtility.HtmlEncode;
        string html = "<html><head><meta charset=\"utf-8\"><title>3-D Secure</title></head><body>"
            + "<p>" + (code == null ? "Card " + h(Mask(pan)) + " authenticated for " + h(amount) + " " + h(Get(d, "Currency") ?? "") : "Authentication refused: " + code) + "</p>"
            + "<form method=\"post\" action=\"" + h(Get(d, "URLRetour") ?? "") + "\">"
            + "<input type=\"hidden\" name=\"StatusPBX\" value=\"" + (code == null ? "Autorisation à faire" : code) + "\">"
            + "<input type=\"hidden\" name=\"IdSession\" value=\"" + h(Get(d, "IdSession") ?? "") + "\">"
            + "<input type=\"hidden\" name=\"ID3D\" value=\"" + id + "\"></form></body></html>";
        return Reply.Text(html, "text/html; charset=utf-8");
    }

    // The 3-D Secure return (/services/mobile/paymentSecureToken): IdSession and ID3D, or an error code, as form or query.
    public Reply SaveToken(Request r)
    {
        var d = Dict(r.Form);
        Func<string, string> v = k => r.Q(k) ?? Get(d, k);
        string uuid = (v("IdSession") ?? "").Split('&')[0], id = v("ID3D"), code = v("CODEREPONSE") ?? v("StatusPBX");
        if (uuid == "") throw new HttpError(400, "IdSession is required");
        if (!string.IsNullOrEmpty(id))
        {
            if (!secure.ContainsKey(id)) throw new HttpError(404, "Unknown ID3D");
            tokens[uuid] = id;
        }
        else tokens[uuid] = "Error_" + (code ?? "00040");
        return Reply.Text("OK");
    }

    // E16: the user's 3-D Secure token, handed out once; "" when there is none.
    public Reply UserToken(string body)
    {
        string uuid = (body ?? "").Trim().Trim('"'), t;
        if (!tokens.TryGetValue(uuid, out t)) t = "";
        tokens.Remove(uuid);
        return Reply.Text(t);
    }

    public bool KnowsSubscriber(string refabonne, string token)
    {
        Subscriber s;
        return refabonne != null && subscribers.TryGetValue(refabonne, out s) && s.token == token;
    }

    // For E18: null when the debit exists, is unused and is for the amount due (in cents); else why not.
    public string UseDebit(string numtrans, long cents)
    {
        long done;
        if (numtrans == null || !debits.TryGetValue(numtrans, out done)) return "No approved gateway transaction " + numtrans;
        if (Math.Abs(done - cents) > 1) return "Transaction " + numtrans + " is for " + done + " cents, the order is " + cents;
        debits.Remove(numtrans);
        return null;
    }

    // The payment URL: TYPE 00056 register, 00052 debit subscriber, 00053 authorise and debit subscriber, 00003 authorise and capture.
    public Reply Pay(List<KeyValuePair<string, string>> form)
    {
        var d = Dict(form);
        var r = new JObject();
        foreach (var k in new[] { "NUMQUESTION", "SITE", "RANG", "REFERENCE", "TYPE" }) r[k] = Get(d, k) ?? "";
        string code = Process(form, d, r);
        r["CODEREPONSE"] = code ?? "00000";
        r["COMMENTAIRE"] = code == null ? "Demande traitée avec succès" : "Refused: " + code;
        return Reply.Json(r);
    }

    string Process(List<KeyValuePair<string, string>> form, Dictionary<string, string> d, JObject r)
    {
        var st = store.StoreList.FirstOrDefault(x => (string)x.SelectToken("mpConnectivityDetails.site") == Get(d, "SITE") && (string)x.SelectToken("mpConnectivityDetails.rang") == Get(d, "RANG"));
        if (st == null) return "00114";
        string signed = string.Join("&", form.TakeWhile(p => p.Key != "PORTEUR").Where(p => !NotSigned.Contains(p.Key)).Select(p => p.Key + "=" + p.Value));
        if (!string.Equals(Hmac(signed, (string)st.SelectToken("mpConnectivityDetails.hmacKey")), Get(d, "HMAC"), StringComparison.OrdinalIgnoreCase)) return "00114";
        long cents;
        if (!long.TryParse(Get(d, "MONTANT"), out cents) || cents <= 0) return "00113";
        string pan = Get(d, "PORTEUR"), exp = Get(d, "DATEVAL"), cvv = Get(d, "CVV"), refab = Get(d, "REFABONNE"), err;
        Subscriber s = null;
        if (refab != null) subscribers.TryGetValue(refab, out s);
        switch (Get(d, "TYPE"))
        {
            case "00056":
                if ((err = CheckCard(pan, exp, cvv ?? "") ?? Check3DS(Get(d, "ID3D"), pan)) != null) return err;
                if (string.IsNullOrEmpty(refab)) return "00105";
                subscribers[refab] = s = new Subscriber { token = Token(16), pan = pan, exp = exp, numappel = Digits(10), numtrans = Digits(10) };
                r["NUMTRANS"] = s.numtrans; r["NUMAPPEL"] = s.numappel; r["PORTEUR"] = s.token; r["DATEVAL"] = exp;
                r["PANMASQUE"] = Mask(pan); r["REFABONNE"] = refab;
                return null;
            case "00052":
                if (s == null || s.token != pan || s.exp != exp || s.numappel != Get(d, "NUMAPPEL") || s.numtrans != Get(d, "NUMTRANS")) return "00105";
                if (!string.IsNullOrEmpty(cvv) && (cvv.Length != 3 || !cvv.All(char.IsDigit))) return "00022";
                break;
            case "00053":
                if (s == null || s.token != pan || s.exp != exp) return "00105";
                if ((err = CheckExpiry(exp)) != null) return err;
                break;
            case "00003":
                if ((err = CheckCard(pan, exp, cvv ?? "") ?? Check3DS(Get(d, "ID3D"), pan)) != null) return err;
                break;
            default:
                return "00114";
        }
        string numtrans = Digits(10);
        debits[numtrans] = cents;
        r["NUMTRANS"] = numtrans; r["NUMAPPEL"] = Digits(10); r["AUTORISATION"] = Digits(6);
        r["PORTEUR"] = s != null ? s.token : Mask(pan);
        if (s != null) { r["REFABONNE"] = refab; r["DATEVAL"] = exp; }
        return null;
    }
}
