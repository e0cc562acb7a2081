/*
 * Weighing screen for the current item: it collects weight samples, checks each one against the
 * previous sample and posts it to the server. Start resets the baseline weight and calls
 * updateView, which reads AppManager.instance.LastScannedItem on the main thread and fills in the
 * name, description, sample count and last weight. It closes the item once there are more than 34
 * samples. AddtoSample takes the bound scale reading and ManualSample takes a typed weight. Each
 * runs a validator that sets errorMsg when it fails, then sends a Sample. ProcessResponse replaces
 * LastScannedItem with the returned item and refreshes the view, and DeleteLast uses the same
 * path.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Cirrious.MvvmCross.ViewModels;
using System.Json;
using System.Timers;
using Acr.UserDialogs;
using Newtonsoft.Json;


namespace Shared
{
    public class ExtendedItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Held as a double and taken from samples.Count in updateView.
        /// </summary>
        private double _numberOfSamples;
        /// <summary>
        /// Written by the validators when a check fails, and shown by the alerts in AddSample,
        /// ManualSpl and MsgNotification; it holds the reason from the latest failed check.
        /// </summary>
        private string errorMsg;
        /// <summary>
        /// One field shared by the timers that hide the loading screen and by the disconnect timer;
        /// each new timer replaces the reference to the one before it.
        /// </summary>
        private System.Threading.Timer _timer;
        public ExtendedItemViewModel()
        {

        }


        public void updateView()
        {

            InvokeOnMainThread(() =>
            {                
                // With no item loaded, nothing is set and no change is raised.
                if (AppManager.instance.LastScannedItem != null)
                {

                        _numberOfSamples = AppManager.instance.LastScannedItem.samples.Count;

                        // More than 34 samples closes the item. For example, with 35 samples the
                        // alert is shown and its OK returns to the main screen. The assignments
                        // below still run because the alert does not block.
                        if (_numberOfSamples > 34)
                        {
                        string closedMsg = "הסתיימו הסריקות למוצר זה, אנא סרוק מוצר חדש";
                        UserDialogs.Instance.Alert(new AlertConfig()
                            {
                                Message = closedMsg,
                                Title = "הודעה",
                                OkText = "אישור",
                                OnOk = () =>
                                {
                                    ShowViewModel<ExtendedMainViewModel>();

                                }                                  
                            });
                    }


                    if (AppManager.instance.LastScannedItem.samples.Count > 0)
                    {
                        // The newest sample is the last one in the list. Its weight becomes text
                        // with no g suffix, so 120 becomes "120"; the validators still parse it
                        // because they only strip "g".
                        _lastItemWeight = AppManager.instance.LastScannedItem.samples[AppManager.instance.LastScannedItem.samples.Count - 1].weight.ToString();
                    }
                    else
                    {
                        // An item with no samples gets "0.0g", which the validators read as 0 and
                        // treat as a first weighing.
                        _lastItemWeight = "0.0g";
                    }

                    _itemName = AppManager.instance.LastScannedItem.name;
                    _itemDesc = AppManager.instance.LastScannedItem.description;


                    // ItemWeight is not touched here, so the scale reading bound to it survives
                    // the refresh.
                    RaiseAllPropertiesChanged();
                }
            });
        }

        public override void Start()
        {
            // The "0.0g" is set first, so the last stored weight that updateView loads, at once on
            // the main thread or later from another, stays the baseline when samples exist.
            _lastItemWeight = "0.0g";
            updateView();

            base.Start();
        }


        private string _itemName;

        public string ItemName
        {
            get { return _itemName; }
            set
            {
                _itemName = value;
                RaisePropertyChanged(() => ItemName);
            }
        }

        private string _itemDesc;

        public string ItemDesc
        {
            get { return _itemDesc; }
            set
            {
                _itemDesc = value;
                RaisePropertyChanged(() => ItemDesc);
            }
        }

        private string _lastItemWeight;

        public string LastItemWeight
        {
            get { return _lastItemWeight; }
            set
            {
                _lastItemWeight = value;
                RaisePropertyChanged(() => LastItemWeight);
            }
        }

        /// <summary>
        /// Holds the typed weight with a g suffix. ManualSpl sets it before validation, and no
        /// property is bound to it.
        /// </summary>
        private string _itemManualWeight;


        private string _itemWeight;

        public string ItemWeight
        {
            get { return _itemWeight; }
            set
            {
                _itemWeight = value;
                RaisePropertyChanged(() => ItemWeight);
            }
        }

        /// <summary>
        /// The getter always returns an empty string and the setter does nothing.
        /// </summary>
        public string SameWeight
        {
            get
            {
                return "";
            }
            set
            {

            }
        }


        public double NumberOfSamples
        {
            get { return _numberOfSamples; }
            set
            {
                _numberOfSamples = value;
                RaisePropertyChanged(() => NumberOfSamples);
            }
        }

        /// <summary>
        /// Reading always gives an empty string. Only the setter has an effect, and the value given
        /// is ignored.
        /// </summary>
        public string DisconnectAlert
        {
            get{
                return "";
            }
            set{

                // The view sets this property when the scale disconnects; the timer returns to the
                // main screen after 2 seconds unless the alert is confirmed first.
                _timer = new System.Threading.Timer((o) => 
                {
                    ShowViewModel<ExtendedMainViewModel>();
                }, null, 2000, 0);

                UserDialogs.Instance.Alert(new AlertConfig()
                    {
                        Message = "המשקל התנתק, נא לחברו שוב",
                        Title = "הודעה",
                        OkText = "אישור",
                        OnOk = () =>
                        {
                            // Disposing first keeps the pending timer, if it has not fired yet,
                            // from navigating a second time.
                            _timer.Dispose();
                            ShowViewModel<ExtendedMainViewModel>();

                        }
                    });
            }
        }

        private IMvxCommand _manualtosample;

        /// <summary>
        /// Each get creates a new command and stores it in _manualtosample, replacing the previous
        /// one.
        /// </summary>
        public IMvxCommand ManualSample
        {
            get
            {
                _manualtosample = new MvxCommand(ManualMsg);
                return _manualtosample;
            }
            set
            {

            }
        }

        private IMvxCommand _addtosample;

        /// <summary>
        /// Like ManualSample, each get builds a new command and keeps it in _addtosample.
        /// </summary>
        public IMvxCommand AddtoSample
        {
            get
            {
                _addtosample = new MvxCommand(AddSample);
                return _addtosample;
            }
            set
            {
                
            }
        }

        public IMvxCommand DeleteLast
        {
            get
            {
                return new MvxCommand(DeleteLastItem);
            }
            set
            {

            }
        }

        /// <summary>
        /// With zero samples the user is told and no request is made. Otherwise the delete URL is
        /// called, and the returned item refreshes the screen through ProcessResponse.
        /// </summary>
        public async void DeleteLastItem()
        {
            if(AppManager.instance.LastScannedItem.samples.Count == 0){
                UserDialogs.Instance.Alert(new AlertConfig()
                    {
                        Message = "לא קיימות שקילות לפריט זה",
                        Title = "הודעה",
                        OkText = "אישור"
                    });
                return;
            }


            await GeneralAsyncLoad(Configuration.getDeleteLastItem(), ProcessResponse);            
        }

        public IMvxCommand Cancel
        {
            get
            {
                return new MvxCommand(() =>
                    {
                        ShowViewModel<ExtendedMainViewModel>();

                    });
            }
            set
            {

            }
        }


        /// <summary>
        /// Shows whatever errorMsg a validator set last.
        /// </summary>
        public void MsgNotification()
        {                        
            UserDialogs.Instance.Alert(new AlertConfig()
                {
                    Message = errorMsg,
                    Title = "הודעה",
                    OkText = "אישור"
                });
        }

        /// <summary>
        /// Opens a prompt for a manual weight. The answer is handled in the callback, so this
        /// method returns before the user replies.
        /// </summary>
        private void ManualMsg()
        {
            var tcs = new TaskCompletionSource<PromptResult>();
            string manualMsg = "הכנס את משקל המוצר (בלי נקודה!)";
            UserDialogs.Instance.Prompt(new PromptConfig()
                {
                    Message = manualMsg,
                    OkText = "הכנס",
                    CancelText = "בטל",
                    OnResult = x =>
                    {                        
                        tcs.TrySetResult(x);
                        // An empty or non-numeric entry is ignored, so only a number reaches
                        // Double.Parse in the validator.
                        double typed;
                        if (x.Ok && Double.TryParse(x.Text, out typed))
                        {
                            ManualSpl(x.Text);
                        }                        
                    }
                });         
        }

        /// <summary>
        /// The typed number gets a g suffix, so "120" becomes "120g", and WeightManualDiffValidator
        /// reads it the same way as the stored weights.
        /// </summary>
        private async void ManualSpl(string weight){

            _itemManualWeight = weight + "g";

            if (!WeightManualDiffValidator())
            {

                UserDialogs.Instance.Alert(new AlertConfig()
                    {
                        Message = errorMsg,
                        Title = "הודעה",
                        OkText = "אישור"
                    });
                return;
            }


            // The success loading screen appears before the request is sent. A one-shot timer
            // hides it after 1500 ms, whatever the server answers.
            UserDialogs.Instance.ShowLoading("המשקל נוסף בהצלחה, הנח את הפריט הבא");

            _timer = new System.Threading.Timer((o) => 
                {
                    UserDialogs.Instance.HideLoading();
                }, null, 1500, 0);

            Sample sample = new Sample ();
            sample.weight = Double.Parse(_itemManualWeight.Replace("g",""));
            // _lastItemWeight takes this weight at once, with a g suffix, so the next check
            // compares against it even before the reply refreshes the view.
            _lastItemWeight = sample.weight.ToString() + "g";
            // samplerId comes from the sampler signed in on the main screen, held in
            // AppManager.instance.sampler.
            sample.samplerId = AppManager.instance.sampler.id;
            await GeneralAsyncLoad(Configuration.getAddSampleFullURL(), sample, ProcessResponse);
        }

        /// <summary>
        /// Same flow as ManualSpl, but for the scale reading bound to ItemWeight. A failed check
        /// shows errorMsg and sends nothing.
        /// </summary>
        private async void AddSample()
        {
            if (!WeightDiffValidator())
            {

                UserDialogs.Instance.Alert(new AlertConfig()
                    {
                        Message = errorMsg,
                        Title = "הודעה",
                        OkText = "אישור"
                    });
                return;
            }
                        

            UserDialogs.Instance.ShowLoading("המשקל נוסף בהצלחה, הנח את הפריט הבא");

            _timer = new System.Threading.Timer((o) => 
                {
                    UserDialogs.Instance.HideLoading();
                }, null, 1500, 0);

            Sample sample = new Sample ();
            // The validator has already rejected a null reading, because it counts as 0, which is
            // under 5, so _itemWeight is not null here.
            sample.weight = Double.Parse(_itemWeight.Replace("g",""));
            _lastItemWeight = sample.weight.ToString() + "g";
            sample.samplerId = AppManager.instance.sampler.id;
            await GeneralAsyncLoad(Configuration.getAddSampleFullURL(), sample, ProcessResponse);
        }
        

        /// <summary>
        /// A weight must be at least 5. When a previous weight exists, it must also lie within 40%
        /// of that weight. Example: a last weight of 100 gives a margin of 40, so 60 to 140 pass
        /// and 145 fails. With a last weight of 0, any value from 5 up passes.
        /// </summary>
        private bool WeightManualDiffValidator()
        {
            double lastWeight = Double.Parse(_lastItemWeight.Replace("g", ""));
            double currentWeight = Double.Parse(_itemManualWeight.Replace("g", ""));

            if (lastWeight == 0){
                //check is last weight is zero first time
                if(currentWeight<5){
                    errorMsg = "המוצר קל מדי, אנא בדוק את המשקל";
                    return false;
                }

            }else{
                //check next scanned weight
                if(currentWeight<5){
                    errorMsg = "המוצר קל מדי, אנא בדוק את המשקל";
                    return false;
                }
                else{
                    double diff = lastWeight * 0.4;

                    if (Math.Abs(currentWeight - lastWeight) > diff)
                    {
                        errorMsg = "המשקל שונה משמעותית מהמשקל של המוצר הקודם, אנא בדוק את המשקל";
                        return false;
                    }
                }

            }

            return true;
        }

        private bool WeightDiffValidator()
        {
            // Same rules as WeightManualDiffValidator, applied to the scale reading instead of the
            // typed one; no reading yet counts as 0, which is too light.
            double lastWeight = Double.Parse(_lastItemWeight.Replace("g", ""));
            double currentWeight = Double.Parse((_itemWeight ?? "0").Replace("g", ""));

            if (lastWeight == 0){
                //check is last weight is zero first time
                if(currentWeight<5){
                    errorMsg = "המוצר קל מדי, אנא בדוק את המשקל";
                    return false;
                }

            }else{
                //check next scanned weight
                if(currentWeight<5){
                    errorMsg = "המוצר קל מדי, אנא בדוק את המשקל";
                    return false;
                }
                else{
                    double diff = lastWeight * 0.4;

                    if (Math.Abs(currentWeight - lastWeight) > diff)
                    {
                        errorMsg = "המשקל שונה משמעותית מהמשקל של המוצר הקודם, אנא בדוק את המשקל";
                        return false;
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Used after an add, a manual add and a delete. The reply is parsed as JSON and turned
        /// back into text for Item.toObj. The result replaces LastScannedItem entirely, and
        /// updateView then takes the count and last weight from it again.
        /// </summary>
        private async void ProcessResponse(HttpResponseMessage stream, bool silent)
        {
            string result = await stream.Content.ReadAsStringAsync();

            JsonValue obj = JsonValue.Parse(result);
            AppManager.instance.LastScannedItem = Item.toObj(obj.ToString());

            updateView();
        }

        /// <summary>
        /// Every failed request shows one fixed error and leaves the user on this screen; the text
        /// passed in is not shown.
        /// </summary>
        public override void ReportError(string error)
        {
            //Use this instead of a message box to signal an error condition.
            Cirrious.CrossCore.Mvx.Resolve<IErrorReporter>().ReportError("בעיית תקשורת");
        }

        /// <summary>
        /// Shows an alert whose confirmation opens ExtendedMainViewModel.
        /// </summary>
        public void scaleDisconnected()
        {
            string scaleDisMsg = "המשקל לא מחובר";
            UserDialogs.Instance.Alert(new AlertConfig()
                {
                    Message = scaleDisMsg,
                    Title = "הודעה",
                    OkText = "המשך",
                    OnOk = () =>
                    {
                        ShowViewModel<ExtendedMainViewModel>();

                    }
                });
        }
    }
}
