using System;
using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// An item's weight signature: mean and deviation in grams, and the samples behind them.
    /// </summary>
    [Serializable]
    public class WeightSignatureDataExtender
    {
        public double avgWeight { get; set; }
        public double stdDev { get; set; }
        public string vsc { get; set; }
        public List<Sample> samples { get; set; }
    }
}
