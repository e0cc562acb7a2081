/*
 * Shows one order's invoice: the screen's image view gets a bitmap fetched from the invoice image
 * URL for the view model's OrderId, and a download text view shares the invoice PDF bytes held by
 * the view model. The fetch runs on a separate thread started from OnViewModelSet, because Android
 * does not allow network reads on the UI thread; the decoded bitmap comes back through
 * RunOnUiThread. Sharing writes the bytes to the external cache and opens a send chooser.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Widget;
using Cirrious.MvvmCross.Droid.Views;
using Acr.UserDialogs;
using Android.Content.PM;
using Android.Graphics;
using Java.Net;
using Shared;
using System.Net.Http;
using System.Threading;
using Android.OS;
using com.mivalin.android.core.Views.Image;

namespace com.mivalin.android.core
{
    [Activity(Label = "Invoice", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/icon")]
    public class InvoiceView : MenuableActivity<InvoiceViewModel>
    {
        private RelativeLayout backBtnLayout;
        private Thread invoiceThread;
        private TextView downloadTv;
        private TextView invoiceTv;

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.invoice_root);

            overrideFonts(root: false);
            backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.g2coBackBtnLayout);
            backBtnLayout.Click += (s, e) => OnBackPressed();

            var ids = new LinkedList<int>();
            ids.AddLast(Resource.Id.scanCartLayout);
            ids.AddLast(Resource.Id.resetCartLayout);
            ids.AddLast(Resource.Id.textViewItems);
            ids.AddLast(Resource.Id.historyLayout);
            ids.AddLast(Resource.Id.eulaLayout);
            HandleMenu(ids);

            // Starts the fetch on a background thread after a 50 ms pause; SetContentView has
            // already run, so loadInvoice can look up the image view.
            invoiceThread = new Thread(() =>
            {
                Thread.Sleep(50);
                loadInvoice();

            });
            invoiceThread.Start();

            downloadTv = FindViewById<TextView>(Resource.Id.downloadTv);
            downloadTv.Click += (s, e) => downloadInvoice();
            
            
            invoiceTv = FindViewById<TextView>(Resource.Id.invoiceTv);
            // The title is the localized "invoice" text, an underscore and the order id; for order
            // 42 it ends in "_42".
            invoiceTv.Text = LanguageUtils.LocalizedString("invoice") + "_" + ViewModel.OrderId;
        }

        private void downloadInvoice()
        {
            
            // Runs on the UI thread from the click handler, so it does not wait for the invoice
            // bytes: until the view model has them, a tap shares nothing.
            if (ViewModel.Invoice == null)
            {
                return;
            }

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
                // The loading dialog is disposed when this block exits, after the bitmap has been
                // decoded and its display queued to the UI thread.
                using (var progress = UserDialogs.Instance.Loading("", null, null, true, MaskType.Black))
                {
                    progress.SetCancel(cancelled.Cancel, "Cancel");
                    var imageView =FindViewById<ScaleImageView>(Resource.Id.invoicepdfview);
                    using (var stream = new URL(Configuration.getInvoiceImageFullURL(ViewModel.OrderId)).OpenStream())
                    {
                        var bm = BitmapFactory.DecodeStream(stream);
                        RunOnUiThread(() => imageView.SetImageBitmap(bm));
                    }
                }
            }
            catch
            {
                // Any failure from the URL, the stream or the decoding ends in a localized network
                // error alert posted to the UI thread.
                RunOnUiThread(() => UserDialogs.Instance.Alert(LanguageUtils.LocalizedString("checkConnection"), LanguageUtils.LocalizedString("networkError")));
            }
        }

        protected override void GoAdminExecution()
        {


        }
    }
}
