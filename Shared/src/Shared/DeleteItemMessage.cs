/*
 * Messenger message carrying a scanned item; the constructor casts its object argument to
 * ScannedItem, so any other type throws.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Shared
{
    public class DeleteItemMessage : MvxMessage
    {
        public DeleteItemMessage(object sender, object item)
            : base(sender)
        {
            scannedItem = (ScannedItem)item;
        }

        public ScannedItem scannedItem { get; set; }
    }
}
