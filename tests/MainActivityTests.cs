using System;
using System.IO;
using AndroidDevice;
using Shared;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The cart screen (MainActivity, MainViewModel) on the device stand-in: scans, the row
    /// controls, and scans while the server cannot be reached.
    /// </summary>
    public class MainActivityTests
    {
        /// <summary>From the launcher to the cart screen of a new shopper with the given trolley.</summary>
        static Device StartOnCart(BackendServer server, string trolley)
        {
            // A new data folder per call gives a fresh install, so the EULA approval comes first
            // and the trolley scan then opens an empty cart.
            var device = new Device();
            ShopperDevice.Start(device, server.Url, ShopperDevice.NewDataFolder());
            device.Run("tap eulaApproveBtn");
            device.Run("scan " + trolley);
            return device;
        }

        /// <summary>The app's requests go to a port where nothing listens, or back to the server.</summary>
        static void Online(BackendServer server, bool online)
        {
            // Nothing is started on the free port, so requests fail to connect instead of getting
            // an error status; passing true restores the server's own URL.
            AppManager.instance.settings.serverIP = online ? server.Url : "http://127.0.0.1:" + BackendServer.FreePort();
        }

        [Fact]
        public void ScannedItemsShowAsRowsWithTotalRewardsAndCount()
        {
            using (var server = new BackendServer())
            {
                var device = StartOnCart(server, "7430000000001743");
                // Milk once, yogurt four times, tomatoes once; repeated scans of one barcode merge
                // into one row, so three rows result, newest first.
                foreach (var code in new[] { "7290000000015", "7290000000039", "7290000000039", "7290000000039", "7290000000039", "2110532012347" })
                    device.Run("scan " + code);
                var screen = device.Run("screen");
                device.Stop();
                Assert.Contains("activity: com.mivalin.android.core.MainActivity", screen);
                // the last scan is the large row (unit price shown); weighted: kg and price by weight
                Assert.Contains("[0] \"Tomatoes\" | \"1.234\" | \"8.9\" | \"10.98\"\n", screen.Replace("\r", ""));
                // Milk, scanned first, ends up as the last row, [2].
                Assert.Contains("[1] \"Yogurt 150g\" | \"4\" | \"10\"", screen);
                Assert.Contains("[2] \"Milk 1L\" | \"1\" | \"5.9\"", screen);
                // Rewards are shown as a negative amount that the total below already includes.
                Assert.Contains("tvRewardsCounter CurrencyTextView \"-2\"", screen);
                // 1.234 × 8.9 = 10.98 after rounding; 10.98 + 10 + 5.9 = 26.88, less 2 of rewards,
                // gives 24.88.
                Assert.Contains("mainTotalTv CurrencyTextView \"24.88\"", screen);
                // The counter adds units: 1 tomatoes line + 4 yogurt + 1 milk = 6, so a weighted
                // line counts as one.
                Assert.Contains("tvCartCounter TextView \"6\"", screen);
                Assert.Contains("linearLayout2 LinearLayout gone", screen);
            }
        }

        [Fact]
        public void CodesTheCartRefusesGetTheirOwnMessageAndLeaveTheCartAsItWas()
        {
            using (var server = new BackendServer())
            {
                var device = StartOnCart(server, "7430000000001743");
                device.Run("scan 7290000000015");
                // Dumps are gathered across all four codes, since each dialog is dismissed with ok
                // before the next scan.
                var messages = "";
                // unknown, coupon (never sent), blocked for sale (407), no price (510)
                foreach (var code in new[] { "1234567", "9901000000001", "7290000000060", "7290000000077" })
                {
                    device.Run("scan " + code);
                    messages += device.Run("screen");
                    device.Run("ok");
                }
                var screen = device.Run("screen");
                device.Stop();
                Assert.Contains("dialogText TextView \"Item not found\"", messages);
                Assert.Contains("dialogText TextView \"Coupons are redeemed at the till, not in the app.\"", messages);
                Assert.Contains("dialogText TextView \"This item cannot be bought in the app.\"", messages);
                Assert.Contains("dialogText TextView \"This item has no price. Please ask a staff member.\"", messages);
                Assert.Contains("mainTotalTv CurrencyTextView \"5.9\"", screen);
                Assert.Contains("tvCartCounter TextView \"1\"", screen);
                Assert.DoesNotContain("[1]", screen);
            }
        }

        [Fact]
        public void RowButtonsAddAndRemoveOneAndATapOnALineRemovesItAfterItsConfirm()
        {
            using (var server = new BackendServer())
            {
                var device = StartOnCart(server, "7430000000001743");
                device.Run("scan 7290000000015");
                device.Run("scan 7290000000022");
                // Bread, the latest scan, is row 0, so index 0 targets it; two adds take it from 1
                // to 3.
                device.Run("tap ibAddButton 0");
                device.Run("tap ibAddButton 0");
                var added = device.Run("screen");
                device.Run("tap ibDeleteButton 0");
                var removed = device.Run("screen");
                Assert.Contains("[0] \"Bread\" | \"3\"", added);
                // 31.4 = 5.9 milk + 3 × 8.5 bread, which matches the 17 for two breads in the
                // offline test.
                Assert.Contains("mainTotalTv CurrencyTextView \"31.4\"", added);
                Assert.Contains("[0] \"Bread\" | \"2\"", removed);
                Assert.Contains("tvCartCounter TextView \"3\"", removed);
                // The row's delete button takes off one unit with no confirm: 3 = 2 bread + 1
                // milk.
                Assert.DoesNotContain("dialog:", removed);

                // A tap on the row asks to confirm; cancel keeps it as it was, then a tap on the
                // name view of the same row plus ok removes the line.
                device.Run("tap lvItemsList 0");
                var confirm = device.Run("screen");
                device.Run("cancel");
                var kept = device.Run("screen");
                device.Run("tap tvItemName 0");
                device.Run("ok");
                var screen = device.Run("screen");
                device.Stop();
                Assert.Contains("Remove this item from the cart?", confirm);
                Assert.Contains("[0] \"Bread\" | \"2\"", kept);
                // the whole line goes, whatever its quantity
                Assert.Contains("[0] \"Milk 1L\" | \"1\" | \"5.9\"", screen);
                Assert.DoesNotContain("[1]", screen);
                Assert.Contains("mainTotalTv CurrencyTextView \"5.9\"", screen);
            }
        }

        [Fact]
        public void ScansWhileOfflineAreKeptAndShownThenSentWithTheNextScanWhichListsTheRefused()
        {
            using (var server = new BackendServer())
            {
                var device = StartOnCart(server, "7430000000001743");
                device.Run("scan 7290000000015");
                // Two milk scans make one line of quantity 2, which is later deleted offline as a
                // whole.
                device.Run("scan 7290000000015");
                Online(server, false);
                // Offline, the item can't be looked up, so its row shows the raw barcode with
                // quantity 1 and a no-connection dialog is closed with ok.
                device.Run("scan 7290000000022");
                var first = device.Run("screen");
                device.Run("ok");
                device.Run("scan 1234567");
                device.Run("scan 7290000000022");
                // Row 2 is the milk line, the oldest; deleting it offline still asks for a
                // confirm.
                device.Run("tap lvItemsList 2");
                device.Run("ok");
                var offline = device.Run("screen");
                Assert.Contains("No connection. Your scans are kept", first);
                Assert.Contains("[0] \"7290000000022\" | \"1\"", first);
                Assert.DoesNotContain("dialog:", offline);
                // bread counted twice on one line; the unknown code is a line of its own; milk deleted offline
                Assert.Contains("[0] \"1234567\" | \"1\"", offline);
                Assert.Contains("[1] \"7290000000022\" | \"2\"", offline);
                Assert.DoesNotContain("Milk", offline);
                // 3 = 1 unknown code + 2 bread, with the milk gone.
                Assert.Contains("tvCartCounter TextView \"3\"", offline);

                Online(server, true);
                // The next online scan sends the kept scans: bread gets its name and price, and
                // the unknown code is refused and listed as not added instead of counted.
                device.Run("scan 7290000000084");
                var synced = device.Run("screen");
                // okButton closes the list of refused scans; the later dump must hold no popup.
                device.Run("tap okButton");
                var after = device.Run("screen");
                device.Stop();
                Assert.Contains("[0] \"Rice 1kg\" | \"1\"", synced);
                Assert.Contains("[1] \"Bread\" | \"2\" | \"17\"", synced);
                Assert.DoesNotContain("Milk", synced);
                // 26.9 = 17 bread + 9.9 rice; the count of 3 is rice + 2 bread, with the refused
                // code left out.
                Assert.Contains("mainTotalTv CurrencyTextView \"26.9\"", synced);
                Assert.Contains("tvCartCounter TextView \"3\"", synced);
                Assert.Contains("errorOfflineListView ListView", synced);
                Assert.Contains("[0] \"1234567\" | \"Not added\"", synced);
                Assert.DoesNotContain("popup:", after);
            }
        }

        [Fact]
        public void CheckoutWithOfflineScansWaitsForTheSyncThenOpensTheBoxScreen()
        {
            using (var server = new BackendServer())
            {
                // Runs once with every kept scan accepted and once with one refused, using
                // distinct trolleys so the two carts stay apart on the one server.
                foreach (var refused in new[] { false, true })
                {
                    var device = StartOnCart(server, refused ? "7430000000002743" : "7430000000001743");
                    device.Run("scan 7290000000015");
                    Online(server, false);
                    device.Run("scan " + (refused ? "1234567" : "7290000000091"));
                    device.Run("ok");
                    Online(server, true);
                    device.Run("tap checkoutButton");
                    // The wait lets the sync started by checkout finish before the screen is read.
                    device.Run("wait 2");
                    var screen = device.Run("screen");
                    // With a refused scan, checkout stays on the cart to show the refused list,
                    // and the box screen opens only after okButton and a further wait.
                    if (refused)
                    {
                        Assert.Contains("activity: com.mivalin.android.core.MainActivity", screen);
                        Assert.Contains("[0] \"1234567\" | \"Not added\"", screen);
                        device.Run("tap okButton");
                        device.Run("wait 1");
                        screen = device.Run("screen");
                    }
                    device.Stop();
                    Assert.Contains("activity: com.mivalin.android.core.GoToCheckoutView", screen);
                }
            }
        }
    }
}
