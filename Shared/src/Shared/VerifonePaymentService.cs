/*
 * Sends card payment requests to an external payment gateway as form-encoded HTTP POSTs and
 * returns the raw response body. Each of the four signed operations builds an ordered key/value
 * list from a MobilePaymentArgs and signs it with an HMAC over all fields outside a fixed
 * exclusion set. It then appends the card fields and the signature and posts to the gateway's main
 * URL. Payment3DSecure instead posts an unsigned form to the separate 3-D Secure URL. Every
 * request goes through sendRequest, which blocks on a shared HttpClient and returns null on
 * failure, also showing an error screen when an exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Shared.MivaLin.Utils;
using System.Net.Http;
using HtmlAgilityPack;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared.MivaLin.Model;
using System.Threading;

namespace Shared
{
    /// <summary>
    /// Class holds the service to work with Verifone mobile payment services
    /// </summary>
    public class VerifonePaymentService : IMobilePaymentService
    {
        #region Members

        /// <summary>
        /// Sent as VERSION in each signed request, so it is part of every HMAC.
        /// </summary>
        private static string version = "00104";

        /// <summary>
        /// Static, so every instance shares one client. Gzip or deflate responses are unpacked
        /// automatically, and a request running past 50 seconds is cancelled and ends in
        /// sendRequest's catch.
        /// </summary>
        private static HttpClient client = new HttpClient(new HttpClientHandler
        {
            AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate
        }) { Timeout = TimeSpan.FromSeconds(50) };
        /// <summary>
        /// Keys listed here are still posted but left out of the string that gets signed.
        /// </summary>
        private List<string> parametersNotForHMAC = new List<string>();
        /// <summary>
        /// Read from the localized string resources once per instance and sent as URLRetour in the
        /// 3-D Secure request.
        /// </summary>
        private string verifoneRedirectUrl = LanguageUtils.LocalizedString("verifoneRedirectUrl");

        #endregion
        
        #region Constructors

        /// <summary>
        /// These five keys are excluded from the HMAC; any key added here changes every signature
        /// in which it appears.
        /// </summary>
        public VerifonePaymentService()
        {
            parametersNotForHMAC.Add("MODE");
            parametersNotForHMAC.Add("REFABONNE");
            parametersNotForHMAC.Add("NUMAPPEL");
            parametersNotForHMAC.Add("NUMTRANS");
            parametersNotForHMAC.Add("ID3D");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Card number, expiry and CVV come from the args' own properties. REFABONNE must exist in
        /// AdditionalParameters. ID3D is sent only when it is non-empty.
        /// </summary>
        public string RegisterSubscriber(MobilePaymentArgs mobilePaymentArgs)
        {

            var parameters = new List<KeyValuePair<string, string>>();
            parameters.Add(new KeyValuePair<string, string>("ACTIVITE", "027"));
            parameters.Add(new KeyValuePair<string, string>("ARCHIVAGE", mobilePaymentArgs.TransactionId));
            // Uses local time as 14 digits: day, month, four-digit year, hours, minutes, seconds.
            // It is taken per call, so each request is stamped when it is built.
            parameters.Add(new KeyValuePair<string, string>("DATEQ", DateTime.Now.ToString("ddMMyyyyHHmmss")));
            parameters.Add(new KeyValuePair<string, string>("DEVISE", mobilePaymentArgs.Currency));
            // ID3D must exist as a key even when there is no value; a null or empty value only
            // leaves the field out. It is excluded from the HMAC, so it never changes the
            // signature.
            var id3d = mobilePaymentArgs.AdditionalParameters["ID3D"];
            if (!string.IsNullOrEmpty(id3d))
            {
                parameters.Add(new KeyValuePair<string, string>("ID3D", id3d)); 
            }
            parameters.Add(new KeyValuePair<string, string>("MODE", "JS"));
            parameters.Add(new KeyValuePair<string, string>("MONTANT", mobilePaymentArgs.SalePrice));
            parameters.Add(new KeyValuePair<string, string>("NUMQUESTION", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("RANG", mobilePaymentArgs.Rang));
            parameters.Add(new KeyValuePair<string, string>("REFABONNE", mobilePaymentArgs.AdditionalParameters["REFABONNE"]));
            parameters.Add(new KeyValuePair<string, string>("REFERENCE", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("SITE", mobilePaymentArgs.Site));
            // The signed keys are added in alphabetical order; computeHMAC joins them in list
            // order, so reordering them changes the signed string.
            parameters.Add(new KeyValuePair<string, string>("TYPE", "00056"));
            parameters.Add(new KeyValuePair<string, string>("VERSION", version));

            // Signs everything added so far, minus the excluded keys. Fields appended below,
            // including the card number, expiry and CVV, are posted but not signed; moving them
            // above this line would put them into the signed string.
            var computedHMAC = computeHMAC(parameters, mobilePaymentArgs.HmacKey);

            //order of the parameters is important
            parameters.Add(new KeyValuePair<string, string>("PORTEUR", mobilePaymentArgs.CreditCardNo));
            parameters.Add(new KeyValuePair<string, string>("DATEVAL", mobilePaymentArgs.CreditCardExp));
            parameters.Add(new KeyValuePair<string, string>("CVV", mobilePaymentArgs.CreditCardCvv));
            // The signature goes last, after the card fields.
            parameters.Add(new KeyValuePair<string, string>("HMAC", computedHMAC));

            return sendRequest(parameters, mobilePaymentArgs.VerifoneHybridUrl);
        }

        /// <summary>
        /// Unlike RegisterSubscriber, this takes the card number and expiry from
        /// AdditionalParameters (PORTEUR and DATEVAL) and only the CVV from the args. It requires
        /// NUMAPPEL and NUMTRANS, and sends no ID3D.
        /// </summary>
        public string DebitSubscriber(MobilePaymentArgs mobilePaymentArgs)
        {

            var parameters = new List<KeyValuePair<string, string>>();
            parameters.Add(new KeyValuePair<string, string>("ACTIVITE", "027"));
            parameters.Add(new KeyValuePair<string, string>("ARCHIVAGE", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("DATEQ", DateTime.Now.ToString("ddMMyyyyHHmmss")));
            parameters.Add(new KeyValuePair<string, string>("DEVISE", mobilePaymentArgs.Currency));
            parameters.Add(new KeyValuePair<string, string>("MODE", "JS"));
            parameters.Add(new KeyValuePair<string, string>("MONTANT", mobilePaymentArgs.SalePrice));
            // NUMAPPEL and NUMTRANS must be present. Both are excluded from the HMAC.
            parameters.Add(new KeyValuePair<string, string>("NUMAPPEL", mobilePaymentArgs.AdditionalParameters["NUMAPPEL"]));
            parameters.Add(new KeyValuePair<string, string>("NUMQUESTION", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("NUMTRANS", mobilePaymentArgs.AdditionalParameters["NUMTRANS"]));
            parameters.Add(new KeyValuePair<string, string>("RANG", mobilePaymentArgs.Rang));
            parameters.Add(new KeyValuePair<string, string>("REFABONNE", mobilePaymentArgs.AdditionalParameters["REFABONNE"]));
            parameters.Add(new KeyValuePair<string, string>("REFERENCE", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("SITE", mobilePaymentArgs.Site));
            parameters.Add(new KeyValuePair<string, string>("TYPE", "00052"));
            parameters.Add(new KeyValuePair<string, string>("VERSION", version));

            var computedHMAC = computeHMAC(parameters, mobilePaymentArgs.HmacKey);

            //order of the parameters is important
            parameters.Add(new KeyValuePair<string, string>("PORTEUR", mobilePaymentArgs.AdditionalParameters["PORTEUR"]));
            parameters.Add(new KeyValuePair<string, string>("DATEVAL", mobilePaymentArgs.AdditionalParameters["DATEVAL"]));
            parameters.Add(new KeyValuePair<string, string>("CVV", mobilePaymentArgs.CreditCardCvv));
            parameters.Add(new KeyValuePair<string, string>("HMAC", computedHMAC));

            return sendRequest(parameters, mobilePaymentArgs.VerifoneHybridUrl);
        }

        /// <summary>
        /// This is DebitSubscriber without NUMAPPEL, NUMTRANS and CVV, and with a different TYPE.
        /// The card number and expiry again come from AdditionalParameters.
        /// </summary>
        public string AuthorizationAndDebitSubscriber(MobilePaymentArgs mobilePaymentArgs)
        {

            var parameters = new List<KeyValuePair<string, string>>();
            parameters.Add(new KeyValuePair<string, string>("ACTIVITE", "027"));
            parameters.Add(new KeyValuePair<string, string>("ARCHIVAGE", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("DATEQ", DateTime.Now.ToString("ddMMyyyyHHmmss")));
            parameters.Add(new KeyValuePair<string, string>("DEVISE", mobilePaymentArgs.Currency));
            parameters.Add(new KeyValuePair<string, string>("MODE", "JS"));
            parameters.Add(new KeyValuePair<string, string>("MONTANT", mobilePaymentArgs.SalePrice));
            parameters.Add(new KeyValuePair<string, string>("NUMQUESTION", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("RANG", mobilePaymentArgs.Rang));
            parameters.Add(new KeyValuePair<string, string>("REFABONNE", mobilePaymentArgs.AdditionalParameters["REFABONNE"]));
            parameters.Add(new KeyValuePair<string, string>("REFERENCE", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("SITE", mobilePaymentArgs.Site));
            parameters.Add(new KeyValuePair<string, string>("TYPE", "00053"));
            parameters.Add(new KeyValuePair<string, string>("VERSION", version));

            var computedHMAC = computeHMAC(parameters, mobilePaymentArgs.HmacKey);

            //order of the parameters is important
            parameters.Add(new KeyValuePair<string, string>("PORTEUR", mobilePaymentArgs.AdditionalParameters["PORTEUR"]));
            parameters.Add(new KeyValuePair<string, string>("DATEVAL", mobilePaymentArgs.AdditionalParameters["DATEVAL"]));
            parameters.Add(new KeyValuePair<string, string>("HMAC", computedHMAC));

            return sendRequest(parameters, mobilePaymentArgs.VerifoneHybridUrl);
        }

        /// <summary>
        /// Uses its own ACTIVITE and TYPE codes, sends no REFABONNE, takes the card data from the
        /// args, and adds ID3D only when it is non-empty.
        /// </summary>
        public string AuthorizeAndCapture(MobilePaymentArgs mobilePaymentArgs)
        {

            var parameters = new List<KeyValuePair<string, string>>();
            parameters.Add(new KeyValuePair<string, string>("ACTIVITE", "024"));
            parameters.Add(new KeyValuePair<string, string>("ARCHIVAGE", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("DATEQ", DateTime.Now.ToString("ddMMyyyyHHmmss")));
            parameters.Add(new KeyValuePair<string, string>("DEVISE", mobilePaymentArgs.Currency));
            var id3d = mobilePaymentArgs.AdditionalParameters["ID3D"];
            if (!string.IsNullOrEmpty(id3d))
            {
                parameters.Add(new KeyValuePair<string, string>("ID3D", id3d));
            }
            parameters.Add(new KeyValuePair<string, string>("MODE", "JS"));
            parameters.Add(new KeyValuePair<string, string>("MONTANT", mobilePaymentArgs.SalePrice));
            parameters.Add(new KeyValuePair<string, string>("NUMQUESTION", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("RANG", mobilePaymentArgs.Rang));
            parameters.Add(new KeyValuePair<string, string>("REFERENCE", mobilePaymentArgs.TransactionId));
            parameters.Add(new KeyValuePair<string, string>("SITE", mobilePaymentArgs.Site));
            parameters.Add(new KeyValuePair<string, string>("TYPE", "00003"));
            parameters.Add(new KeyValuePair<string, string>("VERSION", version));

            var computedHMAC = computeHMAC(parameters, mobilePaymentArgs.HmacKey);

            //order of the parameters is important
            parameters.Add(new KeyValuePair<string, string>("PORTEUR", mobilePaymentArgs.CreditCardNo));
            parameters.Add(new KeyValuePair<string, string>("DATEVAL", mobilePaymentArgs.CreditCardExp));
            parameters.Add(new KeyValuePair<string, string>("CVV", mobilePaymentArgs.CreditCardCvv));
            parameters.Add(new KeyValuePair<string, string>("HMAC", computedHMAC));

            return sendRequest(parameters, mobilePaymentArgs.VerifoneHybridUrl);
        }

        /// <summary>
        /// Returns the body only for a 2xx status. Any other status returns null with no message.
        /// An exception shows ErrorStatusViewModel with the localized error text and also returns
        /// null, so callers must handle null.
        /// </summary>
        private string sendRequest(List<KeyValuePair<string, string>> parameters, string url)
        {
            string response = null;
            using (var requestContent = new FormUrlEncodedContent(parameters))
            {
                // Resets the content headers so the body carries exactly one Content-Type of
                // application/x-www-form-urlencoded.
                requestContent.Headers.Clear();
                requestContent.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                try
                {
                    // .Result blocks the calling thread until the response arrives or the
                    // 50-second timeout fires; failures surface as exceptions caught below.
                    using (HttpResponseMessage httpResponse = client.PostAsync(url, requestContent).Result)
                    {
                        if (httpResponse.IsSuccessStatusCode)
                        {
                            var content = httpResponse.Content;
                            response = content.ReadAsStringAsync().Result;
                        }
                    }
                }
                catch (Exception)
                {
                    // Passes the message under the "errorText" key and navigates through the
                    // IMvxViewDispatcher resolved from the MvvmCross container.
                    var request =
                        MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest();
                    request.ParameterValues = new Dictionary<string, string>();
                    var msg = LanguageUtils.LocalizedString("verifoneConnectionError");
                    request.ParameterValues.Add("errorText", msg);
                    var viewDispatcher =
                        Mvx.Resolve<IMvxViewDispatcher>();
                    viewDispatcher.ShowViewModel(request);
                }
            }
            return response;
        }

        /// <summary>
        /// Joins non-excluded pairs as key=value with "&amp;" in list order: ACTIVITE=024, MODE=JS,
        /// SITE=S1 gives "ACTIVITE=024&amp;SITE=S1", which HashUtils.HmacCalc then hashes with the
        /// store key. At least one non-excluded pair is required, or the trailing-character removal
        /// has nothing to remove.
        /// </summary>
        private string computeHMAC(List<KeyValuePair<string, string>> parameters, string hmacKey)
        {
            var hmacData = new StringBuilder();
            //build a string where separator is & and each pair k=v
            foreach (var parameter in parameters)
            {
                if (parametersNotForHMAC.Contains(parameter.Key))
                {
                    continue;
                }
                hmacData.Append(parameter.Key).Append("=").Append(parameter.Value).Append("&");
            }
            //remove the last &
            string str = hmacData.Remove(hmacData.Length - 1, 1).ToString();

            return HashUtils.HmacCalc(str, hmacKey);
        }


        /// <summary>
        /// Unsigned request to the 3-D Secure URL. IdSession is REFABONNE, then "&amp;", then a new
        /// GUID; the form encoding escapes that "&amp;", so it stays one value. IdSession is also
        /// added to AdditionalParameters, so the same args object cannot pass through here twice if
        /// the dictionary rejects duplicate keys.
        /// </summary>
        public string Payment3DSecure(MobilePaymentArgs mobilePaymentArgs)
        {
            var parameters = new List<KeyValuePair<string, string>>();
            parameters.Add(new KeyValuePair<string, string>("IdMerchant", mobilePaymentArgs.MerchantId));
            string idSession = mobilePaymentArgs.AdditionalParameters["REFABONNE"]+"&"+Guid.NewGuid().ToString();
            mobilePaymentArgs.AdditionalParameters.Add("IdSession", idSession);
            parameters.Add(new KeyValuePair<string, string>("IdSession", idSession));
            parameters.Add(new KeyValuePair<string, string>("Amount", mobilePaymentArgs.SalePrice));
            parameters.Add(new KeyValuePair<string, string>("Currency", mobilePaymentArgs.Currency));
            parameters.Add(new KeyValuePair<string, string>("CCNumber", mobilePaymentArgs.CreditCardNo));
            parameters.Add(new KeyValuePair<string, string>("CCExpDate", mobilePaymentArgs.CreditCardExp));
            parameters.Add(new KeyValuePair<string, string>("CVVCode", mobilePaymentArgs.CreditCardCvv));
            parameters.Add(new KeyValuePair<string, string>("URLRetour", verifoneRedirectUrl));

            return sendRequest(parameters, mobilePaymentArgs.Verifone3DSecureUrl);
        }

        #endregion
    }
}
