/*
 * Starts a card payment that may need 3-D Secure. payTransaction sends the arguments to the
 * service's 3-D Secure call and inspects the returned HTML. If the page asks for authorization, or
 * has no StatusPBX input at all, it opens Payment3DSecureViewModel with the HTML, the session id
 * and the card details. Otherwise the status text becomes an error message, and a null reply shows
 * an internal-error screen from inside the check.
 */
using System;
using System.Collections.Generic;
using System.Json;
using System.Linq;
using HtmlAgilityPack;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Newtonsoft.Json;

namespace Shared{
	public class UserDetailsViewModel : MenuViewModel{
		private string _registerSubscriberSuccess;

		public void Init(string registerSubscriberSuccess){
			_registerSubscriberSuccess = registerSubscriberSuccess;
		}

		public string RegisterSubscriberSuccess{
			get { 
				return _registerSubscriberSuccess;
			}
			set {
				_registerSubscriberSuccess = value;
				RaisePropertyChanged (() => RegisterSubscriberSuccess);
			}

		}

		public void payTransaction(MobilePaymentArgs mobilePaymentArgs) {
			IMobilePaymentService paymentService = Mvx.Resolve<IMobilePaymentService> ();
			string response = paymentService.Payment3DSecure (mobilePaymentArgs);
		
			// A null tuple means the reply was null. Item1 true means continue to 3-D Secure;
			// otherwise Item2 holds the StatusPBX value.
			Tuple<bool, string> shouldContinueTuple = ShouldContinueToAuthorization (response);
			IMvxViewDispatcher viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();

			if(shouldContinueTuple != null && shouldContinueTuple.Item1){
				MvxViewModelRequest mvxViewModelRequest = MvxViewModelRequest<Payment3DSecureViewModel>.GetDefaultRequest();
				setParametersFor3DWebView (response, mvxViewModelRequest, mobilePaymentArgs);
				viewDispatcher.ShowViewModel (mvxViewModelRequest);
				return;
			}

			// The error key is either this fallback or the StatusPBX text, which
			// HandleErrorResponse prefixes with "c".
			String errorResponse = "internalError";
			if(shouldContinueTuple != null){
				errorResponse = shouldContinueTuple.Item2;
			}

			HandleErrorResponse (errorResponse);
		}

		private static Tuple<bool, string> ShouldContinueToAuthorization(string responseHtml) {
			IMvxViewDispatcher viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();

			if (responseHtml == null) {
				string errorMessageToDisplay = LanguageUtils.LocalizedString ("internalError");
				var errorRequest = MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest ();
				errorRequest.ParameterValues = new Dictionary<string, string> ();
				errorRequest.ParameterValues.Add ("errorText", errorMessageToDisplay);

				viewDispatcher.ShowViewModel (errorRequest);
				return null;
			}

			HtmlAgilityPack.HtmlDocument htmlDoc = new HtmlAgilityPack.HtmlDocument();
			htmlDoc.LoadHtml(responseHtml);

			// Keeps only input elements that have a name and a non-blank value, searched from the
			// document root, so inputs anywhere in the page count.
			IEnumerable<HtmlNode> nodes = htmlDoc.DocumentNode.DescendantsAndSelf("input")
				.Where(node => node.Attributes["name"] != null
					&& node.Attributes["value"] != null
					&& !String.IsNullOrWhiteSpace(node.Attributes["value"].Value));

			bool returnValue = false;
			string errorDescription = null;

			if (nodes != null) {
				// The first input named StatusPBX decides the result. Its value is kept, and the
				// loop stops whether or not it matches the authorization text.
				foreach (HtmlNode node in nodes) {
					string attr = node.Attributes ["name"].Value;
					if (attr.Equals ("StatusPBX")) {
						errorDescription = node.Attributes ["value"].Value;
						if ("Autorisation à faire".Equals (errorDescription)) {
							returnValue = true;
							break;
						} else {
							break;
						}
					}
				}
			}
			
			// For example, a page with no StatusPBX input returns (true, null), while one whose
			// StatusPBX holds any other text returns (false, that text).
			if (errorDescription == null) {
				returnValue = true;
			}

			return new Tuple<bool, string> (returnValue, errorDescription);
		}


		/// <summary>
		/// The keys match Payment3DSecureViewModel.Init's parameter names. IdSession is read from
		/// AdditionalParameters, so the caller must have added it.
		/// </summary>
		private void setParametersFor3DWebView(string response, MvxViewModelRequest mvxViewModelRequest, MobilePaymentArgs mobilePaymentArgs){
			mvxViewModelRequest.ParameterValues = new Dictionary<string, string> ();
			mvxViewModelRequest.ParameterValues.Add ("html", response);
			mvxViewModelRequest.ParameterValues.Add ("sessionId", mobilePaymentArgs.AdditionalParameters ["IdSession"]);
			mvxViewModelRequest.ParameterValues.Add ("captureBuyer", mobilePaymentArgs.CaptureBuyer.ToString());
			mvxViewModelRequest.ParameterValues.Add ("cardNo", mobilePaymentArgs.CreditCardNo);
			mvxViewModelRequest.ParameterValues.Add ("cardExpiry", mobilePaymentArgs.CreditCardExp);
			mvxViewModelRequest.ParameterValues.Add ("cardCvv", mobilePaymentArgs.CreditCardCvv);
			mvxViewModelRequest.ParameterValues.Add ("amount", mobilePaymentArgs.SalePrice);
		}

		/// <summary>
		/// The message key is "c" plus the status text, with the internal-error text used if the
		/// lookup throws a SystemException.
		/// </summary>
		private void HandleErrorResponse(string responseCode) {
			IMvxViewDispatcher viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();

			string errorMessageToDisplay;
			try {
				errorMessageToDisplay = LanguageUtils.LocalizedString ("c" + responseCode);
			} catch (SystemException) {
				errorMessageToDisplay = LanguageUtils.LocalizedString ("internalError");
			}

			var errorRequest = MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest ();
			errorRequest.ParameterValues = new Dictionary<string, string> ();
			errorRequest.ParameterValues.Add ("errorText", errorMessageToDisplay);

			viewDispatcher.ShowViewModel (errorRequest);
		}

		public override void SubscribeMessenger(){
		}
	}
}
