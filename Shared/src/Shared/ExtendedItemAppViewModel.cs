/*
 * Loads and shows the item whose barcode was scanned last. Start builds the item URL from
 * AppManager.instance.LastScanned and passes ProcessResponse to GeneralAsyncLoad as the response
 * handler. The reply is read as a ScannedItem, and only its item is kept as
 * AppManager.instance.LastScannedItem. updateView then copies the name, description and barcode
 * into the bound fields on the main thread. A failed load returns the user to scanning, and
 * AddtoSample moves on to weighing.
 */
using System;
using System.Net.Http;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using System.Json;

namespace Shared
{
    public class ExtendedItemAppViewModel : BaseViewModel
    {
        public ExtendedItemAppViewModel()
        {
        }

        public void updateView()
        {

            // The fields are written directly, and one RaiseAllPropertiesChanged then refreshes
            // every binding, instead of one notification per setter.
            InvokeOnMainThread(() =>
            {   

                _itemName = AppManager.instance.LastScannedItem.name;
                _itemDesc = AppManager.instance.LastScannedItem.description;
                _itemBarcode = AppManager.instance.LastScannedItem.barcode;
                RaiseAllPropertiesChanged();
            });
        }

        public override async void Start()
        {
            // base.Start runs only once the awaited load returns. The URL is built from the last
            // scanned barcode with a true flag.
            await GeneralAsyncLoad(Configuration.getItemFullURL(AppManager.instance.LastScanned, true), ProcessResponse);

            base.Start();
        }

        private string _itemName;

        public string ItemName
        {
            get { return _itemName; }
            set
            {
                _itemName = value;
                RaisePropertyChanged(() => ItemName);
            }
        }

        private string _itemDesc;

        public string ItemDesc
        {
            get { return _itemDesc; }
            set
            {
                _itemDesc = value;
                RaisePropertyChanged(() => ItemDesc);
            }
        }

        private string _itemBarcode;

        public string ItemBarcode
        {
            get { return _itemBarcode; }
            set
            {
                _itemBarcode = value;
                RaisePropertyChanged(() => ItemBarcode);
            }
        }

        private string _lastItemWeight;

        public string LastItemWeight
        {
            get { return _lastItemWeight; }
            set
            {
                _lastItemWeight = value;
                RaisePropertyChanged(() => LastItemWeight);
            }
        }

        private string _itemWeight;

        public string ItemWeight
        {
            get { return _itemWeight; }
            set
            {
                _itemWeight = value;
                RaisePropertyChanged(() => ItemWeight);
            }
        }

        /// <summary>
        /// Each get builds a new command, and the empty setter drops any assignment.
        /// </summary>
        public IMvxCommand AddtoSample
        {
            get
            {
                return new MvxCommand(()=>
                {
                    ShowViewModel<ExtendedItemViewModel>();
                });
            }
            set
            {

            }
        }

        public IMvxCommand Cancel
        {
            get
            {
                return new MvxCommand(()=>
                {
                        ShowViewModel<ExtendedScanViewModel>();
                });
            }
            set
            {
                
            }
        }

        private async void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            // The body is parsed as JSON and turned back into text for ScannedItem.toObj. Only its
            // item part replaces the previous last scanned item.
            string result = await stream.Content.ReadAsStringAsync();

            JsonValue obj = JsonValue.Parse(result);
            AppManager.instance.LastScannedItem = ScannedItem.toObj(obj.ToString()).item;

            updateView();
        }

        /// <summary>
        /// The error text passed in is ignored: the user always gets the same fixed message and is
        /// sent back to the scan screen to try another barcode.
        /// </summary>
        public override void ReportError(string error)
        {
            //Use this instead of a message box to signal an error condition.
            Cirrious.CrossCore.Mvx.Resolve<IErrorReporter>().ReportError("Item not found");
            ShowViewModel<ExtendedScanViewModel>();
        }
    }
}
