/*
 * Holds one price reduction amount together with the promotion it came from and the scanned items
 * it applies to.
 */
using System.Collections.Generic;

namespace Shared
{
    public class PriceReductionReward
    {
        public double reductionPrice { get; set; }
        public Promotion relatedPormotion { get; set; }
        public List<ScannedItem> relatedItems { get; set; }
    }

}
