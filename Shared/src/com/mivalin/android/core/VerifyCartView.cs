/*
 * Shows a bundled verification page in a WebView while the view model works. A back press cancels
 * that work through the view model's token sources before returning to the main view model.
 * NoHistory keeps this activity out of the back stack once the user leaves it.
 */
using Android.App;
using Android.Content.PM;
using Android.Widget;
using Android.OS;
using Android.Views;
using Shared;
using Android.Views.Animations;
using Android.Webkit;
using Android.Text;
using Android.Runtime;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Cirrious.CrossCore;
using System.Collections.Generic;
using System.Threading;

namespace com.mivalin.android.core {
    [Activity(Label = "VerifyCartView", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class VerifyCartView : MenuableActivity<VerifyCartViewModel>, View.IOnTouchListener {

          protected override void OnViewModelSet()
		{
			base.OnViewModelSet();
			this.Window.ClearFlags(WindowManagerFlags.Fullscreen);
      		SetContentView(Resource.Layout.verifyCart_root_view);

            WebView verifyCartWebView = FindViewById<WebView>(Resource.Id.verifyImageView);

            verifyCartWebView.Settings.LoadWithOverviewMode = true;
            verifyCartWebView.Settings.UseWideViewPort = true;
            verifyCartWebView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            verifyCartWebView.Settings.BuiltInZoomControls = false;
            verifyCartWebView.SetScrollContainer(false);
            verifyCartWebView.HorizontalScrollBarEnabled = false;
            verifyCartWebView.VerticalScrollBarEnabled = false;
            verifyCartWebView.SetOnTouchListener(this);
            // The page is loaded from the app's assets, with zoom and scrolling disabled and
            // touches routed to this activity's listener.
            verifyCartWebView.LoadUrl("file:///android_asset/verify_cart.html");

			overrideFonts(false, null);


            var badgesIds = new LinkedList<int>();
            HandleMenu(badgesIds);
            
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();

			// canceled is set before the token sources are cancelled, and each source in
			// cancelSrcs is then cancelled in list order.
			ViewModel.canceled = true;
			ViewModel.cancelSrcs.ForEach (cancelToken);

			IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            dispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
            this.Finish();
        }

		/// <summary>
		/// Static helper so that List.ForEach can take it as a method group.
		/// </summary>
		private static void cancelToken (CancellationTokenSource s)
		{
			s.Cancel ();
		}

		protected override void GoAdminExecution()
		{
			ViewModel.GoAdmin.Execute();
		}
    }
}
