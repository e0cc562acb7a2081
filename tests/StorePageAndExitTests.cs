/*
 * Checks two start-up paths of the shopper app: a backend that demands a newer app version, and
 * leaving the app with back. ServerForNewerApps writes a temporary copy of the backend data with a
 * higher minimum version and serves it. Each test deletes its copy and resets settings in finally.
 * The back test relies on timing: a back that comes more than 1.5 s after the last one counts as a
 * first back again.
 */
using System;
using System.IO;
using AndroidDevice;
using Xunit;

namespace Tests
{
    /// <summary>
    /// An app older than the server asks to upgrade and opens the store page (MarketView);
    /// back twice within 1.5 s closes the app.
    /// </summary>
    public class StorePageAndExitTests
    {
        /// <summary>The backend replacement on a copy of its data that asks for app version 9.0.</summary>
        static BackendServer ServerForNewerApps(string copy)
        {
            // The folder four levels above the BackendServer assembly, where
            // stubs/Server/data.json is read from.
            var root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(BackendServer).Assembly.Location), "../../../.."));
            var data = File.ReadAllText(Path.Combine(root, "stubs/Server/data.json"));
            // Checks the exact text before replacing it. Replace leaves the data unchanged when
            // the text differs, and the test would then see no upgrade prompt.
            Assert.Contains("\"minAppVersion\": \"1.0\"", data);
            File.WriteAllText(copy, data.Replace("\"minAppVersion\": \"1.0\"", "\"minAppVersion\": \"9.0\""));
            return new BackendServer(0, copy);
        }

        [Fact]
        public void AnOldAppAsksToUpgradeAndOpensTheStorePage()
        {
            // A unique name per test, so no two runs share a copy.
            var copy = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N") + ".json");
            using (var server = ServerForNewerApps(copy))
            {
                var device = new Device();
                try
                {
                    var start = ShopperDevice.Start(device, server.Url, ShopperDevice.NewDataFolder());
                    Assert.Contains("activity: com.mivalin.android.core.SplashScreenView", start);
                    Assert.Contains("message TextView \"A new version of the app is available. Update now?\"", start);
                    // ok accepts the upgrade.
                    var store = ShopperDevice.Run(device, "ok", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.MarketView", store);
                    // The store page loads an http address that ends in /store.
                    Assert.Matches("webView WebView url=http\\S*/store", store);
                    // Back from the store page leaves no activity, so the app closes instead of
                    // returning to the start screen.
                    Assert.Contains("activity: (none)", ShopperDevice.Run(device, "back", "screen"));
                }
                finally
                {
                    ShopperDevice.Stop(device);
                    File.Delete(copy);
                }
            }
        }

        [Fact]
        public void DecliningTheUpgradeStaysOnTheStartScreen()
        {
            var copy = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N") + ".json");
            using (var server = ServerForNewerApps(copy))
            {
                var device = new Device();
                try
                {
                    ShopperDevice.Start(device, server.Url, ShopperDevice.NewDataFolder());
                    // cancel declines the upgrade. The dialog closes and the app stays on the
                    // start screen.
                    var stay = ShopperDevice.Run(device, "cancel", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.SplashScreenView", stay);
                    Assert.DoesNotContain("dialog:", stay);
                }
                finally
                {
                    ShopperDevice.Stop(device);
                    File.Delete(copy);
                }
            }
        }

        [Fact]
        public void OnlyASecondBackWithinOneAndAHalfSecondsClosesTheApp()
        {
            using (var server = new BackendServer())
            {
                var device = new Device();
                try
                {
                    ShopperDevice.Start(device, server.Url, ShopperDevice.NewDataFolder());
                    // The first back after the EULA only shows a toast.
                    var first = ShopperDevice.Run(device, "tap eulaApproveBtn", "back", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", first);
                    Assert.Contains("toast: \"Press back again to exit\"", first);
                    // After 2 s, past the 1.5 s window, back only warns again. The next back, sent
                    // at once, closes the app.
                    Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", ShopperDevice.Run(device, "wait 2", "back", "screen"));
                    Assert.Contains("activity: (none)", ShopperDevice.Run(device, "back", "screen"));
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
            }
        }
    }
}
