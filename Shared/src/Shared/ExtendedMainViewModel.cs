/*
 * Main screen: it makes sure a sampler is signed in and offers scanning, manual barcode entry and
 * a change of sampler. Start calls samplerCheck when no sampler is held or the static name is
 * empty. The confirmed name is sent by signIn, and ProcessResponse stores the returned Sampler in
 * AppManager.instance.sampler and refreshes the view from it. Any failed request goes to ipChange,
 * which lets the user change the server IP and restarts at the splash screen. Several string
 * properties act as triggers: setting them shows a dialog or navigates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Messenger;
using Cirrious.MvvmCross.ViewModels;
using Newtonsoft.Json;
using System.Json;
using System.Net.Http;

namespace Shared
{
    public class ExtendedMainViewModel : BaseViewModel
    {
        private readonly IMvxMessenger _messenger;

        /// <summary>
        /// Static, so a name entered once stays for later instances of this view model, and Start
        /// skips the prompt as long as a sampler is also held.
        /// </summary>
        private static string samplerNm = "";
        private List<string> items = new List<string>();
        /// <summary>
        /// Used as the prompt placeholder and as the fallback when the entry is empty; it starts as
        /// an empty string.
        /// </summary>
        private string sharedSamplerName = "";


        public ExtendedMainViewModel(IMvxMessenger messenger)
        {
            _messenger = messenger;
        }

        public override void Start()
        {
            base.Start();

            // The prompt is answered later, so updateView here shows whatever sampler AppManager
            // already holds.
            if (AppManager.instance.sampler == null || samplerNm.Length == 0)
                samplerCheck();

            updateView();
        }


        private void updateView()
        {
            InvokeOnMainThread(() =>
            {
                
                // Without a sampler, the name and count keep their previous values.
                if (AppManager.instance.sampler != null)
                {
                    _samplerName = AppManager.instance.sampler.name;
                    _count = AppManager.instance.sampler.samplesCount;
                }


                // The scanned item list is emptied on every refresh.
                _scannedItems.Clear();
                RaiseAllPropertiesChanged();

            });
        }

        private void loadSamplerName(){
            
        }

        private void saveSamplerToShared(string samplerName){ 
            
        }


        /// <summary>
        /// Asks for the sampler name; the answer arrives in the callback, not as a return value.
        /// </summary>
        private void samplerCheck(){
            loadSamplerName();

            var tcs = new TaskCompletionSource<PromptResult>();
            string samplerEnter = "הכנס בבקשה את שמך:";


            UserDialogs.Instance.Prompt(new PromptConfig()
                {
                    Message = samplerEnter,
                    Placeholder = sharedSamplerName,
                    OkText = "הכנס",
                    CancelText = "בטל",                    
                    OnResult = x =>
                    {
                    
                        tcs.TrySetResult(x);
                        // Cancel keeps the current sampler and asks nothing more.
                        if (!x.Ok)
                            return;
                        samplerNm = x.Text;

                        // An empty entry with no shared name opens the prompt again, and an empty
                        // entry with a shared name uses that name. Any other text is kept as the
                        // new name.
                        if(samplerNm.Length == 0 && sharedSamplerName.Length == 0){
                            samplerCheck();
                            return;
                        }
                        else if(sharedSamplerName.Length!=0 && samplerNm.Length==0){
                            samplerNm = sharedSamplerName;
                        }else{
                            saveSamplerToShared(samplerNm);
                        }

                        // _samplerName is set directly so that signIn sends this name. The loading
                        // screen stays up until ProcessResponse hides it.
                        _samplerName = samplerNm;
                        UserDialogs.Instance.ShowLoading("טוען    ");
                        signIn();
                    }
                });

        
        }

        private ObservableCollection<ScannedItem> _scannedItems = new ObservableCollection<ScannedItem>();

        public ObservableCollection<ScannedItem> ScannedItems
        {
            get { return _scannedItems; }
            set
            {
                _scannedItems = value;
                RaisePropertyChanged(() => ScannedItems);
            }
        }

        private string _samplerName = "";

        public string SamplerName
        {
            get { return _samplerName; }
            set
            {
                _samplerName = value;
                RaisePropertyChanged(() => SamplerName);
            }
        }

        /// <summary>
        /// Mirrors sampler.samplesCount after each refresh.
        /// </summary>
        private long _count = 0;

        public long Count
        {
            get { return _count; }
            set
            {
                _count = value;
                RaisePropertyChanged(() => Count);
            }
        }


        public IMvxCommand ManualBarcode
        {
            get
            {
                return new MvxCommand(AddBarcode);
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Prompts for a numeric barcode, and an empty entry opens the prompt again. Otherwise the
        /// text becomes AppManager.instance.LastScanned, which ExtendedItemAppViewModel loads when
        /// it opens.
        /// </summary>
        private void AddBarcode(){
            var tcs = new TaskCompletionSource<PromptResult>();
            string barcodeAdd = "הקלד את הברקוד";   
            UserDialogs.Instance.Prompt(new PromptConfig()
                {
                    Message = barcodeAdd,
                    OkText = "הכנס",
                    CancelText = "בטל",
                    InputType = InputType.Number,
                    OnResult = x =>
                    {
                        tcs.TrySetResult(x);
                        // Cancel closes the prompt without a barcode.
                        if (!x.Ok)
                            return;

                        if (x.Text.Length == 0)
                        {
                            AddBarcode();
                        }
                        else
                        {
                            AppManager.instance.LastScanned = x.Text;
                            ShowViewModel<ExtendedItemAppViewModel>();
                        } 
                    }
                });         
        }

        public IMvxCommand ChangeSampler
        {
            get
            {
                return new MvxCommand(samplerCheck);
            }
            set
            {
                
            }
        }

        public IMvxCommand GoScan
        {
            get
            {
                return new MvxCommand(GoToScan);
            }
            set
            {

            }
        }

        private void GoToScan(){

            // With no sampler name yet, scanning waits and the name prompt is shown instead.
            if (samplerNm.Length == 0)
            {
                samplerCheck();
                return;
            }


            ShowViewModel<ExtendedScanViewModel>();
        }

        /// <summary>
        /// Setting this, with any value, shows the loading screen, which VolPress hides.
        /// </summary>
        public string CheckDevice
        {
            get
            {
                return "";
            }
            set
            {
                
                UserDialogs.Instance.ShowLoading("טוען    ");
            }
        }

        /// <summary>
        /// Setting this, with any value, shows an alert whose confirmation opens a new main screen.
        /// </summary>
        public string NoWeightConnected
        {
            get
            {
                return "";
            }
            set
            {
                string weightConnMsg = "המשקל לא מחובר";
                UserDialogs.Instance.Alert(new AlertConfig()
                    {
                        Message = weightConnMsg,
                        Title = "הודעה",
                        OkText = "המשך",
                        OnOk = () =>
                        {
                            ShowViewModel<ExtendedMainViewModel>();

                        }
                    });
            }
        }

        /// <summary>
        /// Hides any loading screen and goes to scanning without the name check that GoToScan
        /// makes.
        /// </summary>
        public string VolPress
        {
            get
            {
                return "";
            }
            set
            {
                UserDialogs.Instance.HideLoading();                
                ShowViewModel<ExtendedScanViewModel>();
            }
        }

        /// <summary>
        /// The Sampler carries only its name. The same object is used to build the sign-in URL and
        /// is also passed to GeneralAsyncLoad.
        /// </summary>
        private async void signIn()
        {
            Sampler sampler = new Sampler();
            Profile profile = new Profile();
            sampler.name = _samplerName;

            await GeneralAsyncLoad(Configuration.getSamplerSignInFullURL(sampler), sampler, ProcessResponse);
        }

        /// <summary>
        /// Stores the reply as the current sampler, refreshes the view, and then hides the loading
        /// screen that samplerCheck showed.
        /// </summary>
        private async void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            string result = await stream.Content.ReadAsStringAsync();

            JsonValue obj = JsonValue.Parse(result);

            AppManager.instance.sampler = Sampler.toObj(obj.ToString());

            updateView();

            UserDialogs.Instance.HideLoading();
        }


        /// <summary>
        /// Every error is handled as a wrong server address, whatever its text.
        /// </summary>
        public override void ReportError(string error)
        {
            ipChange();
        }


        /// <summary>
        /// The placeholder shows the current serverIP. The restart at the splash screen happens on
        /// both OK and cancel.
        /// </summary>
        private void ipChange()
        {
            var tcs = new TaskCompletionSource<PromptResult>();
            string networkError = "Network error, please enter the correct IP";   
            UserDialogs.Instance.Prompt(new PromptConfig()
                {
                    Message = networkError,
                    OkText = "הכנס",
                    Placeholder = AppManager.instance.settings.serverIP,
                    CancelText = "בטל",

                    OnResult = x =>
                    {
                        tcs.TrySetResult(x);
                        // What is typed replaces the server IP only when the prompt is confirmed.
                        if (x.Ok)
                            AppManager.instance.settings.serverIP = x.Text;
                        ShowViewModel<ExtendedSplashScreenViewModel>();

                    }
                });
        }


    }
}
