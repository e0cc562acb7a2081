using System;
using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// The server's weight check of an order at the smart box.
    /// </summary>
    [Serializable]
    public class Validation
    {
        public double probability { get; set; }
        public GaussianValidatorResult gaussianValidatorResult { get; set; }
        public List<GuessedItem> possibleMissingItems { get; set; }
        public bool isSuccessfull { get; set; }
    }
}
