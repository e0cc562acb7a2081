/*
 * Scan screen: a barcode set by the view is stored in AppManager.instance.LastScanned, and the
 * item screen opens to load it. Back and BackCommand leave this screen.
 */
using System.Net.Http;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Acr.UserDialogs;

namespace Shared
{
    public class ExtendedScanViewModel : BaseViewModel
    {
        public ExtendedScanViewModel()
        {

        }

        public override void Start()
        {
            base.Start();
        }

        private string _barcode;

        public string Barcode
        {
            get { return _barcode; }
            set
            {
                _barcode = value;
                // The barcode must be stored before navigating, because
                // ExtendedItemAppViewModel.Start reads LastScanned to build its request.
                AppManager.instance.LastScanned = value;

                RaisePropertyChanged(() => Barcode);

                ShowViewModel<ExtendedItemAppViewModel>();
            }
        }

        public string Back
        {
            get
            {
                return "";
            }
            set
            {

                ShowViewModel<ExtendedMainViewModel>();
            }
        }

        public ICommand BackCommand
        {
            get { return new MvxCommand(() => Close(this));}
            
        }

    }
}
