/*
 * Runs the main shopping screen: a camera barcode scanner on top and a bound list of scanned items
 * below, with the total and reward amounts bound to the view model. Each scan pauses the picker,
 * hands the code to MainViewModel.AddItem with quantity 1, and starts two background waits that
 * poll ViewModel.IsLoading. One wait resumes scanning and re-attaches the scan animation; the
 * other may open a popup of offline items. The activeSpinner flag, set through PauseScanning and
 * ResumeScanning, keeps the scanner paused when a wait ends. Lifecycle overrides start the picker
 * on resume and restart and stop it on pause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content.PM;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Scandit.Interfaces;
using Scandit;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Exceptions;
using Android.Runtime;
using Shared;
using Cirrious.MvvmCross.Droid.Views;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Binders;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.Binders;
using Cirrious.MvvmCross.Binding.Droid.Views;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Android.Graphics;
using Shared.MivaLin.Model;

namespace com.mivalin.android.core
{
    [Activity(Label = "MainActivity", 
		ScreenOrientation = ScreenOrientation.Portrait)]
	public class MainActivity : MenuableActivity<MainViewModel>, IScanditSDKListener
    {
        /// <summary>
        /// Passed to the picker constructor in OnViewModelSet; public and static, so one value
        /// serves all instances of this activity.
        /// </summary>
        public static string appKey = "YOUR_SCANDIT_APP_KEY";

        private ScanditSDKAutoAdjustingBarcodePicker picker;
        /// <summary>
        /// Time of the last back press outside admin or operator mode. It starts at DateTime's
        /// default value, so the first press always falls far outside the interval.
        /// </summary>
        private DateTime lastPressTime = new DateTime();
        /// <summary>
        /// Window in milliseconds within which a second back press closes the app instead of
        /// showing the toast again.
        /// </summary>
        private static readonly long doublePressInterval_ms = 1500;

        private ScanAnimation scanAnimationView;

        private MvxListView _itemsListView;
        private DrawerLayout mainDrawer;
        private ImageView settingsLogo;
        private CurrencyTextView totalPriceTextView;
        private CurrencyTextView rewardsCounterTextView;


        /// <summary>
        /// When true, ScannerSleep leaves the picker paused and the animation detached after its
        /// wait. PauseScanning sets it and ResumeScanning clears it.
        /// </summary>
        private bool activeSpinner = false;
        /// <summary>
        /// Last offline-items popup shown, kept so that a call made while it is still showing
        /// returns without stacking another.
        /// </summary>
        private PopupWindow offlinePopUp;




        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            SetContentView(Resource.Layout.main_activity);
            overrideFonts(false, null);

            //initialize Scandit barcode picker
            LinearLayout scanAreaLayout = (LinearLayout)FindViewById(Resource.Id.scanAreaLinearLayout);

            picker = new ScanditSDKAutoAdjustingBarcodePicker(this, appKey, 0);

            // QR and PDF417 are turned off while the GS1 DataBar variants and Data Matrix are
            // turned on; ScanCartActivity enables QR instead.
            picker.SetQrEnabled(false);
            picker.SetGS1DataBarEnabled(true);
            picker.SetGS1DataBarLimitedEnabled(true);
            picker.SetGS1DataBarExpandedEnabled(true);
            picker.SetDataMatrixEnabled(true);
            picker.SetPdf417Enabled(false);
            picker.SetInverseRecognitionEnabled(true);
            picker.OverlayView.SetTorchEnabled(false);
            picker.OverlayView.DrawViewfinder(false);
            scanAnimationView = new ScanAnimation(this);
            picker.AddView(scanAnimationView);
           
            var settings = AppManager.instance.settings;

            // The admin banner reads appUser.activeOrder.orderId, so in admin or operator mode
            // both must be set before this screen is built. The push-to-POS button is shown for
            // admins, and for operators only once IsRescanComplete is true.
            if (settings.IsAdmin || settings.IsOperator)
            {
                TextView adminText = GenerateAdminTextView();
                picker.AddView(adminText);

                if (settings.IsAdmin || settings.IsRescanComplete)
                {
                    FindViewById<Button>(Resource.Id.pushToPosBtn).Visibility = ViewStates.Visible;
                }
            }

			 picker.OverlayView.AddListener (this);
			 picker.StartScanning ();

            scanAreaLayout.AddView(picker);
            _itemsListView = FindViewById<MvxListView>(Resource.Id.lvItemsList);
            // A tap on a line asks to remove the whole line.
            _itemsListView.ItemClick = new MvxCommand<ScannedItem>(ViewModel.deleteItemRow);

            mainDrawer = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);

            settingsLogo = FindViewById<ImageView>(Resource.Id.settingsLogo);
            settingsLogo.SetOnTouchListener(this);

            totalPriceTextView = this.FindViewById<CurrencyTextView>(Resource.Id.mainTotalTv);

            // Two separate binding sets bind the total to Price and the rewards counter to
            // ReductedPrice; each takes effect when Apply is called.
            var set = this.CreateBindingSet<MainActivity, MainViewModel>();
            set.Bind(totalPriceTextView).For(tp => tp.Text).To(vm => vm.Price);

            set.Apply();


            rewardsCounterTextView = this.FindViewById<CurrencyTextView>(Resource.Id.tvRewardsCounter);

            var set1 = this.CreateBindingSet<MainActivity, MainViewModel>();
            set1.Bind(rewardsCounterTextView).For(rc => rc.Text).To(ViewModel => ViewModel.ReductedPrice);
            set1.Apply();

            HandleMenu(new LinkedList<int>());

            HandleEULA();

            // Hides linearLayout2 when the active order already holds items; DidScanBarcode hides
            // the same layout after each scan.
            if (AppManager.instance.appUser != null &&
                AppManager.instance.appUser.activeOrder != null)
            {
                if (AppManager.instance.appUser.activeOrder.items.Count > 0)
                {
                    LinearLayout linearLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout2);
                    linearLayout.Visibility = ViewStates.Gone;
                }
            }

            // Sizes the cart counter from whatever text it holds at this moment; nothing in this
            // activity calls it again.
            updateTotalItemsSize(this);


            ImageButton checkoutButton = FindViewById<ImageButton>(Resource.Id.checkoutButton);

            checkoutButton.Click += (object sender, EventArgs e) =>
            {
                UpdateListWithOfflineItems();
            };
        }


		/// <summary>
		/// Builds the light-colored, centered "Admin Mode - Order &lt;id&gt;" banner that is added
		/// on top of the picker. The center-horizontal rule and margins only take effect if the
		/// picker lays out its children as a RelativeLayout, which the parent cast in ScannerSleep
		/// also assumes.
		/// </summary>
		private TextView GenerateAdminTextView() {
            TextView adminText = new TextView (this);
            adminText.Text = "Admin Mode - Order " + AppManager.instance.appUser.activeOrder.orderId;
            adminText.SetTextColor (Color.AntiqueWhite);
            adminText.TextAlignment = TextAlignment.Center;
            adminText.TextSize = (float) 15.0;
            RelativeLayout.LayoutParams param = new RelativeLayout.LayoutParams (
                                             ViewGroup.LayoutParams.MatchParent,
                                             ViewGroup.LayoutParams.WrapContent);
            param.AddRule (LayoutRules.CenterHorizontal);
            param.SetMargins (35, 20, 0, 0);
            adminText.LayoutParameters = param;
            return adminText;
		}


		/// <summary>
		/// ScannerSleep and UpdateListWithOfflineItems both return at their first await, so AddItem
		/// runs at once while their fixed 2.5 s and 1.5 s delays are still counting. Their
		/// IsLoading polls then wait out any loading still running after those delays.
		/// </summary>
		public void DidScanBarcode(string barcode, string symbology)
        {
            ScannerSleep();
            UpdateListWithOfflineItems();
            ViewModel.AddItem(barcode, 1);

            // The empty-state layout is hidden whenever an active order exists, without checking
            // its item count.
            if (AppManager.instance.appUser != null &&
                AppManager.instance.appUser.activeOrder != null)
            {
                LinearLayout linearLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout2);
                linearLayout.Visibility = ViewStates.Gone;

            }

        }

        /// <summary>
        /// Pauses scanning and detaches the animation at once, then waits in the background for at
        /// least 2.5 s, and after that until IsLoading is false, checking every 0.5 s. Example: if
        /// loading ends 3.2 s after the scan, the checks at 2.5 s and 3.0 s still see it loading,
        /// and scanning resumes at about 3.5 s. If activeSpinner is true when the wait ends,
        /// scanning stays paused.
        /// </summary>
        public async void ScannerSleep()
        {
            picker.PauseScanning();
            if (scanAnimationView.Parent != null)
            {
                (scanAnimationView.Parent as RelativeLayout).RemoveView(scanAnimationView);
            }

            GC.Collect();

            await Task.Run(() =>
            {
                Thread.Sleep(2500);
                while (ViewModel.IsLoading)
                {
                    Thread.Sleep(500);
                }
                if (!activeSpinner) {
                    picker.ResumeScanning();

                    // View changes must run on the UI thread. The animation is detached first
                    // because AddView rejects a view that already has a parent.
                    RunOnUiThread(() =>
                    {
                        var parent = scanAnimationView.Parent;
                        if (parent != null)
                        {
                            (parent as RelativeLayout).RemoveView(scanAnimationView);
                        }
                        picker.AddView(scanAnimationView);

                    });
               }

            });
        }


        /// <summary>
        /// After a 1.5 s delay and any loading in progress, this shows a full-screen popup listing
        /// the items in offlineItems, if the active order is an ExtendedSmartOrder and no such
        /// popup is still open. It runs on both scan and checkout.
        /// </summary>
        public async void UpdateListWithOfflineItems()
        {
            await Task.Run(() =>
            {
                Thread.Sleep(1500);

                while (ViewModel.IsLoading)
                {
                    Thread.Sleep(500);
                }

                if (AppManager.instance.appUser != null && AppManager.instance.appUser.activeOrder != null
                    && AppManager.instance.appUser.activeOrder is ExtendedSmartOrder)
                {
                    ExtendedSmartOrder extendedOrder = AppManager.instance.appUser.activeOrder as ExtendedSmartOrder;
                    var offlineItems = extendedOrder.offlineItems;
                    if (offlineItems != null && offlineItems.Count > 0)
                    {
                        RunOnUiThread(() =>
                        {
                            if (offlinePopUp != null && offlinePopUp.IsShowing)
                            {
                                return;
                            }
                            LinearLayout linearLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout2);

                            // GetRealSize returns the full display size including the system bars,
                            // and the Update call after showing the popup resizes it to that size,
                            // filling the screen.
                            Android.Graphics.Point size = new Android.Graphics.Point();
                            this.WindowManager.DefaultDisplay.GetRealSize(size);

                            PopupWindow popUp = offlinePopUp = new PopupWindow(this);

                            popUp.ContentView = LayoutInflater.Inflate(Resource.Layout.error_offline_list, null);

                            popUp.ShowAtLocation(linearLayout, GravityFlags.Center, 0, 0);
                            popUp.OutsideTouchable = false;
                            popUp.Touchable = true;

                            popUp.Update(size.X, size.Y);

                            var title = popUp.ContentView.FindViewById<TextView>(Resource.Id.titleTextView);

                            var okButton = popUp.ContentView.FindViewById<Button>(Resource.Id.okButton);

                            // offlineItems is the order's own list, so clearing it stops later
                            // calls from reopening the popup until new offline items appear.
                            okButton.Click += (object sender, EventArgs events) =>
                            {
                                popUp.Dismiss();

                                offlineItems.Clear();
                                ViewModel.didClickedOnCheckout = false;
                            };

                            OfflineListErrorAdapter adapter = new OfflineListErrorAdapter(this, offlineItems);


                            var offlineListView = popUp.ContentView.FindViewById<ListView>(Resource.Id.errorOfflineListView);
                            offlineListView.Adapter = adapter;
                        });
                    }
                }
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
        /// Admin and operator sessions get the default back behavior. Otherwise, a second press
        /// within 1500 ms calls FinishAffinity. Example: presses at 0 s and 1.2 s close the app,
        /// while presses at 0 s and 2 s show the toast twice, and the second press restarts the
        /// window.
        /// </summary>
        public override void OnBackPressed()
        {
            var settings = AppManager.instance.settings;

            if (settings.IsAdmin || settings.IsOperator)
            {
                // This is an admin/operator order scan cart
                base.OnBackPressed();
                return;
            }

            // This prevents the app from being closed when
            // the back button is pressed on the main activity.
            DateTime now = DateTime.Now;

            if ((now - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
            {
                FinishAffinity();
                return;
            }

            Toast.MakeText(this, LanguageUtils.LocalizedString("pressAgain"), ToastLength.Short).Show();
            lastPressTime = now;
        }

        /// <summary>
        /// Starts the picker whenever the activity returns to the foreground, pairing with the stop
        /// in OnPause.
        /// </summary>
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

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnPause()
        {
            picker.StopScanning();

            base.OnPause();
        }


        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }


        /// <summary>
        /// Divides the dimension in pixels by the screen density, truncates the result to a whole
        /// number, and uses 65% of it for counters of three or more characters. Example: 36 px at
        /// density 3.0 gives 12, so "100" is set to 7.8 sp and "99" to 12 sp.
        /// </summary>
        private void updateTotalItemsSize(MainActivity mainAct)
        {
            var resources = this.Resources;
            var density = resources.DisplayMetrics.Density;
            var baseTextSize = resources.GetDimension(Resource.Dimension.navbarTotaltemsInCartText) / density;
            TextView cartCounterTextView = mainAct.FindViewById<TextView>(Resource.Id.tvCartCounter);

            if (cartCounterTextView.Text.Length >= 3)
            {
                var newSize = (float)((int) baseTextSize) * 0.65f;
                cartCounterTextView.SetTextSize(Android.Util.ComplexUnitType.Sp, newSize);
            }
            else {
                cartCounterTextView.SetTextSize(Android.Util.ComplexUnitType.Sp, (int)baseTextSize);
            }
        }


        /// <summary>
        /// Sets activeSpinner so that a running ScannerSleep wait keeps the scanner paused, and
        /// reuses the drawer-opened handling on the main drawer.
        /// </summary>
        public void PauseScanning() {
            activeSpinner = true;
            OnDrawerOpened(mainDrawer);
        }

        /// <summary>
        /// Clears activeSpinner so that later ScannerSleep waits resume the scanner, and reuses the
        /// drawer-closed handling on the main drawer.
        /// </summary>
        public void ResumeScanning() {
            activeSpinner = false;
            OnDrawerClosed(mainDrawer);
        }



        /// <summary>
        /// Gives the base class this activity's picker and scan overlay.
        /// </summary>
        protected override ScanditSDKAutoAdjustingBarcodePicker GetPicker()
        {
            return picker;
        }

		protected override ScanAnimation GetScanAnimation() {
			return scanAnimationView;
		}


        /// <summary>
        /// Wraps UpdateListWithOfflineItems in the (sender, EventArgs) shape needed to attach it as
        /// an event handler.
        /// </summary>
        private void UpdateListWithOfflineItemsHandler(object sender, EventArgs e) {
            UpdateListWithOfflineItems();
        }
    }
}
