/*
 * Cart record read from JSON. Its display number comes from the barcode when that barcode has a
 * specific 16-character form, and from the id otherwise.
 */
using System;
using Newtonsoft.Json;
								
namespace Shared
{
    public class Cart
    {
        public long id { get; set; }
        public string barcode { get; set; }
        public double weight { get; set; }
        public Store store { get; set; }

        public long number
        {
            get
            {
                // The barcode must be 16 characters and start and end with "743". The five
                // characters at indices 8 to 12 are then parsed as the number. A null barcode
                // throws.
                if (barcode.StartsWith("743") && barcode.Length == 16 && barcode.EndsWith("743"))
                {
                    return long.Parse(barcode.Substring(8, 5));
                }
                return id;
            }
        }

        public static Cart toObj(string json)
        {
            return JsonConvert.DeserializeObject<Cart>(json);
        }
    }
}
