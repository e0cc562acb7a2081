/*
 * Message for the MvvmCross messenger that carries one ScannedItem. The constructor casts the
 * untyped payload, so any other type throws and null passes through.
 */
using System;
using Cirrious.MvvmCross.Plugins.Messenger;

namespace Shared

{
    public class AddItemMessage : MvxMessage
    {

        public AddItemMessage(Object sender, Object item) : base(sender)
        {
            scannedItem = (ScannedItem)item;

        }

        public ScannedItem scannedItem { get; set; }
    }
}
