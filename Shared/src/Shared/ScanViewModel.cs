/*
 * Turns a scanned barcode into an order line. Setting Barcode records it as the app's last scan
 * and immediately asks the server to add one unit of it to the active order. The reply replaces
 * the active order, the main screen is shown and a confirmation popup appears. ReportError ignores
 * the text it receives, reports a localized not-found message and reopens the scanner.
 */
using System;
using System.Json;
using Cirrious.MvvmCross.ViewModels;
using System.Windows.Input;
using Newtonsoft.Json;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Platform;

namespace Shared
{
	public class ScanViewModel: BaseViewModel
	{
		private string _barcode;

		public ScanViewModel ()
		{
			
		}

		public override void Start()
		{
			base.Start();
		}
		public string Barcode {
			get {
				return _barcode;
			}
			set {
				_barcode = value;
				AppManager.instance.LastScanned = value;
				RaisePropertyChanged (() => Barcode);
				// AddItem reads LastScanned rather than the field, so the assignment above must
				// come first.
				AddItem ();
			}
		}

		public string Back {
			get{ return "";
			}
			set {
				ShowViewModel<MainViewModel>();

			}
		}

		public ICommand BackCommand {
			get {
				return new MvxCommand(() => {Close(this);   });
			}
		}

		public async void AddItem()
		{
			 await GeneralAsyncLoad(Configuration.getAddItemToOrderFullURL(AppManager.instance.LastScanned, AppManager.instance.appUser.activeOrder.id, 1),ProcessResponse);
		}

		private async void ProcessResponse(System.Net.Http.HttpResponseMessage stream, bool silent)
		{
            string result = await stream.Content.ReadAsStringAsync();

			JsonValue json = JsonValue.Parse(result);
            AppManager.instance.appUser.activeOrder = SmartOrder.toObj(json.ToString());
			ShowViewModel<MainViewModel>();
			Mvx.Resolve<ISmartPopup>().PopupDisplayer (LanguageUtils.LocalizedString ("addedToCart"), null);
		}

        public override void ReportError (string error)
        {
			Mvx.Resolve<IErrorReporter>().ReportError(LanguageUtils.LocalizedString ("itemNotFound"));
			ShowViewModel<ScanViewModel>();
		}
	}
}
