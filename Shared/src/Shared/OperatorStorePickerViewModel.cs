/*
 * Lists every store for the operator to pick one. Start begins the load; the callback deserializes
 * the response into Store objects and assigns Stores, which raises the change for the bound list.
 * Selecting a store saves its id in the app settings and then opens the admin dashboard.
 */
using System.Collections.Generic;
using System.Net.Http;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Shared
{
    /// <summary>
    /// The operator picks the store to work in; the dashboard then lists that store's orders.
    /// </summary>
    public class OperatorStorePickerViewModel : BaseViewModel
    {
        private List<Store> _stores = new List<Store>();

        public override void Start()
        {
            loadStores();
            base.Start();
        }

        public List<Store> Stores
        {
            get { return _stores; }
            set
            {
                _stores = value;
                RaisePropertyChanged(() => Stores);
            }
        }

        public IMvxCommand SelectStore
        {
            get
            {
                return new MvxCommand<Store>(store =>
                {
                    // Saved before navigating, so the id is already in the settings when the
                    // dashboard opens.
                    AppManager.instance.settings.OperatorStoreId = store.id;
                    ShowViewModel<AdminDashboardViewModel>();
                });
            }
        }

        private async void loadStores()
        {
            await GeneralAsyncLoad(Configuration.getAllStoresFullURL(), processStoresResponse);
        }

        private void processStoresResponse(HttpResponseMessage stream, bool silent)
        {
            var content = stream.Content.ReadAsStringAsync().Result;
            Stores = JsonConvert.DeserializeObject<List<Store>>(content);
        }
    }
}
