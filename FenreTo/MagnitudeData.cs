/*
 * Plain mutable record pairing a frequency, its magnitude and an integer bin.
 */
namespace FenreTo
{
    public class MagnitudeData
    {
        public double Frequency;
        public double Magnitude;
        public int Bin;
    }
}
