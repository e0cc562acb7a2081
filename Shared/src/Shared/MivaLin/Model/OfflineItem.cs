using System;

namespace Shared.MivaLin.Model
{
    /// <summary>
    /// An item known only by the code scanned while the server was unreachable.
    /// </summary>
    [Serializable]
    public class OfflineItem : Item
    {
    }
}
