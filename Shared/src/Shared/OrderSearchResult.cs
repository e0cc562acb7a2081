namespace Shared
{
    /// <summary>
    /// One row of the store's active orders on the admin dashboard.
    /// </summary>
    public class OrderSearchResult
    {
        public long id { get; set; }
        public long totalItems { get; set; }
        public double totalPrice { get; set; }
        public string validationReason { get; set; }
        public double weightGap { get; set; }
    }
}
