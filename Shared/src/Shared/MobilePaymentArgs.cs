/*
 * Gathers in one object everything a single gateway payment request needs. The caller supplies the
 * card data, amount, currency, transaction id and extra keyed values. The store's gateway
 * credentials and URLs are copied from the active order when the object is built.
 * VerifonePaymentService reads these properties to fill and sign its form posts.
 */
using System.Collections.Generic;
using Shared.MivaLin.Model;

namespace Shared
{
    /// <summary>
    /// Holds the card, amount and store gateway details of one mobile payment request
    /// </summary>
    public class MobilePaymentArgs
    {
        public string CreditCardNo { get; private set; }
        public string CreditCardCvv { get; private set; }
        public string CreditCardExp { get; private set; }
        public string SalePrice { get; private set; }
        public bool CaptureBuyer { get; private set; }
        public string Currency { get; private set; }
        /// <summary>
        /// This is the only property with a public setter, so the transaction id can be replaced
        /// after construction. The service sends it in several request fields.
        /// </summary>
        public string TransactionId { get; set; }
        public string Site { get; private set; }
        public string Rang { get; private set; }
        public string MerchantId { get; private set; }
        public string HmacKey { get; private set; }
        public string VerifoneHybridUrl { get; private set; }
        public string Verifone3DSecureUrl { get; private set; }
        /// <summary>
        /// Holds the caller's dictionary itself; Payment3DSecure adds an IdSession entry to it,
        /// which the caller can then read.
        /// </summary>
        public IDictionary<string, string> AdditionalParameters { get; private set; }

        public MobilePaymentArgs(string creditCardNo, string creditCardCvv, string creditCardExp, string salePrice, bool captureBuyer, string currency, string transactionId, IDictionary<string, string> additionalParameters)
        {
            // Requires AppManager.instance.appUser to have an active order whose store has
            // connectivity details, because the chain is dereferenced without checks. The values
            // are read once here.
            MobilePaymentConnectivityDetails connectivityDetails = AppManager.instance.appUser.activeOrder.store.mpConnectivityDetails;
            CreditCardNo = creditCardNo;
            CreditCardCvv = creditCardCvv;
            CreditCardExp = creditCardExp;
            SalePrice = salePrice;
            CaptureBuyer = captureBuyer;
            Currency = currency;
            TransactionId = transactionId;
            Site = connectivityDetails.site;
            Rang = connectivityDetails.rang;
            MerchantId = connectivityDetails.merchantId;
            HmacKey = connectivityDetails.hmacKey;
            VerifoneHybridUrl = connectivityDetails.paymentUrl;
            Verifone3DSecureUrl = connectivityDetails.dddSecureUrl;
            AdditionalParameters = additionalParameters;
        }
    }
}
