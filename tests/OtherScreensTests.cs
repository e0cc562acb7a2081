/*
 * Drives view models directly through ExampleScreens, which boots a fresh app state against a
 * local backend server. Each Run call feeds its lines as console input while the given start
 * action runs. The tests check the order of view models shown, the printed alerts and the state
 * left in AppManager and on the server.
 */
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Shared;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The other screens' logic, and how the view models route a failed request by its status code, through the
    /// example's screens and the backend replacement.
    /// </summary>
    public class OtherScreensTests
    {
        [Fact]
        public void TheOtherScreensScanLookUpAddApproveAndStart()
        {
            using (var server = new BackendServer())
            {
                var screens = new ExampleScreens(server.Url);
                var views = screens.Views;
                var output = screens.Run(() => new iOSAppStart().Start(), "signIn {\"uuid\":\"other-screens\",\"profile\":{\"appVersion\":\"1.0\"}}");
                output += screens.Run(() => views.ShowViewModel(new MvxViewModelRequest<ScanViewModel>()), "set Barcode 7290000000053", "ok");
                // The item screen takes its item from LastScanned, so that value is set before the
                // screen is shown.
                AppManager.instance.LastScanned = "7290000000022";
                output += screens.Run(() => views.ShowViewModel(new MvxViewModelRequest<ItemViewModel>()), "AddtoCart");
                output += screens.Run(() => views.ShowViewModel(new MvxViewModelRequest<CartViewModel>()), "updateView", "AddtoCart");
                output += screens.Run(() => views.ShowViewModel(new MvxViewModelRequest<OperatorInterventionViewModel>()));
                var interventions = (OperatorInterventionViewModel)views.Current;
                // Selecting the one pending intervention clears it from the list and from the
                // server's unapproved list.
                output += screens.Run(() => interventions.Interventions.Single().InterventionSelectedCommand.Execute());
                output += screens.Run(() => views.ShowViewModel(new MvxViewModelRequest<AdminConsoleSplashScreenViewModel>()));
                output += screens.Run(() => ((AdminConsoleSplashScreenViewModel)views.Current).MoveForward());

                Assert.Equal(new[] { "SplashScreenViewModel", "ScanViewModel", "MainViewModel", "ItemViewModel", "CartViewModel", "MainViewModel",
                    "OperatorInterventionViewModel", "AdminConsoleSplashScreenViewModel", "AdminConsoleSignInViewModel" }, screens.Shown());
                Assert.Contains("The item was added to your cart.", output);
                Assert.Contains("ItemName=\"Bread\"", output);
                var order = AppManager.instance.appUser.activeOrder;
                // Two lines but 3 units, so one of the adds went to a line already in the order.
                Assert.Equal(new[] { "7290000000053", "7290000000022" }, order.items.Select(i => i.item.barcode));
                Assert.Equal(3, order.totalItems);
                Assert.Empty(interventions.Interventions);
                Assert.Empty(screens.Server("/services/admin/unapproved"));
                // The setup leaves ZebraApp registered as the application in the MvvmCross
                // container.
                Assert.IsType<ZebraApp>(Mvx.Resolve<IMvxApplication>());
            }
        }

        [Fact]
        public void AFailedRequestIsRoutedByItsStatusCode()
        {
            using (var server = new BackendServer())
            {
                var screens = new ExampleScreens(server.Url);
                // The blocked sign-in's alert is closed with ok before the second sign-in
                // succeeds; the item and cart lookups that follow fail, and their alerts are
                // closed with ok.
                var output = screens.Run(() => new MvxAppStart<GarnonoSplashScreenViewModel>().Start(), "signIn {\"name\":\"Blocked\"}", "ok",
                    "signIn {\"name\":\"Noa\"}", "GetItem 7290000000091", "GetCart 7439999999999743", "ok");
                AppManager.instance.LastScanned = "7290000009999";
                // The item screen fails on the unknown LastScanned barcode, then the same barcode
                // typed on a scan screen fails again.
                output += screens.Run(() => screens.Views.ShowViewModel(new MvxViewModelRequest<ItemViewModel>()), "ok", "set Barcode 7290000009999", "ok");

                Assert.Contains("[alert] Access blocked. Please contact the store manager. (OK)", output);
                Assert.Contains("[alert] This cart is not valid. (OK)", output);
                Assert.Contains("[alert] Item not found (OK)", output);
                Assert.Contains("[alert] Item not found. (OK)", output);
                Assert.Equal(new[] { "GarnonoSplashScreenViewModel", "GarnonoMainViewModel", "GarnonoScanViewModel", "ItemViewModel", "ScanViewModel", "ScanViewModel" },
                    screens.Shown());
                // Shown[2] is the scan screen opened after sign-in; its ItemName stays null after
                // the failed lookup.
                Assert.Null(((GarnonoScanViewModel)screens.Views.Shown[2]).ItemName);
                Assert.Equal("Noa", AppManager.instance.sampler.name);
                // Only the accepted sign-in's name is kept, and the cart stays null because its
                // request was refused.
                Assert.Null(AppManager.instance.Cart);
            }
        }
    }
}
