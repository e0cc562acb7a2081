using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AndroidDevice;
using Shared;

namespace Tests
{
    /// <summary>
    /// Starts the shopper app on the device and runs commands on it. Settings live in the process,
    /// so each start and stop clears them (a staff sign-in would change the screens of later tests).
    /// </summary>
    public static class ShopperDevice
    {
        /// <summary>The device folders of this run, under one folder that each run empties first.</summary>
        static readonly string Root = Path.Combine(Path.GetTempPath(), "app-tests-devices");

        static ShopperDevice()
        {
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }

        public static string NewDataFolder()
        {
            var folder = Path.Combine(Root, Guid.NewGuid().ToString("N"));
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

}
