using System;

namespace Shared.MivaLin.Model
{
    /// <summary>
    /// The store's account at the card gateway and the gateway's two addresses.
    /// </summary>
    [Serializable]
    public class MobilePaymentConnectivityDetails
    {
        public string site { get; set; }
        public string rang { get; set; }
        public string merchantId { get; set; }
        public string hmacKey { get; set; }
        public string paymentUrl { get; set; }
        public string dddSecureUrl { get; set; }
    }
}
