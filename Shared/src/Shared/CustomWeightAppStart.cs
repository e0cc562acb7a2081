/*
 * Application start object for MvvmCross; Start ignores any hint and always opens
 * ExtendedSplashScreenViewModel as the first screen.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
    public class CustomWeightAppStart
        : MvxNavigatingObject
        , IMvxAppStart
    {
        public CustomWeightAppStart()
        {
        }

        public void Start(object hint = null)
        {
           ShowViewModel<ExtendedSplashScreenViewModel>();
        }
    }
}
