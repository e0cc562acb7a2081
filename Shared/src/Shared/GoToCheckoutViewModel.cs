/*
 * Checkout screen that takes a snapshot of the app user's active order on the main thread: total
 * price, item count, reduced price from Commons and order id. goToVerify opens
 * VerifyCartViewModel, and any reported error shows the localized "cartNotFound" popup.
 */
using System;
using System.Net.Http;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;

namespace Shared
{
    public class GoToCheckoutViewModel : MenuViewModel
    {
        private SmartOrder order;
		private string _reductedPrice;
		private double _price;

        public override void Start()
        {
            base.Start();
            load();
        }

        private void load()
        {
            updateView();
        }

        public void updateView()
        {
            // Requires activeOrder to be non-null, because every value here is read from it.
            InvokeOnMainThread(() =>
            {
                order = AppManager.instance.appUser.activeOrder;
                _price = AppManager.instance.appUser.activeOrder.totalPrice;
                _count = AppManager.instance.appUser.activeOrder.totalItems;
                _reductedPrice = Commons.GetReductedPrice();
                _orderId = AppManager.instance.appUser.activeOrder.orderId.ToString();
                RaiseAllPropertiesChanged();
            });

        }
        private async void ProcessSyncResponse(HttpResponseMessage stream, bool silent)
        {
            string responseStr = await stream.Content.ReadAsStringAsync();
        }

        public void goToVerify()
        {
            ShowViewModel<VerifyCartViewModel>();
        }

        public override void ReportError(string error)
        {
            // The error text is not shown, and every failure displays the same localized message.
            Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("cartNotFound"), this);

        }

        /// <summary>
        /// This is overridden empty without calling base, so this screen adds no messenger
        /// subscriptions.
        /// </summary>
        public override void SubscribeMessenger()
        {

        }

        public string ReductedPrice
        {
            get { return _reductedPrice; }
            set
            {
                _reductedPrice = value;
                RaisePropertyChanged(() => ReductedPrice);
            }
        }

        public string Price
        {
            // Rounds to two decimals and drops trailing zeros, so 3.14159 shows "3.14" and 3.10
            // shows "3.1".
            get { return "" + Math.Round(_price, 2); }
            set
            {
                _price = Double.Parse(value);
                RaisePropertyChanged(() => Price);
            }
        }
    }
}
