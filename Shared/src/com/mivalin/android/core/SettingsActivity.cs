/*
 * Shows the settings layout once its view model is set. It replaces the back key's default
 * behavior with a request to show the main view model.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Acr.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared;

namespace com.mivalin.android.core
{
	[Activity(Label = "SettingsActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsActivity : BaseView<SettingsViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            SetContentView(Resource.Layout.settings);
        }

        public override void OnBackPressed()
        {
            // The base method is not called, so the back key does not itself finish this activity.
            // Leaving the screen depends on the main view model request made here.
            IMvxViewDispatcher _viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            _viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
        }
    }
}
