/*
 * Acts as an exit point: as soon as its view model is set, it calls FinishAffinity to close this
 * activity and those below it in the task. NoHistory keeps it off the back stack.
 */
using Android.Content.PM;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared;

namespace com.mivalin.android.core
{
    [Android.App.Activity(Label = "ExitAppView", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class ExitAppView : BaseView<ExitAppViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            FinishAffinity();
        }
    }
}
