/*
 * Shows the payment success screen and starts three things from OnViewModelSet. These are a
 * background fetch of the invoice image, a share action for the invoice PDF bytes held by the view
 * model, and a rating popup posted twelve seconds later. The invoice fetch and share follow the
 * same steps as InvoiceView. Ordinary users close the whole task with back only after a second
 * press within 1.5 seconds, while admins and operators get normal back navigation.
 */
using System;
using System.IO;
using Android.App;
using Android.Util;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Views;
using Android.Content.PM;
using Shared;
using Acr.UserDialogs;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Webkit;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics.Drawable;
using Android.Support.V4.View;
using Android.Views;
using Cirrious.CrossCore;
using com.mivalin.android.core.Views.Image;
using Java.Net;


namespace com.mivalin.android.core
{
	[Activity(Label = "OkStatusView", ScreenOrientation = ScreenOrientation.Portrait)]
	public class OkStatusView : BaseView<OkStatusViewModel>
	{
	    private Thread invoiceThread;
	    private string orderId;
	    private RelativeLayout downloadTv;
	    private RelativeLayout shareTv;
	    /// <summary>
	    /// Time of the last back press that showed the reminder toast; its default DateTime value
	    /// makes the first press always fall outside the interval.
	    /// </summary>
	    private DateTime lastPressTime;
	    private PopupWindow popUp;
	    private Thread ratingThread;
	    private const long doublePressInterval_ms = 1500;

        protected override void OnViewModelSet()
		{
            base.OnViewModelSet();
            SetContentView(Resource.Layout.okStatusLandingView);
          

            overrideFonts(root: false);

          
            var localizationUtil = Mvx.Resolve<ILocalizationUtil>();
            // Only the success header is switched to the bold font named by the localization
            // service.
            var boldTF = Typeface.CreateFromAsset(Assets, localizationUtil.GetBoldFontName());
            var hThanksBold = (TextView)FindViewById(Resource.Id.transactionSuccess);
            hThanksBold.Typeface = boldTF;
            // Background load of the invoice image; as in InvoiceView, an exception on this
            // thread is caught.
            invoiceThread = new Thread(() =>
            {
                Thread.Sleep(50);
                loadInvoice();

            });
            invoiceThread.Start();

            
            shareTv= FindViewById<RelativeLayout>(Resource.Id.shareLayout);
            shareTv.Click += (s, e) => downloadInvoice();

            // Posts the rating popup to the UI thread after 12 000 ms; this plain thread is not
            // stopped with the activity, so ShowRatingPopUp checks foreground state itself.
            ratingThread = new Thread(() =>
            {
                Thread.Sleep(1000*12);
                RunOnUiThread(ShowRatingPopUp);

            });
            ratingThread.Start();

        }

        private void downloadInvoice()
        {
            
            // Runs on the UI thread, so it does not wait: until the invoice bytes have arrived, a
            // tap shares nothing.
            if (ViewModel.Invoice == null)
            {
                return;
            }

            // Writes to the same external-cache invoice.pdf used by InvoiceView, replacing any
            // earlier file.
            var path = ExternalCacheDir;
            string fileName = path.AbsolutePath + "/invoice.pdf";
            System.IO.File.WriteAllBytes(fileName, ViewModel.Invoice);

            Intent intent = new Intent(Intent.ActionSend);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            intent.SetType("application/pdf");
            intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.Parse("file://" + fileName));
            intent.PutExtra(Intent.ExtraSubject, "Smart Dorvodor Invoice " + ViewModel.OrderId);
            intent.PutExtra(Intent.ExtraText, "Powered by Mivalin");
            StartActivity(Intent.CreateChooser(intent, "Smart Dorvodor Invoice"));

        }

        private void loadInvoice()
        {
            try
            {
                var cancelled = new CancellationTokenSource();
                using (var progress = UserDialogs.Instance.Loading("", null, null, true, MaskType.Black))
                {
                    progress.SetCancel(cancelled.Cancel, "Cancel");
                    var imageView = FindViewById<ScaleImageView>(Resource.Id.invoicepdfview);
                    // Runs on the invoice thread: the bitmap is decoded there, and only
                    // SetImageBitmap is posted to the UI thread.
                    using (var stream = new URL(Configuration.getInvoiceImageFullURL(ViewModel.OrderId)).OpenStream())
                    {
                        var bm = BitmapFactory.DecodeStream(stream);
                        RunOnUiThread(() => imageView.SetImageBitmap(bm));
                    }
                }
            }
            catch
            {
                RunOnUiThread(() => UserDialogs.Instance.Alert(LanguageUtils.LocalizedString("checkConnection"), LanguageUtils.LocalizedString("networkError")));
            }
        }


