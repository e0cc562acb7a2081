/*
 * Loads the last scanned item from the server and shows its details, with commands to add it to
 * the active order or go back to the main screen. Start builds a URL from
 * AppManager.instance.LastScanned and starts the load without waiting for it. ProcessResponse
 * parses the reply into an Item and stores it in AppManager.instance.LastScannedItem. updateView
 * then copies that item into the backing fields on the main thread. All state passes through the
 * AppManager singleton, so LastScanned must be set before this view model starts.
 */
using System;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using System.Net.Http;
using Newtonsoft.Json;
using Cirrious.MvvmCross.Plugins.Messenger;
using Newtonsoft.Json.Linq;
using System.Json;
using System.Resources;

namespace Shared
{
    public class ItemViewModel : BaseViewModel
    {


        public ItemViewModel() : base()
        {

        }

        /// <summary>
        /// Writes the backing fields directly instead of going through the setters, so one
        /// RaiseAllPropertiesChanged call replaces seven separate notifications. The work runs on
        /// the main thread because the bound views react to those notifications.
        /// </summary>
        public void updateView()
        {
            InvokeOnMainThread(() =>
            {
                // With no item stored there is nothing to show, so the user goes back to the order
                // screen.
                if (AppManager.instance.LastScannedItem == null)
                {
                    ShowViewModel<MainViewModel>();
                    return;

                }

                _itemName = AppManager.instance.LastScannedItem.name;
                _itemDesc = AppManager.instance.LastScannedItem.description;
                _price = AppManager.instance.LastScannedItem.price;
				// The statistics are turned into text because the bound properties are strings.
				_stdDev = AppManager.instance.LastScannedItem.stdDev.ToString();
				_avgWeight = AppManager.instance.LastScannedItem.avgWeight.ToString();

                _samplesCount = AppManager.instance.LastScannedItem.vsc;

                _imageUrl = AppManager.instance.LastScannedItem.imageUrl;

                RaiseAllPropertiesChanged();
            });
        }

        public override void Start()
        {

            // AsyncLoad is async void, so Start continues at once and the properties stay unset
            // until ProcessResponse calls updateView.
            this.AsyncLoad(Configuration.getItemFullURL(AppManager.instance.LastScanned, false));
            base.Start();
        }

        public string ItemName
        {
            get { return _itemName; }
            set
            {
                _itemName = value;
                this.RaisePropertyChanged(() => ItemName);
            }
        }

        public String StdDev
        {
            get { return _stdDev; }
            set
            {
                _stdDev = value;
                this.RaisePropertyChanged(() => StdDev);
            }
        }

        public String SamplesCount
        {
            get { return _samplesCount; }
            set
            {
                _samplesCount = value;
                this.RaisePropertyChanged(() => SamplesCount);
            }
        }

        public String AvgWeight
        {
            get { return _avgWeight; }
            set
            {
                _avgWeight = value;
                this.RaisePropertyChanged(() => AvgWeight);
            }
        }

        public string ItemDesc
        {
            get { return _itemDesc; }
            set
            {
                _itemDesc = value;
                this.RaisePropertyChanged(() => ItemDesc);
            }
        }

        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                _imageUrl = value;
                this.RaisePropertyChanged(() => ImageUrl);
            }
        }

        public double Price
        {
            get { return _price; }
            set
            {
                _price = value;
                this.RaisePropertyChanged(() => Price);
            }
        }

        private string _itemName;
        private string _stdDev;
        private string _samplesCount;
        private string _avgWeight;
        private string _itemDesc;
        private string _imageUrl;
        private double _price;
        private IMvxCommand _addtocart;
        public IMvxCommand AddtoCart
        {
            get
            {
                // A new command is built on every read; the setter ignores any value given.
                _addtocart = new MvxCommand(AddItem);
                return _addtocart;
            }
            set
            {

                
            }
        }


        public IMvxCommand Cancel
        {
            get
            {

                return new MvxCommand(() =>
                {
                    ShowViewModel<MainViewModel>();
                });
            }
            set
            {
            }
        }

        private async void AddItem()
        {
            // Adds quantity 1 of the last scanned barcode to the active order, so
            // appUser.activeOrder must be non-null here.
            await GeneralAsyncLoad(Configuration.getAddItemToOrderFullURL(AppManager.instance.LastScanned, AppManager.instance.appUser.activeOrder.id, 1), ProcessAndNavigate);

        }

        /// <summary>
        /// Replaces the active order with the order parsed from the response body.
        /// </summary>
        private async void ProcessAndNavigate(HttpResponseMessage stream, bool silent)
        {
            string result = await stream.Content.ReadAsStringAsync();
            JsonValue jsonDoc = JsonValue.Parse(result);
            SmartOrder ord = SmartOrder.toObj(jsonDoc.ToString());

            AppManager.instance.appUser.activeOrder = ord;

        }


        private async void AsyncLoad(string url)
        {
           await GeneralAsyncLoad(url, ProcessResponse);


        }

        /// <summary>
        /// JsonValue.Parse throws on malformed text before Item.toObj runs, so a bad body never
        /// reaches LastScannedItem.
        /// </summary>
        private async void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            string result = await stream.Content.ReadAsStringAsync();
            JsonValue jsonDoc = JsonValue.Parse(result);
            AppManager.instance.LastScannedItem = Item.toObj(jsonDoc.ToString());

            updateView();


        }

        public override void ReportError(string error)
        {
            // The popup text is fixed, whatever error string arrives, and the user is sent back to
            // scanning.
            Mvx.Resolve<IErrorReporter>().ReportError("Item not found");
            ShowViewModel<ScanViewModel>();

        }

    }

}
