/*
 * Holds one scan's barcode, quantity and weight as settable properties.
 */
namespace Shared
{
    public class LocalScan
    {
        public int quantity { get; set; }
        public string barcode { get; set; }
        public double weight { get; set; }
    }
}
