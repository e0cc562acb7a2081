/*
 * Drives the admin screen that re-checks a customer's active order by scanning each item again.
 * Start and updateView copy the order totals and an ordered, position-numbered list of its items
 * into bindable state. Each barcode passed to handleItemScanned is matched against the order's
 * lines in several ways. A match raises that line's adminVerificationQuantity, then the view is
 * refreshed and checkScanStatus decides whether every line is fully confirmed. All state is read
 * from and written to the shared AppManager.instance.appUser.activeOrder, so that order must exist
 * before any of these methods run.
 */
using System;
using System.Net.Http;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Cirrious.CrossCore;
using System.Text.RegularExpressions;
using Cirrious.MvvmCross.Plugins.Messenger;
using System.Linq;

namespace Shared
{
    public class AdminOrderViewModel : MainViewModel
    {
        private ObservableCollection<ScannedItem> _scannedItems = new ObservableCollection<ScannedItem>();

        public override void Start()
        {
            // Without a user or an active order there is nothing to show, so the app restarts from
            // the splash screen; base.Start still runs in both branches.
            if (AppManager.instance.appUser != null && AppManager.instance.appUser.activeOrder != null)
                updateView();
            else
            {
                Mvx.Trace("FATAL ERROR 276 (static vars are gone!) - RECOVERING BY RELOADING FROM SPLASH");
                ShowViewModel<SplashScreenViewModel>();
            }
            base.Start();
        }

        public void updateView()
        {
            // Backing fields are assigned directly and a single RaiseAllPropertiesChanged
            // announces them all at the end, on the UI thread.
            InvokeOnMainThread(() =>
            {
                _price = AppManager.instance.appUser.activeOrder.totalPrice;
                _orderId = AppManager.instance.appUser.activeOrder.orderId.ToString();
                _count = AppManager.instance.appUser.activeOrder.totalItems;
                _cartId = "";
                if (AppManager.instance.appUser.activeOrder.cart != null)
                    _cartId = AppManager.instance.appUser.activeOrder.cart.id + "";

                // The copy lets the display order change without reordering the order's own list,
                // but the ScannedItem objects are shared, so the pos values written below land on
                // the order's items too.
                List<ScannedItem> scannedList = new List<ScannedItem>(AppManager.instance.appUser.activeOrder.items);
                //Sort the list descending order to enable the scroll snap
                scannedList.Sort((x, y) => y.price.CompareTo(x.price));
                // Sorting by price descending and then reversing leaves the list in ascending
                // price order; for prices 5, 2 and 9 the result is 2, 5, 9 with pos 0, 1, 2.
                scannedList.Reverse();
                //Add positions for each scanned item in order to scroll through them in admin mode
                int count = 0;
                foreach (ScannedItem item in scannedList)
                {
                    item.pos = count++;
                }

                // The field is assigned instead of the ScannedItems setter, because the
                // RaiseAllPropertiesChanged below already covers the change.
                _scannedItems = new ObservableCollection<ScannedItem>(scannedList);
                RaiseAllPropertiesChanged();
            });
        }

        /// <summary>
        /// This method will check if the user had scanned all the items
        /// in his transaction, when that is true a pop up will appear notifying the admin
        /// that all the scans are done.
        /// </summary>
        private void checkScanStatus()
        {
            bool scanComplete = true;

            // The first line whose confirmed count differs from its ordered quantity ends the
            // check; an order with no items counts as complete and still shows the popup.
            foreach (ScannedItem scannedItem in AppManager.instance.appUser.activeOrder.items)
            {
                if (scannedItem.quantity != scannedItem.adminVerificationQuantity)
                {
                    scanComplete = false;
                    AppManager.instance.settings.IsRescanComplete = false;
                    break;
                }
            }

            if (scanComplete)
            {
                Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("scannedAllItems"), this);
                AppManager.instance.settings.IsRescanComplete = true;
            }

        }


        public ObservableCollection<ScannedItem> ScannedItems
        {
            get { return _scannedItems; }
            // Replacing the whole collection raises a change notification so the list binding
            // picks up the new instance.
            set
            {
                _scannedItems = value;
                RaisePropertyChanged(() => ScannedItems);
            }
        }

