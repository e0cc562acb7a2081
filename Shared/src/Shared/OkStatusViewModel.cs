/*
 * Shows a finished order: on start it takes the active order's id, requests that order's invoice
 * through the shared async loader and stores the response body as raw bytes in Invoice. Setting
 * Invoice raises a change notification, so a bound view can render the document. Exit returns a
 * command that navigates to the exit view model.
 */
using System;
using System.Json;
using System.Net.Http;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;

namespace Shared{
	public class OkStatusViewModel:MenuViewModel{
        private byte[] _invoice;

        public override void Start()
        {
            _orderId = AppManager.instance.appUser.activeOrder.id.ToString();
            navigateToInvoiceViewAsync(_orderId);
            base.Start();
        }

        public byte[] Invoice
		{
			get { return _invoice; }
            set
			{
                _invoice = value;
				RaisePropertyChanged(() => Invoice);


			}
		}

        public async void navigateToInvoiceViewAsync(string orderId)
        {
            await GeneralAsyncLoad(Configuration.getInvoiceFullURL(orderId), processInvoiceResponse);
        }

        private void processInvoiceResponse(System.Net.Http.HttpResponseMessage stream, bool silent)
		{
            // Runs as the loader's callback. The whole body is read before the setter runs, so the
            // view is notified once, with the complete invoice.
            Invoice = stream.Content.ReadAsByteArrayAsync().Result;
        }

		public override void SubscribeMessenger(){
		}
       
        public IMvxCommand Exit
		{
			get
			{
				return new MvxCommand (() => ShowViewModel<ExitAppViewModel>());

			}
		}
	}
}
