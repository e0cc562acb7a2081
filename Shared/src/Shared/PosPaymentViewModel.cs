/*
 * Shows the point-of-sale payment screen for the active order, with its price and id, and the
 * validation figures only while the order has not been pushed. PayInApp leads admins to the user
 * details screen and does nothing for other users.
 */
using System;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore;

namespace Shared
{
    public class PosPaymentViewModel : BaseCheckoutViewModel
    {
        private SmartOrder order;
        bool _posPaymentScreenComplete;

        double _price;

        public PosPaymentViewModel()
            : base()
        {
            // The completion flag starts false for every new screen; the setter raises no change
            // notification, so bindings do not see later changes.
            PosPaymentComplete = false;
        }

        public override void Start()
        {
            base.Start();
            load();
        }

        public bool PosPaymentComplete
        {
            get { return _posPaymentScreenComplete; }
            set
            {
                _posPaymentScreenComplete = value;
            }

        }

        private void load()
        {
            InvokeOnMainThread(() =>
            {
                order = AppManager.instance.appUser.activeOrder;
                _price = AppManager.instance.appUser.activeOrder.totalPrice;
                _orderId = order.orderId.ToString();

                // A pushed order skips the validation labels, so they keep whatever they held
                // before, null on a new instance; _count is not set here either way.
                if (!order.pushed)
                {
                    _threshold1 = "Probability: " + Math.Round((1.0 - order.lastValidation.probability) * 100.0, 2) + "[out of 100%]";
                    _dryWeight = "Gross weight: " + order.lastValidation.gaussianValidatorResult.grossWeight;
                    _realWeight = "Real weight: " + order.lastValidation.gaussianValidatorResult.realWeight;
                    _gap = "Weight gap: " + order.weightGap;
                    _stdDev = "Basket StdDev: " + order.lastValidation.gaussianValidatorResult.stdDev;
                    _reductedPrice = Commons.GetReductedPrice();
                    _totalItems = "Items: " + order.totalItems;
                }
                RaiseAllPropertiesChanged();

            });

        }

        public String Price
        {
            get
            {
                // Shown rounded to two decimals; the setter throws if the string does not parse as
                // a number.
                return Math.Round(_price, 2) + "";
            }
            set
            {
                _price = Double.Parse(value);
                RaisePropertyChanged(() => Price);
            }
        }

        public IMvxCommand PayInApp
        {

            get
            {
                return new MvxCommand(() =>
                {

                    var settings = AppManager.instance.settings;
                    // Only admins get a navigation; for other users the command has no effect.
                    if (settings.IsAdmin)
                        ShowViewModel<UserDetailsViewModel>();

                });
            }
            set
            {

            }

        }




    }
}
