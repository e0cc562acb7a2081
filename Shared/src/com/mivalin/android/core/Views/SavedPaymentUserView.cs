using Android.App;
using Android.Content.PM;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared;

namespace com.mivalin.android.core.Views
{
    /// <summary>
    /// Payment with the card kept from an earlier payment: its last digits, a slide to pay, or
    /// another card.
    /// </summary>
    [Activity(Label = "SavedPaymentUserView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SavedPaymentUserView : BaseView<SavedPaymentUserViewModel>
    {
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            SetContentView(Resource.Layout.saved_user_payment);
            overrideFonts(root: false);

            FindViewById<TextView>(Resource.Id.lastCardTv).Text = AppManager.instance.appUser.paymentData.card4Digits;
            FindViewById<Button>(Resource.Id.useDifferentCardBtn).Click += (s, e) =>
            {
                Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(MvxViewModelRequest<UserDetailsViewModel>.GetDefaultRequest());
            };
        }
    }
}
