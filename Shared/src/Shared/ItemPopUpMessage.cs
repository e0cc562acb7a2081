/*
 * Messenger message that carries a ScannedItem. The constructor casts item, so any other non-null
 * type throws InvalidCastException.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Shared
{
    public class ItemPopUpMessage: MvxMessage
    {
        public ItemPopUpMessage(object sender, object item) : base(sender)
        {
            scannedItem = (ScannedItem) item;
        }

        public ScannedItem scannedItem
        {
            get;
            set;
        }
    }
}
