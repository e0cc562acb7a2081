/*
 * Turns a message type name into a command. When the command runs, it creates that message type
 * through its (sender, object) constructor, passing the converter as sender and the binding
 * parameter as payload, and publishes it on the container's messenger.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using System;
using System.Globalization;
using System.Windows.Input;

namespace Shared
{
    public class MessageToCommandValueConverter : MvxValueConverter<string, ICommand>
    {
        protected override ICommand Convert(string typeName, Type targetType, object parameter, CultureInfo culture)
        {
            return new MvxCommand(() =>
            {
                var messenger = Mvx.Resolve<IMvxMessenger>();
                // The type is looked up only when the command runs. Type.GetType without an
                // assembly name searches this assembly and mscorlib, so the name must include its
                // namespace, as in "Shared.DeleteItemMessage".
                var message = (MvxMessage)Activator.CreateInstance(Type.GetType(typeName), new object[] { this, parameter });
                 messenger.Publish(message);
            });
        }

    }
}
