/*
 * Shows the portrait transaction history screen. Once the view model is set, it loads the
 * historical_transactions_root layout and overrides fonts. It makes the back layout act as the
 * system back button and hands five menu layout ids to the inherited HandleMenu.
 */
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;

namespace com.mivalin.android.core
{
    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using Cirrious.MvvmCross.ViewModels;
    using Cirrious.MvvmCross.Views;
    using Shared;
    using Cirrious.CrossCore;
    using Newtonsoft.Json.Linq;
    using Android.Content.PM;



    [Activity(Label = "History", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/icon")]
    public class HistoricalTransactionsView : MenuableActivity<HistoricalTransactionsViewModel>
    {

        private RelativeLayout backBtnLayout;

        protected override void OnViewModelSet()
        {
            
            SetContentView(Resource.Layout.historical_transactions_root);

            overrideFonts(root: false);
            backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.g2coBackBtnLayout);
             backBtnLayout.Click += (s, e) => OnBackPressed();

            // The ids go in this order: scan cart, reset cart, items text, history and eula
            // layouts; InvoiceView passes the same list.
            var ids = new LinkedList<int>();
            ids.AddLast(Resource.Id.scanCartLayout);
            ids.AddLast(Resource.Id.resetCartLayout);
            ids.AddLast(Resource.Id.textViewItems);
            ids.AddLast(Resource.Id.historyLayout);
            ids.AddLast(Resource.Id.eulaLayout);
            HandleMenu(ids);
            
        }
        
        /// <summary>
        /// Empty override: this screen does nothing for the admin action.
        /// </summary>
        protected override void GoAdminExecution()
        {


        }
    }
}
