/*
 * Builds a portrait screen whose message text depends on whether the view model's Gap contains a
 * dash. It shows a push-to-POS button only to admins or to operators whose rescan is complete, and
 * binds the rewards counter to the view model's ReductedPrice. All setup happens in
 * OnViewModelSet, after the view model is available, and a back press returns to the main view
 * model and finishes this activity.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Shared;
using Android.Views.Animations;
using Android.Webkit;
using Android.Content;
using System.Collections.Generic;
using Android.Support.V4.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Cirrious.MvvmCross.Binding.BindingContext;
using com.mivalin.android.core;
using Android.Graphics;

namespace com.mivalin.android.core {
    [Activity(Label = "EwpsAndGuessView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class EwpsAndGuessView : MenuableActivity<EwpsAndGuessViewModel>, View.IOnTouchListener {
       
        TextView navBackLargeTv;
		LinearLayout navBtnLayout;
        DrawerLayout mainDrawer;
        CurrencyTextView rewardsCounterTextView;

		protected override void OnViewModelSet()
		{
			base.OnViewModelSet();
			this.Window.ClearFlags(WindowManagerFlags.Fullscreen);
			SetContentView(Resource.Layout.ewpsAndGuess_root_view);


            ImageView settingsLogo = FindViewById<ImageView>(Resource.Id.settingsLogo);
			settingsLogo.SetOnTouchListener(this);
			overrideFonts(false, null);


            navBackLargeTv = FindViewById<TextView>(Resource.Id.navBackLargeTv);
            navBackLargeTv.Click += (s, e) => {
                OnBackPressed();
            };



            TextView tvAddItem = FindViewById<TextView>(Resource.Id.addItemTv);
            TextView ewpsText = FindViewById<TextView>(Resource.Id.addItemTv);

			// A Gap containing "-" selects the ewpsAndGuessText2 string; any other Gap selects
			// ewpsAndGuessText1.
			if (ViewModel.Gap.Contains ("-")) {
				tvAddItem.Visibility = ViewStates.Gone;
				ewpsText.Visibility = ViewStates.Visible;
				ewpsText.Text =  BaseContext.Resources.GetString (Resource.String.ewpsAndGuessText2);

			} else { 
				ewpsText.Visibility = ViewStates.Gone;
				tvAddItem.Visibility = ViewStates.Visible;
				tvAddItem.Text =  BaseContext.Resources.GetString (Resource.String.ewpsAndGuessText1);
			}

            Settings settings = AppManager.instance.settings;

            // Admins always see the button, and operators see it only once IsRescanComplete is
            // true; otherwise its visibility stays as the layout defines it.
            if (settings.IsAdmin || (settings.IsOperator && settings.IsRescanComplete))
            {
                FindViewById<Button>(Resource.Id.pushToPosBtn).Visibility = ViewStates.Visible;
            }

            rewardsCounterTextView = FindViewById<CurrencyTextView>(Resource.Id.tvRewardsCounter);
            // The binding keeps the counter text following ReductedPrice as the view model changes
            // it, rather than copying the value once.
            this.CreateBindingSet<EwpsAndGuessView, EwpsAndGuessViewModel>().Bind<CurrencyTextView>(rewardsCounterTextView).For(rc => rc.Text).To(ViewModel => ViewModel.ReductedPrice).Apply();
            TextView totalTextView =FindViewById<TextView>(Resource.Id.textView2);


            ILocalizationUtil lutils = Mvx.Resolve<ILocalizationUtil>();
            totalTextView.Typeface = Typeface.CreateFromAsset(this.Assets, lutils.GetBoldFontName());

            LinkedList<int> badgesIds = new LinkedList<int>();
            // An empty badge list is passed, so HandleMenu gets no badge ids from this screen.
            HandleMenu(badgesIds);
            updateTotalItemsSize(this);
        }

		public override void OnBackPressed()
		{
			// Base handling runs first, then the main view model is requested and this activity is
			// finished so it is not left under the main screen.
			base.OnBackPressed();
			IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
			dispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
			this.Finish();
		}

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void GoAdminExecution()
		{
			ViewModel.GoAdmin.Execute();
		}
        
        private void updateTotalItemsSize(EwpsAndGuessView view)
        {
            TextView tv = view.FindViewById<TextView>(Resource.Id.tvCartCounter);
            // GetDimension returns pixels, and dividing by Density converts them to dp, truncated
            // to an int and then applied as an sp size; for example, 42 px at density 3 gives 14.
            int baseTextSize = (int)(this.Resources.GetDimension(Resource.Dimension.navbarTotaltemsInCartText) / this.Resources.DisplayMetrics.Density);
            // A counter of three or more characters shrinks to 71% of the base size, so 14 * 0.71
            // = 9.94 sp; shorter counters use the base size.
            if (tv.Text.Length >= 3)
            {
                float textSize = baseTextSize * 0.71f;
                tv.SetTextSize(Android.Util.ComplexUnitType.Sp, textSize);

            }
            else
            {
                tv.SetTextSize(Android.Util.ComplexUnitType.Sp, baseTextSize);
            }
        }

    }
}
