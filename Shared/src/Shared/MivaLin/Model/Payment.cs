namespace Shared.MivaLin.Model
{
    /// <summary>
    /// A completed card payment of an order, as the server records it.
    /// </summary>
    public class Payment
    {
        public Payment(long orderId, string transactionId, string token, double amount)
        {
            this.orderId = orderId;
            this.transactionId = transactionId;
            this.token = token;
            this.amount = amount;
        }

        public long orderId { get; set; }
        public string transactionId { get; set; }
        public string token { get; set; }
        public double amount { get; set; }
    }
}
