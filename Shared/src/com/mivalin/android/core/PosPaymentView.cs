/*
 * Shows the point-of-sale payment screen for the active order: a barcode or QR code built from the
 * order, a rewards counter bound to ReductedPrice, an image reflecting the order's state, and the
 * menu entries. Twelve seconds after setup, a background thread posts a rating popup to the UI
 * thread. The popup can send a rating to the view model, close, or store a preference that stops
 * it from appearing again. OnPause, OnStop and OnDestroy each abort that thread. The back key
 * returns admins and operators to the main view model; other users must press twice within 1500 ms
 * to close the task.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared;
using System;
using System.Timers;
using ZXing.Mobile;
using Android.Content.PM;
using System.Collections.Generic;
using System.Threading;
using Android.Util;
using Android.Graphics;
using System.Linq;

namespace com.mivalin.android.core
{
	[Activity(Label = "PosPaymentView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PosPaymentView : MenuableActivity<PosPaymentViewModel>, View.IOnTouchListener
    {
        private LinearLayout navBtnLayout;
        private DrawerLayout mainDrawer;

        private ImageView qrCodeIv;
        private WebView loadingQrIv;
        private Bitmap barcodeBitmap;
        PopupWindow popUp;

        TextView payInAppTextView;
        private CurrencyTextView rewardsCounterTextView;
        private ISharedPreferences prefs;
        private DateTime lastPressTime;
        private const long doublePressInterval_ms = 1500L;
        private CountDownTimer _timer;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            Window.ClearFlags(WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.posPayment_root_view);

            //settings logo listener
            ImageView mainLogo = (ImageView)FindViewById(Resource.Id.settingsLogo);
			mainLogo.SetOnTouchListener(this);
			overrideFonts(false, null);

			qrCodeIv = FindViewById<ImageView>(Resource.Id.qrCodeIv);
            loadingQrIv = FindViewById<WebView>(Resource.Id.loadingQrIv);
            loadingQrIv.Settings.LoadWithOverviewMode = true;
            loadingQrIv.Settings.UseWideViewPort = true;
            loadingQrIv.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            loadingQrIv.Settings.BuiltInZoomControls = false;
            loadingQrIv.SetScrollContainer(false);
            loadingQrIv.HorizontalScrollBarEnabled = false;
            loadingQrIv.VerticalScrollBarEnabled = false;
            loadingQrIv.LoadUrl("file:///android_asset/verify_cart.html");
            float density = Resources.DisplayMetrics.Density;

            // A member id is encoded as CODE_39 at the writer's default size. Otherwise the order
            // id, turned into a string, becomes a 700 by 700 QR code.
            if(AppManager.instance.appUser.activeOrder.memberId != null)
            {
                BarcodeWriter writer = new BarcodeWriter()
                {
                    Format = ZXing.BarcodeFormat.CODE_39
                };
                this.barcodeBitmap = writer.Write(AppManager.instance.appUser.activeOrder.memberId);
            }
            else
            {
                BarcodeWriter writer = new BarcodeWriter()
                {
                    Format = ZXing.BarcodeFormat.QR_CODE,
                    Options = new ZXing.Common.EncodingOptions()
                    { 
                        Width = 700,
                        Height = 700
                    }
                };
                this.barcodeBitmap = writer.Write("" + AppManager.instance.appUser.activeOrder.id);
            }
            // The bitmap is shown exactly as written, on the UI thread, so the loading page is
            // hidden right after it starts loading.
            qrCodeIv.SetImageBitmap(barcodeBitmap);
            loadingQrIv.Visibility = ViewStates.Invisible;
            qrCodeIv.Visibility = ViewStates.Visible;
            Settings settings = AppManager.instance.settings;
            // Push-to-POS appears for admins, and for operators only once the rescan is complete.
            if (settings.IsAdmin || (settings.IsOperator && settings.IsRescanComplete))
            {
                FindViewById<Button>(Resource.Id.pushToPosBtn).Visibility = ViewStates.Visible;
            }

            rewardsCounterTextView = FindViewById<CurrencyTextView>(Resource.Id.tvRewardsCounter);
            var set = this.CreateBindingSet<PosPaymentView, PosPaymentViewModel>();
            set.Bind(rewardsCounterTextView).For(rc => rc.Text).To(ViewModel => ViewModel.ReductedPrice);
            // Apply activates the binding so the counter tracks ReductedPrice.
            set.Apply();

            LinkedList<int> menuOptions = new LinkedList<int>();
            menuOptions.AddLast(Resource.Id.scanCartLayout);
            menuOptions.AddLast(Resource.Id.resetCartLayout);
            menuOptions.AddLast(Resource.Id.historyLayout);
            menuOptions.AddLast(Resource.Id.eulaLayout);
            HandleMenu(menuOptions);

            prefs = GetSharedPreferences("MOBILE_PAYMENT", FileCreationMode.Private);

            payInAppTextView = FindViewById<TextView>(Resource.Id.payInAppTextView);
            ImageView imageView1 = FindViewById<ImageView>(Resource.Id.imageView1);
            var order = AppManager.instance.appUser.activeOrder;
            
            // Unapproved intervention results take precedence over free items. An order with one
            // rejected result shows the intervention image even if it also has a zero-price item.
            // With neither, the layout's own image stays.
            if(order.interventionResults != null && order.interventionResults.Any(ir => !ir.approved))
            {
                imageView1.SetImageDrawable(GetDrawable(Resource.Drawable.intervention));
            }
            else if(order.items.Any(si => si.price == 0))
            {
                imageView1.SetImageDrawable(GetDrawable(Resource.Drawable.boxes));
            }


            // Sleeps 12000 ms off the UI thread, then queues ShowRatingPopUp on the UI thread,
            // where popup and view work must run.
            ratingThread = new Thread(() =>
            {
                Thread.Sleep(12000);
                RunOnUiThread(ShowRatingPopUp);
            });
            ratingThread.Start();
        }

        Thread ratingThread;

        /// <summary>
        /// Builds and shows the rating popup unless isForeground returns false or the DONT_RATE
        /// preference has show set to false. Show defaults to true, so the popup keeps appearing
        /// until the user picks the never option.
        /// </summary>
        void ShowRatingPopUp()
        {
            if (!isForeground("mivalin"))
                return;
            var dPrefs = GetSharedPreferences("DONT_RATE", FileCreationMode.Private);
            bool show = dPrefs.GetBoolean("show", true);
            if (show)
            {
                var layout = FindViewById<RelativeLayout>(Resource.Id.RelativeVerifyingCartLayout);
                Point p = new Point();
                WindowManager.DefaultDisplay.GetRealSize(p);
                popUp = new PopupWindow(this);
                popUp.ContentView = LayoutInflater.Inflate(Resource.Layout.rate_view, null);
                popUp.ShowAtLocation(layout, GravityFlags.Center, 0, 0);
                popUp.OutsideTouchable = false;
                popUp.Touchable = true;
                // Resizes the popup to the full real screen width and 90 percent of its height;
                // for example, a 1080 by 1920 display gives 1080 by 1728.
                popUp.Update(p.X, Convert.ToInt32(p.Y * 0.9));

                Button rateBtn = popUp.ContentView.FindViewById<Button>(Resource.Id.rateBtn);

                RatingBar ratingbar = popUp.ContentView.FindViewById<RatingBar>(Resource.Id.rating);
                // Turning off indicator mode lets the user change the stars.
                ratingbar.IsIndicator = false;
                // Any rating change gives the rate button its rateButton color and enables it.
                ratingbar.RatingBarChange += delegate (object o, RatingBar.RatingBarChangeEventArgs ev)
                {
                    rateBtn.SetBackgroundColor(new Color(Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.rateButton)));
                    rateBtn.Enabled = true;
                };

                EditText myEditText = popUp.ContentView.FindViewById<EditText>(Resource.Id.editText1);

                rateBtn.Click += delegate (object se, EventArgs eve)
                {
                    // Passes the star value and the free text to the view model, then closes the
                    // popup.
                    ViewModel.AddRatingXp(ratingbar.Rating, myEditText.Text);
                    popUp.Dismiss();
                };

                TextView notNowTv = popUp.ContentView.FindViewById<TextView>(Resource.Id.notNowTv);
                notNowTv.Click += delegate (object se, EventArgs eve)
                {
                    popUp.Dismiss();
                };

                TextView neverShowTv = popUp.ContentView.FindViewById<TextView>(Resource.Id.textView2);
                neverShowTv.Click += delegate (object se, EventArgs eve)
                {
                    // Stores show=false under DONT_RATE, the same key ShowRatingPopUp reads, so
                    // later calls return without building the popup.
                    var editor = GetSharedPreferences("DONT_RATE", FileCreationMode.Private).Edit();
                    editor.PutBoolean("show", false);
                    editor.Commit();
                    popUp.Dismiss();
                };

                // Focusable is changed after the popup is already on screen, so the Update call
                // below is what applies it.
                popUp.Focusable = true;
                myEditText.ClearFocus();
                popUp.Update();
            }
        }

        void PosPaymentFinished()
        {
            ViewModel.PosPaymentComplete = true;
        }

        public override void OnBackPressed()
        {
            var settings = AppManager.instance.settings;
            // Admins and operators go straight back to the main view model, and this activity
            // finishes.
            if (settings.IsAdmin || settings.IsOperator)
            {
                IMvxViewDispatcher _viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
                _viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
                Finish();
            }
            else
            {
                DateTime cur = DateTime.Now;
                if ((cur - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
                {
                    // The closing press shows no toast. The first press never closes because
                    // lastPressTime starts at DateTime.MinValue.
                    // Example: presses at 0 s and 1.2 s exit. A second press at 2 s only shows the
                    // toast again and restarts the window.
                    FinishAffinity();
                    return;
                }
                Toast.MakeText(this, LanguageUtils.LocalizedString("pressAgain"), Android.Widget.ToastLength.Short).Show();
                lastPressTime = cur;
            }
        }
        protected override void GoAdminExecution()
        {
            ViewModel.GoAdmin.Execute();
        }

        private void createUserDetailsPopUp()
        {
            var layout = FindViewById<RelativeLayout>(Resource.Id.RelativeVerifyingCartLayout);
            Point p = new Point();
            WindowManager.DefaultDisplay.GetRealSize(p);
            popUp = new PopupWindow();
            popUp.ContentView = LayoutInflater.Inflate(Resource.Layout.user_details_view, null);
            popUp.ShowAtLocation(layout, GravityFlags.Center, 0, 0);
            popUp.OutsideTouchable = false;
            popUp.Touchable = true;
            popUp.Update(p.X, p.Y);
        }

        protected override void OnPause()
        {
            // Aborting the sleeping thread here keeps the rating popup from being queued once the
            // screen is paused. The same call is repeated in OnStop and OnDestroy.
            ratingThread.Abort();
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            ratingThread.Abort();
            base.OnDestroy();
        }

        protected override void OnStop()
        {
            ratingThread.Abort();
            base.OnStop();
        }
    }
}
