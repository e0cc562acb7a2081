/*
 * Shows the validation outcome when the server lists items that may be missing from the basket,
 * and lets each guess be added to or removed from the order. Guesses come in as
 * AddGuessedItemMessage through the MvvmCross messenger and are handled by AddItemCommand. That
 * command calls the add or delete endpoint and then drops the guess from GuessedItems. Server
 * responses replace the shared active order and refresh the price and count, under a lock on this
 * view model.
 */
using System;
using System.Net.Http;
using System.Threading;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.CrossCore;
using Acr.MvvmCross.Plugins.UserDialogs;
using System.Windows.Input;

namespace Shared
{

    public class AddGuessedItemMessage : MvxMessage
    {
        public AddGuessedItemMessage(object sender, object item)
            : base(sender)
        {
            // The payload is cast to GuessedItem here, so a payload of any other type throws when
            // the message is built.
            this.guessedItem = (GuessedItem)item;
        }

        public GuessedItem guessedItem
        {
            get;
            set;
        }

    }

    public class EwpsAndGuessViewModel : BaseCheckoutViewModel
    {

        private SmartOrder order;
        /// <summary>
        /// Static so that a later instance can remove the subscription made by an earlier one;
        /// holding the token also keeps the subscription alive, since MvvmCross messenger
        /// subscriptions are weak by default.
        /// </summary>
        private static MvxSubscriptionToken _tokenAdd;
        private IMvxMessenger _messenger;
        private static readonly DateTime Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        double _price;

        private ObservableCollection<GuessedItem> _guessedItems = new ObservableCollection<GuessedItem>();
        private MvxCommand<GuessedItem> _addItemCommand;



        public EwpsAndGuessViewModel()
        {
            ManualConstructor(Mvx.Resolve<IMvxMessenger>());
        }

        private void ManualConstructor(IMvxMessenger messenger)
        {
            if (messenger == null)
                return;

            _messenger = messenger;

            // Any existing subscription is dropped before subscribing again, so a message is
            // handled by the newest instance rather than by every instance ever created.
            if (_messenger.CountSubscriptionsFor<AddGuessedItemMessage>() != 0)
            {
                _messenger.Unsubscribe<AddGuessedItemMessage>(_tokenAdd);
            }
            _tokenAdd = messenger.Subscribe<AddGuessedItemMessage>((AddGuessedItemMessage message) =>
            {
                AddItemCommand.Execute(message.guessedItem);
            });
        }

        public override void Start()
        {
            base.Start();
            load();
        }

        private void load()
        {
            InvokeOnMainThread(() =>
            {
                order = AppManager.instance.appUser.activeOrder;
                _price = AppManager.instance.appUser.activeOrder.totalPrice;
                _orderId = AppManager.instance.appUser.activeOrder.orderId.ToString();
                _count = AppManager.instance.appUser.activeOrder.totalItems;
                _guessedItems = new ObservableCollection<GuessedItem>(AppManager.instance.appUser.activeOrder.lastValidation.possibleMissingItems);
                // The label shows the complement of the validation probability as a percentage; a
                // probability of 0.1234 gives "Probability: 87.66[out of 100%]".
                _threshold1 = "Probability: " + Math.Round((1.0 - order.lastValidation.probability) * 100.0, 2) + "[out of 100%]";
                _dryWeight = "Gross weight: " + order.lastValidation.gaussianValidatorResult.grossWeight;
                _realWeight = "Real weight: " + order.lastValidation.gaussianValidatorResult.realWeight;
                _gap = "Weight gap: " + order.weightGap;
                _stdDev = "Basket StdDev: " + order.lastValidation.gaussianValidatorResult.stdDev;
                _totalItems = "Items: " + order.totalItems;
                _reductedPrice = Commons.GetReductedPrice();
                RaiseAllPropertiesChanged();

            });

        }

        public ObservableCollection<GuessedItem> GuessedItems
        {
            get { return _guessedItems; }
            set
            {
                _guessedItems = value;
                RaisePropertyChanged(() => GuessedItems);
            }
        }
        public String Price
        {
            get
            {
                // Rounds to two decimals for display, for example 12.3456 shows as "12.35"; the
                // setter parses with Double.Parse and throws on text that is not a number.
                return Math.Round(_price, 2) + "";
            }
            set
            {
                _price = Double.Parse(value);
                RaisePropertyChanged(() => Price);
            }
        }

