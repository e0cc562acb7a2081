/*
 * Drives the shopper app on a device through checkout and card payment against a local backend,
 * then asserts on the text dumps the device returns for each screen. Start launches the app on a
 * data folder, and a later Start on the same folder keeps what the app stored there; that is how
 * the saved-card tests see a card from an earlier run. ShopAndCheckOut and PayByCard replay fixed
 * command sequences. Until polls the screen because the invoice image arrives on its own thread.
 * Each test stops the device before asserting, so only the captured strings are checked.
 */
using System;
using System.IO;
using System.Text;
using AndroidDevice;
using Shared;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Paying in the app by card (UserDetailsView → Payment3DSecureView → OkStatusView or ErrorStatusView) and with the
    /// saved card (SavedPaymentUserView), on the device stand-in from the app's start, against the backend replacement.
    /// </summary>
    public class PaymentScreensTests
    {
        /// <summary>
        /// Month and two-digit year, three years after the day the tests run, so the expiry check
        /// accepts it on any run date. "MMyy" gives four digits with no slash, which the field
        /// shows as MM/YY, as 0120 showing as 01/20 proves below.
        /// </summary>
        static readonly string Expiry = DateTime.Today.AddYears(3).ToString("MMyy");

        /// <summary>
        /// Returns the device with the app already on its first screen. The screen text from the
        /// start is dropped; callers read later screens through Run.
        /// </summary>
        static Device Start(BackendServer server, string data)
        {
            var device = new Device();
            ShopperDevice.Start(device, server.Url, data);
            return device;
        }

        /// <summary>Milk and bread into the trolley, check-out at its store's smart box: the screen that follows.</summary>
        static string ShopAndCheckOut(Device device)
        {
            // The first scan is the trolley and the next two are milk and bread. After checkout,
            // the last scan is the store's box. Milk costs 5.9 and bread 8.5, which follows from
            // the staff tests' order totals of 22.9 and 17, so the details screen shows 14.40.
            foreach (var command in new[] { "scan 7430000000001743", "scan 7290000000015", "scan 7290000000022", "tap checkoutButton", "scan 2110000000001211" })
                device.Run(command);
            return device.Run("screen");
        }

        static string PayByCard(Device device, string number, bool saveCard = true)
        {
            // The save-card box starts ticked, so one tap clears it. The refused-card test relies
            // on this to pay without keeping the card.
            if (!saveCard)
                device.Run("tap checkBox");
            device.Run("type cardNoEditText " + number);
            device.Run("type cardExpEditText " + Expiry);
            device.Run("type cardCvvEditText 123");
            // The payment starts only on a swipe of the submit slider.
            device.Run("swipe submitBtn");
            // Waits for either the success screen's invoice image or the refusal screen's error
            // text, so the same helper serves both outcomes.
            return Until(device, "invoicepdfview ScaleImageView image=bitmap", "errorTextView");
        }

        /// <summary>The screen once it shows one of the texts (the invoice image comes on a thread of its own).</summary>
        static string Until(Device device, params string[] texts)
        {
            var screen = device.Run("screen");
            // Polls at most 40 times with 0.25 s waits, about ten seconds in all. If no text ever
            // appears, the last screen is returned anyway and the caller's asserts fail on it. The
            // wait command's own output is kept in front of the screen, so anything it prints is
            // searched too.
            for (int i = 0; i < 40 && Array.TrueForAll(texts, t => !screen.Contains(t)); i++)
                screen = device.Run("wait 0.25") + device.Run("screen");
            return screen;
        }

        [Fact]
        public void PaysByCardThroughThe3DSecurePageAndSharesTheInvoice()
        {
            using (var server = new BackendServer())
            {
                // Each test gets a fresh data folder, so no card or order from another test can
                // show up.
                var data = ShopperDevice.NewDataFolder();
                var device = Start(server, data);
                device.Run("tap eulaApproveBtn");
                var details = ShopAndCheckOut(device);
                var ok = PayByCard(device, "4111111111111111");
                // Sharing must offer the invoice as a PDF. The file it writes lands in the data
                // folder's external cache, which is read after the device stops.
                var share = device.Run("tap shareLayout");
                device.Stop();

                Assert.Contains("activity: com.mivalin.android.core.UserDetailsView", details);
                Assert.Contains("amountText CurrencyTextView \"14.40\"", details);
                Assert.Contains("activity: com.mivalin.android.core.OkStatusView", ok);
                Assert.Contains("invoicepdfview ScaleImageView image=bitmap", ok);
                Assert.Contains("application/pdf", share);
                var pdf = File.ReadAllBytes(Path.Combine(data, "external", "cache", "invoice.pdf"));
                // The first four bytes must be the PDF signature.
                Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            }
        }

        [Fact]
        public void TheNextShoppingIsPaidWithTheSavedCard()
        {
            using (var server = new BackendServer())
            {
                var data = ShopperDevice.NewDataFolder();
                var device = Start(server, data);
                device.Run("tap eulaApproveBtn");
                ShopAndCheckOut(device);
                // The save box is left ticked, so this card is stored in the data folder.
                PayByCard(device, "5555555555554444");
                device.Stop();

                // The restart reuses the folder, so there is no EULA tap this time, and checkout
                // opens the saved-card screen instead of the card form.
                device = Start(server, data);
                var saved = ShopAndCheckOut(device);
                // On the saved-card screen, one swipe pays and no card field is typed.
                device.Run("swipe submitBtn");
                var ok = Until(device, "invoicepdfview ScaleImageView image=bitmap", "errorTextView");
                device.Stop();

                Assert.Contains("activity: com.mivalin.android.core.Views.SavedPaymentUserView", saved);
                // The saved card shows its first six and last four digits, with the middle six
                // masked.
                Assert.Contains("lastCardTv TextView \"555555XXXXXX4444\"", saved);
                Assert.Contains("activity: com.mivalin.android.core.OkStatusView", ok);
                Assert.Contains("invoicepdfview ScaleImageView image=bitmap", ok);
            }
        }

        [Fact]
        public void CardDetailsAreCheckedOnTheDeviceBeforeTheSlideStartsThePayment()
        {
            using (var server = new BackendServer())
            {
                var device = Start(server, ShopperDevice.NewDataFolder());
                device.Run("tap eulaApproveBtn");
                ShopAndCheckOut(device);
                // Gathers the screen after every step. The asserts run on the joined text, so each
                // expected error only has to appear at some step.
                var steps = new StringBuilder();
                // Optionally types into one field, then swipes and records the screen. Passing
                // null swipes with the fields as they are.
                Action<string> swipe = command =>
                {
                    if (command != null)
                        device.Run(command);
                    device.Run("swipe submitBtn");
                    steps.AppendLine(device.Run("screen"));
                };
                // Swipes with every field empty, which brings the required-field errors and the
                // MM/YY hint error.
                swipe(null);
                // Twelve digits, typed with spaces, are shown dashed in fours and refused.
                swipe("type cardNoEditText 4111 1111 1111");
                // The field keeps only sixteen digits and shows them as 4111-1111-1111-1111 with
                // no error in the matched text. This also shows that typing replaces the earlier
                // number rather than appending to it.
                swipe("type cardNoEditText 4111 1111 1111 1111 9999");
                // The expiry is checked while typing, so this step records the screen without
                // swiping. 13 is not a month.
                steps.AppendLine(device.Run("type cardExpEditText 13") + device.Run("screen"));
                // Shown as 01/20, a month long past, and refused.
                swipe("type cardExpEditText 0120");
                // 12/3 is one digit short of a year.
                swipe("type cardExpEditText 12/3");
                swipe("type cardExpEditText " + Expiry);
                // With a valid expiry, a two-digit CVV is still refused. The payment never starts,
                // so neither status screen appears in any step.
                swipe("type cardCvvEditText 12");
                var all = steps.ToString();
                device.Stop();

                Assert.DoesNotContain("activity: com.mivalin.android.core.OkStatusView", all);
                Assert.DoesNotContain("activity: com.mivalin.android.core.ErrorStatusView", all);
                Assert.Contains("cardNoEditText EditText hint=\"Card number\" error=\"Please enter the card number\"", all);
                Assert.Contains("cardNoEditText EditText \"4111-1111-1111\" error=\"Invalid card number\"", all);
                Assert.Contains("cardNoEditText EditText \"4111-1111-1111-1111\"", all);
                Assert.Contains("cardExpEditText EditText hint=\"MM/YY\" error=\"Invalid expiry date (MM/YY)\"", all);
                Assert.Contains("cardExpEditText EditText \"13\" error=\"Invalid expiry date (MM/YY)\"", all);
                Assert.Contains("cardExpEditText EditText \"01/20\" error=\"Invalid expiry date (MM/YY)\"", all);
                Assert.Contains("cardExpEditText EditText \"12/3\" error=\"Invalid expiry date (MM/YY)\"", all);
                Assert.Contains("cardCvvEditText EditText hint=\"CVV\" error=\"Please enter the CVV\"", all);
                Assert.Contains("cardCvvEditText EditText \"12\" error=\"The CVV must have 3 digits\"", all);
            }
        }

        [Fact]
        public void ARefusedCardShowsTheGatewaysReasonAndTryAgainPaysWithACardThatIsNotKept()
        {
            using (var server = new BackendServer())
            {
                var data = ShopperDevice.NewDataFolder();
                var device = Start(server, data);
                device.Run("tap eulaApproveBtn");
                ShopAndCheckOut(device);
                // The gateway refuses this card, and its reason is expected on the error screen.
                var refused = PayByCard(device, "7111111111111114");
                // Try again goes back to the card form.
                device.Run("tap tryAgain");
                var again = device.Run("screen");
                // Pays with the save box cleared.
                var ok = PayByCard(device, "5555555555554444", saveCard: false);
                device.Stop();

                // The restart on the same folder leads checkout to the card form, not the
                // saved-card screen, so neither the refused card nor the unsaved one was kept.
                device = Start(server, data);
                var next = ShopAndCheckOut(device);
                device.Stop();

                Assert.Contains("activity: com.mivalin.android.core.ErrorStatusView", refused);
                Assert.Contains("errorTextView TextView \"This card type is not accepted.\"", refused);
                Assert.Contains("activity: com.mivalin.android.core.UserDetailsView", again);
                Assert.Contains("activity: com.mivalin.android.core.OkStatusView", ok);
                Assert.Contains("invoicepdfview ScaleImageView image=bitmap", ok);
                Assert.Contains("activity: com.mivalin.android.core.UserDetailsView", next);
            }
        }
    }
}
