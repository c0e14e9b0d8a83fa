/*
 * Declares plain data holders with public fields and no behaviour: Bode, FFT, AC and DC sample,
 * injection and sweep-result records, a two-value point, and AC trigger settings. No class here
 * computes or checks its values; callers fill and read the fields directly. Only LTPoint and
 * InjectionDataType take constructor arguments, and only AcTriggerType sets field defaults.
 */
namespace FenreTo
{
    public class BodeDataType
    {
        public double BinSize;
        public double CycleCount;
        public double Frequency;
        public double Gain;
        public double Input;
        public double Phase;
        public double Output;
        public double SampleFrequency;
        public int SweepNumber;
        public int TestBin;
    }


    public class FFTResultsType
    {
        public double InputMagnitude;
        public double InputPhase;
        public double OutputMagnitude;
        public double OutputPhase;
        public int TestBin;
        public double SampleFrequency;
        public double SignalFrequency;
    }

    public class LTPoint
    {
        public double X;
        public double Y;
        /// <summary>
        /// Stores both values as given, without checks; with no parameterless constructor, every
        /// point needs both coordinates.
        /// </summary>
        public LTPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class AcSampleDataType
    {
        public double Time;
        public double InData; 
        public double OutData;
    }

    public class DcSampleDataType
    {
        public double Vin;
        public double Iin;
        public double Vout;
        public double Iout;
        public double Pin;
        public double Ploss;
        public double Pout;
        public double Efficiency;
    }

    public class InjectionDataType
    {
        public double Frequency;
        public double Amplitude;
        /// <summary>
        /// Assigns f to Frequency and a to Amplitude unchanged; no parameterless constructor
        /// exists.
        /// </summary>
        public InjectionDataType(double f, double a)
        {
            Frequency = f; Amplitude = a;
        }
    }

    public class BodeSweepResultsType
    {
        public double GainCrossoverFrequency;
        /// <summary>
        /// Starts false, as a bool field, until a caller sets it.
        /// </summary>
        public bool MeasurementError;
        public double GainAtHalfFsw;
        public double GainMargin;
        public double PhaseAtHalfFsw;
        public double PhaseCrossoverFrequency;
        public double PhaseMargin;
    }
    public class AcTriggerType
    {
        public double Delay = 0.0;
        public double Level = 0.0;
        public AcTriggerMode Mode = AcTriggerMode.Normal;
        public double Offset = 0.0;
        public AcTriggerSlope Slope = AcTriggerSlope.Rising;
        public AcTriggerSource Source = AcTriggerSource.Input;
        /// <summary>
        /// Defaults to 100e-3, that is 0.1; Delay, Level and Offset start at zero.
        /// </summary>
        public double Timeout = 100e-3;

    }
}
