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
    /// Starts the shopper app on the device, as ShopperAppTests does, and runs commands on it; for
    /// the menu, staff and store-page tests. Settings live in the process, so each start and stop
    /// clears them (a staff sign-in would change the screens of later tests).
    /// </summary>
    static class MenuDevice
    {
        public static string NewDataFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Start(Device device, string serverUrl, string dataFolder)
        {
            AppManager.instance.settings = new Settings { serverIP = serverUrl };
            device.IdleTimeoutMs = 15000;
            device.Start(typeof(com.mivalin.android.telbevel.Setup).Assembly.Location, dataFolder);
            return device.Run("screen");
        }

        public static void Stop(Device device)
        {
            device.Stop();
            AppManager.instance.settings = new Settings();
        }

        public static string Run(Device device, params string[] commands)
        {
            return string.Concat(commands.Select(device.Run));
        }

        public static string OrderNumber(string screen)
        {
            return Regex.Match(screen, "orderIdTv TextView \"(\\d+)\"").Groups[1].Value;
        }

        /// <summary>A new shopper with a trolley and the given items in the cart.</summary>
        public static string ShopperWithItems(Device device, string serverUrl, string dataFolder, string trolley, params string[] items)
        {
            Start(device, serverUrl, dataFolder);
            Run(device, "tap eulaApproveBtn", "scan " + trolley);
            Run(device, items.Select(i => "scan " + i).ToArray());
            return device.Run("screen");
        }
    }

    /// <summary>
    /// A11: the drawer of the screens with a menu: a new order, the paid orders and their invoices,
    /// the language and the terms.
    /// </summary>
    public class MenuScreensTests
    {
        [Fact]
        public void MenuStartsANewOrderAndShowsThePaidOrderWithItsInvoiceInTheChosenLanguage()
        {
            using (var server = new BackendServer())
            {
                var data = MenuDevice.NewDataFolder();
                var device = new Device();
                string released, paid, exited;
                try
                {
                    released = MenuDevice.OrderNumber(MenuDevice.ShopperWithItems(device, server.Url, data, "7430000000001743", "7290000000015"));
                    var fresh = MenuDevice.Run(device, "tap navBtnLayout", "tap resetOrderButton", "ok", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", fresh);
                    paid = MenuDevice.OrderNumber(fresh);
                    Assert.NotEqual(released, paid);
                    var card = MenuDevice.Run(device, "scan 7430000000001743", "scan 7290000000022", "tap checkoutButton", "scan 2110000000001211", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.UserDetailsView", card);
                    MenuDevice.Run(device, "tap visaButton", "type cardNoEditText 4111111111111111", "type cardExpEditText 12/35",
                        "type cardCvvEditText 123", "swipe submitBtn");
                    Assert.Contains("activity: com.mivalin.android.core.OkStatusView", device.Run("screen"));
                    exited = MenuDevice.Run(device, "tap finishBtn", "screen");
                }
                finally
                {
                    MenuDevice.Stop(device);
                }
                Assert.Contains("activity: (none)", exited);

                try
                {
                    MenuDevice.Start(device, server.Url, data);
                    var history = MenuDevice.Run(device, "tap navBtnLayout", "tap historyLayout", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.HistoricalTransactionsView", history);
                    Assert.Contains("[0] \"" + paid + "\"", history);
                    Assert.DoesNotContain("[1]", history);

                    var invoice = MenuDevice.Run(device, "tap historicalTransactionsLv 0", "wait 1", "screen");
                    Assert.Contains("invoiceTv TextView \"Invoice_" + paid + "\"", invoice);
                    Assert.Contains("invoicepdfview ScaleImageView image=bitmap", invoice);
                    Assert.Contains("invoice.pdf", device.Run("tap downloadTv"));
                    var pdf = File.ReadAllBytes(Path.Combine(data, "external/cache/invoice.pdf"));
                    Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));

                    var hebrew = MenuDevice.Run(device, "back", "back", "tap navBtnLayout", "tap languageLayout", "tap navBtnLayout", "tap eulaLayout", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", hebrew);
                    Assert.Contains("textViewLanguage TextView \"שפה\"", hebrew);
                    Assert.Contains("eulaReadOnlyWebView WebView url=file:///android_asset/eula_he.html", hebrew);
                    var english = MenuDevice.Run(device, "tap eulaCloseBtn", "tap navBtnLayout", "tap languageLayout", "screen");
                    Assert.Contains("textViewLanguage TextView \"Language\"", english);
                    Assert.DoesNotContain("dialog:", english);
                }
                finally
                {
                    MenuDevice.Stop(device);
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
                    var cart = MenuDevice.ShopperWithItems(device, server.Url, MenuDevice.NewDataFolder(), "7430000000001743", "7290000000015");
                    var kept = MenuDevice.Run(device, "tap navBtnLayout", "tap resetOrderButton", "cancel", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.MainActivity", kept);
                    Assert.Equal(MenuDevice.OrderNumber(cart), MenuDevice.OrderNumber(kept));
                    Assert.Contains("[0] \"Milk 1L\"", kept);
                }
                finally
                {
                    MenuDevice.Stop(device);
                }
            }
        }

        [Fact]
        public void TheChosenLanguageStaysAtTheNextStartOfTheSameInstall()
        {
            using (var server = new BackendServer())
            {
                var data = MenuDevice.NewDataFolder();
                var device = new Device();
                try
                {
                    MenuDevice.Start(device, server.Url, data);
                    MenuDevice.Run(device, "tap eulaApproveBtn", "tap navBtnLayout", "tap languageLayout");
                }
                finally
                {
                    MenuDevice.Stop(device);
                }
                try
                {
                    Assert.Contains("textViewLanguage TextView \"Language\"", MenuDevice.Start(device, server.Url, MenuDevice.NewDataFolder()));
                }
                finally
                {
                    MenuDevice.Stop(device);
                }
                try
                {
                    var again = MenuDevice.Start(device, server.Url, data);
                    Assert.Contains("textViewLanguage TextView \"שפה\"", again);
                    Assert.Contains("textViewLanguage TextView \"Language\"", MenuDevice.Run(device, "tap navBtnLayout", "tap languageLayout", "screen"));
                }
                finally
                {
                    MenuDevice.Stop(device);
                }
            }
        }
    }
}
