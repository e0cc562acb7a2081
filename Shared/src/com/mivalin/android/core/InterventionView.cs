/*
 * Shows the intervention screen, where the active order is displayed as a scannable code while a
 * local HTML page plays as a loading placeholder. After the view model is set, it builds a barcode
 * bitmap from the active order and recolors it on a worker thread. It then swaps the placeholder
 * for the image on the UI thread. The back key returns admins and operators to the main view
 * model; other users must press it twice within 1500 ms to close the task.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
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
using System.Collections.Generic;
using System.Timers;
using ZXing.Mobile;

namespace com.mivalin.android.core
{
    [Activity(Label = "InterventionView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class InterventionView : MenuableActivity<InterventionViewModel>, View.IOnTouchListener
    {
        private ImageView qrCodeIv;
        private WebView loadingQrIv;
        private Bitmap barcodeBitmap;
        private DateTime lastPressTime;
        /// <summary>
        /// The window for the second back press is compared inclusively, so a gap of exactly 1500
        /// ms still exits.
        /// </summary>
        private const long doublePressInterval_ms = 1500L;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            Window.ClearFlags(WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.intervention_view_root);

            ImageView mainLogo = (ImageView)FindViewById(Resource.Id.settingsLogo);
            mainLogo.SetOnTouchListener(this);
            overrideFonts(false, null);

            qrCodeIv = FindViewById<ImageView>(Resource.Id.qrCodeIv);
            loadingQrIv = FindViewById<WebView>(Resource.Id.loadingQrIv);
            // These settings fit the local page to the view width with no zoom or scroll bars, so
            // it acts like a static picture.
            loadingQrIv.Settings.LoadWithOverviewMode = true;
            loadingQrIv.Settings.UseWideViewPort = true;
            loadingQrIv.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            loadingQrIv.Settings.BuiltInZoomControls = false;
            loadingQrIv.SetScrollContainer(false);
            loadingQrIv.HorizontalScrollBarEnabled = false;
            loadingQrIv.VerticalScrollBarEnabled = false;
            loadingQrIv.LoadUrl("file:///android_asset/verify_cart.html");

            loadingQrIv.SetBackgroundColor(Color.Transparent);
            loadingQrIv.SetLayerType(Android.Views.LayerType.Software, null);


            // A member id takes priority and is encoded as CODE_39 at the writer's default size.
            // Without one, the order id is encoded as a 700 by 700 QR code.
            if (AppManager.instance.appUser.activeOrder.memberId != null)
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
                // Concatenating with an empty string gives the id's text form; for example, id 42
                // is encoded as "42".
                this.barcodeBitmap = writer.Write("" + AppManager.instance.appUser.activeOrder.id);
            }
            // This call is not awaited, so the menu is set up while the recoloring is still
            // running.
            changeBitmapColor(barcodeBitmap, qrCodeIv);

            LinkedList<int> menuOptions = new LinkedList<int>();
            menuOptions.AddLast(Resource.Id.scanCartLayout);
            menuOptions.AddLast(Resource.Id.resetCartLayout);
            menuOptions.AddLast(Resource.Id.historyLayout);
            menuOptions.AddLast(Resource.Id.eulaLayout);
            HandleMenu(menuOptions);
        }


        /// <summary>
        /// Recolors the bitmap in place to the app's two colors. Every pixel exactly equal to
        /// opaque black becomes pospaymentQRColor, and every other pixel becomes
        /// interventionBackground, so grey edge pixels also turn into background. For a 700 by 700
        /// QR bitmap that means 490,000 GetPixel and SetPixel pairs, all run through Task.Run so
        /// the UI thread stays free.
        /// </summary>
        private async void changeBitmapColor(Bitmap sourceBitmap, ImageView image)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {

                for (int x = 0; x < sourceBitmap.Width; x++)
                {
                    for (int y = 0; y < sourceBitmap.Height; y++)
                    {
                        int color = sourceBitmap.GetPixel(x, y);
                        if (color == (int)Color.Black)
                        {
                            Color newColor = new Color(Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.pospaymentQRColor));
                            sourceBitmap.SetPixel(x, y, newColor);
                        }
                        else
                        {
                            Color newColor = new Color(Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.interventionBackground));
                            sourceBitmap.SetPixel(x, y, newColor);
                        }
                    }
                }
                // View changes must happen on the UI thread, so the finished bitmap is shown and
                // the placeholder hidden from there.
                RunOnUiThread(() =>
                {
                    image.SetImageBitmap(sourceBitmap);
                    loadingQrIv.Visibility = ViewStates.Invisible;
                    image.Visibility = ViewStates.Visible;
                });
            });
        }

        public override void OnBackPressed()
        {
            var settings = AppManager.instance.settings;
            // Admins and operators leave without confirmation and go back to the main view model.
            if (settings.IsAdmin || settings.IsOperator)
            {
                IMvxViewDispatcher _viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
                _viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
                Finish();
            }
            else
            {
                DateTime cur = DateTime.Now;
                // Example: a first press at 10.0 s shows the toast and stores 10.0 s. A press at
                // 11.0 s comes 1000 ms later and closes the task.
                if ((cur - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
                {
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
    }
}
