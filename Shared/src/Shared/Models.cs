/*
 * Defines data classes exchanged with the server as JSON through Json.NET: catalog items, scanned
 * order lines, stored payment tokens and rating entries. Item exposes its weight statistics and
 * samples through an optional weight-signature object and falls back to defaults when that object
 * is absent. Item builds its image URL through Configuration. ScannedItem wraps an Item with
 * quantity, weight and pricing, and derives a localized weight string and a rounded line total
 * from the wrapped item's price.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace Shared
{
    [System.Serializable]
	public class Item
	{
		public string id { get; set; }
		public string name { get; set; }

	    /// <summary>
	    /// Returns name unchanged.
	    /// </summary>
	    public string shortName { get {
                return name;
            } }

		public string description { get; set; }
		public double price { get; set; }

		public bool isWeightedItem { get; set; }

		/// <summary>
		/// These three read from weightSignature and give 0, 0 and "0" when it is null, so they
		/// never fail on items without a signature.
		/// </summary>
		public double avgWeight { get { return weightSignature == null ? 0 : weightSignature.avgWeight; } }
		public double stdDev { get { return weightSignature == null ? 0 : weightSignature.stdDev; } }
        public string vsc { get { return weightSignature == null ? "0" : weightSignature.vsc; } }

        public List<WeightSignatureDataExtender> signatureDataExtenders { get; set;  }
        public WeightSignatureDataExtender weightSignature { get; set; }
        public HashSet<ItemIdentifier> additionalIdentifiers { get; set; } 

        /// <summary>
        /// Rounds to two decimals, formats with the current culture, then adds a trailing space;
        /// 3.456 gives "3.46 ".
        /// </summary>
        public string localePrice { get { return Math.Round(price, 2) + " "; } }
		public string barcode { get; set; }
		public string image { get; set; }

		public List<Promotion> promotions { get; set; }

		/// <summary>
		/// Virtual so subclasses can replace it; passes image through
		/// Configuration.getFullImageUrl, so the result follows the current server setting.
		/// </summary>
		public virtual string imageUrl { get { return Configuration.getFullImageUrl (image); } }

		public static Item toObj (string json)
		{
			return JsonConvert.DeserializeObject<Item> (json);
		}

		public override string ToString ()
		{
			return name;
		}

	    public List<Sample> samples
	    {
	        // The getter gives null when there is no signature, and the setter silently discards
	        // the value in that case, so weightSignature must be assigned first.
	        get { return weightSignature == null ? null : weightSignature.samples; } 
            set { if (weightSignature != null) weightSignature.samples = value; }
	    }

        public object lastWeight { get; internal set; }
    }
     [System.Serializable]
	public class ItemIdentifier
	{
		public string id { get; set; }
		public string code { get; set; }
	}

	public class PaymentData
	{
		public long id { set; get; }
		public string token { set; get; }
		public string tokenExpiry { set; get; }
		public string card4Digits { set; get; }
		public long appUserId { set; get; }
		public string subscriberId { set; get; }

		/// <summary>
		/// Sets everything except id. Json.NET can build the object through this constructor by
		/// matching JSON names to parameter names, then fill id through its setter.
		/// </summary>
		public PaymentData (string token, string tokenExpiry, string card4Digits, long appUserId, string subscriberId)
		{
			this.token = token;
			this.tokenExpiry = tokenExpiry;
			this.card4Digits = card4Digits;
			this.appUserId = appUserId;
			this.subscriberId = subscriberId;
		}

		public static PaymentData toObj (string json)
		{
			return JsonConvert.DeserializeObject<PaymentData> (json);
		}
	}

    [System.Serializable]
	public class ScannedItem
	{
	    private double _price;
		public string id { get; set; }
		public Item item { get; set; }
		public long scanTime { get; set; }
        public bool clicked { get; set; }
        public int quantity { get; set; }
        /// <summary>
        /// The raw value is stored, and each read rounds it to two decimals: storing 4.567 reads
        /// back as 4.57.
        /// </summary>
        public double price
        {
	        set { _price = value; }
	        get { return Math.Round(_price, 2); }
	    }
        public double unitPrice { get; set; }
		public int adminVerificationQuantity { get; set; }
		public double weight { get; set; }

        public int pos { get; set; }
        public List<Promotion> promotions { get; set; }
        public List<PriceReductionReward> rewards { get; set; }
	    public List<Deposit> depositItems { get; set; }
        
        public bool hasDeposit { get; set; }
        public bool tagged { get; set; }
        public bool ageRestriction { get; set; }

	    public string scannedBarcode { get; set; }

        public ScannedItem ()
		{

		}

		public static ScannedItem toObj (string json)
		{
			return JsonConvert.DeserializeObject<ScannedItem> (json);
		}

		public override string ToString ()
		{
			// item must be non-null.
			return item.name;
		}

        public string weightToDisplay
        {
            // Formats with default ToString, then swaps "." for the localized decimal separator;
            // with "," as separator, 1.25 shows as "1,25".
            get { return weight.ToString().Replace(".", LanguageUtils.LocalizedString("decimalSeparator")); }
        }

        /// <summary>
        /// Uses item.price, not unitPrice or price. Example: item.price 2.5 with quantity 3 and
        /// weight 0 gives 7.5; with weight 1.2 the weight branch replaces it and gives 3.
        /// </summary>
        public double totalPrice
        {
            get
            {
                var tempPrice = (item.price * quantity);
                if (item.isWeightedItem || weight > 0)
                    tempPrice = item.price*weight;
                return Math.Round(tempPrice, 2);
            }
        }
	}

    public class SmartOrderRateDto
    {
        /// <summary>
        /// Maps the JSON names "text" and "rank" onto these properties.
        /// </summary>
        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        [JsonProperty(PropertyName = "rank")]
        public double Rank { get; set; }
    }
}
