/*
 * Holds one meter's load current, servo voltage and servo enable flag, all starting at zero or
 * false.
 */
namespace SupplyAnalyzer
{
    public class Meter
    {
        public double LoadCurrent { get; set; }
        public double ServoVoltage { get; set; }
        public bool ServoEnabled { get; set; }

        // Constructor initializing the Meter properties
        public Meter()
        {
            LoadCurrent = 0.0;
            ServoVoltage = 0.0;
            ServoEnabled = false;
        }
    }
}
