/*
 * Collects card brand, number, expiry and CVV for the active order, then pays in two PayMe steps.
 * payTransaction builds a MobilePaymentArgs from the form, keeps it in mobilePaymentArgs and
 * passes it to the view model. GenerateSale sends the sale request with this activity as listener,
 * and OnSuccess for a GenerateSaleResponse calls PayTransaction with the stored args and the
 * returned sale id. A PaySaleResponse leads to the OK status view, and a failure reported to
 * OnFailed leads to the error status view with PayMe's error details.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Raltania.Android.Error;
using Com.Raltania.Android.Model;
using Android.Support.V4.Content;
using Android.Graphics.Drawables;
using Shared;
using Com.Raltania.Android;
using Android.Graphics;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Cirrious.CrossCore;
using System.Collections.Generic;
using com.mivalin.android.core.Views;
using Android.Text;

namespace com.mivalin.android.core {
    [Activity(Label = "UserDetailsView", ScreenOrientation = ScreenOrientation.Portrait)]
    public class UserDetailsView : BaseView<UserDetailsViewModel>, PayMe.ITransactionListener {

        /// <summary>
        /// Length of the formatted card text with dashes included, since dashes are stripped only
        /// in payTransaction; for example, 16 digits in groups of four joined by three dashes make
        /// 19.
        /// </summary>
        private static int CARD_NO_LENGTH = 19;
        private static int CVV_LENGTH = 3;
        private MobilePaymentArgs mobilePaymentArgs;
        private Toast validationToast;
        /// <summary>
        /// Only the three brand buttons change this value, to "Visa", "MasterCard" or "CB".
        /// </summary>
        private String selectedCard = "CB";
        /// <summary>
        /// Toggled by the checkbox image and starting true; payTransaction forces it to false when
        /// the view model reports RegisterSubscriberSuccess as true.
        /// </summary>
        private bool captureBuyer = true;
        private EditText cardNo;
        private EditText cardCvv;
        private EditText expiry;
        RelativeLayout backBtnLayout;
        public ImageView slidingButton;
        public float initialX;

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            this.Window.ClearFlags(WindowManagerFlags.Fullscreen);
            SetContentView(Resource.Layout.user_details_view);
            overrideFonts(false, null);

            backBtnLayout = FindViewById<RelativeLayout>(Resource.Id.backBtnLayout);
            backBtnLayout.Click += (s, e) => {
                OnBackPressed();
            };

            ILocalizationUtil lutils = Mvx.Resolve<ILocalizationUtil>();
            Typeface boldFont = Typeface.CreateFromAsset(this.Assets, lutils.GetBoldFontName());

            Drawable ic_alert = ContextCompat.GetDrawable(this, Resource.Drawable.Alert_icon);
            ic_alert.SetBounds(0, 0, ic_alert.IntrinsicWidth, ic_alert.IntrinsicHeight);


            Button visaButton = FindViewById<Button>(Resource.Id.visaButton);
            Button masterCardButton = FindViewById<Button>(Resource.Id.mcButton);
            Button cbButton = FindViewById<Button>(Resource.Id.cbButton);
            
            cardNo = FindViewById<EditText>(Resource.Id.cardNoEditText);
            cardNo.AddTextChangedListener(new FourDigitCardFormatWatcher(cardNo));
            cardCvv = FindViewById<EditText>(Resource.Id.cardCvvEditText);
            CurrencyTextView amountText = FindViewById<CurrencyTextView>(Resource.Id.amountText);

            // The amount shown is the active order's total price at the moment the screen is
            // built.
            amountText.money = AppManager.instance.appUser.activeOrder.totalPrice;
             // Each brand button records its brand, gives itself the selected background and
             // resets the other two, so after a click only that button looks selected.
             visaButton.Click += ( sender,  e) => {
                selectedCard = "Visa";
                visaButton.SetBackgroundResource(Resource.Drawable.card_selected_button);
                masterCardButton.SetBackgroundResource(Resource.Drawable.card_select_button);
                cbButton.SetBackgroundResource(Resource.Drawable.card_select_button);
                 };

            masterCardButton.Click += (sender, e) =>
            {
                selectedCard = "MasterCard";
                visaButton.SetBackgroundResource(Resource.Drawable.card_select_button);
                masterCardButton.SetBackgroundResource(Resource.Drawable.card_selected_button);
                cbButton.SetBackgroundResource(Resource.Drawable.card_select_button);
            };

            cbButton.Click += (sender, e) =>
            {
                selectedCard = "CB";
                visaButton.SetBackgroundResource(Resource.Drawable.card_select_button);
                masterCardButton.SetBackgroundResource(Resource.Drawable.card_select_button);
                cbButton.SetBackgroundResource(Resource.Drawable.card_selected_button);
            };

            expiry = (EditText)FindViewById(Resource.Id.cardExpEditText);
            // The watcher receives the alert icon, and validateInput treats any Error already on
            // this field as a failed expiry check.
            expiry.AddTextChangedListener(new DateTextWatcher(expiry, ic_alert));


			ImageView checkBox = FindViewById<ImageView>(Resource.Id.checkBox);

			checkBox.Click += (sender, e) => {
					

				if (captureBuyer == true) {

					captureBuyer = false;
					checkBox.SetImageResource (Resource.Drawable.@unchecked);
				} else {

					captureBuyer = true;
					checkBox.SetImageResource (Resource.Drawable.@checked);

				}
			};
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which focuses the offending
        /// field and shows a localized error on it, or shows a toast for a missing brand; true
        /// means every check passed.
        /// </summary>
        public bool validateInput() {


            if (selectedCard == null)
            {
                createToast(LanguageUtils.LocalizedString("selectCardBrand"));
                return false;
            }

            if (String.IsNullOrEmpty(cardNo.Text))
            {
                cardNo.RequestFocus();
                cardNo.Error = LanguageUtils.LocalizedString("mandatoryCardField");
                return false;
            }
            
            if (cardNo.Text.Length != CARD_NO_LENGTH)
            {
                cardNo.RequestFocus();
                cardNo.Error = LanguageUtils.LocalizedString("invalidCardNumber");
                return false;
            }

            // An error already present on the expiry field blocks submission and is reassigned
            // unchanged so it stays displayed.
            if (!String.IsNullOrEmpty(expiry.Error))
            {
                expiry.RequestFocus();
                expiry.Error = expiry.Error;
                return false;
            }

            // At least five characters are required because payTransaction reads positions 0–1 and
            // 3–4 of this text.
            if (String.IsNullOrEmpty(expiry.Text) || expiry.Text.Length < 5) {
                expiry.RequestFocus();
                expiry.Error = LanguageUtils.LocalizedString("invalidExpDate");
                return false;
            }

            if (String.IsNullOrEmpty(cardCvv.Text))
            {
                cardCvv.RequestFocus();
                cardCvv.Error = LanguageUtils.LocalizedString("mandatoryCvvField");
                return false;
            }

            if (cardCvv.Text.Length != CVV_LENGTH)
            {
                cardCvv.RequestFocus();
                cardCvv.Error = LanguageUtils.LocalizedString("invalidCvv");
                return false;
            }

            return true;
        }

        private void createToast(String msg)
        {
            validationToast = Toast.MakeText(this, msg, ToastLength.Short);
            validationToast.SetGravity(GravityFlags.Center | GravityFlags.CenterHorizontal, 0, 0);
            validationToast.Show();
        }

        public void payTransaction()
        {
			// A RegisterSubscriberSuccess of "true" turns captureBuyer off for this payment;
			// Boolean.Parse ignores case and throws on any non-empty value other than true or
			// false.
			if (!String.IsNullOrEmpty(ViewModel.RegisterSubscriberSuccess) && Boolean.Parse (ViewModel.RegisterSubscriberSuccess))
				captureBuyer = false;
            // The total is converted to the smallest currency unit, so 12.34 becomes 1234, and is
            // passed on as a digit string.
            Int64 sum = System.Convert.ToInt64(AppManager.instance.appUser.activeOrder.totalPrice * 100);

            IDictionary<string, string> additional = new Dictionary<string, string>();
			additional.Add("REFABONNE",AppManager.instance.appUser.uuid);

            // Builds the expiry from characters 0–1 and 3–4, skipping the separator at index 2, so
            // "AB/CD" becomes "ABCD".
            String expiryPay = expiry.Text.Substring(0, 2) + expiry.Text.Substring(3, 2);
            String number = cardNo.Text.Replace("-", "");

            // The args are stored in the field because OnSuccess reuses them for the pay step
            // after the sale is generated.
            mobilePaymentArgs = new MobilePaymentArgs(number, cardCvv.Text, expiryPay, sum.ToString(), captureBuyer, LanguageUtils.LocalizedString("mPaymentCurrency"),AppManager.instance.appUser.activeOrder.id.ToString(), additional);

            ViewModel.payTransaction(mobilePaymentArgs);
        }

        /// <summary>
        /// Sends a sale request for a single installment, with the amount and currency taken from
        /// args; PayMe reports back through OnSuccess or OnFailed on this activity.
        /// </summary>
        public void GenerateSale(MobilePaymentArgs args) {
            GenerateSaleRequest request = new GenerateSaleRequest();
            // Java.Lang.Long(string) parses the digit string built from sum in payTransaction.
            request.SalePrice = new Java.Lang.Long(args.SalePrice);
            request.SaleCurrency = args.Currency;
            request.SaleInstallments = new Java.Lang.Integer(1);
            request.SaleProductName = "Mivalin";
            request.CaptureBuyer = new Java.Lang.Boolean(args.CaptureBuyer);
            request.SaleTransactionId = args.TransactionId;
            
            PayMe.GenerateSale(request, this);
        }

        /// <summary>
        /// This is the second payment step: it pays the sale PayMe created, using the dash-free
        /// card number, the CVV and the four-character expiry held in args.
        /// </summary>
        public void PayTransaction(MobilePaymentArgs args, String paymeSaleId, Dictionary<string, string> additionalFields = null)
        {
            PaySaleRequest paySaleRequest = new PaySaleRequest();
            paySaleRequest.PaymeSaleId = paymeSaleId;
            paySaleRequest.CreditCardNumber = args.CreditCardNo;
            paySaleRequest.CreditCardCVV = args.CreditCardCvv;
            paySaleRequest.CreditCardExp = args.CreditCardExp; 


            SetPaySaleAdditionalFields(paySaleRequest,additionalFields);
            PayMe.PaySale(paySaleRequest, this);
        }


        /// <summary>
        /// Only the "BuyerId" entry is used; a null dictionary leaves the request untouched, and a
        /// missing key sets BuyerSocialID to null.
        /// </summary>
        private void SetPaySaleAdditionalFields(PaySaleRequest request, Dictionary<string, string> additionalFields = null)
        {
            if (additionalFields == null)
                return;

            string buyerId;
            additionalFields.TryGetValue("BuyerId", out buyerId);
            request.BuyerSocialID = buyerId;
        }


        public void OnFailed(Java.Lang.Exception p0, PayMeError p1)
        {
            NavigateErrorView(p1);
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            // A generate-sale success chains into the pay step, with additional fields read from
            // the fieldsLayout views; a pay-sale success ends in the OK view, and any other
            // response type is ignored.
            if (p0 is GenerateSaleResponse) {

                GenerateSaleResponse response = (GenerateSaleResponse) p0;
                // The cast to the concrete LocalizationUtil requires the registered
                // ILocalizationUtil to be that class; otherwise an InvalidCastException is thrown.
                LocalizationUtil lutils = (LocalizationUtil)Mvx.Resolve<ILocalizationUtil>();
                Dictionary<string, string> additionalFields = lutils.GetMobilePaymentAdditionalData(FindViewById<LinearLayout>(Resource.Id.fieldsLayout));
                PayTransaction(mobilePaymentArgs, response.PaymeSaleId, additionalFields);
            }

            else if (p0 is PaySaleResponse) {
                
                NavigateOKView();
            }
        }

        /// <summary>
        /// Passes PayMe's StatusErrorDetails to the error view model as the "errorText" parameter.
        /// </summary>
        private void NavigateErrorView(PayMeError error)
        {
            IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            string statusErrorDetails = error.StatusErrorDetails;
            MvxViewModelRequest req = MvxViewModelRequest<ErrorStatusViewModel>.GetDefaultRequest();
            req.ParameterValues = new Dictionary<String, string>();
            req.ParameterValues.Add("errorText", statusErrorDetails);
            dispatcher.ShowViewModel(req);
        }

        private void NavigateOKView()
        {
            IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
			MvxViewModelRequest req = MvxViewModelRequest<OkStatusViewModel>.GetDefaultRequest();
            req.ParameterValues = new Dictionary<String, string>();
            dispatcher.ShowViewModel(req);
        }

        /// <summary>
        /// The base handler is not called here; the main view model is shown and this activity
        /// finishes directly.
        /// </summary>
        public override void OnBackPressed()
        {
            IMvxViewDispatcher dispatcher = Mvx.Resolve<IMvxViewDispatcher>();
            dispatcher.ShowViewModel(MvxViewModelRequest<MainViewModel>.GetDefaultRequest());
            this.Finish();
        }
    }
}
