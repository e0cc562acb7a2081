using Android.App;
using Android.Content.PM;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The active orders of the chosen store with the search by order number; a row tap takes
    /// the order over, which the view model has no command for.
    /// </summary>
    [Activity(Label = "AdminDashboardView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdminDashboardView : BaseView<AdminDashboardViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.AdminDashboard_root);
            overrideFonts(root: false);

            var ordersListView = FindViewById<MvxListView>(Resource.Id.adminLastOrdersLv);
            ordersListView.ItemClick = new MvxCommand<OrderSearchResult>(order => ViewModel.navigateToAdminOrderView(order));
        }
    }
}
