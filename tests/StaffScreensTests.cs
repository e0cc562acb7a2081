/*
 * Signs staff in on the shopper's device after a shopper has filled an order, then drives the
 * store picker, the dashboard and the order rescan, checking their text. Every test fills its
 * order with ShopperWithItems and opens the password prompt with three taps on the logo. It calls
 * ShopperDevice.Stop in finally, so the staff sign-in is undone even when an assert fails. With
 * 5678 the till button stays hidden until every unit is rescanned; with 1234 it shows at once.
 */
using AndroidDevice;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Staff on the shopper's device: the store picker, the dashboard of the store's orders,
    /// the rescan of an order and its push to the till, and the settings behind the password.
    /// </summary>
    public class StaffScreensTests
    {
        /// <summary>
        /// Barcodes the backend knows. Milk costs 5.9 and bread 8.5, which is where the dashboard
        /// totals of 22.9 and 17 come from.
        /// </summary>
        const string Trolley = "7430000000001743", Milk = "7290000000015", Bread = "7290000000022";

        static string StaffSignIn(Device device, string password)
        {
            // Three taps on the logo open the password prompt. The answer goes into it and the
            // resulting screen is returned.
            return ShopperDevice.Run(device, "tap settingsLogo", "tap settingsLogo", "tap settingsLogo", "answer " + password, "screen");
        }

        [Fact]
        public void OperatorRescansTheOrderPushesItToTheTillAndSavesTheServerAddress()
        {
            using (var server = new BackendServer())
            {
                var device = new Device();
                try
                {
                    var cart = ShopperDevice.ShopperWithItems(device, server.Url, ShopperDevice.NewDataFolder(), Trolley, Milk, Bread, Bread);
                    var order = ShopperDevice.OrderNumber(cart);
                    Assert.Contains("[0] \"Bread\"", cart);

                    // 5678 opens the operator's store picker.
                    var stores = StaffSignIn(device, "5678");
                    Assert.Contains("activity: com.mivalin.android.core.OperatorStorePickerView", stores);
                    Assert.Contains("[0] \"Mivalin Centre\"", stores);
                    var dashboard = ShopperDevice.Run(device, "tap listView1 0", "screen");
                    // Each row shows the order number, its units and its total: 3 units and 5.9 +
                    // 8.5 + 8.5 = 22.9.
                    Assert.Contains("[0] \"" + order + "\" | \"3\" | \"22.9\"", dashboard);

                    var rescan = ShopperDevice.Run(device, "tap adminLastOrdersLv 0", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.AdminOrderView", rescan);
                    // Rows read name, units ordered and units scanned, with every scanned count
                    // starting at 0. The till button is gone.
                    Assert.Contains("[0] \"Milk 1L\" | \"1\" | \"0\"", rescan);
                    Assert.Contains("[1] \"Bread\" | \"2\" | \"0\"", rescan);
                    Assert.Contains("pushToPosBtn Button \"Send to till\" gone", rescan);

                    // After these scans every unit is counted: milk 1 of 1 and bread 2 of 2. That
                    // brings the done dialog and shows the till button.
                    var done = ShopperDevice.Run(device, "scan " + Bread, "scan 15", "scan " + Bread, "screen");
                    Assert.Contains("[0] \"Milk 1L\" | \"1\" | \"1\"", done);
                    Assert.Contains("[1] \"Bread\" | \"2\" | \"2\"", done);
                    Assert.Contains("dialogText TextView \"All items have been scanned.\"", done);
                    // The newline right after the label means no "gone" flag follows, so the
                    // button is visible.
                    Assert.Contains("pushToPosBtn Button \"Send to till\"\n", done);
                    Assert.Contains("dialogText TextView \"The order was sent to the till.\"", ShopperDevice.Run(device, "ok", "tap pushToPosBtn", "screen"));

                    // ok dismisses the sent dialog. 1234 opens settings, and the local-server
                    // button fills in a preset address.
                    var settings = ShopperDevice.Run(device, "ok", "tap navBtnLayout", "tap settingsLayout", "answer 1234", "tap localServerBtn", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.SettingsActivity", settings);
                    Assert.Contains("etServerIP EditText \"http://192.168.1.111:8081\"", settings);
                    // Replaces the preset with the test server's address. Saving returns to the
                    // main screen with the same order.
                    var saved = ShopperDevice.Run(device, "type etServerIP " + server.Url, "tap submitBtn", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.MainActivity", saved);
                    Assert.Equal(order, ShopperDevice.OrderNumber(saved));

                    // Checkout and then back twice lands on GoToCheckoutView, whose own back
                    // button leads to the main screen.
                    var returned = ShopperDevice.Run(device, "tap checkoutButton", "back", "back", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.GoToCheckoutView", returned);
                    Assert.Contains("activity: com.mivalin.android.core.MainActivity", ShopperDevice.Run(device, "tap g2coBackBtnLayout", "screen"));
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
            }
        }

        [Fact]
        public void StaffNeedTheRightPasswordAndSeeTheChosenStoresOrdersFoundByTheStartOfTheirNumber()
        {
            using (var server = new BackendServer())
            {
                var device = new Device();
                try
                {
                    var order = ShopperDevice.OrderNumber(ShopperDevice.ShopperWithItems(device, server.Url, ShopperDevice.NewDataFolder(), Trolley, Bread, Bread));
                    // 0000 is refused and the prompt stays open, so the next answer goes into it.
                    Assert.Contains("message TextView \"Wrong password. Try again\"", StaffSignIn(device, "0000"));
                    ShopperDevice.Run(device, "answer 1234");

                    // The second store has no orders and no rows.
                    var north = ShopperDevice.Run(device, "tap listView1 1", "screen");
                    Assert.Contains("textViewOrderCount TextView \"0\"", north);
                    Assert.DoesNotContain("[0]", north);

                    var centre = ShopperDevice.Run(device, "back", "tap listView1 0", "screen");
                    Assert.Contains("adminNameTv TextView \"Admin 1\"", centre);
                    // 2 units at 8.5 each make 17.
                    Assert.Contains("[0] \"" + order + "\" | \"2\" | \"17\"", centre);
                    // Search matches the start of the order number: "9" finds nothing, while the
                    // first two digits find the order.
                    Assert.DoesNotContain("[0]", ShopperDevice.Run(device, "type searchView 9", "screen"));
                    Assert.Contains("[0] \"" + order + "\"", ShopperDevice.Run(device, "type searchView " + order.Substring(0, 2), "screen"));
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
            }
        }

        [Fact]
        public void AdminMayPushAtOnceAndTheRescanCountsOnlyTheOrdersUnitsOnce()
        {
            using (var server = new BackendServer())
            {
                var device = new Device();
                try
                {
                    ShopperDevice.ShopperWithItems(device, server.Url, ShopperDevice.NewDataFolder(), Trolley, Milk, Bread);
                    StaffSignIn(device, "1234");
                    var rescan = ShopperDevice.Run(device, "tap listView1 0", "tap adminLastOrdersLv 0", "screen");
                    // With 1234 the till button shows before any scan.
                    Assert.Contains("pushToPosBtn Button \"Send to till\"\n", rescan);

                    // A barcode the backend knows, but not in this order, is reported as not
                    // found.
                    var unknown = ShopperDevice.Run(device, "scan 7290000000084", "screen");
                    Assert.Contains("dialogText TextView \"Item not found.\"", unknown);
                    // The second milk scan is refused, since the order has only one unit of milk.
                    var over = ShopperDevice.Run(device, "ok", "scan " + Milk, "scan " + Milk, "screen");
                    Assert.Contains("dialogText TextView \"All units of this item are already scanned.\"", over);
                    Assert.Contains("[0] \"Milk 1L\" | \"1\" | \"1\"", over);
                    Assert.Contains("[1] \"Bread\" | \"1\" | \"0\"", over);

                    // Pushes with the bread still unscanned, then opens the order again. That is
                    // refused with the already-sent dialog, and the app stays on the dashboard.
                    var again = ShopperDevice.Run(device, "ok", "tap pushToPosBtn", "ok", "back", "tap adminLastOrdersLv 0", "screen");
                    Assert.Contains("activity: com.mivalin.android.core.AdminDashboardView", again);
                    Assert.Contains("dialogText TextView \"This order was already sent to the till.\"", again);
                }
                finally
                {
                    ShopperDevice.Stop(device);
                }
            }
        }
    }
}
