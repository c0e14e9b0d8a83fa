/*
 * Holds a device's calibration record as public mutable fields, preloaded with default numeric
 * values instead of being read from anywhere here.
 */
namespace FenreTo
{
    public class CalibrationDataClass // this in the calibration data for the device
    {
        public string serialNumber = "";
        public string deviceType = "";
        public string calibrationDate = "";
        /// <summary>
        /// Each offset and gain array starts with two entries, and the string fields start empty
        /// rather than null.
        /// </summary>
        public int[] dacOffset = { 2055, 2065 };
        public double[] dacGain = { 0.809326, 0.914307 };
        public int[] adcOffset = { 2019, 2021 };
        public double[] adcGain = { 1.080933, 1.077271 };
        public double currentSourceScaleFactor = 1.14;
        public double[] bodeOffset = { -0.0639476162472326, -0.0560253225430131 };
        public double[] transientOffset = { 0.0221065201566843, -0.0036053552186867 };
    }
}
