/*
 * Base for the checkout result screens, holding the validation figures they show as display
 * strings. Subclasses fill the protected fields in their own load methods and raise one
 * notification for all of them, while the public setters notify per property. SubscribeMessenger
 * is overridden to register nothing.
 */
using System;
using System.Net.Http;
using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
    public class BaseCheckoutViewModel : MenuViewModel
    {

        /// <summary>
        /// Each of these holds a finished label string, such as "Weight gap: ...", not a raw
        /// number.
        /// </summary>
        protected String _threshold1;
        protected String _stdDev;
        protected String _totalItems;
        protected String _gap;
        protected String _dryWeight;
        protected String _realWeight;
        protected String _reductedPrice;


        /// <summary>
        /// The "pushed" popup appears only after the whole response body has been read, whatever
        /// that body contains.
        /// </summary>
        private async void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            string result = await stream.Content.ReadAsStringAsync();
            Cirrious.CrossCore.Mvx.Resolve<ISmartPopup>().PopupDisplayer(LanguageUtils.LocalizedString("pushed"), null);
        }

        public override void SubscribeMessenger()
        {
        }
       
        public String Threshold1
        {
            get { return _threshold1; }
            set
            {
                _threshold1 = value;
                RaisePropertyChanged(() => Threshold1);
            }
        }

        public String StdDev
        {
            get { return _stdDev; }
            set
            {
                _stdDev = value;
                RaisePropertyChanged(() => StdDev);
            }
        }

        public String TotalItems
        {
            get { return _totalItems; }
            set
            {
                _totalItems = value;
                RaisePropertyChanged(() => TotalItems);
            }
        }

        public String Gap
        {
            get { return _gap; }
            set
            {
                _gap = value;
                RaisePropertyChanged(() => Gap);
            }
        }

        public String DryWeight
        {
            get { return _dryWeight; }
            set
            {
                _dryWeight = value;
                RaisePropertyChanged(() => DryWeight);
            }
        }

        public String RealWeight
        {
            get { return _realWeight; }
            set
            {
                _realWeight = value;
                RaisePropertyChanged(() => RealWeight);
            }
        }

        public String ReductedPrice
        {
            get { return _reductedPrice; }
            set
            {
                _reductedPrice = value;
                RaisePropertyChanged(() => ReductedPrice);
            }
        }
    }
}
