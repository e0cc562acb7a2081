/*
 * Item confirmation screen for the last scanned item, showing its name, description and price.
 * AddtoCart asks the server to add that barcode with quantity 1 to the active order, stores the
 * returned order and returns to MainViewModel. Cancel returns to MainViewModel without a request.
 * Any reported error shows "Cart not found" and sends the user to ScanCartViewModel.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using HtmlAgilityPack;
using System.Json;

namespace Shared
{
    public class CartViewModel : BaseViewModel
    {
        public void updateView()
        {
            InvokeOnMainThread(() =>
          {
              // With no scanned item there is nothing to show, so the screen leaves and keeps its
              // previous field values.
              if (AppManager.instance.LastScannedItem == null)
              {
                  ShowViewModel<MainViewModel>();
                  return;
              }
              _itemName = AppManager.instance.LastScannedItem.name;
              _itemDesc = AppManager.instance.LastScannedItem.description;
              _price = AppManager.instance.LastScannedItem.price;

              RaiseAllPropertiesChanged();
          });
        }

        public override void Start()
        {
            base.Start();
        }

        public String ItemName
        {
            get
            {
                return _itemName;
            }
            set
            {
                _itemName = value;
                RaisePropertyChanged(() => ItemName);
            }
        }

        public String ItemDesc
        {
            get
            {
                return _itemDesc;
            }
            set
            {
                _itemDesc = value;
                RaisePropertyChanged(() => ItemDesc);
            }
        }

        public String Price
        {
            get
            {
                // Converted with the current culture, which is the same culture Double.Parse in
                // the setter expects.
                return "" + _price;
            }
            set
            {
                _price = Double.Parse(value);
                RaisePropertyChanged(() => Price);
            }
        }

        private String _itemName;
        private String _itemDesc;
        private double _price;

        public IMvxCommand AddtoCart
        {
            get
            {
                // Each get builds a new command, and the setter ignores assignments.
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

        private async void AddItem () {
            // The last argument is the quantity, which is always 1 here.
            await GeneralAsyncLoad(Configuration.getAddItemToOrderFullURL(
                AppManager.instance.LastScanned, AppManager.instance.appUser.activeOrder.id, 1),
                    ProcessAndNavigate);
        }

        private async void ProcessAndNavigate(HttpResponseMessage stream, bool silent)
        {
            string responseStr = await stream.Content.ReadAsStringAsync();
            // JsonValue.Parse throws on a malformed body before the active order is touched, and
            // the parsed value is then serialized back to text for SmartOrder.toObj.
            JsonValue jsonResult = JsonValue.Parse(responseStr);
            AppManager.instance.appUser.activeOrder = SmartOrder.toObj(jsonResult.ToString());
            ShowViewModel<MainViewModel>();
        }

        private async void AsyncLoad (string url) {
            await GeneralAsyncLoad(url, ProcessResponse);
        }

        private async void ProcessResponse(HttpResponseMessage stream, Boolean silent)
        {
            string responseStr = await stream.Content.ReadAsStringAsync();
            JsonValue jsonResult = JsonValue.Parse(responseStr);
            // Replaces the shared LastScannedItem and then refreshes the fields from it.
            AppManager.instance.LastScannedItem = Item.toObj("" + jsonResult);
            updateView();
        }

        private IMvxCommand _addtocart;

        public override void ReportError(string error)
        {
            // The incoming error text is ignored, and every failure reports the same fixed
            // message.
            Mvx.Resolve<IErrorReporter>().ReportError("Cart not found");
            ShowViewModel<ScanCartViewModel>();        }
    }
}
