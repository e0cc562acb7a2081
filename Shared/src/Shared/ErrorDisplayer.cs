using Acr.UserDialogs;
using Cirrious.CrossCore;

namespace Shared
{
    /// <summary>
    /// On construction it subscribes to the container's IErrorSource. Every message that source
    /// reports is shown in an alert dialog, so IErrorSource must be registered before this is
    /// created.
    /// </summary>
    public class ErrorDisplayer
    {
        public ErrorDisplayer()
        {
            var source = Mvx.Resolve<IErrorSource>();
            source.ErrorReported += (sender, args) =>
                                    {
                                        ShowError(args.Message);
                                    };
        }

        private void ShowError(string message)
        {
            UserDialogs.Instance.Alert(message);
        }
    }
}
