/*
 * Scan screen model. A barcode is looked up either as an item (GetItem) or as a cart (GetCart),
 * and each successful reply is stored in AppManager and clears the other one. updateView copies
 * the shared item into private fields on the main thread. When a cart is present, it overwrites
 * the description with the cart id. The labelled getters add localized captions at read time. The
 * GoWeight command picks the cart weighing screen, the item weighing screen or a scan-first prompt
 * from that shared state.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using Cirrious.CrossCore.Core;
using System.Json;

namespace Shared
{
    public class GarnonoScanViewModel : BaseViewModel{

        private String _itemName;
        private String _itemDesc;
        private String _itemSamples;
        private String _itemPrice;
        private String _itemBarcode;
        private String _imageUrl;
        
        public override void Start()
        {
            base.Start();
            updateView();
        }

        public void updateView(){
            // This runs on the UI thread because the response handlers call it after awaiting the
            // network read.
            this.InvokeOnMainThread(() =>
            {
                if (AppManager.instance.LastScannedItem != null)
                {
                    // Trailing spaces are trimmed from the name and the description before
                    // display.
                    _itemName = AppManager.instance.LastScannedItem.name.TrimEnd(' ');
                    _itemDesc = AppManager.instance.LastScannedItem.description.TrimEnd(' ');
                    _itemBarcode = AppManager.instance.LastScannedItem.barcode;
                    _imageUrl = AppManager.instance.LastScannedItem.imageUrl;
                    _itemSamples = AppManager.instance.LastScannedItem.vsc;
                    _itemPrice = AppManager.instance.LastScannedItem.price.ToString();
                }
                else
                {
                    // With no scanned item, every field is cleared, so the view shows blanks
                    // instead of the previous item.
                    _itemName = null;
                    _itemDesc = null;
                    _itemBarcode = null;
                    _imageUrl = null;
                    _itemSamples = null;
                    _itemPrice = null;
                }

                if (AppManager.instance.Cart != null)
                {
                    // A cart takes over the description line with its localized cart id. For
                    // example, cart number 17 shows as the cartId caption followed by " - 17".
                    _itemDesc = LanguageUtils.LocalizedString("cartId") + " - " + AppManager.instance.Cart.number;
                }

                // One notification covers all properties, since the fields were set directly
                // without their setters.
                this.RaiseAllPropertiesChanged();

            });

            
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

        public String ItemSamples
        {
            get
            {
                // Captions are added at read time and only for non-empty values. A null or ""
                // value passes through, so the view shows nothing instead of a bare caption. For
                // example, vsc "3" reads as the samples caption followed by " - 3".
                if (_itemSamples != null && _itemSamples.Length > 0)
                {
                    return LanguageUtils.LocalizedString("samples") + " - " + _itemSamples;
                }
                else {
                    return _itemSamples;
                }
            }
            set
            {
                _itemSamples = value;
                RaisePropertyChanged(() => ItemSamples);
            }
        }

        public String ItemPrice
        {
            get
            {
                if (_itemPrice != null && _itemPrice.Length > 0)
                {
                    return LanguageUtils.LocalizedString("price")+ " - " + _itemPrice;
                }
                else {
                    return _itemPrice;
                }
            }
            set
            {
                _itemPrice = value;
                RaisePropertyChanged(() => ItemPrice);
            }
        }

        public String ItemBarcode
        {
            get
            {
                if (_itemBarcode != null && _itemBarcode.Length > 0)
                {
                    return LanguageUtils.LocalizedString("barcode") + " - " + _itemBarcode;
                }
                else {
                    return _itemBarcode;
                }
            }
            set
            {
                _itemBarcode = value;
                RaisePropertyChanged(() => ItemBarcode);
            }
        }

        public String ImageUrl
        {
            get
            {
                return _imageUrl;
            }
            set
            {
                _imageUrl = value;
                RaisePropertyChanged(() => ImageUrl);
            }
        }

        public void GoMain()
        {
            ShowViewModel<GarnonoMainViewModel>();
        }

        public IMvxCommand GoWeight
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // The order of checks matters. A current cart wins even if an item is also
                    // set. Next, a missing item shows the scan-first popup. Only otherwise does
                    // the item weighing screen open.
                    if (AppManager.instance.Cart != null) {
                        ShowViewModel<GarnonoBoxViewModel>();
                    }else if (AppManager.instance.LastScannedItem == null)
                    {
                        Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("pleaseScanItem"), null);
                    }
                    else
                    {
                        ShowViewModel<GarnonoWeightViewModel>();
                    }
                });
            }
            set
            {
               
            }
        }

        public Task<bool> GetItem(String barcode)
        {
            // The load task is returned directly so callers can await it; the reply goes to
            // ProcessResponse.
            return GeneralAsyncLoad(Configuration.getItemFullURL(barcode,true),ProcessResponse);
        }

        public Task<bool> GetCart(String barcode)
        {
            return GeneralAsyncLoad(Configuration.getCartFullURL(barcode),ProcessCartResponse);
        }

        private async void ProcessCartResponse(HttpResponseMessage stream, bool silent)
        {
            string response;
            response = await stream.Content.ReadAsStringAsync();
            JsonValue json = JsonValue.Parse(response);
            AppManager.instance.Cart = Cart.toObj(json.ToString());
            // A cart scan drops the last item, so updateView shows the cart instead of stale item
            // fields.
            AppManager.instance.LastScannedItem = null;
            updateView();
        }

        private async void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            string response;
            response = await stream.Content.ReadAsStringAsync();
            JsonValue json = JsonValue.Parse(response);
            AppManager.instance.LastScannedItem = Item.toObj(json.ToString());
            // An item scan drops the cart. Otherwise the cart would override the description and
            // send GoWeight to the cart screen.
            AppManager.instance.Cart = null;
            updateView();
        }

        public override void ReportError(string error)
        {
            // Any error text containing "406" is reported as an invalid cart. Every other failure
            // is reported as item not found.
            if (error.Contains("406"))
            {
                Mvx.Resolve<IErrorReporter>().ReportError(LanguageUtils.LocalizedString("notValidCart"));
            }
            else
            {
                Mvx.Resolve<IErrorReporter>().ReportError(LanguageUtils.LocalizedString("itemNotFound"));
            }
            // The last item is cleared after any error so the screen blanks out; a current cart is
            // left in place.
            AppManager.instance.LastScannedItem = null;
            updateView();
        }
    }
}
