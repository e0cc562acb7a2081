/*
 * Screen model opened from the splash screen's "412" confirm dialog. Its only action, GoExit,
 * navigates to the exit screen.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Splat;
using Acr.UserDialogs;

namespace Shared
{
    public class MarketViewModel : BaseViewModel
    {
        public void GoExit()
        {
            ShowViewModel<ExitAppViewModel>();
        }
    }
}
