/*
 * Splash screen that moves on to the main screen once it is marked complete and no load is
 * running. The SplashScreenComplete setter and any IsSearching change both call
 * MoveForwardsIfPossible. It opens ExtendedMainViewModel only when IsLoading is false and the flag
 * is set.
 */
using System;
using System.Net.Http;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using System.Json;

namespace Shared
{
    public class ExtendedSplashScreenViewModel : BaseViewModel
    {

		private bool _splashScreenComplete;

		public ExtendedSplashScreenViewModel()
		{
			// Setting false runs the check once, but it cannot navigate while the screen is
			// incomplete.
			SplashScreenComplete = false;
			this.PropertyChanged += (sender, args) =>
			{
				if (args.PropertyName == "IsSearching")
				{
					MoveForwardsIfPossible();
				}
			};
		}

		public bool SplashScreenComplete
		{
			get
			{
				return _splashScreenComplete;
			}
			set
			{
				_splashScreenComplete = value;
				MoveForwardsIfPossible();
			}
		}

		private void MoveForwardsIfPossible()
		{
			if (!IsLoading &&
				SplashScreenComplete)
			{
				ShowViewModel<ExtendedMainViewModel>();
			}
		}

        private async void AsyncLoad(string url, AppUser user)
        {
            await GeneralAsyncLoad(url, user, ProcessResponse);
        }

        private async void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            string result = await stream.Content.ReadAsStringAsync();

            JsonValue obj = JsonValue.Parse(result);
            // The parsed reply is kept as AppManager.instance.appUser.
            AppManager.instance.appUser = AppUser.toObj(obj.ToString());
        }

		public override void ReportError(string error)
		{
            // The report is made on the main thread with a fixed message; the text passed in is
            // ignored.
            InvokeOnMainThread(() =>
			//Use this instead of a message box to signal an error condition.
			Cirrious.CrossCore.Mvx.Resolve<IErrorReporter>().ReportError("No network, please restart")
            );
		}
    }
}