        private void ShowRatingPopUp()
	    {
	        // Returns without a popup when isForeground reports the package is not in front, for
	        // example after the user left during the 12 s wait.
	        if (!isForeground("com.mivalin.android"))
	        {
	          return;
	        }

	        // The DONT_RATE flag defaults to true, so the popup appears until the user taps the
	        // do-not-show text, which stores false.
	        var prefs = this.GetSharedPreferences("DONT_RATE", FileCreationMode.Private);
	        bool show = prefs.GetBoolean("show", true);
	        if (show)
	        {
                var rl = FindViewById<RelativeLayout>(Resource.Id.relativeLayout4);
	            var size = new Point();
	            this.WindowManager.DefaultDisplay.GetRealSize(size);

                popUp = new PopupWindow(this);
	            popUp.ContentView = this.LayoutInflater.Inflate(Resource.Layout.rate_view, null);
	            popUp.ShowAtLocation(rl,GravityFlags.Center,0,0);
	            popUp.OutsideTouchable = false;
	            popUp.Touchable= true;
	            // Sizes the popup to the full real screen width and 90% of its height; on a 1080
	            // by 1920 display that is 1080 by 1728.
	            popUp.Update(size.X, System.Convert.ToInt32(size.Y * 0.9));

	            var rateBtn = popUp.ContentView.FindViewById<Button>(Resource.Id.rateBtn);
                var ratingbar = popUp.ContentView.FindViewById<RatingBar>(Resource.Id.rating);
                ratingbar.IsIndicator = false;
	            // Any rating change recolours the rate button and enables it; its starting state
	            // comes from the rate_view layout.
	            ratingbar.RatingBarChange += (o, ev) =>
	            {
	                rateBtn.SetBackgroundColor(new Color(ContextCompat.GetColor(this, Resource.Color.rateButton)));
	                rateBtn.Enabled = true;
	            };
                var myEditText = popUp.ContentView.FindViewById<EditText>(Resource.Id.editText1);

                rateBtn.Click += (se, eve) =>
                {
                    ViewModel.AddRatingXp(ratingbar.Rating, myEditText.Text);
                    popUp.Dismiss();
                };

	            var notNowTv = popUp.ContentView.FindViewById<TextView>(Resource.Id.notNowTv);
	            notNowTv.Click += (se, eve) => { popUp.Dismiss(); };

	            var doNotShowTv = popUp.ContentView.FindViewById<TextView>(Resource.Id.textView2);
	            doNotShowTv.Click+= (se, eve) =>
	            {
	                var prefs2 = this.GetSharedPreferences("DONT_RATE", FileCreationMode.Private);
	                var editor = prefs2.Edit();
	                editor.PutBoolean("show", false);
	                editor.Commit();
	                popUp.Dismiss();
	            };

                // Focusable is set after the popup is shown, and Update applies the change, so the
                // comment field can receive keyboard input.
                popUp.Focusable = true;
                myEditText.ClearFocus();
                popUp.Update();
            }
            

        }

        public override void OnBackPressed()
        {
            // Admins and operators get the normal back behaviour with no confirmation.
            if (AppManager.instance.settings.IsAdmin || AppManager.instance.settings.IsOperator)
            {
                base.OnBackPressed();
                return;
            }
                var current = DateTime.Now;
                // A second press within 1500 ms closes this activity and those below it in the
                // task. Presses 1.2 s apart exit; presses 2 s apart show the toast again and
                // restart the interval.
                if ((current - lastPressTime).TotalMilliseconds <= doublePressInterval_ms)
                {
                    FinishAffinity();
                    return;
                }
                Toast.MakeText(this, LanguageUtils.LocalizedString("pressAgain"), ToastLength.Short).Show();
                lastPressTime = current;
        }
        


        private class CallBack : WebViewClient
        {
            private string _orderId;

            public CallBack(string orderId)
            {
                _orderId = orderId;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl("https://docs.google.com/viewer?url=https://shop.example/services/invoice?orderId=" + _orderId);
                return true;
            }

            public override bool ShouldOverrideKeyEvent(WebView view, KeyEvent e)
            {
                return true;
            }
        }
	}
}
