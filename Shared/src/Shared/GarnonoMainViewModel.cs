/*
 * Start screen for a sampler. signIn posts the sampler to its sign-in URL, stores the server's
 * reply as the shared AppManager sampler, and moves to the scan screen. The settings command
 * prompts for a password and sends it to an admin check built from the signed-in sampler's uuid.
 * It opens settings only when the reply deserializes to a user; otherwise it prompts again. The
 * language commands set the app language and then show this screen again.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Acr.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Splat;
using Cirrious.CrossCore.Core;
using System.Json;

namespace Shared
{
    public class GarnonoMainViewModel : BaseViewModel
    {

        private string _samplerName;

        public override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Because this is async void, callers cannot await completion; the result arrives only
        /// through ProcessResponse.
        /// </summary>
        public async void signIn(Sampler sampler)
        {
            await GeneralAsyncLoad(Configuration.getSamplerSignInFullURL(sampler), sampler, ProcessResponse, null, false);
        }

        public String SamplerName
        {
            get
            {
                return _samplerName;
            }
            set
            {
                _samplerName = value;
                RaisePropertyChanged(() => SamplerName);
            }
        }

        public void AddSampler(String samplerName)
        {
        }

        public IMvxCommand GoScan
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<GarnonoScanViewModel>();
                });
            }
            set
            {
            }
        }

        public IMvxCommand GoSettings
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // SettingsPromptResult handles the result and may reopen this same prompt
                    // after a wrong password, so the user can retry until they cancel.
                    Mvx.Resolve<ISmartPopup>().PromptDisplayer(SettingsPromptResult,LanguageUtils.LocalizedString("enterPassword"));
                   
                });
            }
            set
            {}
        }

        private async void SettingsPromptResult(PromptResult result)
        {
            if (result.Ok && AppManager.instance.sampler != null)
            {
                // The typed password is sent as the request body. The URL uses the current
                // sampler's uuid, so without a signed-in sampler nothing is sent.
                await GeneralAsyncLoad(Configuration.getAdminAuthFullURL(AppManager.instance.sampler.uuid),result.Text, ProcessSettingsAuthResponse, null, false);
            }
        }


        private async void ProcessSettingsAuthResponse(HttpResponseMessage stream, bool silent){
            string response;
            response = await stream.Content.ReadAsStringAsync();
            // A reply that deserializes to null, such as a "null" body, counts as a wrong password
            // and re-prompts with the wrongPassword label.
            User user = JsonConvert.DeserializeObject<User>(response);
            if (user != null)
            {
                ShowViewModel<SettingsViewModel>();
            }
            else {
                Mvx.Resolve<ISmartPopup>().PromptDisplayer(SettingsPromptResult, LanguageUtils.LocalizedString("wrongPassword"));
            }
        }
      

        public IMvxCommand ChangeEngLangauge
        {
            get
            {
                return new MvxCommand(() =>
                {
                    LanguageUtils.SetLanguage("en");
                    // This screen is shown again after each language change.
                    ShowViewModel<GarnonoMainViewModel>();
                });
            }
        }

        public IMvxCommand ChangeHebLangauge
        {
            get
            {
                return new MvxCommand(() =>
                {
                    LanguageUtils.SetLanguage("he");
                    ShowViewModel<GarnonoMainViewModel>();
                });
            }
        }

        public IMvxCommand ChangeCzechLangauge
        {
            get
            {
                return new MvxCommand(() =>
                {
                    LanguageUtils.SetLanguage("cz");
                    ShowViewModel<GarnonoMainViewModel>();
                });
            }
        }

        public IMvxCommand ChangeLocalLangauge
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // The target code is itself looked up through the localized strings, so it
                    // depends on which language resource is active at the time.
                    LanguageUtils.SetLanguage(LanguageUtils.LocalizedString("localLanguageCode"));
                    ShowViewModel<GarnonoMainViewModel>();
                });
            }
        }

       

        private async void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            string response;
            response = await stream.Content.ReadAsStringAsync();
            JsonValue json = JsonValue.Parse(response);
            // The reply replaces the shared sampler. The settings check later reads its uuid, and
            // sample uploads read its id and store.
            AppManager.instance.sampler = Sampler.toObj(json.ToString());
          
            UserDialogs.Instance.HideLoading();
            ShowViewModel<GarnonoScanViewModel>();
        }

        public override void ReportError(string error)
        {
            // Only error texts that start with "403" become the localized blocked message; any
            // other text is shown as received.
            if (error.StartsWith("403"))
            {
                Mvx.Resolve<IErrorReporter>().ReportError(LanguageUtils.LocalizedString("blocked"));
            }
            else {
              Mvx.Resolve<IErrorReporter>().ReportError(error);
            }
        }

    }
}
