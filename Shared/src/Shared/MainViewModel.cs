/*
 * Drives the cart screen. It shows the active order's lines, totals and rewards, and sends add and
 * delete requests for scanned barcodes. Scans come in through the commands or through
 * AddItemMessage and DeleteItemMessage, and go to AddItem or DeleteItem. These call
 * GeneralAsyncLoad together with the static offlineScannedItems list. ProcessOrderResponse stores
 * the returned order in AppManager, clears that list and calls updateView to rebuild the bound
 * collections. If a request fails with a SocketException, BaseReportError records the scan locally
 * in both the order's items and the offline list. Checkout or a wave QR code later resends the
 * list with an empty-barcode, zero-quantity request.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.ViewModels;
using System;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Net.Http;
using Newtonsoft.Json;
using Cirrious.MvvmCross.Plugins.Messenger;
using System.Collections.Generic;
using Shared.MivaLin.Model;
using System.Linq;
using Acr.UserDialogs;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Shared
{
    public class MainViewModel : MenuViewModel
    {
        protected IMvxMessenger _messenger;
        /// <summary>
        /// The tokens are static, so a newly built instance can remove the handler registered by
        /// the previous one; holding the token also keeps the MvvmCross subscription alive.
        /// </summary>
        protected static MvxSubscriptionToken _tokenAdd;
        protected static MvxSubscriptionToken _tokenDel;
        /// <summary>
        /// Static, so scans the server has not yet received survive when a new MainViewModel is
        /// shown, for example after a language change.
        /// </summary>
        private static List<OfflineScannedItem> offlineScannedItems = new List<OfflineScannedItem>();
		/// <summary>
		/// Set before GetOrderStatus and reset in ProcessOrderResponse, so OperationCanceled starts
		/// at most one status fetch at a time.
		/// </summary>
		protected bool gettingStatus = false;
        public bool noItems = false;
        /// <summary>
        /// Marks a checkout that must first push offline scans; the polling task in
        /// CheckoutProcessOrderResponse waits while it is true.
        /// </summary>
        public bool didClickedOnCheckout = false;
        public MainViewModel() : base()
        {
            this.ManualConstructor(Mvx.Resolve<IMvxMessenger>());
        }

        public override int Count
        {
            get
            {
                // Offline scans are not yet in the server total, so their quantities are added
                // here. Example: a base count of 3 with offline entries of 2 and -1 gives 4.
                int count = base.Count;

                foreach (OfflineScannedItem item in offlineScannedItems)
                {
                    count += item.quantity;
                }

                return count;
            }

            set
            {
                base.Count = value;
            }
        }

        protected MvxCommand<ScannedItem> _deleteItemCommand;
        protected MvxCommand<ScannedItem> _addItemCommand;

        void ManualConstructor(IMvxMessenger messenger)
        {
            _messenger = messenger;
            SubscribeMessenger();
        }

        public override void SubscribeMessenger()
        {
            if (_messenger == null)
            {
                return;
            }
            // Removes the handler stored by the last subscription before adding a new one, so
            // repeated construction does not stack handlers that would each add the item again.
            if (_messenger.CountSubscriptionsFor<AddItemMessage>() != 0)
            {
                _messenger.Unsubscribe<AddItemMessage>(_tokenAdd);
            }
            _tokenAdd = _messenger.Subscribe<AddItemMessage>(message =>
            {
                this.AddItemCommand.Execute(message.scannedItem);
            });
            if (_messenger.CountSubscriptionsFor<DeleteItemMessage>() != 0)
            {
                _messenger.Unsubscribe<DeleteItemMessage>(_tokenDel);
            }
            _tokenDel = _messenger.Subscribe<DeleteItemMessage>(message =>
            {
                this.DeleteItemCommand.Execute(message.scannedItem);
            });
        }
        public override void Start()
        {
            // Every later step reads appUser.activeOrder, so without it the app restarts from the
            // splash screen.
            if (AppManager.instance.appUser != null && AppManager.instance.appUser.activeOrder != null)
            {
                this.updateView();
            }
            else
            {
                Mvx.Trace("FATAL ERROR 276 (static vars are gone!) - RECOVERING BY RELOADING FROM SPLASH");
                ShowViewModel<SplashScreenViewModel>();
            }

            // BoxId is set when a wave QR code is scanned, so it is cleared each time the main
            // screen starts.
            AppManager.instance.BoxId = null;
            base.Start();
        }
        public void updateView()
        {
            InvokeOnMainThread(() =>
                {
                    _price = AppManager.instance.appUser.activeOrder.totalPrice;
                    _orderId = AppManager.instance.appUser.activeOrder.orderId.ToString();
                    _count = AppManager.instance.appUser.activeOrder.totalItems ;

                    // Both the count and the reduction are reset each time, so an order without
                    // rewards shows none.
                    _countRewards = 0;
                    _reductedPrice = 0;
                    if (AppManager.instance.appUser.activeOrder.rewards != null)
                    {


                        foreach (PriceReductionReward reward in AppManager.instance.appUser.activeOrder.rewards)
                        {
                            double reductionPrice = reward.reductionPrice;

                            if (reductionPrice > 0)
                            {
                                _countRewards++;
                            }

                            _reductedPrice = _reductedPrice + reductionPrice;
                        }

                        _reductedPrice = _reductedPrice * -1;

                        if (_reductedPrice != 0)
                        {
                            _reductedPrice = Math.Round(_reductedPrice, 2);
                        }
                    }

                    // Empty text rather than null when the order has no cart.
                    _cartId = "";
                    if (AppManager.instance.appUser.activeOrder.cart != null)
                    {
                        _cartId = AppManager.instance.appUser.activeOrder.cart.id.ToString();
                    }

                    // Invert the order of the lines
                    var items = new List<ScannedItem>(AppManager.instance.appUser.activeOrder.items);
                    items.Reverse();
                    int position = 0;
                    foreach (var item in items)
                    {
                        item.pos = position++;
                    }

                    ScannedItems = new ObservableCollection<ScannedItem>(items);

                    if (AppManager.instance.appUser.activeOrder.rewards != null)
                    {
                        // An empty collection rather than null keeps the bound list valid when the
                        // order has no rewards.
                        Rewards = new ObservableCollection<PriceReductionReward>(AppManager.instance.appUser.activeOrder.rewards);
                    }
                    else
                    {
                        Rewards = new ObservableCollection<PriceReductionReward>();
                    }

                    RaiseAllPropertiesChanged();
                });

        }

        public ICommand DeleteItemCommand
        {
            get
            {
                // Built once per instance; only the barcode is passed, so DeleteItem uses its
                // default quantity of 1.
                _deleteItemCommand = _deleteItemCommand ?? new MvxCommand<ScannedItem>(scannedItem => DeleteItem(scannedItem.scannedBarcode));
                return _deleteItemCommand;
            }
            set { }
        }

        public ICommand AddItemCommand
        {
            get
            {
                _addItemCommand = _addItemCommand ?? new MvxCommand<ScannedItem>(scannedItem => AddItem(scannedItem.scannedBarcode));
                return _addItemCommand;
            }
            set { }
        }

        protected ObservableCollection<ScannedItem> _scannedItems = new ObservableCollection<ScannedItem>();

        public ObservableCollection<ScannedItem> ScannedItems
        {
            get { return _scannedItems; }
            set
            {
                _scannedItems = value;
                this.RaisePropertyChanged(() => ScannedItems);
            }
        }
        
        protected ObservableCollection<PriceReductionReward> _rewards = new ObservableCollection<PriceReductionReward>();

        public ObservableCollection<PriceReductionReward> Rewards
        {
            get { return _rewards; }
            set
            {
                _rewards = value;
                this.RaisePropertyChanged(() => Rewards);
            }
        }

        protected string _cartId;
        public string CartId
        {
            get { return _cartId; }
            set
            {
                _cartId = value;
                this.RaisePropertyChanged(() => CartId);
            }
        }

        protected int _countRewards;
        public int CountRewards
        {
            get { return _countRewards; }
            set
            {
                _countRewards = value;
                this.RaisePropertyChanged(() => CountRewards);
            }
        }

        protected double _reductedPrice;
        public string ReductedPrice
        {
            // The value is stored as a double and shown as text; the setter throws FormatException
            // on text that double.Parse cannot read.
            get { return _reductedPrice.ToString(); }
            set
            {
                _reductedPrice = double.Parse(value);
                this.RaisePropertyChanged(() => ReductedPrice);
            }
        }

        protected double _price;
        public string Price
        {
            // Rounding happens only on read, so _price keeps the server value unrounded.
            get { return Math.Round(_price,2).ToString(); }
            set
            {
                _price = double.Parse(value);
                this.RaisePropertyChanged(() => Price);
            }
        }

        protected IMvxCommand _multiItem;
        public IMvxCommand GoAdminOrderView
        {

            get
            {
                return new MvxCommand(() =>
                    {
                        var settings = AppManager.instance.settings;

                        // Users who are neither admin nor operator get no reaction at all.
                        if (settings.IsAdmin || settings.IsOperator)
                        {
                            ShowViewModel<AdminOrderViewModel>();
                        }
                        return;
                    });
            }
            set
            {
            }
        }

        public IMvxCommand RowSelected
        {
            get
            {
                return new MvxCommand(GoSelectedRow);
            }
            set
            {
            }
        }

        protected void GoSelectedRow()
        {
            Console.WriteLine("WTF");
        }

        public IMvxCommand GoMulti
        {
            get
            {
                // Adds one more unit of the last scanned barcode.
                _multiItem = new MvxCommand(MultiItem);
                return _multiItem;
            }
            set
            {


            }
        }

        protected void MultiItem()
        {
            if (AppManager.instance.LastScanned != null)
            {
                this.AddItem(AppManager.instance.LastScanned);
            }

        }


        public IMvxCommand AddCart
        {
            get
            {

                return new MvxCommand(GoAddCart);
            }
            set
            {
            }
        }

        protected void GoAddCart()
        {
            ShowViewModel<ScanCartViewModel>();
        }

        public IMvxCommand GoScan
        {
            get
            {

                return new MvxCommand(() =>
                {
                    ShowViewModel<ScanViewModel>();
                });
            }
            set
            {
            }
        }


        public IMvxCommand GoCheckout
        {
            get
            {

                return new MvxCommand(() =>
                {
                    // With no lines a popup is shown. With pending offline scans they are pushed
                    // first and checkout waits for the result. Otherwise checkout opens directly.
                    if (_scannedItems.Count == 0)
                    {
                        Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("noItems"), this);
                        noItems = true;
                    }
                    else
                    {
                        if (offlineScannedItems.Count > 0)
                        {
                            didClickedOnCheckout = true;
                            GoToOfflineCheckout();
                        }
                        else
                        {
                            noItems = false;
                            ShowViewModel<GoToCheckoutViewModel>();
                        }
                    }

                });
            }
            set
            {
            }
        }

        /// <summary>
        /// Synchronized locks on this instance, the same lock ProcessOrderResponse takes. Confirm
        /// returns without waiting for the answer, so updateView below runs before the user
        /// chooses. The delete, with the row's full quantity, runs in OnConfirm only when the
        /// answer is yes.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void deleteItemRow(ScannedItem scannedItem)
		{
			var tcs = new TaskCompletionSource<bool>();

			UserDialogs.Instance.Confirm(new ConfirmConfig
			{
				Message = "",
				Title = LanguageUtils.LocalizedString("deleteRow"),
				CancelText = LanguageUtils.LocalizedString("no"),
				OkText = LanguageUtils.LocalizedString("yes"),
				OnConfirm = x => {
					tcs.TrySetResult(x);
					if(x) {
						DeleteItem(scannedItem.scannedBarcode, scannedItem.quantity);
					}
				}
			});
			updateView();
		}



        public async void AddItem(string barcode, int quantity = 1)
        {
            // Barcodes starting with 9901 are refused here with a popup and never reach the
            // server.
            if (barcode.StartsWith("9901"))
            {
                Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("couponIsScanned"), this);
				return;
            }

			// A wave QR code, such as a 16-character value starting and ending with 211, is not
			// added as an item. It stores the box id and leads to cart verification, pushing any
			// offline scans first.
			if(isWaveQR(barcode))
			{
                if (_scannedItems.Count == 0)
                {
                    Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("noItems"), this);
                    noItems = true;
                }
                else
                {
                    AppManager.instance.BoxId = barcode;
                    if (offlineScannedItems.Count > 0)
                    {
						didClickedOnCheckout = true;

                        // An empty barcode with quantity 0 sends only the offline list;
                        // ValidationProcessOrderResponse opens verification if the server accepts
                        // it all.
                        await GeneralAsyncLoad(Configuration.getAddItemToOrderFullURL("", AppManager.instance.appUser.activeOrder.id, 0), offlineScannedItems, ValidationProcessOrderResponse, silent: false);
                    }
                    else
                    {
                        noItems = false;
                        ShowViewModel<VerifyCartViewModel>();
                    }
                }
				return;
            }

            // Stored before the request so that BaseReportError can record this barcode if the
            // device is offline.
            AppManager.instance.LastScanned = barcode;

            await GeneralAsyncLoad(Configuration.getAddItemToOrderFullURL(barcode, AppManager.instance.appUser.activeOrder.id, quantity), offlineScannedItems, ProcessOrderResponse, silent:false);
        }

        protected bool isWaveQR(string barcode)
        {
			return barcode.StartsWith("211") && barcode.EndsWith("211") && barcode.Length == 16;
        }

        public async void DeleteItem(string barcode, int quantity = 1)
        {
            // LastScanned is set for the offline fallback too; there a URL containing "delete"
            // makes the recorded quantity negative.
            AppManager.instance.LastScanned = barcode;

            await GeneralAsyncLoad(Configuration.deleteLineFullURL(AppManager.instance.appUser.activeOrder.id, barcode, quantity), offlineScannedItems, ProcessOrderResponse, silent:false);
        }

        public void GetOrderStatus()
        {
            // A silent status fetch without the offline list; its reply goes through
            // ProcessOrderResponse like any order change.
            this.GeneralAsyncLoad(Configuration.getOrderFullURL(AppManager.instance.appUser.activeOrder.id), ProcessOrderResponse, true);
        }

        /// <summary>
        /// A successful order response means the server has taken every offline scan, so the local
        /// list is cleared. The body is read before returning, so callers see the new order.
        /// </summary>
        protected void ProcessOrderResponse(HttpResponseMessage stream, bool silent)
        {
            IsLoading = true;
            // Result blocks this thread until the body is read, so the handler finishes its work
            // before it returns.
            string result = stream.Content.ReadAsStringAsync().Result;
            lock (this)
            {
                ExtendedSmartOrder order = JsonConvert.DeserializeObject<ExtendedSmartOrder>(result);
                // A body that deserializes to null leaves the current order and the offline list
                // unchanged, but gettingStatus is still reset.
                if (order != null)
                {
                    AppManager.instance.appUser.activeOrder = order;
                    offlineScannedItems.Clear();

                    updateView();
                }
                gettingStatus = false;
			}
            IsLoading = false;
        }

        public async void GoToOfflineCheckout()
        {
            // Sends only the offline list, with an empty barcode and zero quantity, and waits for
            // checkout in CheckoutProcessOrderResponse.
            await GeneralAsyncLoad(Configuration.getAddItemToOrderFullURL("", AppManager.instance.appUser.activeOrder.id, 0), offlineScannedItems, CheckoutProcessOrderResponse, silent:false);
        }

        /// <summary>
        /// Waits on a background thread until didClickedOnCheckout turns false before opening
        /// checkout: at once when the server took every offline scan, else once the offline
        /// error list is closed.
        /// </summary>
        protected void CheckoutProcessOrderResponse(HttpResponseMessage stream, bool silent)
        {
            ProcessOrderResponse(stream, silent);
            // offlineItems lists scans the server did not take; when it is empty the flag is
            // cleared at once, so the loop below ends after its first 100 ms sleep.
            var offlineItems = (AppManager.instance.appUser.activeOrder as ExtendedSmartOrder).offlineItems;
            if (offlineItems == null || offlineItems.Count == 0)
            {
                didClickedOnCheckout = false;
            }
            // The polling runs on a pool thread so the caller is not blocked while the flag is
            // still true.
            Task.Run(() =>
            {
                do
                {
                    System.Threading.Thread.Sleep(100);
                } while (didClickedOnCheckout);
                noItems = false;
                ShowViewModel<GoToCheckoutViewModel>();

            });
        }

        protected void ValidationProcessOrderResponse(HttpResponseMessage stream, bool silent)
        {
            ProcessOrderResponse(stream, silent);

            // When the server rejects some offline scans, the user stays on this screen and
            // didClickedOnCheckout remains set from AddItem.
            var order = AppManager.instance.appUser.activeOrder as ExtendedSmartOrder;
            var offlineItems = order.offlineItems;

            if (offlineItems == null || offlineItems.Count == 0)
            {
                noItems = false;
                ShowViewModel<VerifyCartViewModel>();
            }
        }

		public override void BaseReportError(Exception exception, string url, object obj, Action<HttpResponseMessage, bool> responseStreamHandler, bool silent = false)
		{
			// Wrappers from the HTTP stack are stripped, so the checks below see the innermost
			// cause.
			exception = getInnerException(exception);
			if (exception is SocketException)
			{
				// The offline popup appears only for the first offline scan or when a checkout was
				// waiting; a pending checkout is cancelled.
				if (offlineScannedItems.Count == 0 || didClickedOnCheckout)
				{
					didClickedOnCheckout = false;
					Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("offlineMode"), this);
				}
                // The quantity is taken from the text after the last '='. Example: a URL ending in
                // "=3" gives 3, or -3 for a delete URL. Text that is not a number throws, and the
                // catch below records nothing.
                string[] urlParts = url.Split('=');
                string quantityString = urlParts[urlParts.Length - 1];

                try
                {
                    int quantity = Int32.Parse(quantityString);

                    if(url.Contains("delete"))
                    {
                        quantity = quantity * -1;
                    }

                    // The barcode comes from LastScanned, not from the URL, so AddItem and
                    // DeleteItem must set it before each request.
                    string lastScannedBarcode = AppManager.instance.LastScanned;
                    IItemBarcoderUtil itemBarcoderUtil = Mvx.Resolve<IItemBarcoderUtil>();


                    var item = new OfflineItem();
                    item.name = lastScannedBarcode;
                    item.barcode = lastScannedBarcode;
                    item.isWeightedItem = itemBarcoderUtil.isWeightedItem(lastScannedBarcode);

                    var scannedItem = new OfflineScannedItem();
                    scannedItem.quantity = quantity;
                    scannedItem.scannedBarcode = lastScannedBarcode;
                    scannedItem.item = item;

                    //Add to visible list
                    var existingItem = AppManager.instance.appUser.activeOrder.items.FirstOrDefault(si => si.scannedBarcode == lastScannedBarcode);

                    // The same scannedItem object may be added to both lists below. An existing
                    // line that is already an OfflineScannedItem is then updated through the
                    // offline list, and skipping it here avoids counting it twice. Example: two
                    // offline scans of X leave one shared object with quantity 2.
                    if (existingItem == null || item.isWeightedItem) //In kg items, for every item scan we create a new line
                    {
                        AppManager.instance.appUser.activeOrder.items.Add(scannedItem);
                    }
                    else
                    {
                        if(!(existingItem is OfflineScannedItem))
                        {
                            existingItem.quantity += quantity;
                        }
                    }

                    //Add to offline list
                    var scannedItemFromOfflineList = offlineScannedItems.FirstOrDefault((offlineItem) => offlineItem.scannedBarcode == lastScannedBarcode);

                    if (scannedItemFromOfflineList != null && !item.isWeightedItem)
                    {
                            scannedItemFromOfflineList.quantity += quantity;

                            // Entries that net to zero, such as +1 followed by -1, leave the
                            // offline list.
                            if (scannedItemFromOfflineList.quantity == 0)
                            {
                                offlineScannedItems.Remove(scannedItemFromOfflineList);
                            }
                    } else
                    {
                        offlineScannedItems.Add(scannedItem);
                    }

                    // Removing from a List while a foreach runs over it throws, so the loop runs
                    // over a copy. Lines whose quantity fell to zero or below are dropped.
                    var itemsCopy = new List<ScannedItem>(AppManager.instance.appUser.activeOrder.items);

                    foreach(var visibleItem in itemsCopy)
                    {
                        visibleItem.clicked = false;

                        if (visibleItem.quantity <= 0)
						{
							AppManager.instance.appUser.activeOrder.items.Remove(visibleItem);
						}
                    }

                    updateView();

                    Console.WriteLine("offline");

                }
                catch (Exception)
                {
                    Console.WriteLine("Not an item");
                }
			}
			else if (exception is OperationCanceledException)
			{
				// A cancelled request is followed by a status fetch, handled in OperationCanceled.
				OperationCanceled();
			}
			else if (exception.Message.Contains("504") || exception.Message.Contains("request URI"))
			{
				ShowViewModel<SplashScreenViewModel>();
			}
			else
			{
				ReportError(exception.Message);
			}
		}

		/// <summary>
		/// Recurses until InnerException is null and returns the innermost exception.
		/// </summary>
		private Exception getInnerException(Exception exception)
		{
			if (exception.InnerException == null)
			{
				return exception;
			}
			return getInnerException(exception.InnerException);
		}

		public override void ReportError(string error)
        {

			// Error texts starting with known status codes get localized messages; any other text
			// is shown as it is.
			if(error.StartsWith("406"))
			{
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("missingItem"), this);
			}
			else if (error.StartsWith("510"))
			{
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("noPriceItem"), this);
			}
			else if (error.StartsWith("304"))
			{
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("orderPushed"), this);
			}
			else if (error.StartsWith("407"))
			{
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("itemIsBlockedForSale"), this);
			}
			else if (error.StartsWith("429"))
			{
				// This popup is the only one here given null instead of this view model as its
				// owner.
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("zeroQuantityError"), null);
			}
			else
			{
				Mvx.Resolve<ISmartPopup>().PopupDisplayer(error, this);
			}
        }

		public override void OperationCanceled()
		{
			// A cancel that arrives while a status fetch is already pending goes to the base
			// handling instead of starting another fetch.
			if (gettingStatus)
			{
				base.OperationCanceled();
				return;
			}
			gettingStatus = true;
			this.GetOrderStatus();
		}

        protected async void ProcessSyncResponse(HttpResponseMessage stream, bool silent)
        {
            string result = await stream.Content.ReadAsStringAsync();
        }

        public IMvxCommand ChangeEngLangauge
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        // Showing a new MainViewModel after SetLanguage reloads the texts; the new
                        // instance subscribes to the messenger again through the static tokens.
                        LanguageUtils.SetLanguage("en");
                        ShowViewModel<MainViewModel>();
                    });
            }
        }

        public IMvxCommand ChangeHebLangauge
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        LanguageUtils.SetLanguage("he");
                        ShowViewModel<MainViewModel>();
                    });
            }
        }

        public IMvxCommand ChangeCzLangauge
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        LanguageUtils.SetLanguage("cz");
                        ShowViewModel<MainViewModel>();
                    });
            }
        }
    }
}
