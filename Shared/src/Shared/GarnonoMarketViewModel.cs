/*
 * Screen model whose single action, GoExit, navigates to the exit screen.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Splat;
using Acr.UserDialogs;

namespace Shared
{
    public class GarnonoMarketViewModel : BaseViewModel
    {
        public void GoExit()
        {
            ShowViewModel<ExitAppViewModel>();
        }
    }
}
