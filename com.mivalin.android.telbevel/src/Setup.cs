/*
 * Sets up MvvmCross for this Android app. The constructor fills the IoC container with the app
 * start, dialogs, services, error and popup objects, language and localization helpers, the
 * barcode parser and the payment service. The framework then builds the shared App and searches
 * for views in the base assemblies plus this one.
 */
using Acr.UserDialogs;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.Binding.Droid.Views;
using com.mivalin.android.core;
using com.mivalin.android.telbevel;
using Cirrious.MvvmCross.ViewModels;
using Shared;

namespace com.mivalin.android.telbevel
{
	public class Setup : BaseAndroidBindingSetup
	{		
        public Setup (Context applicationContext) : base(applicationContext)
		{
			// The container is initialized first so that every registration below goes into it.
			MvxSimpleIoCContainer.Initialize();
			
			Mvx.RegisterSingleton<IMvxAppStart>(new CustomAppStart());

			// The factory form waits to read UserDialogs.Instance until IUserDialogs is first
			// resolved.
			Mvx.RegisterSingleton<IUserDialogs>(() => UserDialogs.Instance);



			// Register all services in this class
			CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();

			// Register Error Reporting and Displaying pair
		    var errorObject = new ErrorApplicationObject();
			// One ErrorApplicationObject is registered under both interfaces, so errors reported
			// through IErrorReporter can be read back through IErrorSource; the popup pair below
			// works the same way.
			Mvx.RegisterSingleton<IErrorReporter>(errorObject);
			Mvx.RegisterSingleton<IErrorSource>(errorObject);
			var errorDisplayer = new ErrorDisplayer();

			// Register popup messenger and receiver pair
			var popupObject = new PopupApplicationObject();
			Mvx.RegisterSingleton<ISmartPopup>(popupObject);
			Mvx.RegisterSingleton<IPopupSource>(popupObject);

		    var smartPopup = new SmartPopup(new CustomUserDialog());

		    //  Register Language Util
			Mvx.RegisterSingleton<ILanguageUtil>(new LanguageUtil(applicationContext));
			//  register Localization Util
            Mvx.RegisterSingleton<ILocalizationUtil>(new LocalizationUtil(applicationContext));

            Mvx.RegisterSingleton<IItemBarcoderUtil>(new TelbevelItemBarcoderUtil());

            Mvx.RegisterSingleton<IMobilePaymentService>(new VerifonePaymentService());
        }

		protected override IMvxApplication CreateApp()
		{
			return new Shared.App();
		}

	    public void initialize () {

	    }

        protected override Assembly[] GetViewAssemblies()
        {
		    // The assemblies from the base setup are kept, and the assembly holding MainActivity
		    // is added to them.
		    var assemblies = new List<Assembly>(base.GetViewAssemblies());
            assemblies.Add(typeof(MainActivity).Assembly);
            return assemblies.ToArray();
        }
	}
}
