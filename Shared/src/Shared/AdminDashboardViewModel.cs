/*
 * Admin screen listing the active orders of the operator's store. Start requests the order list,
 * and the JSON reply is turned row by row into OrderSearchResult entries. UpdateView then copies
 * those entries on the main thread into the list the view binds to, clears the search and counts
 * the orders. SearchString narrows that list by order id prefix. Choosing an order fetches it in
 * full, makes it the app user's active order and opens AdminOrderViewModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using HtmlAgilityPack;
using Newtonsoft.Json;

namespace Shared
{
    public class AdminDashboardViewModel : BaseViewModel
    {
        public bool ActiveOrders = false;
        private long _adminId;
        private long _totalOrders;
        private ObservableCollection<OrderSearchResult> _results = new ObservableCollection<OrderSearchResult>();
        private string _searchString;
        private ObservableCollection<OrderSearchResult> _filteredOrders;
        private ObservableCollection<OrderSearchResult> _lastOrders = new ObservableCollection<OrderSearchResult>();



        public override void Start()
        {
            base.Start();
            load();
        }


        /// <summary>
        /// GetOrders is async void and is not awaited. UpdateView therefore runs at once with
        /// whatever _results holds, and processOrdersResponse calls it again once the rows have
        /// been added.
        /// </summary>
        private void load()
        {
            GetOrders();
            UpdateView();
        }

        private void UpdateView()
        {
            if (_results != null)
            {

                InvokeOnMainThread(() =>
                {
                    _adminId = AppManager.instance.settings.Operator.id;
                    // Filtering and binding work on this copy, so later additions to _results do
                    // not show until the next UpdateView.
                    _lastOrders = new ObservableCollection<OrderSearchResult>(_results);
                    // With no search active, the filtered list is the same instance as
                    // _lastOrders.
                    _filteredOrders = _lastOrders;
                    _searchString = null;
                    _totalOrders = _results.Count();
                    RaiseAllPropertiesChanged();
                });
            }
        }

        public async void GetOrders()
        {
            await GeneralAsyncLoad(Configuration.getActiveOrdersForStore(),
                AppManager.instance.settings.OperatorStoreId, processOrdersResponse);
        }

        public string AdminId
        {
            get
            {
                // The getter returns the localized "admin" word, a space and the numeric id.
                return LanguageUtils.LocalizedString ("admin") + " " + _adminId;
            }
            set
            {
                // Int64.Parse accepts only a plain number and throws FormatException on the
                // prefixed text the getter returns.
                _adminId = Int64.Parse(value);
                RaisePropertyChanged(() => AdminId);
            }
        }

        public string TotalOrders
        {
            get
            {
                return "" + _totalOrders;
            }
        }

        public string SearchString
        {
            get
            {
                return _searchString;
            }
            set
            {
                _searchString = value;
                
                if (String.IsNullOrEmpty(value))
                {
                    _filteredOrders = _lastOrders;
                }
                else
                {
                    // This is a prefix match on the id's text: "12" keeps 123 and 1204 but not
                    // 312. A null or empty value restores the full list.
                    _filteredOrders = new ObservableCollection<OrderSearchResult>(
                        _lastOrders.Where(o=>o.id.ToString().StartsWith(value)).ToList()); 
                }
                RaisePropertyChanged(() => SearchString);
                RaisePropertyChanged(() => FilteredOrders);
            }
        }

        public ObservableCollection<OrderSearchResult> FilteredOrders
        {
            get
            {
                return _filteredOrders;
            }
        }

        public ObservableCollection<OrderSearchResult> LastOrders
        {
            get
            {
                return _lastOrders;
            }
            set
            {
                _lastOrders = value;
                RaisePropertyChanged(() => LastOrders);
            }
        }

        private async void processOrdersResponse(HttpResponseMessage stream, bool silent)
        {
            string responseStr = await stream.Content.ReadAsStringAsync();
            // The lock serializes conversion and refresh when two replies finish close together,
            // because both of them append to the shared _results.
            lock (this)
            {
                ConvertResults(JsonConvert.DeserializeObject<List<Object[]>>(responseStr));
                UpdateView();
            }
        }

        /// <summary>
        /// Each row is positional: id, item count, total price, validation reason, weight gap. A
        /// price or gap may come as a whole number, so those two are converted, not cast.
        /// </summary>
        private void ConvertResults(List<Object[]> results)
        {
            foreach (var row in results)
            {
                // Json.NET boxes JSON integers inside an object array as long, so the direct casts
                // for id and count hold; a fractional value there throws InvalidCastException.
                OrderSearchResult order = new OrderSearchResult
                {
                    id = (long) row[0],
                    totalItems = (long) row[1],
                    totalPrice = Convert.ToDouble(row[2]),
                    validationReason = (string) row[3],
                    weightGap = Convert.ToDouble(row[4])
                };

                // Rows are appended, and _results is never replaced.
                _results.Add(order);
            }
        }

        public async void navigateToAdminOrderView(OrderSearchResult order)
        {
            // The URL carries both the admin id held from UpdateView and the chosen order's id.
            await GeneralAsyncLoad(Configuration.getHijackOrderFullURL(_adminId, order.id), processHijackOrderResponse);
        }

        private  void processHijackOrderResponse(HttpResponseMessage stream, bool silent)
        {
            // The body is read synchronously through .Result, and the deserialized order replaces
            // the app user's active order before navigating.
            string responseStr = stream.Content.ReadAsStringAsync().Result;
            AppManager.instance.appUser.activeOrder = JsonConvert.DeserializeObject<SmartOrder>(responseStr);
            ShowViewModel<AdminOrderViewModel>();
        }

        public override void ReportError(string error)
        {
            // An error text beginning with "304" shows the localized "orderPushed" popup instead
            // of going through the base error handling.
            if (error.StartsWith("304"))
            {
                Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("orderPushed"), this);
                return;
            }
            base.ReportError(error);
        }
    }
}
