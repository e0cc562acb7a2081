/*
 * Shows the validation details of the active order when checkout did not pass and the server named
 * no likely missing items. On Start it copies the order's totals and its last Gaussian validation
 * figures into the label fields of BaseCheckoutViewModel, on the UI thread, then raises one
 * notification for all of them.
 */
using System;
using Acr.MvvmCross.Plugins.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;


namespace Shared
{
    public class EwpsViewModel : BaseCheckoutViewModel
    {

        private SmartOrder order;
        double _price;

        public override void Start()
        {
            base.Start();
            load();
        }

        private void load()
        {
            InvokeOnMainThread(() =>
            {
                order = AppManager.instance.appUser.activeOrder;
                _orderId = AppManager.instance.appUser.activeOrder.orderId.ToString();
                _count = AppManager.instance.appUser.activeOrder.totalItems;
                _price = AppManager.instance.appUser.activeOrder.totalPrice;
                // The complement of the validation probability is shown as a percentage rounded to
                // two decimals, so 0.25 appears as 75.
                _threshold1 = "Probability: " + Math.Round((1.0 - order.lastValidation.probability) * 100.0, 2) + "[out of 100%]";
                _dryWeight = "Gross weight: " + order.lastValidation.gaussianValidatorResult.grossWeight;
                _realWeight = "Real weight: " + order.lastValidation.gaussianValidatorResult.realWeight;
                _gap = "Weight gap: " + order.weightGap;
                _stdDev = "Basket StdDev: " + order.lastValidation.gaussianValidatorResult.stdDev;
                _reductedPrice = Commons.GetReductedPrice();
                _totalItems = "Items: " + order.totalItems;

                RaiseAllPropertiesChanged();

            });

        }

        public String Price
        {
            get
            {
                // Displayed rounded to two decimals; setting a non-numeric string makes
                // Double.Parse throw.
                return Math.Round(_price, 2) + "";
            }
            set
            {
                _price = Double.Parse(value);
                RaisePropertyChanged(() => Price);
            }
        }
    }
}
