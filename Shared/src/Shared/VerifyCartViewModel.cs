/*
 * Sends the active order and the scanned box id to the checkout endpoint as soon as the screen
 * starts, then routes on the server's verdict. A pushed or successfully validated order goes to
 * payment, in-app or point-of-sale according to a localized setting. A failed validation goes to
 * the missing-items screen when the server lists guesses, and to the plain validation screen
 * otherwise. Errors and cancellations alert the user, clear BoxId and send them back to the
 * checkout screen to scan again.
 */
using System;
using Acr.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using System.Net.Http;
using Newtonsoft.Json;

namespace Shared
{
    public class VerifyCartViewModel : MenuViewModel
    {

        private SmartOrder order;
        public bool canceled = false;
        double _price;

        public override void Start()
        {
            base.Start();
            load();
        }

        private async void load()
        {
            // Current totals are shown from the local order before the checkout request starts.
            InvokeOnMainThread(() =>
            {
                order = AppManager.instance.appUser.activeOrder;
                _orderId = AppManager.instance.appUser.activeOrder.orderId.ToString();
                _count = AppManager.instance.appUser.activeOrder.totalItems;
                _price = AppManager.instance.appUser.activeOrder.totalPrice;
                RaiseAllPropertiesChanged();
            });
            await GeneralAsyncLoad(Configuration.checkoutFullURL(AppManager.instance.appUser, AppManager.instance.BoxId),
                                     ProcessResponse, true);
        }

        public String Price
        {
            get { return Math.Round(_price, 2) + ""; }
            set
            {
                _price = Double.Parse(value);
                RaisePropertyChanged(() => Price);
            }
        }

        private async void ProcessResponse(HttpResponseMessage stream, Boolean silent)
        {
            string result = await stream.Content.ReadAsStringAsync();
            // The response replaces both this screen's order and the shared active order before
            // any routing happens.
            order = JsonConvert.DeserializeObject<SmartOrder>(result);
            AppManager.instance.appUser.activeOrder = order;
            if (order.pushed || order.lastValidation.isSuccessfull)
            {
                string lsIsMobilePayment = LanguageUtils.LocalizedString("isMobilePayment");
                // The localized value is compared case-sensitively with "True"; any other value,
                // such as "true", routes to point-of-sale payment.
                if ("True".Equals(lsIsMobilePayment))
                {
                    // A user with no stored payment data enters details first; otherwise the saved
                    // payment screen is used.
                    if (AppManager.instance.appUser.paymentData == null)
                    {
                        ShowViewModel<UserDetailsViewModel>();
                    }
                    else
                    {
                        ShowViewModel<SavedPaymentUserViewModel>();
                    }
                }
                else
                {
                    ShowViewModel<PosPaymentViewModel>();
                }

            }
            else if (order.lastValidation.possibleMissingItems != null && order.lastValidation.possibleMissingItems.Count > 0)
            {

                ShowViewModel<EwpsAndGuessViewModel>();
            }
            else
            {
                ShowViewModel<EwpsViewModel>();
            }

        }

        public override void ReportError(String error)
        {
            UserDialogs.Instance.Alert(new Acr.UserDialogs.AlertConfig
            {
                Message = (error.StartsWith("424") ? LanguageUtils.LocalizedString("wrongStore") : LanguageUtils.LocalizedString("rescanBox")),
                OnOk = () =>
                {
                    // Clearing BoxId makes the user scan a box again before the next checkout
                    // attempt.
                    AppManager.instance.BoxId = null;
                    ShowViewModel<GoToCheckoutViewModel>();
                }
            });

        }

        public override void OperationCanceled()
        {

            // A set canceled flag suppresses the network alert just once and is then reset.
            if (canceled)
            {
                canceled = false;

                return;
            }
            UserDialogs.Instance.Alert(new Acr.UserDialogs.AlertConfig
            {
                Message = LanguageUtils.LocalizedString("networkError"),
                OnOk = () =>
                {
                    AppManager.instance.BoxId = null;
                    ShowViewModel<GoToCheckoutViewModel>();
                }
            });

        }

        public override void SubscribeMessenger()
        {

        }


    }
}
