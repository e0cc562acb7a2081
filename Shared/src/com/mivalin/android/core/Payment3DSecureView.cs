/*
 * Runs the 3D Secure step of a card payment: the activity renders the view model's HTML in a
 * JavaScript-enabled WebView. After each page finishes loading, its client posts the app user's
 * uuid to the 3D Secure token endpoint. The reply decides the outcome: an "Error_" reply goes to
 * the view model's error handling, and any other non-empty reply goes to payTransaction. Back
 * navigation leaves the flow by showing the main view model and finishing this activity.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Net;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared;
using System.Net.Http;
using Android.OS;
using Android.Support.V4.Graphics.Drawable;
using Android.Support.V4.View;
using Java.Lang;
using Cirrious.MvvmCross.Droid.Views;
using Android.Support.V4.Content;
using System.Text;

namespace com.mivalin.android.core
{
    [Activity(Label = "Payment3DSecureView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Payment3DSecureView : BaseView<Payment3DSecureViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.mp_3d_secure_view);
            overrideFonts(root: false);
            
            var webview = FindViewById<WebView>(Resource.Id.dddWebView);
            webview.Settings.LoadWithOverviewMode = true;
            webview.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            webview.Settings.BuiltInZoomControls = false;
            webview.SetScrollContainer(false);
            webview.HorizontalScrollBarEnabled = false;
            webview.VerticalScrollBarEnabled= false;
            webview.Settings.JavaScriptEnabled = true;
            webview.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.TextAutosizing);
            webview.LoadDataWithBaseURL(null, ViewModel.Html, "text/html", "UTF-8", null);
            webview.SetWebViewClient(new Payment3DSecureWebViewClient(this));
            var backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.g2coBackBtnLayout);
            backBtnLayout.Click += (s, e) => OnBackPressed();

        }

        public override void OnBackPressed()
        {
            var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            // Opens the main view model's default request before finishing, so leaving this screen
            // abandons the 3D Secure flow.
            viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
            Finish();
        }
    }


    public class Payment3DSecureWebViewClient : WebViewClient
    {
        Payment3DSecureView View;
        
        public Payment3DSecureWebViewClient(Payment3DSecureView view)
        {
            View = view;
            
        }
        

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // Returning false lets the WebView load each navigated URL itself, keeping the whole
            // 3D Secure exchange inside this view.
            return false;
        }

        /// <summary>
        /// Static, so every client instance shares one HttpClient; gzip and deflate replies are
        /// decompressed automatically.
        /// </summary>
        static HttpClient client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate }) { Timeout = System.TimeSpan.FromSeconds(20) };

        public override async void OnPageFinished(WebView view, string url)
        {
            // The one shared client, with a 20 second timeout, is awaited, so the UI thread does
            // not wait for the response; a failed request is shown as an internal error.
            string responseText = null;
            // The request body is the raw uuid string with a JSON content type. This runs for
            // every finished page, so each page load sends one request.
            var uuidContent = new StringContent(AppManager.instance.appUser.uuid,Encoding.UTF8,"application/json");
            HttpResponseMessage response;
            try
            {
                response = await client.PostAsync(Shared.Configuration.getUserPayment3DSecureTokenFullUrl(), uuidContent);
            }
            catch (System.Exception)
            {
                View.ViewModel.HandleErrorResponse(Mvx.Resolve<IMvxViewDispatcher>(), "internalError");
                return;
            }
            // Only a success status is handled; for any other status nothing is shown and the
            // WebView stays visible.
            using (response)
            if (response.IsSuccessStatusCode)
            {
                HttpContent content = response.Content;
                responseText = await content.ReadAsStringAsync();
                if (!string.IsNullOrEmpty(responseText))
                {
                    if (responseText.StartsWith("Error"))
                    {
                        // The part after the first underscore is the error code; "Error_51" gives
                        // "51" for HandleErrorResponse.
                        var spliter = responseText.Split('_');
                        var errorStatusCode = spliter[1];
                        var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
                        View.ViewModel.HandleErrorResponse(viewDispatcher, errorStatusCode);

                    }
                    else
                    {
                        // Any other non-empty reply goes unchanged to the view model's
                        // payTransaction.
                        View.ViewModel.payTransaction(responseText);
                    }

                }
                // A finished URL containing "mivalin" marks the end of the 3D Secure flow, so the
                // WebView is hidden.
                if (url.Contains("mivalin")) //case 3dSecure failed
                {
                    view.Visibility = ViewStates.Invisible;
                }
            }
        }
    }
}
