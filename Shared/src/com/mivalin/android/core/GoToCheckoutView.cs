/*
 * Runs a barcode scanner screen where a Scandit picker, limited to QR and Data Matrix codes, sits
 * in the scan area under an animation overlay. A scanned code is stored as AppManager's BoxId
 * before the view model moves on to verification. Scanning is started and stopped across OnResume,
 * OnRestart, OnPause, a scan and a back press. backBtnLayout.Clickable is shared state that blocks
 * a second navigation once a scan or a back press has started one.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Shared;
using Android.Content;
using Android.Support.V4.Widget;
using Cirrious.MvvmCross.Binding.BindingContext;
using Scandit;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using System.Collections.Generic;
using Android.Views.Animations;
using Scandit.Interfaces;
using Android.Webkit;

namespace com.mivalin.android.core {
    [Activity(Label = "GoToCheckoutView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class GoToCheckoutView : MenuableActivity<GoToCheckoutViewModel>, IScanditSDKListener{

		public static string appKey = "YOUR_SCANDIT_APP_KEY";
		private ScanditSDKAutoAdjustingBarcodePicker picker;
		private ScanAnimation scanAnimationView;
        RelativeLayout backBtnLayout;
        CurrencyTextView rewardsCounterTextView;
        ImageView settingsLogo;

      	protected override void OnViewModelSet()
		{
            base.OnViewModelSet();
			
			this.Window.ClearFlags(WindowManagerFlags.Fullscreen);
      		SetContentView(Resource.Layout.gotocheckout_root_view);
			overrideFonts(true, (ViewGroup) FindViewById(Resource.Id.contentLayout));
			overrideFonts(false, (ViewGroup) FindViewById(Resource.Id.navBarLayout));

            var scanArea = FindViewById<LinearLayout>(Resource.Id.scanAreaLinearLayout);
            // The picker is created once per activity here, and GetPicker hands this same instance
            // to the base class.
            picker = new ScanditSDKAutoAdjustingBarcodePicker(this, appKey, 0);

            // Only QR and Data Matrix are enabled; each other listed symbology is switched off
            // explicitly.
            picker.SetQrEnabled(true);
            picker.SetGS1DataBarEnabled(false);
            picker.SetDataMatrixEnabled(true);
            picker.SetPdf417Enabled(false);
            picker.SetEan8Enabled(false);
            picker.SetEan13AndUpc12Enabled(false);
            picker.SetCode128Enabled(false);

            WebView scanWebView = FindViewById<WebView>(Resource.Id.scanBoxWebView);
            // The wave animation WebView is optional in the layout, so it is configured only when
            // found; it loads a bundled HTML asset with zoom and scrolling turned off.
            if (scanWebView != null)
			{	
				scanWebView.Settings.LoadWithOverviewMode = true;
				scanWebView.Settings.UseWideViewPort = true;
				scanWebView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
				scanWebView.Settings.BuiltInZoomControls = false;
				scanWebView.SetScrollContainer (false);
				scanWebView.HorizontalScrollBarEnabled = false;
				scanWebView.VerticalScrollBarEnabled = false;
				scanWebView.LoadUrl("file:///android_asset/scan_wave_anim.html");
			}
			settingsLogo = FindViewById<ImageView>(Resource.Id.settingsLogo);
			settingsLogo.SetOnTouchListener(this);

            // Inverse recognition also lets light-on-dark codes be read; the torch control and the
            // built-in viewfinder are hidden, and the ScanAnimation view added next is drawn over
            // the picker instead.
            picker.SetInverseRecognitionEnabled(true);
            picker.OverlayView.SetTorchEnabled(false);
            picker.OverlayView.DrawViewfinder(false);

            scanAnimationView = new ScanAnimation(this);
			picker.AddView(scanAnimationView);

			// Registering this activity routes decoded codes to DidScanBarcode, and cancel or
			// manual search to DidCancel and DidManualSearch.
			picker.OverlayView.AddListener(this);
            picker.StartScanning();

            scanArea.AddView(picker);
            backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.g2coBackBtnLayout);
            backBtnLayout.Click += (s, e) => {
                OnBackPressed();
                
            };

            rewardsCounterTextView = FindViewById<CurrencyTextView>(Resource.Id.tvRewardsCounter);
            this.CreateBindingSet<GoToCheckoutView, GoToCheckoutViewModel>().Bind<CurrencyTextView>(rewardsCounterTextView).For(rc => rc.Text).To(ViewModel => ViewModel.ReductedPrice).Apply();

            var badgesIds = new LinkedList<int>();
            HandleMenu(badgesIds);
        }

		protected override ScanditSDKAutoAdjustingBarcodePicker GetPicker() {
			return this.picker;
		}

        public override void OnBackPressed()
        {
            // Clickable doubles as a one-shot guard: after a scan or a first back press it is
            // false until the screen resumes, so a repeated back press cannot dispatch a second
            // navigation.
            if (!backBtnLayout.Clickable)
                return;

            backBtnLayout.Clickable = false;
            IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            picker.StopScanning();
            dispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
        }

        /// <summary>
        /// Stopping the scanner and disabling back come first, so neither a second scan nor a back
        /// press can start another navigation while the code is handed on as BoxId to the verify
        /// step.
        /// </summary>
        public void DidScanBarcode(string barcode, string symbology)
        {
            ScannerSleep();
            backBtnLayout.Clickable = false;
            AppManager.instance.BoxId = barcode;
			ViewModel.goToVerify();
        }

        /// <summary>
        /// Stops scanning, detaches the animation overlay if it is still attached to a parent, and
        /// then forces a garbage collection.
        /// </summary>
        public void ScannerSleep()
        {
            picker.StopScanning();
            if (scanAnimationView.Parent != null)
            {
                ((RelativeLayout)scanAnimationView.Parent).RemoveView(scanAnimationView);
            }
            System.GC.Collect();
        }

        protected override void OnResume ()
		{
			base.OnResume ();
            // Scanning and the back button restart on every return to the screen, pairing with
            // the stops in OnPause, DidScanBarcode and OnBackPressed.
            backBtnLayout.Clickable = true;
            picker.StartScanning();
        }

		/// <summary>
		/// OnResume follows OnRestart, so StartScanning is called again there after this call.
		/// </summary>
		protected override void OnRestart ()
		{
			base.OnRestart ();
            picker.StartScanning();
        }

		protected override void OnPause ()
		{
            // Scanning stops before the base pause runs, so the picker is not left scanning while
            // the activity is paused.
            picker.StopScanning();
            base.OnPause ();
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
		}

		/// <summary>
		/// This callback and DidManualSearch only write to the console and take no other action.
		/// </summary>
		public void DidCancel() {
			System.Console.WriteLine ("Cancel was pressed.");
		}

		public void DidManualSearch(String text) {
			System.Console.WriteLine ("Search was used.");
		}

		protected override void GoAdminExecution()
		{
			ViewModel.GoAdmin.Execute();
		}
    }
}
