/*
 * Runs the cart-scan screen: a picker set up for QR codes, with several other symbologies turned
 * off, passes each scanned code to ScanCartViewModel.addCart. After a scan the picker is paused
 * and the animation detached. A background wait of at least 2.5 s, which also lasts until
 * IsLoading is false, then resumes scanning and re-attaches the animation. Back navigation depends
 * on the active order: with a cart it returns to MainViewModel, and without one it takes a double
 * press to close the app. A web view in the same layout plays a local HTML animation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content.PM;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Content;
using Scandit.Interfaces;
using Scandit;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.Droid.Views;
using Shared;
using Cirrious.CrossCore;
using System.Collections.Generic;

namespace com.mivalin.android.core
{
    [Activity(Label = "ScanCartActivity", 
		ScreenOrientation = ScreenOrientation.Portrait)]
    public class ScanCartActivity : MenuableActivity<ScanCartViewModel>, IScanditSDKListener
    {

        private ScanditSDKAutoAdjustingBarcodePicker picker;
        public static string appKey = "YOUR_SCANDIT_APP_KEY";

		private ScanAnimation scanAnimationView;

        private RelativeLayout backBtnLayout;

        private DateTime lastPressTime = new DateTime();
        private static readonly long doublePressInterval_ms = 1500;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            // Clearing the fullscreen flag lets the status bar show on this screen.
            Window.ClearFlags(WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.scan_cart_root_view);
            overrideFonts(false, (ViewGroup)FindViewById(Resource.Id.contentLayout));
            overrideFonts(false, (ViewGroup)FindViewById(Resource.Id.navBarLayout));

            WebView scanCartWebView = FindViewById<WebView>(Resource.Id.scanCartWebView);

            // The web view is optional in the layout. When it is present, it fits the page to its
            // width and disables zoom and scrolling so the animation stays fixed.
            if (scanCartWebView != null)
            {
                scanCartWebView.Settings.LoadWithOverviewMode = true;
                scanCartWebView.Settings.UseWideViewPort = true;
                scanCartWebView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                scanCartWebView.Settings.BuiltInZoomControls = false;
                scanCartWebView.SetScrollContainer(false);
                scanCartWebView.HorizontalScrollBarEnabled = false;
                scanCartWebView.VerticalScrollBarEnabled = false;
                scanCartWebView.LoadUrl("file:///android_asset/scan_cart_anim.html");
            }
      

            ImageView settingsLogo = FindViewById<ImageView>(Resource.Id.settingsLogo);
            settingsLogo.SetOnTouchListener(this);
            
            //initialize Scandit barcode picker
            LinearLayout scanAreaLayout = (LinearLayout)FindViewById(Resource.Id.scanAreaLinearLayout);

            picker = new ScanditSDKAutoAdjustingBarcodePicker(this, appKey, 0);
    
            // QR is enabled and the other formats listed are disabled, close to the reverse of
            // MainActivity's setup.
            picker.SetQrEnabled(true);
			picker.SetGS1DataBarEnabled(false);
			picker.SetDataMatrixEnabled(false);
			picker.SetPdf417Enabled(false);
			picker.SetEan8Enabled(false);
			picker.SetEan13AndUpc12Enabled(false);
			picker.SetCode128Enabled(false);
            picker.OverlayView.SetTorchEnabled(false);
            picker.OverlayView.DrawViewfinder(false);

            scanAnimationView = new ScanAnimation(this);
            picker.AddView(scanAnimationView);

            picker.OverlayView.AddListener(this);
			picker.StartScanning ();

            scanAreaLayout.AddView(picker);

            backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.g2coBackBtnLayout);

            TextView backText = FindViewById<TextView>(Resource.Id.doneTextView);

            // Unlike in MainActivity, appUser is not null-checked here, so it must be set before
            // this screen opens. With a cart, the back button shows the localized back string and
            // navigates; otherwise it is hidden.
            if (AppManager.instance.appUser.activeOrder != null &&
                  AppManager.instance.appUser.activeOrder.cart != null)
            {
                backText.Text = Resources.GetString(Resource.String.back);

                backBtnLayout.Click += (s, e) =>
                {
                    // GoBack clears Clickable, so later taps return here and only one navigation
                    // request is sent.
                    if (!backBtnLayout.Clickable) return;

                    GoBack();
                };
            }
            else
            {
                backBtnLayout.Visibility = ViewStates.Invisible;
            }

            // These layout ids go to HandleMenu, whereas MainActivity passes an empty list.
            LinkedList<int> categoriesList = new LinkedList<int>();
            categoriesList.AddLast(Resource.Id.scanCartLayout);
            categoriesList.AddLast(Resource.Id.resetCartLayout);

            categoriesList.AddLast(Resource.Id.textViewItems);
            HandleMenu(categoriesList);

            HandleEULA();
        }


		protected override ScanditSDKAutoAdjustingBarcodePicker GetPicker() {
			return picker;
		}

		protected override ScanAnimation GetScanAnimation() {
			return scanAnimationView;
		}

        /// <summary>
        /// Stops the scanner before asking the MvvmCross view dispatcher to show MainViewModel.
        /// Unlike GoExit, it does not finish this activity.
        /// </summary>
        private void GoBack()
        {
            // Disable the clickable
            backBtnLayout.Clickable = false;

            var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            picker.StopScanning();
            viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
        }

        /// <summary>
        /// Works like GoBack, but shows ExitAppViewModel and then finishes this activity.
        /// </summary>
        private void GoExit()
        {
            backBtnLayout.Clickable = false;

            var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            picker.StopScanning();
            viewDispatcher.ShowViewModel(MvxViewModelRequest<ExitAppViewModel>.GetDefaultRequest());

            this.Finish();
        }

        /// <summary>
        /// Unlike in MainActivity, the wait runs inline and ignores any spinner flag. Scanning
        /// always resumes once 2.5 s have passed and IsLoading is false, which is polled every 0.5
        /// s. The animation is added back only if it has no parent, because AddView rejects a view
        /// that already has one.
        /// </summary>
        public async void DidScanBarcode(string barcode, string symbology)
        {
            ScannerSleep();

            ViewModel.addCart(barcode);
            await Task.Run(() =>
            {
                Thread.Sleep(2500);
                while (ViewModel.IsLoading)
                {
                    Thread.Sleep(500);
                }
                picker.ResumeScanning();

                RunOnUiThread(() =>
                {
                    if (scanAnimationView.Parent == null)
                    {
                        picker.AddView(scanAnimationView);
                    }
                });
            });
        }

        /// <summary>
        /// Only pauses and detaches; DidScanBarcode schedules the resume.
        /// </summary>
        public void ScannerSleep()
        {
            picker.PauseScanning();
            if (scanAnimationView.Parent != null)
            {
                (scanAnimationView.Parent as RelativeLayout).RemoveView(scanAnimationView);
            }

            GC.Collect();
        }

        /// <summary>
        /// Cancelling from the picker finishes this activity.
        /// </summary>
        public void DidCancel()
        {
            System.Console.WriteLine("Cancel was pressed.");
            this.Finish();
        }


		public void DidManualSearch(string text)
        {
            System.Console.WriteLine("Search was used.");
        }


        /// <summary>
        /// With a cart, back returns to the main screen. Without one, two presses within 1500 ms
        /// close the app, and the first press shows a toast.
        /// </summary>
        public override void OnBackPressed()
        {
            // decide if go back to mainactivity or exit app

            if (AppManager.instance.appUser.activeOrder != null &&
                  AppManager.instance.appUser.activeOrder.cart != null)
            {
                GoBack();
            }

            else
            {
                DateTime now = DateTime.Now;

                if ((now - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
                {
                    FinishAffinity();
                    return;
                }

                Toast.MakeText(this, LanguageUtils.LocalizedString("pressAgain"), ToastLength.Short).Show();
                lastPressTime = now;
            }
        }

        /// <summary>
        /// Scanning is started in OnStart, OnResume and OnRestart as well as in OnViewModelSet;
        /// OnPause stops it after the base call.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();


            picker.StartScanning();

        }

        protected override void OnResume()
        {
            base.OnResume();
            picker.StartScanning();

        }

        protected override void OnRestart()
        {
            // Close the menu drawer if opended 
            CloseDrawer();

            base.OnRestart();
            picker.StartScanning();
        }

        protected override void OnPause()
        {
            base.OnPause();

            picker.StopScanning();
        }

        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }
    }
}
