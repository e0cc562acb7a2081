using System;

namespace Shared
{
    /// <summary>
    /// The weights the check compared, in grams.
    /// </summary>
    [Serializable]
    public class GaussianValidatorResult
    {
        public double grossWeight { get; set; }
        public double realWeight { get; set; }
        public double stdDev { get; set; }
    }
}
