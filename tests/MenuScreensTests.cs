using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AndroidDevice;
using Shared;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The drawer of the screens with a menu: a new order, the paid orders and their invoices,
    /// the language and the terms.
    /// </summary>
    public class MenuScreensTests
    {
        [Fact]
        public void MenuStartsANewOrderAndShowsThePaidOrderWithItsInvoiceInTheChosenLanguage()
        {
            using (var server = new BackendServer())
            {
                var data = ShopperDevice.NewDataFolder();
                var device = new Device();
                string released, paid, exited;
                try
                {
                    // The first order is left unpaid; resetting it through the drawer and
                    // confirming opens the scan-cart screen with a new number, so the order paid
                    // below is the second one.
                    released = ShopperDevice.OrderNumber(ShopperDevice.ShopperWithItems(device, server.Url, data, "7430000000001743", "7290000000015"));
                    var fresh = ShopperDevice.Run(device, "tap navBtnLayout", "tap resetOrderButton", "ok", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", fresh);
                    paid = ShopperDevice.OrderNumber(fresh);
                    Assert.NotEqual(released, paid);
                    // The new order takes the trolley again, then bread and checkout; the scan
                    // after checkout leads to the user details screen where the card is entered.
                    var card = ShopperDevice.Run(device, "scan 7430000000001743", "scan 7290000000022", "tap checkoutButton", "scan 2110000000001211", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.UserDetailsView", card);
                    ShopperDevice.Run(device, "tap visaButton", "type cardNoEditText 4111111111111111", "type cardExpEditText 12/35",
                        "type cardCvvEditText 123", "swipe submitBtn");
                    Assert.Contains("activity: com.mivalin.android.core.OkStatusView", device.Run("screen"));
                    // Finishing after payment leaves no activity, so the app is restarted on the
                    // same data folder to read the history.
                    exited = ShopperDevice.Run(device, "tap finishBtn", "screen");
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
                Assert.Contains("activity: (none)", exited);

                try
                {
                    ShopperDevice.Start(device, server.Url, data);
                    var history = ShopperDevice.Run(device, "tap navBtnLayout", "tap historyLayout", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.HistoricalTransactionsView", history);
                    // Exactly one row, holding the paid order's number, so the released order is
                    // not listed.
                    Assert.Contains("[0] \"" + paid + "\"", history);
                    Assert.DoesNotContain("[1]", history);

                    var invoice = ShopperDevice.Run(device, "tap historicalTransactionsLv 0", "wait 1", "screen");
                    Assert.Contains("invoiceTv TextView \"Invoice_" + paid + "\"", invoice);
                    Assert.Contains("invoicepdfview ScaleImageView image=bitmap", invoice);
                    Assert.Contains("invoice.pdf", device.Run("tap downloadTv"));
                    // The download lands under the install's external cache folder; its first four
                    // bytes must be the PDF header.
                    var pdf = File.ReadAllBytes(Path.Combine(data, "external/cache/invoice.pdf"));
                    Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));

                    // Two backs leave the invoice; the first language tap switches to Hebrew, so
                    // the terms then open in the Hebrew asset over the scan-cart screen.
                    var hebrew = ShopperDevice.Run(device, "back", "back", "tap navBtnLayout", "tap languageLayout", "tap navBtnLayout", "tap eulaLayout", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", hebrew);
                    Assert.Contains("textViewLanguage TextView \"שפה\"", hebrew);
                    Assert.Contains("eulaReadOnlyWebView WebView url=file:///android_asset/eula_he.html", hebrew);
                    // A second language tap switches back, so the control toggles between the two
                    // languages.
                    var english = ShopperDevice.Run(device, "tap eulaCloseBtn", "tap navBtnLayout", "tap languageLayout", "screen");
                    Assert.Contains("textViewLanguage TextView \"Language\"", english);
                    Assert.DoesNotContain("dialog:", english);

                    ShopperDevice.Run(device, "tap navBtnLayout", "tap historyLayout");
                    // An unused port makes the invoice download fail; the 5 second command timeout
                    // bounds each command, and the app must stay on the invoice screen with no
                    // file and no still-busy reply.
                    AppManager.instance.settings.serverIP = "http://127.0.0.1:" + BackendServer.FreePort();
                    device.CommandTimeoutMs = 5000;
                    var unshared = ShopperDevice.Run(device, "tap historicalTransactionsLv 0", "tap downloadTv", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.InvoiceView", unshared);
                    Assert.DoesNotContain("invoice.pdf", unshared);
                    Assert.DoesNotContain("still busy", unshared);
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
            }
        }
        [Fact]
        public void CancellingTheNewOrderKeepsTheOrderWithItsLines()
        {
            using (var server = new BackendServer())
            {
                var device = new Device();
                try
                {
                    var cart = ShopperDevice.ShopperWithItems(device, server.Url, ShopperDevice.NewDataFolder(), "7430000000001743", "7290000000015");
                    // Cancelling the reset confirmation returns to the cart with the same order
                    // number and its milk line.
                    var kept = ShopperDevice.Run(device, "tap navBtnLayout", "tap resetOrderButton", "cancel", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.MainActivity", kept);
                    Assert.Equal(ShopperDevice.OrderNumber(cart), ShopperDevice.OrderNumber(kept));
                    Assert.Contains("[0] \"Milk 1L\"", kept);
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
            }
        }

        [Fact]
        public void TheChosenLanguageStaysAtTheNextStartOfTheSameInstall()
        {
            using (var server = new BackendServer())
            {
                var data = ShopperDevice.NewDataFolder();
                var device = new Device();
                try
                {
                    ShopperDevice.Start(device, server.Url, data);
                    ShopperDevice.Run(device, "tap eulaApproveBtn", "tap navBtnLayout", "tap languageLayout");
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
                try
                {
                    // A new folder in between starts with the English label, so the choice belongs
                    // to the install and not to the reused device.
                    Assert.Contains("textViewLanguage TextView \"Language\"", ShopperDevice.Start(device, server.Url, ShopperDevice.NewDataFolder()));
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
                try
                {
                    // Restarting on the first folder shows the Hebrew label at once, and one more
                    // language tap returns to English.
                    var again = ShopperDevice.Start(device, server.Url, data);
                    Assert.Contains("textViewLanguage TextView \"שפה\"", again);
                    Assert.Contains("textViewLanguage TextView \"Language\"", ShopperDevice.Run(device, "tap navBtnLayout", "tap languageLayout", "screen"));
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
            }
        }
    }
}
