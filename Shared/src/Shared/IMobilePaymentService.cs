namespace Shared
{
    /// <summary>
    /// The card gateway's calls; each returns the gateway's reply, or null when the call failed.
    /// </summary>
    public interface IMobilePaymentService
    {
        string RegisterSubscriber(MobilePaymentArgs mobilePaymentArgs);
        string DebitSubscriber(MobilePaymentArgs mobilePaymentArgs);
        string AuthorizationAndDebitSubscriber(MobilePaymentArgs mobilePaymentArgs);
        string AuthorizeAndCapture(MobilePaymentArgs mobilePaymentArgs);
        string Payment3DSecure(MobilePaymentArgs mobilePaymentArgs);
    }
}
