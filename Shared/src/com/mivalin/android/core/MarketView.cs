/*
 * Shows the store web page inside the app. OnCreate inflates the layout and loads the storeUrl
 * string resource into a WebView with JavaScript enabled. NoHistory keeps the activity out of the
 * back stack once the user leaves it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Cirrious.MvvmCross.ViewModels;
using Shared;

namespace com.mivalin.android.core
{
    [Activity(Label = "MarketView", ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class MarketView : BaseView<MarketViewModel>
    {
        private WebView web_view;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.market_view);

            web_view = FindViewById<WebView>(Resource.Id.webView);
            web_view.Settings.JavaScriptEnabled = true;
            web_view.LoadUrl(web_view.Resources.GetString(Resource.String.storeUrl));
        }

    }
}
