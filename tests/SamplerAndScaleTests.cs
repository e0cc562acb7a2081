/*
 * Runs the sampler and scale apps' view models through scripted commands against a local backend.
 * It checks the view models shown, the text the commands printed, and the samples and weights the
 * backend then holds. ExampleScreens.Run takes an app start and a command list and returns the
 * printed output. Server reads or posts backend paths. The sampler rules under test are the weight
 * range against the previous sample, a minimum weight and a cap on samples per item.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Cirrious.MvvmCross.ViewModels;
using Shared;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sampler and scale view models through the example's screens and the backend replacement.
    /// </summary>
    public class SamplerAndScaleTests
    {
        /// <summary>
        /// Hebrew warnings the sampler prints: the weight differs greatly from the previous
        /// sample's, the item is too light, and this item has no samples left so a new one must be
        /// scanned. The tests count them in the output.
        /// </summary>
        const string TooDifferent = "המשקל שונה משמעותית מהמשקל של המוצר הקודם, אנא בדוק את המשקל";
        const string TooLight = "המוצר קל מדי, אנא בדוק את המשקל";
        const string NoMoreSamples = "הסתיימו הסריקות למוצר זה, אנא סרוק מוצר חדש";

        /// <summary>
        /// The sampler app starts through its own app-start class.
        /// </summary>
        static void StartSampler()
        {
            new CustomWeightAppStart().Start();
        }

        static void StartScale()
        {
            // The scale app starts directly at GarnonoSplashScreenViewModel through MvvmCross's
            // generic start.
            new MvxAppStart<GarnonoSplashScreenViewModel>().Start();
        }

        static int Count(string text, string part)
        {
            // Counts non-overlapping literal matches. Regex.Escape stops any special characters in
            // part from being read as a pattern.
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        [Fact]
        public void TheSamplerAppRecordsATypedWeightOfTheSignedInSamplerAndDeletesTheLast()
        {
            using (var server = new BackendServer())
            {
                var screens = new ExampleScreens(server.Url);
                // Noa signs in, then the sampler is changed to Yossi before scanning. 1010 and
                // 1030 are entered and DeleteLast removes 1030. The item is then opened again to
                // read its state.
                screens.Run(StartSampler, "Noa", "ChangeSampler", "Yossi", "GoScan", "set Barcode 7290000000084", "AddtoSample",
                    "ManualSample", "1010", "ManualSample", "1030", "DeleteLast", "Cancel", "ManualBarcode", "7290000000084", "AddtoSample");

                Assert.Equal(new[] { "ExtendedSplashScreenViewModel", "ExtendedMainViewModel", "ExtendedScanViewModel", "ExtendedItemAppViewModel",
                    "ExtendedItemViewModel", "ExtendedMainViewModel", "ExtendedItemAppViewModel", "ExtendedItemViewModel" }, screens.Shown());
                var sample = screens.Server("/services/item?barcode=7290000000084")["weightSignature"]["samples"].Single();
                Assert.Equal(1010, (double)sample["weight"]);
                // Signing Yossi in again must return the id the sample was stored with.
                Assert.Equal((long)screens.Server("/services/v2/sampler/signin", "{\"name\":\"Yossi\"}")["id"], (long)sample["samplerId"]);
                var item = (ExtendedItemViewModel)screens.Views.Current;
                Assert.Equal("1010", item.LastItemWeight);
                // After the delete, the item's last weight and count reflect only 1010.
                Assert.Equal(1, item.NumberOfSamples);
            }
        }

        [Fact]
        public void TheScaleAppRecordsASampleAndATrolleyWeight()
        {
            using (var server = new BackendServer())
            {
                var screens = new ExampleScreens(server.Url);
                // Gives the box a reading of 15250, which the cart's stored weight and the box
                // view's LastItemWeight are then expected to equal.
                screens.Server("/stub/box/2110000000001211/adjustment", "15250");
                // 1234 opens settings, where the language is switched; the price is expected as
                // 3.2 under both labels. Keypad 3 then 5 builds 35. A manual 36 is added and then
                // deleted, so only 35 stays. The cart is then weighed on the box.
                var output = screens.Run(StartScale, "GoSettings", "1234", "ChangeHebLangauge", "signIn {\"name\":\"Noa\"}", "GetItem 7290000000091", "GoMain",
                    "ChangeEngLangauge", "GoSettings", "1234", "back", "GoScan", "GetItem 7290000000091", "GoWeight", "KeyPadClick 3", "KeyPadClick 5",
                    "Add", "AddManualWeight", "36", "DeleteLast", "GoScan", "GetCart 7430000000002743", "GoWeight", "GetWeight 2110000000001211", "GoWeight");

                Assert.Equal(new[] { "GarnonoSplashScreenViewModel", "GarnonoMainViewModel", "GarnonoMainViewModel", "GarnonoScanViewModel", "GarnonoMainViewModel",
                    "GarnonoMainViewModel", "SettingsViewModel", "GarnonoScanViewModel", "GarnonoWeightViewModel", "GarnonoScanViewModel", "GarnonoBoxViewModel" }, screens.Shown());
                Assert.Contains("ItemPrice=\"מחיר - 3.2\"", output);
                Assert.Contains("ItemPrice=\"Price - 3.2\"", output);
                Assert.Equal(new[] { 35.0 }, screens.Samples("7290000000091"));
                Assert.Equal(15250, (double)screens.Server("/services/cart?barcode=7430000000002743")["weight"]);
                Assert.Equal("Current weight - 15250", ((GarnonoBoxViewModel)screens.Views.Current).LastItemWeight);
                // No command may print an error line.
                Assert.DoesNotContain("error:", output);
            }
        }

        [Fact]
        public void TheSamplerTakesANumberOrAScaleReadingAsAWeightAndItsCancelledPromptsChangeNothing()
        {
            using (var server = new BackendServer())
            {
                var screens = new ExampleScreens(server.Url);
                // The first barcode prompt is cancelled and nothing changes. The second
                // AddtoSample takes a reading that draws the too-light warning once, and ok
                // dismisses it. "abc" is not a number and stores nothing. Then 1000 is stored.
                var output = screens.Run(StartSampler, "Noa", "ManualBarcode", "cancel", "ManualBarcode", "7290000000084", "AddtoSample",
                    "AddtoSample", "ok", "ManualSample", "abc", "ManualSample", "1000");

                Assert.Equal(new[] { "ExtendedSplashScreenViewModel", "ExtendedMainViewModel", "ExtendedItemAppViewModel", "ExtendedItemViewModel" }, screens.Shown());
                Assert.Equal(1, Count(output, TooLight));
                Assert.DoesNotContain("error:", output);
                Assert.Equal(new[] { 1000.0 }, screens.Samples("7290000000084"));
            }
            // No server listens on this free port. Cancelling the prompt at start must leave the
            // configured address as it was.
            var url = "http://127.0.0.1:" + BackendServer.FreePort();
            new ExampleScreens(url).Run(StartSampler, "Noa", "cancel");
            Assert.Equal(url, AppManager.instance.settings.serverIP);
        }

        [Fact]
        public void ASamplerWeightIsCheckedAgainstTheLastWithinFortyPercentAndAtLeastFiveAndAnItemTakesThirtyFive()
        {
            using (var server = new BackendServer())
            {
                var screens = new ExampleScreens(server.Url);
                // Preloads 33 samples of 1000, which the asserts read back under barcode
                // 7290000000084, so two more reach the cap of thirty-five.
                for (int i = 0; i < 33; i++)
                    screens.Server("/services/sample/item/8", "{\"weight\":1000}");
                // 1401 is 40.1% above 1000 and is refused. 599, read from the item weight text, is
                // 40.1% below and is refused too. 1400, exactly 40% above, is accepted. 4 is below
                // five. 840 is exactly 40% below the new last sample of 1400, so it is accepted as
                // the 35th, which brings the first no-more-samples warning. Opening the full item
                // again brings the second. On the other item, 4 is too light again and 5 is kept.
                var output = screens.Run(StartSampler, "Noa", "ManualBarcode", "7290000000084", "AddtoSample",
                    "ManualSample", "1401", "ok", "set ItemWeight 599g", "AddtoSample", "ok", "ManualSample", "1400",
                    "ManualSample", "4", "ok", "ManualSample", "840", "ok",
                    "ManualBarcode", "7290000000084", "AddtoSample", "ok",
                    "ManualBarcode", "7290000000091", "AddtoSample", "ManualSample", "4", "ok", "ManualSample", "5");

                Assert.Equal(2, Count(output, TooDifferent));
                Assert.Equal(2, Count(output, TooLight));
                Assert.Equal(2, Count(output, NoMoreSamples));
                // Only 1400 and 840 join the 33 preloaded samples.
                Assert.Equal(Enumerable.Repeat(1000.0, 33).Concat(new[] { 1400.0, 840.0 }), screens.Samples("7290000000084"));
                Assert.Equal(new[] { 5.0 }, screens.Samples("7290000000091"));
                // This window shows the app going back to the main view after the 35th sample and
                // again after the full item is opened.
                Assert.Equal(new[] { "ExtendedItemViewModel", "ExtendedMainViewModel", "ExtendedItemAppViewModel", "ExtendedItemViewModel", "ExtendedMainViewModel" },
                    screens.Shown().Skip(3).Take(5));
            }
        }

        [Fact]
        public void TheScaleKeypadBuildsTheWeightAndOnlyANonZeroNumberIsSent()
        {
            using (var server = new BackendServer())
            {
                var screens = new ExampleScreens(server.Url);
                // Builds a weight on the keypad, clears it and builds 35.5, then sends it. Add is
                // then pressed on the reset field, and again on "..". Finally the manual weight
                // prompt is cancelled.
                var output = screens.Run(StartScale, "signIn {\"name\":\"Noa\"}", "GetItem 7290000000091", "GoWeight",
                    "KeyPadClick 0", "KeyPadClick 3", "KeyPadClick C", "KeyPadClick 0", "KeyPadClick 3", "KeyPadClick 5", "KeyPadClick .", "KeyPadClick 5", "Add",
                    "Add", "ok", "KeyPadClick .", "KeyPadClick .", "Add", "ok", "AddManualWeight", "cancel");

                // Takes every ItemWeight value the weight view model prints, in order.
                var weights = Regex.Matches(output, "GarnonoWeightViewModel: .*ItemWeight=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value);
                // A leading zero is replaced by the next digit, C resets to 0, and the field goes
                // back to 0 once 35.5 is sent. Dots are taken as typed, so ".." is only refused
                // when added.
                Assert.Equal(new[] { "0", "3", "0", "3", "35", "35.", "35.5", "0", ".", ".." }, weights);
                // Add on 0 asks for a weight and ".." is refused as invalid. Neither is stored,
                // and the cancelled prompt adds nothing, leaving only 35.5.
                Assert.Contains("Weigh the item or enter its weight.", output);
                Assert.Contains("Invalid weight.", output);
                Assert.Equal(new[] { 35.5 }, screens.Samples("7290000000091"));
            }
        }
    }
}
