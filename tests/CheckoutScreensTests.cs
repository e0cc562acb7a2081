/*
 * Drives the shopper app on a Device against a fresh BackendServer in each test. Every test starts
 * the app with a new data folder, links a trolley and scans items, then walks the cart, box
 * checkout, weight-gap, till and rating screens through scripted taps and scans. Screens are
 * captured as text dumps before Stop and asserted afterwards. The box reading and the order are
 * changed or read through the stub's HTTP endpoints, and the till tests swap in a string table
 * whose isMobilePayment value is False.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Android.App;
using Android.Graphics.Drawables;
using Android.Widget;
using AndroidDevice;
using Cirrious.CrossCore;
using Newtonsoft.Json.Linq;
using Shared;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Linking a trolley, checking out at a smart box, the till screen and its rating, on the
    /// device from the launcher against the backend replacement.
    /// </summary>
    public class CheckoutScreensTests
    {
        const string Box = "2110000000001211", OtherStoreBox = "2110000000003211", Milk = "7290000000015", Bread = "7290000000022";

        /// <summary>
        /// Every test starts here, so the EULA is already accepted before any scan.
        /// </summary>
        static Device StartApp(BackendServer server)
        {
            var device = new Device();
            ShopperDevice.Start(device, server.Url, ShopperDevice.NewDataFolder());
            device.Run("tap eulaApproveBtn");
            return device;
        }

        /// <summary>Links trolley 1 and scans the items; returns the order number the cart shows.</summary>
        static string Shop(Device device, params string[] items)
        {
            // The trolley code comes first so the items are scanned into the linked cart.
            device.Run("scan 7430000000001743");
            foreach (var item in items)
                device.Run("scan " + item);
            return ShopperDevice.OrderNumber(device.Run("screen"));
        }

        static string CheckOut(Device device, string box = Box)
        {
            // The returned dump is whatever screen the box check leads to: payment, a gap screen,
            // a dialog or the till screen.
            device.Run("tap checkoutButton");
            device.Run("scan " + box);
            return device.Run("screen");
        }

        static string Call(BackendServer server, string path, string body = null)
        {
            // With no body this is a GET; with one, UploadString sends the body as a POST.
            using (var web = new WebClient())
                return body == null ? web.DownloadString(server.Url + path) : web.UploadString(server.Url + path, body);
        }

        static void SetBoxReading(BackendServer server, int grams)
        {
            // The grams go as a plain decimal string and only for Box. The tests then see the same
            // number as the weight gap, so 5000 gives "Weight gap: 5000".
            Call(server, "/stub/box/" + Box + "/adjustment", grams.ToString());
        }

        static int Row(string screen, string text)
        {
            // Finds a row printed as "[n] text" in the dump and returns n; for example, [3] "Milk
            // 1L" | "1" gives 3. With no match, Groups[1].Value is empty and int.Parse throws a
            // FormatException.
            return int.Parse(Regex.Match(screen, "\\[(\\d+)\\] " + Regex.Escape(text)).Groups[1].Value);
        }

        /// <summary>
        /// A till store's build: its isMobilePayment setting is not "True", every other string is as built. Set after
        /// the start, which registers the built strings again.
        /// </summary>
        sealed class TillStoreStrings : ILanguageUtil
        {
            /// <summary>
            /// Resolved when the instance is built, which is before it is registered, so it wraps
            /// the build's table and not itself.
            /// </summary>
            readonly ILanguageUtil built = Mvx.Resolve<ILanguageUtil>();
            public string LocalizedString(string key) { return key == "isMobilePayment" ? "False" : built.LocalizedString(key); }
            public void SetLanguage(string language) { built.SetLanguage(language); }
            public string GetLanguage() { return built.GetLanguage(); }
            public void SetLocalLanguage() { built.SetLocalLanguage(); }
            public void SetInternationalLanguage() { built.SetInternationalLanguage(); }
            public bool HasManyLanguages() { return built.HasManyLanguages(); }
        }

        static Device StartTillApp(BackendServer server)
        {
            var device = StartApp(server);
            Mvx.RegisterSingleton<ILanguageUtil>(new TillStoreStrings());
            return device;
        }

        [Fact]
        public void TheMenuLinksAnotherTrolleyToTheOrderAndGoesBackToTheCart()
        {
            using (var server = new BackendServer())
            {
                var device = StartApp(server);
                var order = Shop(device, Milk);
                // The menu leads to the trolley scan screen while an order is open. The second
                // trolley scanned there is linked to the same order, which the last assert reads
                // back from /services/order.
                device.Run("tap navBtnLayout");
                device.Run("tap scanCartLayout");
                var scanCart = device.Run("screen");
                device.Run("scan 7430000000002743");
                var cart = device.Run("screen");
                device.Stop();

                Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", scanCart);
                Assert.Contains("doneTextView TextView \"Back\"", scanCart);
                Assert.Contains("activity: com.mivalin.android.core.MainActivity", cart);
                Assert.Contains("\"Milk 1L\"", cart);
                Assert.Equal("7430000000002743", (string)JObject.Parse(Call(server, "/services/order/" + order))["cart"]["barcode"]);
            }
        }

        [Fact]
        public void AnUnknownTrolleyCodeIsRefusedAndTheScannerTakesTheNextCode()
        {
            using (var server = new BackendServer())
            {
                var device = StartApp(server);
                // A trolley code that gets the cartNotFound refusal. Ok closes the dialog, and the
                // same screen then takes the next scan.
                device.Run("scan 7439999999999743");
                var refused = device.Run("screen");
                device.Run("ok");
                device.Run("scan 7430000000001743");
                var cart = device.Run("screen");
                device.Stop();

                Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", refused);
                Assert.Contains("g2coBackBtnLayout RelativeLayout invisible", refused);
                Assert.Contains(LanguageUtils.LocalizedString("cartNotFound"), refused);
                Assert.Contains("activity: com.mivalin.android.core.MainActivity", cart);
            }
        }

        [Fact]
        public void CheckoutAtTheBoxVerifiesTheCartAndGoesToPayment()
        {
            using (var server = new BackendServer())
            {
                var device = StartApp(server);
                // Milk and bread together total 14.4, which shows as 14.4 on the box screen and as
                // 14.40 on the payment screen.
                Shop(device, Milk, Bread);
                device.Run("tap checkoutButton");
                var scanBox = device.Run("screen");
                device.Run("scan " + Box);
                var payment = device.Run("screen");
                device.Stop();

                Assert.Contains("activity: com.mivalin.android.core.GoToCheckoutView", scanBox);
                Assert.Contains("mainTotalTv CurrencyTextView \"14.4\"", scanBox);
                Assert.Contains("activity: com.mivalin.android.core.UserDetailsView", payment);
                Assert.Contains("amountText CurrencyTextView \"14.40\"", payment);
            }
        }

        [Fact]
        public void AGapWithGuessesAddsAMissedItemOrRemovesAnExtraOneAndTheNextCheckoutPasses()
        {
            using (var server = new BackendServer())
            {
                var device = StartApp(server);
                Shop(device, Milk, Bread);
                // A positive reading makes the box screen show a surplus with guesses. Tapping the
                // Milk 1L row marked 1 adds one milk, so the counter goes from 2 to 3 and the row
                // leaves the list.
                SetBoxReading(server, 1045);
                var surplus = CheckOut(device);
                device.Run("tap listView1 " + Row(surplus, "\"Milk 1L\" | \"1\""));
                var added = device.Run("screen");
                // A negative reading gives a shortfall. The row marked -1 removes a milk, which
                // brings the counter back to 2 and the total back to 14.4, and the third checkout
                // then reaches payment.
                SetBoxReading(server, -1045);
                device.Run("tap checkoutButton");
                device.Run("scan " + Box);
                var shortfall = device.Run("screen");
                device.Run("tap listView1 " + Row(shortfall, "\"Milk 1L\" | \"-1\""));
                var removed = device.Run("screen");
                var payment = CheckOut(device);
                device.Stop();

                Assert.Contains("activity: com.mivalin.android.core.EwpsAndGuessView", surplus);
                Assert.Contains(LanguageUtils.LocalizedString("ewpsAndGuessText1"), surplus);
                Assert.Contains("tvCartCounter TextView \"3\"", added);
                Assert.DoesNotContain("\"Milk 1L\"", added);
                Assert.Contains(LanguageUtils.LocalizedString("ewpsAndGuessText2"), shortfall);
                Assert.Contains("tvCartCounter TextView \"2\"", removed);
                Assert.Contains("textView2 TextView \"14.4\"", removed);
                Assert.Contains("activity: com.mivalin.android.core.UserDetailsView", payment);
            }
        }

        [Fact]
        public void AGapWithoutGuessesShowsTheWeightsAndABoxOfAnotherStoreOrAnUnknownBoxAsksForARescan()
        {
            using (var server = new BackendServer())
            {
                var device = StartApp(server);
                Shop(device, Milk, Bread);
                // A 5000 g reading offers no guesses, so the plain weights screen shows the gap,
                // and its back button returns to the cart.
                SetBoxReading(server, 5000);
                var gap = CheckOut(device);
                device.Run("tap navBackLargeTv");
                var cart = device.Run("screen");
                // A box of another store shows the wrong-store dialog. After ok, an unknown box
                // gets the rescan dialog, and its ok leaves the box scan screen open with no
                // dialog.
                var otherStore = CheckOut(device, OtherStoreBox);
                device.Run("ok");
                device.Run("scan 2119999999999211");
                var unknown = device.Run("screen");
                device.Run("ok");
                var rescan = device.Run("screen");
                device.Stop();

                Assert.Contains("activity: com.mivalin.android.core.EwpsView", gap);
                Assert.Contains("\"Real weight: 6795\"", gap);
                Assert.Contains("gapTextInfo TextView \"Weight gap: 5000\"", gap);
                Assert.Contains("activity: com.mivalin.android.core.MainActivity", cart);
                Assert.Contains(LanguageUtils.LocalizedString("wrongStore"), otherStore);
                Assert.Contains(LanguageUtils.LocalizedString("rescanBox"), unknown);
                Assert.Contains("activity: com.mivalin.android.core.GoToCheckoutView", rescan);
                Assert.DoesNotContain("dialog:", rescan);
            }
        }

        [Fact]
        public void BackWhileTheCartIsCheckedCancelsTheCheckSilently()
        {
            using (var server = new BackendServer())
            {
                var device = StartApp(server);
                Shop(device, Milk);
                device.Run("tap checkoutButton");
                // Listens but never accepts or answers, so the box check sent to it stays pending.
                // serverIP is changed only after the box screen opens, so the earlier calls still
                // reach the stub.
                var silent = new TcpListener(IPAddress.Loopback, 0);
                silent.Start();
                AppManager.instance.settings.serverIP = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port;
                // Lowered so each Run returns within a second while the request hangs.
                device.IdleTimeoutMs = 1000;
                device.Run("scan " + Box);
                var checking = device.Run("screen");
                // Back during the check. The one-second wait gives a late failure of the cancelled
                // request time to show a dialog, which the assert rules out.
                device.Run("back");
                device.Run("wait 1");
                var back = device.Run("screen");
                device.Stop();
                silent.Stop();

                Assert.Contains("activity: com.mivalin.android.core.VerifyCartView", checking);
                Assert.Contains("activity: com.mivalin.android.core.MainActivity", back);
                Assert.DoesNotContain("dialog:", back);
            }
        }

        [Fact]
        public void TheTillScreenShowsTheOrderAsAQrCodeAndPayInAppMovesOnlyAnAdminToCardPayment()
        {
            using (var server = new BackendServer())
            {
                var device = StartTillApp(server);
                var order = Shop(device, Milk);
                var till = CheckOut(device);
                // The QR bitmap is taken from the top activity's ImageView before the taps below
                // change the screen.
                var code = ((BitmapDrawable)Phone.Top.FindViewById<ImageView>(com.mivalin.android.core.Resource.Id.qrCodeIv).Drawable).Bitmap;
                // Without an operator, this tap leaves the till screen in place.
                device.Run("tap payInAppTextView");
                var shopper = device.Run("screen");
                var settings = AppManager.instance.settings;
                // Logs an admin in through the stub. The body is the JSON string "1234", and the
                // returned user becomes the operator.
                settings.Operator = JObject.Parse(Call(server, "/services/v2/admin/auth/" + AppManager.instance.appUser.uuid, "\"1234\"")).ToObject<User>();
                settings.IsAuthenticated = true;
                string admin;
                // The settings are static and shared by later tests, so they are reset even if a
                // tap or Stop throws.
                try
                {
                    device.Run("tap payInAppTextView");
                    admin = device.Run("screen");
                    device.Stop();
                }
                finally
                {
                    settings.IsAuthenticated = false;
                    settings.Operator = null;
                }

                // Builds one luminance byte per pixel in row order, where pixel i sits at x = i %
                // width, y = i / width; with a width of 200, i = 450 is (50, 2). GetPixel gives
                // ARGB, and & 0xFF keeps the blue byte, which for a black and white code carries
                // the luminance.
                var gray = new byte[code.Width * code.Height];
                for (int i = 0; i < gray.Length; i++)
                    gray[i] = (byte)(code.GetPixel(i % code.Width, i / code.Width) & 0xFF);
                var source = new ZXing.RGBLuminanceSource(gray, code.Width, code.Height, ZXing.RGBLuminanceSource.BitmapFormat.Gray8);
                var read = new ZXing.QrCode.QRCodeReader().decode(new ZXing.BinaryBitmap(new ZXing.Common.HybridBinarizer(source)));
                Assert.Contains("activity: com.mivalin.android.core.PosPaymentView", till);
                Assert.Contains("mainTotalTv CurrencyTextView \"5.9\"", till);
                // The code holds exactly the order number that the cart showed.
                Assert.Equal(order, read.Text);
                Assert.Contains("activity: com.mivalin.android.core.PosPaymentView", shopper);
                Assert.Contains("activity: com.mivalin.android.core.UserDetailsView", admin);
            }
        }

        [Fact]
        public void TheTillScreenAsksForARatingAndSendsIt()
        {
            using (var server = new BackendServer())
            {
                var device = StartTillApp(server);
                var order = Shop(device, Milk);
                CheckOut(device);
                // By the end of the wait the rating prompt is shown with Rate disabled; once a
                // rating and a comment are typed, it is enabled.
                device.Run("wait 12.5");
                var asked = device.Run("screen");
                device.Run("type rating 4");
                device.Run("type editText1 Quick and easy");
                var rated = device.Run("screen");
                // The app's trace goes to Console.Error, so it is captured in a synchronized
                // writer while the rating is sent, then restored in finally for the tests that
                // follow.
                var trace = new StringWriter();
                var console = Console.Error;
                Console.SetError(TextWriter.Synchronized(trace));
                try
                {
                    device.Run("tap rateBtn");
                    device.Run("wait 1");
                }
                finally
                {
                    Console.SetError(console);
                }
                var after = device.Run("screen");
                device.Stop();

                Assert.Contains("rateBtn Button \"Rate\" disabled", asked);
                // The carriage returns are dropped so the newline right after "Rate" proves the
                // line has no disabled marker.
                Assert.Contains("rateBtn Button \"Rate\"\n", rated.Replace("\r", ""));
                // The rate request's finish line must name this order's id and no mvx:Error line
                // may appear; afterwards no popup may be left on screen.
                Assert.Contains("FINISH - " + server.Url + "/services/order/rate?orderId=" + order, trace.ToString());
                Assert.DoesNotContain("mvx:Error", trace.ToString());
                Assert.DoesNotContain("popup:", after);
            }
        }
    }
}