        public IMvxCommand GoCheckout
        {
            get
            {
                return new MvxCommand(() =>
                {
                    goCheckout();
                });
            }
            set
            {

            }
        }

        private void goCheckout()
        {
            // An order with no items is not sent to checkout; a popup explains why instead.
            if (_count == 0)
            {
                Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("noItems"), this);
            }
            else
            {
                ShowViewModel<GoToCheckoutViewModel>();
            }
        }

        public ICommand AddItemCommand
        {
            get
            {
                // Created once and cached; the barcode is also stored in LastScanned, and a
                // negative qty removes one unit while zero or more adds one, whatever the
                // magnitude.
                this._addItemCommand = _addItemCommand ?? new MvxCommand<GuessedItem>((GuessedItem guessedItem) =>
                {
                    AppManager.instance.LastScanned = guessedItem.item.barcode;
                    if (guessedItem.qty < 0)
                    {
                        DeleteItem(AppManager.instance.LastScanned);
                    }
                    else
                    {
                        AddItem(AppManager.instance.LastScanned);
                    }
                });
                return this._addItemCommand;
            }
            set { }
        }

        public async void AddItem(String barcode)
        {
            // Once the request finishes, the guess with this barcode is removed from the list,
            // whether the add succeeded or not.
            await GeneralAsyncLoad(Configuration.getAddItemToOrderFullURL(barcode, AppManager.instance.appUser.activeOrder.id, 1), ProcessOrderResponse);
            UpdateList(barcode);
        }

        public async void DeleteItem(String barcode, int quantity = 1)
        {
            await GeneralAsyncLoad(Configuration.deleteLineFullURL(AppManager.instance.appUser.activeOrder.id, barcode, quantity), ProcessOrderResponse);
            UpdateList(barcode);
        }

        private void UpdateList(String barcode)
        {
            // Only the first guess with a matching barcode is removed.
            GuessedItem guessedItemToRemove = GuessedItems.Where(gi => gi.item.barcode == barcode).FirstOrDefault();
            if (guessedItemToRemove != null)
            {
                GuessedItems.Remove(guessedItemToRemove);
                RaisePropertyChanged(() => GuessedItems);
            }
        }

        private async void ProcessOrderResponse(HttpResponseMessage stream, bool silent)
        {

            string result = await stream.Content.ReadAsStringAsync();
            lock (this)
            {
                // A response that deserializes to null leaves the current order, price and count
                // as they were.
                SmartOrder thisOrder = JsonConvert.DeserializeObject<SmartOrder>(result);
                if (thisOrder != null)
                {
                    AppManager.instance.appUser.activeOrder = thisOrder;
                    // Price is round-tripped through a string because the setter parses its value
                    // and raises the change notification.
                    Price = thisOrder.totalPrice + "";
                    Count = thisOrder.totalItems;
                }
            }

        }

        private async void baseItemProcessResponse(HttpResponseMessage stream, bool silent)
        {

            string result = await stream.Content.ReadAsStringAsync();
            lock (this)
            {
                ScannedItem item = JsonConvert.DeserializeObject<ScannedItem>(result);

                // The item is added locally first; the server sync is then queued and the screen
                // reloaded from the updated order.
                AppManager.instance.appUser.activeOrder.addItem(item);
                asyncServerOrderSync();
                load();
            }

        }

        private void asyncServerOrderSync()
        {
            // The order is converted to LocalScan entries and posted to the sync endpoint on a
            // thread-pool thread, so the caller does not wait for it.
            ThreadPool.QueueUserWorkItem(o =>
            {
                List<LocalScan> order = AppManager.instance.appUser.activeOrder.prepareOrderToCheckOut();
                GeneralAsyncLoad(Configuration.getSyncOrderFullURL(AppManager.instance.appUser), order, ProcessSyncResponse, null, true).ConfigureAwait(true);
            });
        }
        private async void ProcessSyncResponse(HttpResponseMessage stream, bool silent)
        {

            string result = await stream.Content.ReadAsStringAsync();
        }
    }
}
