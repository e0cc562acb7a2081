/*
 * Starts the shopper app on a device against a local backend and checks the first screen.
 * Restarting on the same data folder keeps the same order. With no server at the start, the app
 * offers a retry that signs in once a server listens on that port.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using AndroidDevice;
using Shared;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The shopper app from its launcher on the device stand-in, against the backend replacement.
    /// </summary>
    public class ShopperAppTests
    {
        [Fact]
        public void StartSignsInTheSameShopperAndShowsTheOrderWithAnEmptyCart()
        {
            using (var server = new BackendServer())
            {
                var data = ShopperDevice.NewDataFolder();
                var device = new Device();
                // The first start opens the cart screen, with no items and a non-empty order
                // number.
                var first = ShopperDevice.Start(device, server.Url, data);
                device.Stop();
                Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", first);
                Assert.Contains("tvItemsCount TextView \"0\"", first);
                Assert.NotEqual("", ShopperDevice.OrderNumber(first));

                // The restart reuses the data folder, so the order number must match.
                var second = ShopperDevice.Start(device, server.Url, data);
                device.Stop();
                Assert.Equal(ShopperDevice.OrderNumber(first), ShopperDevice.OrderNumber(second));
            }
        }

        [Fact]
        public void WithoutTheServerTheStartOffersARetryThatSignsInOnceItAnswers()
        {
            // Nothing listens on this port yet. A server is started on it later so the retry can
            // reach it.
            int port = BackendServer.FreePort();
            var device = new Device();
            var screen = ShopperDevice.Start(device, "http://127.0.0.1:" + port, ShopperDevice.NewDataFolder());
            Assert.Contains("activity: com.mivalin.android.core.SplashScreenView", screen);
            Assert.Contains("button1 Button \"Try again\"", screen);
            using (new BackendServer(port))
            {
                // Confirms Try again while the server is up, and the screen is captured before the
                // using block disposes the server.
                device.Run("ok");
                screen = device.Run("screen");
                device.Stop();
            }
            Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", screen);
            Assert.NotEqual("", ShopperDevice.OrderNumber(screen));
        }
    }
}
