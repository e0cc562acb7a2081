/*
 * Cart scan screen that links a scanned cart to the app user's order. addCart sends the barcode
 * and user id to the server, and the reply's SmartOrder becomes the active order before
 * MainViewModel opens. updateView shows the current order id and price, with price 0 when there is
 * no order. Every error shows the localized "cartNotFound" popup. Back, Exit and BackCommand move
 * to other screens.
 */
using System;
using System.Net.Http;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Shared
{
    public class ScanCartViewModel : MenuViewModel
    {
        const string Passcode = "6580";

        public override void Start()
        {
            // updateView only queues its work on the main thread, so it can run before base.Start.
            updateView();
            base.Start();
        }

        public void updateView() 
        {
            InvokeOnMainThread(() => 
            {
                var order = AppManager.instance.appUser.activeOrder;
                // Without an order, _orderId keeps whatever value it had before.
                if (order != null)
                {
                    _orderId = "" + order.id;

                }
                _price = (order == null) ? 0 : order.totalPrice;
                _reductedPrice = Commons.GetReductedPrice();
                RaiseAllPropertiesChanged();
            });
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
            get { return "" + Math.Round(_price, 2); }
            set
            {
                _price = Double.Parse(value);
                RaisePropertyChanged(() => Price);
            }
        }
        private string _reductedPrice;

        private double _price;

        public async System.Threading.Tasks.Task<bool> addCart(String barcode)
        {
            // Passes through the bool returned by GeneralAsyncLoad.
            return await AsyncLoad(Configuration.getAddCartToOrderFullURL(barcode, AppManager.instance.appUser.id));
        }

        async System.Threading.Tasks.Task<bool> AsyncLoad(string url)
        {
            return await GeneralAsyncLoad(url, ProcessResponse);
        }

        private async void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            var content = await stream.Content.ReadAsStringAsync();
            
            // A body of JSON null makes the active order null.
            SmartOrder findOrder = JsonConvert.DeserializeObject<SmartOrder>(content);
            AppManager.instance.appUser.activeOrder = findOrder;
            ShowViewModel<MainViewModel>();
        }

        public override void ReportError(string error)
        {
            // The error text is ignored, and one fixed message is shown.
            Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("cartNotFound"), this);
        }

        public override void SubscribeMessenger()
        {

        }

        
        /// <summary>
        /// Reading always yields an empty string, and assigning any value navigates to
        /// MainViewModel.
        /// </summary>
        public String Back
        {
            get
            {
                return "";
            }
            set
            {
                ShowViewModel<MainViewModel>();
            }

        }

        public IMvxCommand Exit
        {
            get
            {
                // Each get builds a new command that opens ExitAppViewModel.
                return new MvxCommand(() =>
                {
                    ShowViewModel<ExitAppViewModel>();
                }); 	  
            }
        }  
        
        public ICommand BackCommand
        {
            // Closes this view model instead of navigating to a named one.
            get { return new MvxCommand(() => Close(this)); }
        } 
    }
}
