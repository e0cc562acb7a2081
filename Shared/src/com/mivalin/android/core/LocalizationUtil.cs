using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// This store's start, terms page and fonts. The start goes on to linking a trolley, or to the
    /// cart when the order already has one.
    /// </summary>
    public class LocalizationUtil : ILocalizationUtil
    {
        private readonly Context context;

        public LocalizationUtil(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// The terms page in the current language, set by ChangeEulaLanguage.
        /// </summary>
        public string EulaUrl { get; private set; }

        public void MoveForward()
        {
            var viewDispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            if (AppManager.instance.appUser.activeOrder.cart == null)
            {
                viewDispatcher.ShowViewModel(MvxViewModelRequest<ScanCartViewModel>.GetDefaultRequest());
            }
            else
            {
                viewDispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
            }
        }

        public void ChangeEulaLanguage()
        {
            var language = Mvx.Resolve<ILanguageUtil>().GetLanguage();
            var defaultLanguage = context.Resources.GetString(Resource.String.languages).Split(',')[0];
            EulaUrl = "file:///android_asset/" + (language == defaultLanguage ? "eula.html" : "eula_" + language + ".html");
        }

        public string GetBoldFontName()
        {
            return "fonts/OpenSans-Bold.ttf";
        }

        /// <summary>
        /// The buyer fields this store adds to the card form; it adds none.
        /// </summary>
        public Dictionary<string, string> GetMobilePaymentAdditionalData(LinearLayout fieldsLayout)
        {
            return new Dictionary<string, string>();
        }
    }
}
