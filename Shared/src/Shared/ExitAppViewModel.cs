/*
 * View model that other screens open as their exit target. Its constructor, Start override and
 * load method are all empty.
 */
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.ViewModels;
using Splat;
using Acr.UserDialogs;

namespace Shared
{
    public class ExitAppViewModel : BaseViewModel
    {
        public ExitAppViewModel()
        {
        }

        public override void Start()
        {
        }

        private void load()
        {
        }
    }
}
