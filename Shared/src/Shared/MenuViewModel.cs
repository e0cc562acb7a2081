/*
 * Holds the menu screens' view models. MenuViewModel exposes commands that navigate, ask for a
 * password, release the current order or push it to the store. A password is posted to the admin
 * auth URL: a reply that deserializes to a User opens settings or the operator store picker, and a
 * null reply asks again. ErrorStatusViewModel shows an error text and can open the user details
 * screen. InvoiceViewModel downloads an invoice as bytes when it starts. HTTP failures take
 * BaseReportError's path and never reach the callbacks here.
 */
using Acr.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Newtonsoft.Json;
using Shared;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Shared
{
    public abstract class MenuViewModel : BaseViewModel
    {
        private IMvxMessenger _messenger;
        protected String _orderId;
        protected int _count;
        private IMvxCommand _goDelete;
        /// <summary>
        /// SubscribeMessenger runs from this base constructor, so a subclass's override runs before
        /// the subclass's own constructor body and cannot rely on state that body sets.
        /// </summary>
        public MenuViewModel()
        {
            ManualConstructor(Mvx.Resolve<IMvxMessenger>());
        }

        private void ManualConstructor(IMvxMessenger messenger)
        {
            _messenger = messenger;
            SubscribeMessenger();
        }
        public abstract void SubscribeMessenger();

        public string OrderId
        {
            get
            {
                return _orderId;
            }
            set
            {
                _orderId = value;
                RaisePropertyChanged(() => OrderId);
            }
        }

        public virtual int Count
        {
            get
            {
                return _count;
            }
            set
            {
                _count = value;
                RaisePropertyChanged(() => Count);
            }
        }

        /// <summary>
        /// Each read builds a new command, and the empty setter lets bindings assign without
        /// effect; the other commands here follow the same pattern.
        /// </summary>
        public IMvxCommand AddCart
        {
            get { return new MvxCommand(() => GoAddCart()); }
            set { }
        }

        private void GoAddCart()
        {
            ShowViewModel<ScanCartViewModel>();
        }


        /// <summary>
        /// Opens a password prompt through ISmartPopup, and AdminPromptResult receives the result.
        /// </summary>
        public IMvxCommand GoAdmin
        {
            get
            {
                return new MvxCommand(() =>
                    Mvx.Resolve<ISmartPopup>().PromptDisplayer(AdminPromptResult, LanguageUtils.LocalizedString("enterPassword")));
            }
            set { }
        }

        /// <summary>
        /// On OK, the typed text is posted as a quoted JSON string to the admin auth URL built from
        /// the user's uuid; a cancelled prompt does nothing.
        /// </summary>
        public async void AdminPromptResult(PromptResult result)
        {
            if (result.Ok)
            {
                await GeneralAsyncLoad(Configuration.getAdminAuthFullURL(AppManager.instance.appUser.uuid), result.Text, ProcessAdminDashboardAuthResponse);
            }
        }


        public IMvxCommand GoSettings
        {
            get
            {
                return new MvxCommand(() =>
                    Mvx.Resolve<ISmartPopup>().PromptDisplayer(SettingsPromptResult, LanguageUtils.LocalizedString("enterPassword")));
            }
            set { }
        }

        private async void SettingsPromptResult(PromptResult result)
        {
            if (result.Ok)
            {
                await GeneralAsyncLoad(Configuration.getAdminAuthFullURL(AppManager.instance.appUser.uuid), result.Text, ProcessSettingsAuthResponse);
            }
        }

        /// <summary>
        /// A body that deserializes to null, such as the JSON literal null, reopens the prompt with
        /// the wrong-password text and this same callback. The loop therefore ends only on success,
        /// cancel or an HTTP failure.
        /// </summary>
        private async void ProcessSettingsAuthResponse(HttpResponseMessage stream, bool silent)
        {
            String response = await stream.Content.ReadAsStringAsync();
            User user = JsonConvert.DeserializeObject<User>(response);
            if (user != null)
            {
                ShowViewModel<SettingsViewModel>();
            }
            else
            {
                Mvx.Resolve<ISmartPopup>().PromptDisplayer(SettingsPromptResult, LanguageUtils.LocalizedString("wrongPassword"));
            }
        }

        /// <summary>
        /// On success the operator is marked authenticated and stored in the settings, where
        /// IsAdmin and IsOperator then check the operator's role names.
        /// </summary>
        private async void ProcessAdminDashboardAuthResponse(HttpResponseMessage stream, bool silent)
        {
            String response = await stream.Content.ReadAsStringAsync();
            User user = JsonConvert.DeserializeObject<User>(response);
            if (user != null)
            {
                AppManager.instance.settings.IsAuthenticated = true;
                AppManager.instance.settings.Operator = user;
                ShowViewModel<OperatorStorePickerViewModel>();
            }
            else
            {
                Mvx.Resolve<ISmartPopup>().PromptDisplayer(AdminPromptResult, LanguageUtils.LocalizedString("wrongPassword"));
            }
        }


        public IMvxCommand GoDelete
        {
            get
            {
                // A new command replaces the stored one on every read.
                _goDelete = new MvxCommand(() => ReleaseOrder());
                return _goDelete;
            }
        }

        /// <summary>
        /// Asks for confirmation. On approve, it posts the user's numeric id to the release URL and
        /// then opens the splash screen, whether the load returned true or false.
        /// </summary>
        private void ReleaseOrder()
        {

            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
            UserDialogs.Instance.Confirm(new ConfirmConfig()
            {
                Message = LanguageUtils.LocalizedString("newOrder"),
                Title = LanguageUtils.LocalizedString("message"),
                CancelText = LanguageUtils.LocalizedString("cancel"),
                OkText = LanguageUtils.LocalizedString("approve"),
                OnConfirm = async (x) =>
                {
                    tcs.TrySetResult(x);
                    if (x)
                    {
                        await GeneralAsyncLoad(Configuration.getReleaseOrderFullURL(), AppManager.instance.appUser.id, null);
                        ShowViewModel<SplashScreenViewModel>();
                    }
                }
            });

        }


        public IMvxCommand PushOrderToPos
        {
            get
            {
                // Sends a GET to the push URL for the active order's id, so appUser.activeOrder
                // must be set when the command runs.
                return new MvxCommand(async () =>
                {
                    await GeneralAsyncLoad(Configuration.getPushOrderToStoreFullURL(AppManager.instance.appUser.activeOrder.id), ProcessPushOrderResponse);
                });
            }
            set { }
        }

        public IMvxCommand History
        {
            get
            {
                return new MvxCommand(() =>
                {
                    GoHistory();
                });
            }
            set { }
        }

        private void GoHistory()
        {
            ShowViewModel<HistoricalTransactionsViewModel>();
        }

        /// <summary>
        /// Reads the body, then shows the localized "pushed" popup; the body's content does not
        /// change what is shown.
        /// </summary>
        private async void ProcessPushOrderResponse(HttpResponseMessage stream, bool silent)
        {
            String response = await stream.Content.ReadAsStringAsync();
            Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("pushed"), null);
        }
    }

    public class ErrorStatusViewModel : MenuViewModel
    {

        /// <summary>
        /// Static, so the text is shared by every instance. Init only overwrites it when errorText
        /// is non-null, so a later visit without an error text shows the previous error.
        /// </summary>
        private static String _errorText;

        private String _registerSubscriberSuccess;

        /// <summary>
        /// MvvmCross fills these parameters by name from the navigation request.
        /// registerSubscriberSuccess is replaced on every call, even with null.
        /// </summary>
        public void Init(String errorText, String registerSubscriberSuccess)
        {

            if (errorText != null)
            {
                _errorText = errorText;
            }
            _registerSubscriberSuccess = registerSubscriberSuccess;
        }

        public override void SubscribeMessenger()
        {

        }

        public String ErrorText
        {
            get { return _errorText; }
            set
            {
                _errorText = value;
                RaisePropertyChanged(() => ErrorText);
            }
        }

        public String RegisterSubscriberSuccess
        {
            get { return _registerSubscriberSuccess; }
            set
            {
                _registerSubscriberSuccess = value;
                RaisePropertyChanged(() => RegisterSubscriberSuccess);
            }
        }

        public IMvxCommand GoToPaymentDetailsScreen
        {
            get
            {
                // Builds the request by hand so that registerSubscriberSuccess reaches
                // UserDetailsViewModel as a named parameter.
                return new MvxCommand(() =>
                {
                    var dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
                    MvxViewModelRequest request = MvxViewModelRequest<UserDetailsViewModel>.GetDefaultRequest();
                    request.ParameterValues = new Dictionary<string, string>();
                    request.ParameterValues.Add("registerSubscriberSuccess", _registerSubscriberSuccess);
                    dispatcher.ShowViewModel(request);
                });
            }
            set { }
        }

        public IMvxCommand Exit
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<ExitAppViewModel>();
                });
            }
        }

    }

    public class InvoiceViewModel : BaseViewModel
    {
        /// <summary>
        /// Static like _errorText, so an Init call with a null orderId keeps the previous order's
        /// id.
        /// </summary>
        private static string _orderId;
        private byte[] _invoice;

        public void Init(String orderId)
        {
            if (orderId != null)
            {
                _orderId = orderId;
            }
        }

        /// <summary>
        /// The download starts without being awaited, before base.Start, and the bytes arrive later
        /// through the Invoice setter.
        /// </summary>
        public override void Start()
        {
            navigateToInvoiceViewAsync(_orderId);
            base.Start();
        }


        public byte[] Invoice
        {
            get { return _invoice; }
            set
            {
                _invoice = value;
                RaisePropertyChanged(() => Invoice);
            }
        }


        public String OrderId
        {
            get { return _orderId; }
            set
            {
                _orderId = value;
                RaisePropertyChanged(() => OrderId);
            }
        }

        public async void navigateToInvoiceViewAsync(String orderId)
        {
            await GeneralAsyncLoad(Configuration.getInvoiceFullURL(orderId), processInvoiceResponse);
        }

        /// <summary>
        /// Blocks on .Result, and it must read before GeneralAsyncLoad disposes the response.
        /// Setting Invoice raises its property change, so a bound view shows the invoice.
        /// </summary>
        private void processInvoiceResponse(HttpResponseMessage stream, bool silent)
        {
            Invoice = stream.Content.ReadAsByteArrayAsync().Result;
        }

    }
}