        public IMvxCommand GoMainViewModel
        {
            // Each read of this getter builds a new command; the empty setter ignores any value a
            // binding writes.
            get
            {
                return new MvxCommand(() =>
                {
                    navMainViewModel();
                });
            }
            set { }
        }

        public void navMainViewModel()
        {
            ShowViewModel<MainViewModel>();
        }
        public void navAdminDashboardViewModel()
        {
            ShowViewModel<AdminDashboardViewModel>();
        }
        public IMvxCommand GoSettings
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<SettingsViewModel>();
                });
            }
            set { }
        }

        public IMvxCommand GoCheckout
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<GoToCheckoutViewModel>();
                });
            }
            set { }
        }

        public IMvxCommand GoAdmin
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<AdminDashboardViewModel>();
                });
            }
            set { }
        }

        /// <summary>
        /// The release request is only started, not awaited, and activeOrder is cleared at once, so
        /// Start would then redirect to the splash screen.
        /// </summary>
        public void ReleaseOrder()
        {
            GeneralAsyncLoad(Configuration.getReleaseOrderFullURL(), AppManager.instance.appUser.id, null, null, false);
            AppManager.instance.appUser.activeOrder = null;
        }

        public void handleItemScanned(string barcode)
        {
            IItemBarcoderUtil itemBarcoderUtil = Mvx.Resolve<IItemBarcoderUtil>();
            // When the parser returns a result, barcode is overwritten by its "Code" entry and any
            // "Weight" entry is kept for the weight check below.
            Dictionary<String, String> result = itemBarcoderUtil.parseBarcode(barcode);
            String weightObtained = null;
            if (result != null)
            {
                result.TryGetValue("Weight", out weightObtained);
                result.TryGetValue("Code", out barcode);
            }
            bool found = false;
            String strippedBarcode = stripCode(barcode);
            foreach (ScannedItem scannedItem in AppManager.instance.appUser.activeOrder.items)
            {
                // A line matches on its scanned barcode, the item's barcode (raw or after
                // stripCode), the item id, or any additional identifier; only the first matching
                // line is counted.
                if (scannedItem.scannedBarcode.Equals(barcode) ||
                    (scannedItem.item.barcode != null && (scannedItem.item.barcode.Equals(barcode) || scannedItem.item.barcode.Equals(strippedBarcode)) ||
                     (findByItemId(barcode, scannedItem.item) || foundInAdditionalBarcodes(barcode, scannedItem.item.additionalIdentifiers))))
                {
                    if (weightObtained != null)
                    {
                        // The parsed weight is divided by 1000 and must equal the line's weight
                        // exactly; for example "1250" gives 1.25, and a line with another weight
                        // is skipped for the next candidate.
                        double weightObtainedParsed = double.Parse(weightObtained) / 1000;
                        if (scannedItem.weight != weightObtainedParsed)
                        {
                            continue;
                        }
                    }
                    // A line that is already fully confirmed only triggers the over-scan popup; it
                    // still counts as found, so "itemNotFound" is not shown as well.
                    if (scannedItem.quantity == scannedItem.adminVerificationQuantity)
                    {
                        Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("itemOverScan"), this);
                    }
                    else
                        scannedItem.adminVerificationQuantity++;
                    found = true;
                    break;
                }

            }
            if (!found)
            {
                Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("itemNotFound"), this);
            }
            // The view and the completion state are recomputed after every scan, whether or not it
            // matched.
            updateView();
            checkScanStatus();
        }


        private bool foundInAdditionalBarcodes(string barcode, HashSet<ItemIdentifier> additionalIdentifiers)
        {
            foreach (var itemIdentifier in additionalIdentifiers)
            {
                if (itemIdentifier.code.Equals(barcode))
                    return true;
            }
            return false;
        }

        private bool findByItemId(string barcode, Item item)
        {
            // Compares the item's id with the scanned string through Equals, so a scan of the id
            // itself is accepted.
            return item.id.Equals(barcode);
        }

        /* Handle a custom case where the barcode starts with 7290: the prefix and the following leading zeros are removed */
        private string stripCode(string barcode)
        {
            if (barcode.StartsWith("7290"))
            {
                barcode = barcode.Substring(4);
                // The lookahead keeps one final zero: "72900012345" becomes "12345", while "72900"
                // stays "0".
                barcode = Regex.Replace(barcode, "^0+(?!$)", "");
            }
            return barcode;
        }
    }
}
