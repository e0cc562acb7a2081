/*
 * Splash screen model that signs the app user in and then moves to the main screen. signIn posts
 * the user to the sign-in URL, and ProcessResponse stores the deserialized user in AppManager.
 * Navigation happens when loading completes or when IsSearching changes, but only while IsLoading
 * is false. The error paths set IsLoading to true first, which stops those triggers from
 * advancing. A "412" error shows a Hebrew confirm dialog that opens the market or exit screen;
 * other errors show a network popup and open the exit screen.
 */
using System;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.ViewModels;
using Splat;
using Acr.UserDialogs;
using System.Net.Http;
using Newtonsoft.Json;

namespace Shared
{
    public class GarnonoSplashScreenViewModel : BaseViewModel
    {
        private bool _splashScreenComplete;

        public GarnonoSplashScreenViewModel()
        {
            SplashScreenComplete = false;
            // This subscribes to the instance's own change notifications, and only a property
            // named "IsSearching" triggers a navigation attempt.
            this.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "IsSearching")
                {
                    MoveForwardsIfPossible();
                }
            };
        }
        
        /// <summary>
        /// The setter raises no change notification, and in this code the flag is read only for the
        /// console trace.
        /// </summary>
        public bool SplashScreenComplete
        {
            get { return _splashScreenComplete; }
            set
            {
             _splashScreenComplete = value;
            }
        }

        public override void OnBaseReportError(Exception exception)
        {
            // IsLoading is set before the base report, so a later loading-complete call or
            // IsSearching change does not navigate past the error.
            IsLoading = true;
            base.OnBaseReportError(exception);
        }

        public override void OnLoadingComplete()
        {
            base.OnLoadingComplete();
            MoveForwardsIfPossible();
        }

        private void MoveForwardsIfPossible()
        {
            Console.WriteLine("isloading=" + IsLoading + " splashscreencomplete?=" + SplashScreenComplete);

            if (!IsLoading)
            {
                ShowViewModel<GarnonoMainViewModel>();
            }
        }

        public void signIn(AppUser appUser)
        {
           AsyncLoad(Configuration.getAppUserSignInFullURL(appUser),appUser);
        }

        private async void AsyncLoad(string url, AppUser user)
        {
            await GeneralAsyncLoad(url,user, ProcessResponse, null, false);
        }

        private void ProcessResponseHack(HttpResponseMessage stream, bool silent)
        {
            var response = stream.Content.ReadAsStringAsync().Result;
            AppManager.instance.appUser = JsonConvert.DeserializeObject<AppUser>(response);
            this.ShowViewModel<GarnonoMainViewModel>();
        }

        public void GoSignIn()
        {
            this.ShowViewModel<GarnonoMainViewModel>();
        }

        private void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            // This reads .Result because the handler is synchronous. The reply replaces the shared
            // appUser, which Commons reads for order reductions.
            var response = stream.Content.ReadAsStringAsync().Result;
            AppManager.instance.appUser = JsonConvert.DeserializeObject<AppUser>(response);
        }

        public override void ReportError(string error)
        {
            IsLoading = true;
            this.InvokeOnMainThread(() =>
            {
                var tcs = new System.Threading.Tasks.TaskCompletionSource<bool>();
                // Only error texts that start with "412" get the confirm dialog.
                if (error.StartsWith("412"))
                {
                    UserDialogs.Instance.Confirm(new ConfirmConfig
                    {
                            Message = "האם לעדכן כעת?",
                            Title = "גירסא לא עדכנית",
                            CancelText = "ביטול",
                            OkText = "אישור",
                            OnConfirm = x =>
                            {
                                tcs.TrySetResult(x);
                                if (x)
                                {
                                    ShowViewModel<MarketViewModel>();
                                }
                                else
                                {
                                    ShowViewModel<ExitAppViewModel>();
                                }
                            }
                    }
                    );
                }
                else
                {
                    exitAfterNetworkError();
                }
            });
          
        }

        private void exitAfterNetworkError()
        {
            Mvx.Resolve<ISmartPopup>().PopupDisplayer("שגיאה בחיבור לרשת", null);
            ShowViewModel<ExitAppViewModel>();
        }
    }
}
