using System;
using Shared.MivaLin.Model;

namespace Shared
{
    /// <summary>
    /// A store; its connectivity details lead the card payment to the store's gateway.
    /// </summary>
    [Serializable]
    public class Store
    {
        public long id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public MobilePaymentConnectivityDetails mpConnectivityDetails { get; set; }
    }
}
