using System;
using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// An operator's intervention on an order: the tagged items and whether it is approved.
    /// </summary>
    [Serializable]
    public class AbstractInterventionResult
    {
        public long id { get; set; }
        public long orderId { get; set; }
        public string message { get; set; }
        public List<Item> taggedItems { get; set; }
        public bool approved { get; set; }
    }
}
