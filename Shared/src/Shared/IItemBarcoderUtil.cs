using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// The store's barcode rules. parseBarcode gives null, or "Code" and "Weight" (grams).
    /// </summary>
    public interface IItemBarcoderUtil
    {
        bool isWeightedItem(string barcode);
        Dictionary<string, string> parseBarcode(string barcode);
    }
}
