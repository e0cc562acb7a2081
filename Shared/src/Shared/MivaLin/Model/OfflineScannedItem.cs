using System;

namespace Shared.MivaLin.Model
{
    /// <summary>
    /// A scan kept on the device while offline and sent with the next request; a negative
    /// quantity is a delete.
    /// </summary>
    [Serializable]
    public class OfflineScannedItem : ScannedItem
    {
    }
}
