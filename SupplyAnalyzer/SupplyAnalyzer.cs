/*
 * Plain data holders without behaviour: summary results of an impedance analysis, and values
 * recorded at one measured frequency.
 */
using FenreTo;

namespace SupplyAnalyzer
{
    public class ImpedenceAnalysisType
    {
        public bool foundPeak = false;
        public double maxGroupDelay;
        public double maxImpedance;
        public double maxImpedanceFrequency;
        public double maxPhase;
        /// <summary>
        /// Starts at the lowest double, not zero, so it sits below any real Q value.
        /// </summary>
        public double maxQ = double.MinValue;
        public double maxQFrequency;
        public double phaseMargin;
    }

    internal class ImpedanceMeasurement
    {
        public double frequency;
        public double inputMagnitude;
        public double outputMagnitude;
        public double impedance;
        public double phase;
    }
}
