/*
 * Starts the MvvmCross app by ignoring any hint and always opening SplashScreenViewModel.
 */
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Plugins.Messenger;
using Acr.MvvmCross.Plugins.UserDialogs;

namespace Shared
{
    public class iOSAppStart : MvxNavigatingObject, IMvxAppStart
    { 
        public iOSAppStart()
        {
        }

        public void Start(object hint = null)
        {
            ShowViewModel<SplashScreenViewModel>();
        }
    }
}
