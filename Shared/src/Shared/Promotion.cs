using System;

namespace Shared
{
    /// <summary>
    /// A discount rule for one barcode, applied once a minimum quantity is reached.
    /// </summary>
    [Serializable]
    public class Promotion
    {
       

        public long id { get; set; }
        public String description { get; set; }
        //Minimum units of relevant item to discount
        public double minimumQuantity { get; set; }
        //The new price of the item when discounted        
        public double discountedPrice { get; set; }
        //Barcode of item to discount
        public string barcode { get; set; }
    }
}
