/*
 * Serializable data record for a deposit item, holding its barcode, description and price.
 */
using System;

namespace Shared
{
    using System;

    [Serializable]
    public class Deposit
    {
        public string barcode { get; set; }
        public string description { get; set; }
        public double price { get; set; }
    }
}
