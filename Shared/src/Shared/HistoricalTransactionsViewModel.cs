/*
 * Loads the signed-in shopper's paid orders when the screen starts and shows them as a bindable
 * list. Start begins an async load that passes the history URL and the user's id to
 * GeneralAsyncLoad. The response callback reads the body, deserializes it into SmartOrder objects
 * and assigns Transactions, which raises the change so the list redraws. ShowInvoice opens the
 * invoice screen for the chosen order.
 */
using System.Collections.Generic;
using System.Net.Http;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Shared
{
    /// <summary>
    /// The shopper's paid orders; choosing one opens its invoice.
    /// </summary>
    public class HistoricalTransactionsViewModel : MenuViewModel
    {
        private List<SmartOrder> _transactions = new List<SmartOrder>();

        public override void SubscribeMessenger()
        {
        }

        public override void Start()
        {
            loadTransactions();
            base.Start();
        }

        public List<SmartOrder> Transactions
        {
            get { return _transactions; }
            set
            {
                _transactions = value;
                RaisePropertyChanged(() => Transactions);
            }
        }

        public IMvxCommand ShowInvoice
        {
            get
            {
                return new MvxCommand<SmartOrder>(order =>
                {
                    // Navigation parameters go as a string dictionary, so the order id is passed
                    // as text under the key "orderId".
                    ShowViewModel<InvoiceViewModel>(new Dictionary<string, string> { { "orderId", order.id.ToString() } });
                });
            }
        }

        private async void loadTransactions()
        {
            await GeneralAsyncLoad(Configuration.getHistoricalPaidTransactionsFullURL(), AppManager.instance.appUser.id, processTransactionsResponse);
        }

        private void processTransactionsResponse(HttpResponseMessage stream, bool silent)
        {
            var content = stream.Content.ReadAsStringAsync().Result;
            Transactions = JsonConvert.DeserializeObject<List<SmartOrder>>(content);
        }
    }
}
