/*
 * Shows the EWPS screen for an EwpsViewModel. Once MvvmCross sets the view model, it inflates the
 * layout, makes this activity the settings logo's touch listener and binds the rewards counter to
 * the view model's ReductedPrice. Three separate controls all route to OnBackPressed, which
 * returns to the main view model and finishes this activity. Admin users, and operators whose
 * rescan is complete, also see the push-to-POS button.
 */
using Acr.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Android.OS;
using Android.App;
using Shared;
using Android.Content.PM;
using Android.Webkit;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using System.Net.Http;
using Android.Content;
using System.Timers;
using System.Collections.Generic;
using ZXing.Mobile;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Cirrious.CrossCore.Platform;
using System.Json;

namespace com.mivalin.android.core
{
	[Activity(Label = "EwpsView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class EwpsView : MenuableActivity<EwpsViewModel>, View.IOnTouchListener
    {
        RelativeLayout backBtnLayout;
        TextView navBackLargeTv;
        private CurrencyTextView rewardsCounterTextView;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            // Clearing the fullscreen flag keeps the status bar visible on this screen.
            Window.ClearFlags(WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.ewps_root_view);

            //settings logo listener
            ImageView mainLogo = (ImageView)FindViewById(Resource.Id.settingsLogo);
			// The activity itself receives the logo's touches, since it implements
			// View.IOnTouchListener.
			mainLogo.SetOnTouchListener(this);
			overrideFonts(false, null);

            backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.backBtnLayout);
            // The back layout, the done text and the large back text all share the same back
            // handling.
            backBtnLayout.Click += delegate
            {
                OnBackPressed();
            };
            var doneBtn = FindViewById<TextView>(Resource.Id.doneTextView);
            doneBtn.Click += delegate
            {
                OnBackPressed();
            };
            navBackLargeTv = FindViewById<TextView>(Resource.Id.navBackLargeTv);
            navBackLargeTv.Click += delegate
            {
                OnBackPressed();
            };

            Settings settings = AppManager.instance.settings;
            // The button keeps its layout's default visibility unless the user is an admin, or an
            // operator whose rescan is finished.
            if (settings.IsAdmin || (settings.IsOperator && settings.IsRescanComplete))
            {
                FindViewById<Button>(Resource.Id.pushToPosBtn).Visibility = ViewStates.Visible;
            }

            rewardsCounterTextView = FindViewById<CurrencyTextView>(Resource.Id.tvRewardsCounter);

            var set = this.CreateBindingSet<EwpsView, EwpsViewModel>();
            set.Bind(rewardsCounterTextView).For(rc => rc.Text).To(ViewModel => ViewModel.ReductedPrice);
            // Apply activates the binding, so the counter text follows ReductedPrice from here on.
            set.Apply();

            HandleMenu(new LinkedList<int>());
        }

        public override void OnBackPressed()
        {
            // The base call runs first. The main view model is then requested explicitly, and this
            // activity is finished.
            base.OnBackPressed();

            IMvxViewDispatcher _viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            _viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
            Finish();
        }
        protected override void GoAdminExecution()
        {
            // The admin path is delegated to the view model's GoAdmin command.
            ViewModel.GoAdmin.Execute();
        }


    }
}
