/*
 * Screen model for re-weighing a scanned cart. It reads the shared cart and the pending CartWeight
 * from AppManager and turns them into three localized label strings on the main thread. GetWeight
 * asks the server for a weight by barcode and stores it as the pending CartWeight. The GoWeight
 * command copies that weight onto the cart and posts the cart, and the server's reply replaces the
 * shared cart. Each response handler re-runs updateView so the labels follow the new state.
 */
using System;
using System.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Splat;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using Cirrious.CrossCore.Core;
using System.Globalization;

namespace Shared
{
    public class GarnonoBoxViewModel : BaseViewModel
    {
        private String _itemDesc;
        private String _lastItemWeight;
        private String _itemWeight;

        public override void Start()
        {
            updateView();
            base.Start();
        }

        public void updateView()
        {
            // The fields are set directly and then one RaiseAllPropertiesChanged follows. This
            // runs on the UI thread because network response handlers call it.
            this.InvokeOnMainThread(() =>
            {
                // When there is no cart, the labels keep their previous values.
                if (AppManager.instance.Cart != null)
                {
                    double lastWeight = AppManager.instance.Cart.weight;

                    // Current weight is the weight already saved on the cart. New weight is the
                    // pending CartWeight, which is not yet written to the cart.
                    _lastItemWeight = LanguageUtils.LocalizedString("currentWeight") + " - " + (lastWeight);
                    _itemDesc = LanguageUtils.LocalizedString("cartId")+ " - " + AppManager.instance.Cart.number.ToString();
                    _itemWeight = LanguageUtils.LocalizedString("newWeight") + " - " + AppManager.instance.CartWeight;

                    this.RaiseAllPropertiesChanged();
                }

            });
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

        public String LastItemWeight
        {
            get
            {
                return _lastItemWeight;
            }
            set
            {
                _lastItemWeight = value;
                RaisePropertyChanged(() => LastItemWeight);
            }
        }

        public String ItemWeight
        {
            get
            {
                return _itemWeight;
            }
            set
            {
                _itemWeight = value;
                RaisePropertyChanged(() => ItemWeight);
            }
        }

        public void GoScan()
        {
            ShowViewModel<GarnonoScanViewModel>();
        }

        public IMvxCommand GoWeight
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    // The pending weight is written onto the shared cart before posting, so the
                    // request body carries it.
                    AppManager.instance.Cart.weight = AppManager.instance.CartWeight;
                    await AddWeight();
                });
            }
            set
            {
            }
        }

        public async Task<bool> AddWeight()
        {
            return await GeneralAsyncLoad(Configuration.getAddCartFullURL(), AppManager.instance.Cart, ProcessAddResponse, null, false);
        }

        public async Task<bool> GetWeight(String barcode)
        {
            return await GeneralAsyncLoad(Configuration.getWeightFromBoxFullURL(),barcode, ProcessGetWeightResponse, null, false);
        }

        private async void ProcessGetWeightResponse(HttpResponseMessage stream, bool silent)
        {
            string response;
            response = await stream.Content.ReadAsStringAsync();
            // Parsing uses the "en" culture, so a decimal point is read the same way on devices
            // whose locale uses a comma. For example, "12.5" gives 12.5.
            CultureInfo usCulture = new CultureInfo("en");
            AppManager.instance.CartWeight = double.Parse(response, usCulture);
            updateView();
        }

        private async void ProcessAddResponse(HttpResponseMessage stream, bool silent)
        {
            string response;
            response = await stream.Content.ReadAsStringAsync();
            JsonValue json = JsonValue.Parse(response);
            // The cart returned by the server replaces the shared one, so later screens see the
            // saved weight.
            AppManager.instance.Cart = Cart.toObj(json.ToString());
            updateView();
        }

        public override void ReportError(string error)
        {
            // The incoming error text is ignored, and every failure shows the same localized
            // connection message.
            Mvx.Resolve<IErrorReporter>().ReportError(LanguageUtils.LocalizedString("connectionProblem"));
        }

    }
}
