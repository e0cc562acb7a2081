// Stand-in for the PayMe SDK (com.raltania.android): its service cannot be reached here, so every call fails through the listener.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Com.Raltania.Android.Error;
using Com.Raltania.Android.Model;

namespace Com.Raltania.Android
{
    /// <summary>The SDK's entry points. Each answers its listener later, on the UI thread, as the SDK would.</summary>
    [Register("com/raltania/android/PayMe", DoNotGenerateAcw = true)]
    public class PayMe : Java.Lang.Object
    {
        /// <summary>Told how a call ended: a response object, or the failure with PayMe's error.</summary>
        [Register("com/raltania/android/PayMe$TransactionListener", DoNotGenerateAcw = true)]
        public interface ITransactionListener : IJavaObject
        {
            void OnFailed(Java.Lang.Exception p0, PayMeError p1);
            void OnSuccess(Java.Lang.Object p0);
        }

        const string Unavailable = "The PayMe service is not available here";

        public static void GenerateSale(GenerateSaleRequest request, ITransactionListener listener)
        {
            Refuse("generateSale", request, listener);
        }

        public static void PaySale(PaySaleRequest request, ITransactionListener listener)
        {
            Refuse("paySale", request, listener);
        }

        static void Refuse(string call, Java.Lang.Object request, ITransactionListener listener)
        {
            if (request == null || listener == null)
                throw new Java.Lang.IllegalArgumentException(call + ": the request and the listener must not be null");
            Task.Run(() =>
            {
                Phone.Log("W/PayMe: " + call + ": " + Unavailable);
                Phone.Post(() => listener.OnFailed(new Java.Lang.Exception(Unavailable), new PayMeError(Unavailable)));
            });
        }
    }
}

namespace Com.Raltania.Android.Model
{
    [Register("com/raltania/android/model/PaySaleRequest", DoNotGenerateAcw = true)]
    public class PaySaleRequest : Java.Lang.Object
    {
        public string PaymeSaleId { get; set; }
        public string CreditCardNumber { get; set; }
        public string CreditCardCVV { get; set; }
        public string CreditCardExp { get; set; }
        public string BuyerSocialID { get; set; }
    }

    [Register("com/raltania/android/model/GenerateSaleResponse", DoNotGenerateAcw = true)]
    public class GenerateSaleResponse : Java.Lang.Object
    {
        public GenerateSaleResponse(string paymeSaleId)
        {
            PaymeSaleId = paymeSaleId;
        }

        public string PaymeSaleId { get; private set; }
    }

    [Register("com/raltania/android/model/PaySaleResponse", DoNotGenerateAcw = true)]
    public class PaySaleResponse : Java.Lang.Object
    {
    }
}

namespace Com.Raltania.Android.Error
{
    [Register("com/raltania/android/error/PayMeError", DoNotGenerateAcw = true)]
    public class PayMeError : Java.Lang.Object
    {
        public PayMeError(string statusErrorDetails)
        {
            StatusErrorDetails = statusErrorDetails;
        }

        public string StatusErrorDetails { get; private set; }

        public override string ToString()
        {
            return StatusErrorDetails;
        }
    }
}
