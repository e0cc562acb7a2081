/*
 * Weighing screen for the last scanned item. updateView reads the item from AppManager and shows
 * its description, its sample count and the weight of its most recent sample. The weight being
 * entered is kept as text in ItemWeight, built from keypad digits or a manual prompt. AddSample
 * parses that text, attaches the signed-in sampler and store, and posts the sample. Each server
 * reply, whether for adding or for deleting the last sample, is parsed as the updated item, stored
 * back into AppManager and redrawn.
 */
using System;
using System.Linq;
using System.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using Acr.UserDialogs;
using Splat;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using Cirrious.CrossCore.Core;

namespace Shared
{
    public class GarnonoWeightViewModel : BaseViewModel
    {
        private String _itemDesc;
        private String _lastItemWeight;
        private String _itemWeight;
        private double _numberOfSamples;

        public override void Start()
        {
            updateView();
            // ItemWeight is reset to "0" so the first keypad digit replaces it instead of being
            // appended.
            _itemWeight = "0";
            base.Start();
        }

        public void updateView(){
            this.InvokeOnMainThread(() =>
            {
                if (AppManager.instance.LastScannedItem != null)
                {
                    // The item's vsc text is parsed as a number for NumberOfSamples. For example,
                    // "3" gives 3.
                    _numberOfSamples = double.Parse(AppManager.instance.LastScannedItem.vsc);

                    Sample LastSample = null;

                    if (AppManager.instance.LastScannedItem.samples != null) {
                        // The last entry of the samples list is taken as the most recent. A null
                        // or empty list shows "0".
                        LastSample = AppManager.instance.LastScannedItem.samples.LastOrDefault();
                    }

                    _lastItemWeight = (LastSample == null) ? "0" : LastSample.weight.ToString();
                    _itemDesc = AppManager.instance.LastScannedItem.description;

                    // Notifications are raised only when an item exists, so with no item the
                    // screen keeps its old values.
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


        public double NumberOfSamples
        {
            get
            {
                return _numberOfSamples;
            }
            set
            {
                _numberOfSamples = value;
                RaisePropertyChanged(() => NumberOfSamples);
            }
        }
      
        public IMvxCommand AddManualWeight
        {
            get
            {
                return new MvxCommand(() =>{
                    UserDialogs.Instance.Prompt(new PromptConfig
                    {
                        Message = LanguageUtils.LocalizedString("enterWeight"),
                        InputType = InputType.DecimalNumber,
                        Title = LanguageUtils.LocalizedString("message"),
                        OkText = LanguageUtils.LocalizedString("approve"),
                        CancelText = LanguageUtils.LocalizedString("cancel")
                        ,OnResult = this.HandleResult
                    }
                    );
                });
            }
            set
            {}
        }

        private void HandleResult(PromptResult promptResult)
        {
            if (promptResult.Ok)
            {
                // AddSample strips the "g" suffix again before parsing. For example, input "125"
                // becomes "125g" and is sent as 125.
                ItemWeight = promptResult.Text + "g";
                AddSample();
            }
        }

        public void GoScan()
        {
            ShowViewModel<GarnonoScanViewModel>();
        }

        public IMvxCommand KeyPadClick
        {
            get
            {
                return new MvxCommand<String>((String param) =>
                {
                    // "C" clears the entry, and any other key text is appended. A lone "0" is
                    // dropped first, so 0, 4, 5 gives "45" rather than "045".
                    if (param == "C")
                    {
                        ItemWeight = "0";
                    }
                    else
                    {
                        if (ItemWeight.Equals("0")) {
                            ItemWeight = "";
                        }

                        ItemWeight += param;
                    }

                    this.RaiseAllPropertiesChanged();
                        
                });
            }
            set
            {
            }
        }

        public IMvxCommand Add
        {
            get
            {
                return new MvxCommand(() =>
                {
                    AddSample();
                });
            }
            set
            {
            }
        }

        private async void AddSample() {
            Sample sample = new Sample();

            try
            {
                // Every "g" is removed before parsing. Text that still is not a number shows the
                // illegal-weight popup, and nothing is sent.
                sample.weight = double.Parse(_itemWeight.Replace("g", ""));
            }
            catch (Exception e)
            {
                Mvx.Error(e.Message);
                Mvx.Resolve<ISmartPopup>().PopupDisplayer((LanguageUtils.LocalizedString("illeagelWeight")), null);
                return;
            }

            // A zero weight, such as the untouched "0" entry, is refused with the weigh-or-enter
            // popup.
            if (sample.weight == 0.0) {
                Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("weighOrEnter"), null);
                return;
            }

            // This is written to the field without a notification. The reply's updateView later
            // sets it from the item's samples.
            _lastItemWeight = sample.weight.ToString() + "g";

            // A signed-in sampler is needed here. The store code is added only when the sampler
            // has a store.
            sample.samplerId = AppManager.instance.sampler.id;
            Store store = AppManager.instance.sampler.store;

            if (store != null) {
                sample.storeCode = store.code;
            }

            await GeneralAsyncLoad(Configuration.getAddSampleFullURL(), sample, ProcessResponse, null, false);

            // This runs only after the awaited load returns, so the entered value stays visible
            // while it is being sent; the early returns above skip it.
            ItemWeight = "0";
        }

        public IMvxCommand DeleteLast
        {
            get
            {
                return new MvxCommand(() =>
                {
                    DeleteLastItem();
                });
            }
            set
            {}
        }

		public async void DeleteLastItem()
		{
			// When the item has no samples, an alert is shown and no delete request is sent.
			if (AppManager.instance.LastScannedItem.samples == null || AppManager.instance.LastScannedItem.samples.Count == 0)
			{
				UserDialogs.Instance.Alert(new AlertConfig()
				{
					Message = LanguageUtils.LocalizedString("noSamples"),
					Title = LanguageUtils.LocalizedString("message"),
					OkText = LanguageUtils.LocalizedString("approve"),
				});
				return;
			}

			// No argument is passed to build the delete URL, and the reply is handled like an add,
			// as the updated item.
			await GeneralAsyncLoad(Configuration.getDeleteLastItem(), ProcessResponse);
			return;
		}

        private async void ProcessResponse(HttpResponseMessage stream, bool silent){
            string response;
            response = await stream.Content.ReadAsStringAsync();
            JsonValue json = JsonValue.Parse(response);
            AppManager.instance.LastScannedItem = Item.toObj(json.ToString());
            updateView();
        }

        public override void ReportError(string error)
        {
            // Every failure shows the same localized connection message, and the error text is
            // dropped.
            Mvx.Resolve<IErrorReporter>().ReportError(LanguageUtils.LocalizedString("connectionProblem"));
        }
    }
}
