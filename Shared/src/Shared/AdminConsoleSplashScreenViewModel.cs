/*
 * Splash screen for the admin console. After loading it goes to the admin sign-in screen, and when
 * an operation is cancelled it offers a retry that reopens this same screen.
 */
using System;
using System.Net.Http;
using System.Threading;
using Acr.UserDialogs;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace Shared
{
	public class AdminConsoleSplashScreenViewModel : SplashScreenViewModel
	{
		/// <summary>
		/// Hides the base MoveForward rather than overriding it. It blocks the calling thread,
		/// polling every 100 ms, until IsLoading clears.
		/// </summary>
		public void MoveForward() {
			while (IsLoading)
			{
				Thread.Sleep(100);
			}
			ShowViewModel<AdminConsoleSignInViewModel>();
		}
		public override async void OperationCanceled ()
		{
			bool result = await UserDialogs.Instance.ConfirmAsync ("בדוק את חיבור האינטרנט שלך", "בעיה בחיבור לרשת", "נסה שנית", "בטל" );
			if (result) {
				//Opens 'SplashScreenViewModel' again
				ShowViewModel<AdminConsoleSplashScreenViewModel> ();
			}
		}
	}
}
