/*
 * Pairs an item with a quantity and a missing-probability value.
 */
namespace Shared
{
    public class GuessedItem
    {

        public Item item { get; set; }
        public long qty { get; set; }
        public double missingProbability { get; set; }
    }
}
