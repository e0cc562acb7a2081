using System;
using System.Collections.Generic;

namespace Shared.MivaLin.Model
{
    /// <summary>
    /// The order as the scan requests return it, with the offline scans the server refused.
    /// </summary>
    [Serializable]
    public class ExtendedSmartOrder : SmartOrder
    {
        public List<OfflineScannedItem> offlineItems { get; set; }
    }
}
