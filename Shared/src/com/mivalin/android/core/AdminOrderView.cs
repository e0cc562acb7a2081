/*
 * The staff rescan screen puts a live barcode picker in its scan area and passes each scanned code
 * to the view model, which counts it against the order. After each scan the picker pauses for 2.5
 * seconds with its animation taken off, then resumes. The push-to-till button shows at once for
 * admins and, for other staff, after the scan that leaves the rescan complete. The picker stops in
 * OnPause and starts again in OnResume and OnRestart. GetPicker and GetScanAnimation let the menu
 * base pause it while the drawer is open.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Scandit;
using Scandit.Interfaces;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Staff rescan of a taken-over order: each item code scanned counts one unit of its line.
    /// Admins may send the order to the till at once, operators once every line is rescanned.
    /// </summary>
    [Activity(Label = "AdminOrderView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AdminOrderView : MenuableActivity<AdminOrderViewModel>, IScanditSDKListener
    {
        private ScanditSDKAutoAdjustingBarcodePicker picker;
        public static string appKey = "YOUR_SCANDIT_APP_KEY";

        private ScanAnimation scanAnimationView;
        private Button pushToPosBtn;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            SetContentView(Resource.Layout.main_activity_admin_view);
            overrideFonts(false, null);

            LinearLayout scanAreaLayout = FindViewById<LinearLayout>(Resource.Id.scanAreaLinearLayout);

            // Product codes only, as on the cart screen.
            picker = new ScanditSDKAutoAdjustingBarcodePicker(this, appKey, 0);
            picker.SetQrEnabled(false);
            picker.SetGS1DataBarEnabled(true);
            picker.SetGS1DataBarLimitedEnabled(true);
            picker.SetGS1DataBarExpandedEnabled(true);
            picker.SetDataMatrixEnabled(true);
            picker.SetPdf417Enabled(false);
            // Light codes printed on a dark ground are also read.
            picker.SetInverseRecognitionEnabled(true);
            picker.OverlayView.SetTorchEnabled(false);
            // The built-in viewfinder is off because the ScanAnimation added next is drawn
            // instead.
            picker.OverlayView.DrawViewfinder(false);
            scanAnimationView = new ScanAnimation(this);
            picker.AddView(scanAnimationView);
            // Registers this activity so the picker calls DidScanBarcode for each code it reads.
            picker.OverlayView.AddListener(this);
            picker.StartScanning();
            scanAreaLayout.AddView(picker);

            // Taps on the logo go to the base class's OnTouch, where three quick taps open the
            // staff entry.
            FindViewById<ImageView>(Resource.Id.settingsLogo).SetOnTouchListener(this);

            pushToPosBtn = FindViewById<Button>(Resource.Id.pushToPosBtn);
            // Other staff see the button only once DidScanBarcode finds the rescan complete.
            if (AppManager.instance.settings.IsAdmin)
            {
                pushToPosBtn.Visibility = ViewStates.Visible;
            }

            // The order belongs to a shopper, so the rows that act on this device's own order go.
            var ids = new LinkedList<int>();
            ids.AddLast(Resource.Id.scanCartLayout);
            ids.AddLast(Resource.Id.resetCartLayout);
            ids.AddLast(Resource.Id.historyLayout);
            HandleMenu(ids);
        }

        /// <summary>
        /// The view model counts the scan and sets IsRescanComplete; the picker rests meanwhile so
        /// one item held in view is counted once.
        /// </summary>
        public void DidScanBarcode(string barcode, string symbology)
        {
            ScannerSleep();
            ViewModel.handleItemScanned(barcode);
            // Checked after every scan, so the button appears as soon as the scan that completes
            // the rescan is counted.
            if (AppManager.instance.settings.IsRescanComplete)
            {
                pushToPosBtn.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Pauses the picker, waits 2.5 seconds on a worker thread, then resumes it; the animation
        /// goes back on the UI thread, because views may only change there.
        /// </summary>
        public async void ScannerSleep()
        {
            picker.PauseScanning();
            if (scanAnimationView.Parent != null)
            {
                (scanAnimationView.Parent as RelativeLayout).RemoveView(scanAnimationView);
            }

            await Task.Run(() =>
            {
                Thread.Sleep(2500);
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

        public void DidCancel()
        {
            System.Console.WriteLine("Cancel was pressed.");
        }

        public void DidManualSearch(string text)
        {
            System.Console.WriteLine("Search was used.");
        }

        /// <summary>
        /// OnPause stops the picker, so it is started again each time the screen comes back.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            picker.StartScanning();
        }

        /// <summary>
        /// Closing the drawer first keeps it from staying open over a picker that has just been
        /// restarted.
        /// </summary>
        protected override void OnRestart()
        {
            CloseDrawer();
            base.OnRestart();
            picker.StartScanning();
        }

        protected override void OnPause()
        {
            picker.StopScanning();
            base.OnPause();
        }

        /// <summary>
        /// Handing these to the base class lets the drawer pause and resume this screen's picker.
        /// </summary>
        protected override ScanditSDKAutoAdjustingBarcodePicker GetPicker()
        {
            return picker;
        }

        protected override ScanAnimation GetScanAnimation()
        {
            return scanAnimationView;
        }

        /// <summary>
        /// Called by the base class after three quick taps on the logo.
        /// </summary>
        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }
    }
}
