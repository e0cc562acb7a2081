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
        static string NewDataFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static string StartApp(Device device, string serverUrl, string dataFolder)
        {
            AppManager.instance.settings.serverIP = serverUrl;
            device.IdleTimeoutMs = 15000;
            device.Start(typeof(com.mivalin.android.telbevel.Setup).Assembly.Location, dataFolder);
            return device.Run("screen");
        }

        static string OrderNumber(string screen)
        {
            return Regex.Match(screen, "orderIdTv TextView \"(\\d+)\"").Groups[1].Value;
        }

        [Fact]
        public void StartSignsInTheSameShopperAndShowsTheOrderWithAnEmptyCart()
        {
            using (var server = new BackendServer())
            {
                var data = NewDataFolder();
                var device = new Device();
                var first = StartApp(device, server.Url, data);
                device.Stop();
                Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", first);
                Assert.Contains("tvItemsCount TextView \"0\"", first);
                Assert.NotEqual("", OrderNumber(first));

                var second = StartApp(device, server.Url, data);
                device.Stop();
                Assert.Equal(OrderNumber(first), OrderNumber(second));
            }
        }

        [Fact]
        public void WithoutTheServerTheStartOffersARetryThatSignsInOnceItAnswers()
        {
            int port = BackendServer.FreePort();
            var device = new Device();
            var screen = StartApp(device, "http://127.0.0.1:" + port, NewDataFolder());
            Assert.Contains("activity: com.mivalin.android.core.SplashScreenView", screen);
            Assert.Contains("button1 Button \"Try again\"", screen);
            using (new BackendServer(port))
            {
                device.Run("ok");
                screen = device.Run("screen");
                device.Stop();
            }
            Assert.Contains("activity: com.mivalin.android.core.ScanCartActivity", screen);
            Assert.NotEqual("", OrderNumber(screen));
        }
    }
}
