/*
 * Drives the app's startup screen. signIn loads the user from a configured URL, and
 * ProcessResponse stores that user on AppManager. MoveForward waits for loading to end, then
 * routes a user with a Pending order to a payment screen and hands every other case to the
 * resolved ILocalizationUtil. Errors set IsLoading and show either an upgrade dialog or a network
 * retry dialog that calls Reload.
 */
using System;
using System.Net.Http;
using Acr.UserDialogs;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using Cirrious.CrossCore;
using System.Threading;
using System.Threading.Tasks;

namespace Shared
{
	public class SplashScreenViewModel : BaseViewModel
	{
	    private bool _splashScreenComplete;

	    public SplashScreenViewModel ()
	    {
		   SplashScreenComplete = false;
	    }

	    public bool SplashScreenComplete
        {
            get { return _splashScreenComplete; }
            set { _splashScreenComplete = value; }
        }

        public override void OnBaseReportError (Exception exception)
        {
            // Setting IsLoading to true on error keeps a polling MoveForward waiting instead of
            // navigating after a failed load.
            IsLoading = true;
            base.OnBaseReportError(exception);
        }

        public override void OnLoadingComplete()
        {
            base.OnLoadingComplete ();
        }

        /// <summary>
        /// Builds the sign-in URL from the user and passes ProcessResponse to GeneralAsyncLoad as
        /// the response handler.
        /// </summary>
        public Task<bool> signIn(AppUser appUser)
        {
            string url = Configuration.getAppUserSignInFullURL(appUser);
            return AsyncLoad(url, appUser);
        }

        public IMvxCommand GoSettings 
        {
            get {
                return new MvxCommand (() => ShowViewModel<SettingsViewModel> ());
            }
            set {}
        }

        public void MoveForward()
        {
            // Blocks the calling thread, polling every 100 ms, until IsLoading is false. There is
            // no timeout.
            while(IsLoading)
            {
                Thread.Sleep(100);
            }
		 
            AppUser appUser = AppManager.instance.appUser;
            // Only a user whose active order status is exactly "Pending" goes to payment. A null
            // user or order, or any other status, falls through to the localization utility.
            if (appUser != null && appUser.activeOrder != null && appUser.activeOrder.status == "Pending")
            {
                string isMobilePayment = LanguageUtils.LocalizedString("isMobilePayment");
                // The localized isMobilePayment string acts as a flag. Exactly "True" selects
                // in-app payment: the saved-payment screen when paymentData exists, the
                // user-details screen when it is null. Any other value goes to POS payment.
                if ("True".Equals(isMobilePayment))
                {
                
                    if (AppManager.instance.appUser.paymentData == null)
                    {
                        ShowViewModel<UserDetailsViewModel>();
                    } else
                    {
                        ShowViewModel<SavedPaymentUserViewModel>();
                    }
                } else
                {
                    ShowViewModel<PosPaymentViewModel>();
                }
            }
            else
            {
                ILocalizationUtil iLocalizationUtil = Mvx.Resolve<ILocalizationUtil>();
                iLocalizationUtil.MoveForward();
                return;
            }
			
        }

        public void UpdateEulaLanguageBtn()
        {
            ILocalizationUtil iLocalizationUtil = Mvx.Resolve<ILocalizationUtil>();
            iLocalizationUtil.ChangeEulaLanguage();
        }
			
	    Task<bool> AsyncLoad (string url, AppUser user)
		{
			return GeneralAsyncLoad (url, user, ProcessResponse);
		}

        /// <summary>
        /// Replaces the current user's active order with the deserialized response while holding a
        /// lock on this. It then marks only the last scanned item as clicked by counting k down
        /// from the item count. With three items, k reaches 0 on the third.
        /// </summary>
        private void ProcessResponseHack(HttpResponseMessage stream, bool silent){
            string jsonResponse = stream.Content.ReadAsStringAsync().Result;
            lock (this) {
                SmartOrder smartOrder = JsonConvert.DeserializeObject<SmartOrder> (jsonResponse);
                AppManager.instance.appUser.activeOrder = smartOrder;
                SmartOrder smartOrder1 = JsonConvert.DeserializeObject<SmartOrder> (jsonResponse);
                if (AppManager.instance.appUser.activeOrder.items != null && AppManager.instance.appUser.activeOrder.items.Count > 0) {
                    int k = AppManager.instance.appUser.activeOrder.items.Count;
                    foreach (ScannedItem s in AppManager.instance.appUser.activeOrder.items) {
                        k--;
                        if (k == 0) {
                            s.clicked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blocks on Result to read the body, then replaces AppManager's current user with the
        /// deserialized AppUser.
        /// </summary>
        private void ProcessResponse (HttpResponseMessage stream, bool silent)
        {
            string jsonResponse = stream.Content.ReadAsStringAsync().Result;
            AppUser appUser = JsonConvert.DeserializeObject<AppUser> (jsonResponse);
            AppManager.instance.appUser = appUser;
        }

		public override void ReportError (string error)
		{
            IsLoading = true;
            InvokeOnMainThread(() => {
			var tcs = new TaskCompletionSource<bool>();
				// Error text beginning with 412 is treated as a wrong version, and confirming
				// opens the market screen. Any other error shows the network retry dialog instead.
				if (error.StartsWith("412")){
					UserDialogs.Instance.Confirm(new ConfirmConfig {
					Message = LanguageUtils.LocalizedString("upgradeNow"),
					Title = LanguageUtils.LocalizedString("wrongVersion"),
						CancelText = LanguageUtils.LocalizedString("cancel"),
						OkText = LanguageUtils.LocalizedString("approve"),
						OnConfirm = x => {
						tcs.TrySetResult(x);	
						if (x) {
								ShowViewModel<MarketViewModel> ();
							}
						}
					});
				} else {
					retryAfterNetworkError();
			}
		});	
	}

		public async override void OperationCanceled ()
		{
			bool result = await UserDialogs.Instance.ConfirmAsync (LanguageUtils.LocalizedString("checkConnection"), LanguageUtils.LocalizedString("networkError"), LanguageUtils.LocalizedString("tryAgain") , LanguageUtils.LocalizedString("cancel") );
			if (result) {
				//Opens 'SplashScreenViewModel' again
				Reload ();
			}
		}

        private async void retryAfterNetworkError() {
            bool result = await UserDialogs.Instance.ConfirmAsync(LanguageUtils.LocalizedString("checkConnection"), LanguageUtils.LocalizedString("networkError"), LanguageUtils.LocalizedString("tryAgain"), LanguageUtils.LocalizedString("cancel"));
            if (result)
            {
				//Opens 'SplashScreenViewModel' again
                Reload();
            }
        }

        /// <summary>
        /// Both retry dialogs call this when the user confirms. It is virtual, so a subclass can
        /// reopen a different screen.
        /// </summary>
        protected virtual void Reload ()
		{
			ShowViewModel<SplashScreenViewModel> ();
		}
	}
}
