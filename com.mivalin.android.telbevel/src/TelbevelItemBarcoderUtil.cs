/*
 * Decides whether a barcode belongs to a weighted item.
 */
using System.Collections.Generic;
using Shared;

namespace com.mivalin.android.telbevel {
    public class TelbevelItemBarcoderUtil : IItemBarcoderUtil {
        //default weighted item
        //2110532000004
        public bool isWeightedItem(string barcode) {
            // "2110532000004" has 13 characters and starts with "2", so it passes; any prefix
            // other than "2" fails.
            return (barcode.Length == 12 || barcode.Length == 13) && barcode.StartsWith("2");
        }

        public Dictionary<string, string> parseBarcode(string barcode) {
            return null;
        }
    }
}
