/*
 * Completes a card payment after the 3-D Secure step. Init receives the session, the page HTML and
 * the card details as navigation parameters, and payTransaction runs one of two flows through the
 * resolved payment service. When captureBuyer is true, the card is registered as a subscriber, its
 * token data is saved to the server, and then it is debited; otherwise a single
 * authorize-and-capture call is made. HandleResponse then reports success to the server or opens
 * an error screen.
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
	public class Payment3DSecureViewModel: BaseViewModel{

		/// <summary>
		/// A reply counts as successful only when its CODEREPONSE equals this value; any other code
		/// goes to the error path.
		/// </summary>
		private static string successCode = "00000";
		private string _sessionId;
		private string _html;

		private string _captureBuyer;
		private string _cardNo;
		private string _cardExpiry;
		private string _cardCvv;
		private string _amount;

		/// <summary>
		/// Set only after registration and the token save have both finished. It is sent as text to
		/// every error screen opened here, so a failed debit can be told apart from a failed
		/// registration.
		/// </summary>
		private bool registerSubscriberSuccess;

		public void Init(string sessionId, string html, string captureBuyer, string cardNo, string cardExpiry, string cardCvv, string amount){
			_sessionId = sessionId;
			_html = html;
			_captureBuyer = captureBuyer;
			_cardNo = cardNo;
			_cardExpiry = cardExpiry;
			_cardCvv = cardCvv;
			_amount = amount;
		}

		public string SessionId{
			get{ return _sessionId; }
			set{
				_sessionId = value;
				RaisePropertyChanged (() => SessionId);
			}
		}

		public string Html{
			get{ return _html; }
			set{
				_html = value;
				RaisePropertyChanged (() => Html);
			}
		}

		public string CaptureBuyer{
			get{ return _captureBuyer; }
			set{
				_captureBuyer = value;
				RaisePropertyChanged (() => CaptureBuyer);
			}
		}

		public string CardNumber{
			get{ return _cardNo; }
			set{
				_cardNo = value;
				RaisePropertyChanged (() => CardNumber);
			}
		}

		public string CardExpiry{
			get{ return _cardExpiry; }
			set{
				_cardExpiry = value;
				RaisePropertyChanged (() => CardExpiry);
			}
		}

		public string CardCVV{
			get{ return _cardCvv; }
			set{
				_cardCvv = value;
				RaisePropertyChanged (() => CardCVV);
			}
		}

		public string Amount{
			get{ return _amount; }
			set{
				_amount = value;
				RaisePropertyChanged (() => Amount);
			}
		}

		public async void payTransaction(string dddSecureToken){
			var paymentService = Mvx.Resolve<IMobilePaymentService> ();
			string paymentResult;

			// Boolean.Parse throws FormatException for anything but true/false text, so
			// captureBuyer must be sent as bool text.
			bool captureFlag = Boolean.Parse(_captureBuyer);

			IDictionary<string, string> additionalParameters = new Dictionary<string, string> ();

			String refAbonne = AppManager.instance.appUser.uuid + new Random ().Next (1, Int32.MaxValue);
			additionalParameters.Add ("REFABONNE", refAbonne);
			additionalParameters.Add ("ID3D", dddSecureToken);

			var mobilePaymentArgs = new MobilePaymentArgs (_cardNo,
				_cardCvv,
				_cardExpiry,
				_amount,
				captureFlag,
				LanguageUtils.LocalizedString ("mPaymentCurrency"),
				AppManager.instance.appUser.activeOrder.id.ToString (),
				additionalParameters);

			if (captureFlag) {
				paymentResult = paymentService.RegisterSubscriber (mobilePaymentArgs);

				IReadOnlyDictionary<string, string> registerResult = null;
				try {
					// The reply may be JSON or a query string. A JsonReaderException falls back to
					// key=value parsing, so both formats end in one dictionary.
					registerResult = JsonConvert.DeserializeObject<Dictionary<string, string>> (paymentResult);
				} catch (JsonReaderException) {
					registerResult = UriUtils.ParseQueryString (paymentResult);
				}

				// On any other code no debit is made, and paymentResult still holds the
				// registration reply, so HandleResponse reports that code.
				if (successCode.Equals (registerResult["CODEREPONSE"])) {
					// Copies NUMTRANS, NUMAPPEL, PORTEUR and DATEVAL from the registration reply
					// into the arguments that the debit below reuses.
					mobilePaymentArgs.AdditionalParameters.Add("NUMTRANS", registerResult["NUMTRANS"]);
					mobilePaymentArgs.AdditionalParameters.Add("NUMAPPEL", registerResult["NUMAPPEL"]);
					mobilePaymentArgs.AdditionalParameters.Add("PORTEUR", registerResult["PORTEUR"]);
					mobilePaymentArgs.AdditionalParameters.Add("DATEVAL", registerResult["DATEVAL"]);

					// The save is awaited, so the PORTEUR, DATEVAL, PANMASQUE and REFABONNE values
					// are stored before the debit runs.
					PaymentData paymentData = new PaymentData (registerResult["PORTEUR"], registerResult["DATEVAL"], registerResult["PANMASQUE"], AppManager.instance.appUser.id, registerResult["REFABONNE"]);
					await GeneralAsyncLoad(Configuration.saveUserPaymentTokenFullUrl(), paymentData, null);

					registerSubscriberSuccess = true;

					paymentResult = paymentService.DebitSubscriber (mobilePaymentArgs);
				}
			} else {
				// int.Parse needs integer text here. A random value from 1 to Int32.MaxValue-1 is
				// added; for example, 1200 plus 345 gives 1545.
				mobilePaymentArgs.TransactionId = (int.Parse(mobilePaymentArgs.TransactionId) + new Random ().Next (1, Int32.MaxValue)).ToString();

				paymentResult = paymentService.AuthorizeAndCapture (mobilePaymentArgs);
			}

			HandleResponse (paymentResult);
		}

		/// <summary>
		/// Handles three cases: a null reply opens an internal-error screen; a success code reports
		/// the payment and opens the OK screen; any other code goes to HandleErrorResponse.
		/// </summary>
		private async void HandleResponse(string response) {
			IMvxViewDispatcher viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();

			if (response == null) {
				string errorMessageToDisplay = LanguageUtils.LocalizedString ("internalError");
				var errorRequest = MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest ();
				errorRequest.ParameterValues = new Dictionary<string, string> ();
				errorRequest.ParameterValues.Add ("errorText", errorMessageToDisplay);
				errorRequest.ParameterValues.Add ("registerSubscriberSuccess", registerSubscriberSuccess.ToString());

				viewDispatcher.ShowViewModel (errorRequest);
				return;
			}

			IReadOnlyDictionary<string, string> responseValues = null;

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

				//send payment approvment
				viewDispatcher.ShowViewModel (MvxViewModelRequest<OkStatusViewModel>.GetDefaultRequest ());
			} else {
				HandleErrorResponse (viewDispatcher, responseCode);
			}
		}
			
		/// <summary>
		/// The message key is "c" plus the code; for example, 00021 looks up c00021. A
		/// SystemException from the lookup falls back to the internal-error text.
		/// </summary>
		public void HandleErrorResponse(IMvxViewDispatcher viewDispatcher, string responseCode) {
			string errorMessageToDisplay;
			try {
				errorMessageToDisplay = LanguageUtils.LocalizedString ("c" + responseCode);
			} catch (SystemException) {
				errorMessageToDisplay = LanguageUtils.LocalizedString ("internalError");
			}

			var errorRequest = MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest ();
			errorRequest.ParameterValues = new Dictionary<string, string> ();
			errorRequest.ParameterValues.Add ("errorText", errorMessageToDisplay);
			errorRequest.ParameterValues.Add ("registerSubscriberSuccess", registerSubscriberSuccess.ToString());

			viewDispatcher.ShowViewModel(errorRequest);
		}
	}
}
