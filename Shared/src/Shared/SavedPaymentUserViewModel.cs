/*
 * Pays the active order with a card already stored for the user. payTransaction builds arguments
 * from the saved PORTEUR, DATEVAL and REFABONNE values and makes one authorize-and-debit call on
 * the resolved payment service. HandleResponse parses the reply. On success it reports the payment
 * to the server before opening the OK screen; otherwise it shows an error screen with a localized
 * message.
 */
using System;
using System.Collections.Generic;
using System.Json;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Newtonsoft.Json;

namespace Shared{
	public class SavedPaymentUserViewModel:MenuViewModel{

		private static string successCode = "00000";

		public void payTransaction() {
			// The total is scaled by 100 and rounded to the nearest integer, with ties going to
			// even. For example, 12.50 gives 1250 and 12.345 gives 1234.5, which rounds to 1234.
			long amountToDebit = Convert.ToInt64(AppManager.instance.appUser.activeOrder.totalPrice * 100);

			IDictionary<string, string> additionalParameters = new Dictionary<string, string> ();
			PaymentData subscriber = AppManager.instance.appUser.paymentData;
			additionalParameters.Add ("PORTEUR", subscriber.token);
			additionalParameters.Add ("DATEVAL", subscriber.tokenExpiry);
			additionalParameters.Add ("REFABONNE", subscriber.subscriberId);
		
			// No card number, CVV or expiry is passed; the card is identified only by the
			// subscriber values in additionalParameters, and capture is false.
			var mobilePaymentArgs = new MobilePaymentArgs (
				null,
				null,
				null,
				amountToDebit.ToString (),
				false,
				LanguageUtils.LocalizedString ("mPaymentCurrency"),
				AppManager.instance.appUser.activeOrder.id.ToString (),
				additionalParameters);

			var paymentService = Mvx.Resolve<IMobilePaymentService> ();
			String paymentResult = paymentService.AuthorizationAndDebitSubscriber (mobilePaymentArgs);
		
			HandleResponse (paymentResult);
		}

		public override void SubscribeMessenger(){
		}

		private async void HandleResponse(string response) {
			IMvxViewDispatcher viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();

			if (response == null) {
				string errorMessageToDisplay = LanguageUtils.LocalizedString ("internalError");
				var errorRequest = MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest ();
				errorRequest.ParameterValues = new Dictionary<string, string> ();
				errorRequest.ParameterValues.Add ("errorText", errorMessageToDisplay);

				viewDispatcher.ShowViewModel (errorRequest);
				return;
			}


			IReadOnlyDictionary<string, string> responseValues = null;

			// The reply is tried as JSON first; a JsonReaderException falls back to query-string
			// parsing.
			try {
				responseValues = JsonConvert.DeserializeObject<Dictionary<string, string>> (response);
			} catch (JsonReaderException) {
				responseValues = UriUtils.ParseQueryString (response);
			}

			string responseCode = responseValues ["CODEREPONSE"];

			if (successCode.Equals (responseCode)) {
				SmartOrder order = AppManager.instance.appUser.activeOrder;

				//send pay order api
				var paymentData = new Shared.MivaLin.Model.Payment(order.id, responseValues["NUMTRANS"],
					responseValues["PORTEUR"], order.totalPrice);

				await GeneralAsyncLoad(Configuration.getPayOrderFullUrl(), paymentData, null);

				// Runs only after the pay-order report has been awaited. Unlike the error paths,
				// it navigates through the base view model rather than the dispatcher.
				ShowViewModel<OkStatusViewModel>();
			} else {
				HandleErrorResponse (viewDispatcher, responseValues);
			}
		} 

		/// <summary>
		/// The message key is "c" plus CODEREPONSE, with the internal-error text used if the lookup
		/// throws a SystemException. No registerSubscriberSuccess parameter is sent, because this
		/// flow registers nothing.
		/// </summary>
		private void HandleErrorResponse(IMvxViewDispatcher viewDispatcher, IReadOnlyDictionary<string, string> responseValues) {
			string responseCode = responseValues ["CODEREPONSE"];

			string errorMessageToDisplay;
			try {
				errorMessageToDisplay = LanguageUtils.LocalizedString ("c" + responseCode);
			} catch (SystemException) {
				errorMessageToDisplay = LanguageUtils.LocalizedString ("internalError");
			}

			var errorRequest = MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest ();
			errorRequest.ParameterValues = new Dictionary<string, string> ();
			errorRequest.ParameterValues.Add ("errorText", errorMessageToDisplay);

			viewDispatcher.ShowViewModel(errorRequest);
		}
	}
}
