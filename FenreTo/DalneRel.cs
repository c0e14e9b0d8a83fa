/*
 * Wraps one AC meter device behind a single class that exposes its readings as properties and its
 * operations as measurement methods for gain/phase (Bode), impedance, LCR, transient and
 * scope-style capture. The constructor creates one RLMK2 instance, and every property and method
 * reads or drives it through the DalneRelInterface reference. All calls therefore share that
 * device's state, such as sample size, frequencies, averages, trigger timeout and sweep data. A
 * typical sequence is an initialize call, then a setup call for frequency and amplitude, then
 * starting the waveform and an execute call, with results read back through the Ac* properties.
 * CheckConnections compares current connection state with flags kept from its last call, so
 * repeated calls raise each connect or disconnect event once per change. The class also keeps an
 * injection-frequency list and a frequency-to-amplitude table that are used to pick injection
 * amplitudes across a sweep.
 */
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CA1707 // Identifiers should not contain underscores
#pragma warning disable CA1054 // Uri parameters should not be strings
#pragma warning disable CA1819 // Properties should not return arrays
#pragma warning disable CA2201 // Do not raise reserved exception types


using System;
using System.Collections.Generic;
using RLM2KClass;
using ZalvoRio;
using RenleRo;

namespace FenreTo
{
    public class DalneRel
    {
        /// <summary>
        /// Concrete device object; the constructor stores the same instance in AcMeter, so both
        /// fields refer to one meter.
        /// </summary>
        RLMK2 AcMeter2;
        /// <summary>
        /// Interface view of the meter through which every property and method in this class talks
        /// to the device.
        /// </summary>
        DalneRelInterface AcMeter;
        /// <summary>
        /// Frequency-to-amplitude table filled by AcAddToInjectionAmplitudeList and read by
        /// AcCalculateInjectionAmplitude, whose interpolation expects entries in ascending
        /// frequency order.
        /// </summary>
        List<InjectionDataType> InjectionAmplitudeList;
        /// <summary>
        /// Public list of sweep frequencies. One build overload replaces the list object, while the
        /// other clears and refills it in place, so a caller holding a reference sees updates only
        /// from the second.
        /// </summary>
        public List<double> AcInjectionFrequencyList;

        /// <summary>
        /// CheckConnections raises the meter, mother-board and probe connect and disconnect events
        /// when a state changes from one call to the next.
        /// </summary>
        public event EventHandler OnAcMeterConnect;
        public event EventHandler OnAcMeterDisconnect;
        public event EventHandler OnAcMotherBoardConnect;
        public event EventHandler OnAcMotherBoardDisconnect;
        public event EventHandler OnAcProbeConnect;
        public event EventHandler OnAcProbeStatusChange;
        public event EventHandler OnAcProbeDisconnect;
        public event EventHandler OnDcMeterConnect;
        public event EventHandler OnDcMeterDisconnect;



        /// <summary>
        /// InitializeAcMeter fills the daughter-board ID, description, serial number and connected
        /// flag; the description and serial are updated only when the ID indexes a known board
        /// name.
        /// </summary>
        uint _AcMeterDaughterBoardId = 0;
        string _AcMeterDaughterBoardDescription = "";
        string _AcMeterSerialNumber = "";
        bool _AcMeterConnected = false;
        /// <summary>
        /// The previously-connected flags hold the result of the last CheckConnections call, so
        /// events fire only on a change between calls.
        /// </summary>
        bool _AcMeterPreviouslyConnected = false;
        /// <summary>
        /// Number of attempts the retrying gain/phase overloads make before reporting a missing
        /// trigger; zero or less means no attempt is made and the result counts as not triggered.
        /// </summary>
        int _AcMeterMissingTriggerRetryCount = 2;
        bool _AcProbePreviouslyConnected = false;
        bool _AcMotherBoardPreviouslyConnected = false;

        bool _DcMeterConnected = false;
        string _DcMeterDescription = "";
        string _DcMeterSerialNumber = "";
        bool _DcMeterPreviouslyConnected = false;
        int _DcPreviousDeviceCount = 0;


        /// <summary>
        /// Each execute method sets this to the inverse of its trigger or success result.
        /// </summary>
        bool _MissingTrigger = false;
        bool _TimerInProgress = false;

        public double AcMaximumAquisitionTime
        {
            get
            {
                // The number of cycles that fit in the sample buffer at the minimum samples per
                // cycle, divided by the lowest signal frequency, e.g. 4096 samples / 8 per cycle /
                // 16 Hz = 32 s.
                return AcMeter.SampleSize / AcMeter.MinSamplesPerCycle / AcMeter.MinSignalFrequency;
            }
        }
        public double AcCurrentProbeMaxDCCurrent
        {
            get
            {
                return AcMeter.CalculateMaxProbeDCCurrent();
            }
        }

        public bool AcCurrentProbeError
        {
            get
            {
                return AcMeter.CurrentProbeError;
            }
        }

        public double AcCurrentProbeMaxDCPower
        {
            get
            {
                return AcMeter.CurrentProbeMaxDCPower;
            }
        }
        public double AcCurrentProbeMaxDCPowerWithFan
        {
            get
            {
                return AcMeter.CurrentProbeMaxDCPowerWithFan;
            }
        }

        public double AcCurrentProbeMaxTemperature
        {
            get
            {
                return AcMeter.CurrentProbeMaxTemperature;
            }
        }

        public double AcSignalAquistionTime
        {
            get
            {
                // Two sample buffers' worth of time plus a 0.2 s margin, e.g. 4096 samples at
                // 40960 Hz gives 0.2 + 0.2 = 0.4 s; the execute methods multiply this by 1000 to
                // get the trigger timeout in milliseconds.
                double RetVal = 0.2 + 2 * AcMeter.SampleSize / AcMeter.SampleFrequency;
                // Capped at AcMaximumAquisitionTime, so a low sample frequency cannot push the
                // timeout past the longest permitted acquisition.
                if (RetVal > AcMaximumAquisitionTime) RetVal = AcMaximumAquisitionTime;
                return RetVal;
            }
        }

        public double AcAquisitionTime
        {
            get
            {
                return AcMeter.AquisitionTime;
            }
        }

        public bool AcCurrentProbeConnected
        {
            get
            {
                return AcMeter.CurrentProbeConnected;
            }
        }

        /// <summary>
        /// Returns the meter's live sweep list rather than a copy of it; AcBodeSweepDataList
        /// returns the same list.
        /// </summary>
        public List<BodeDataType> AcBodeSweepData
        {
            get
            {
                return AcMeter.SweepData;
            }
        }

        public double AcCurrentSenseResistor
        {
            get
            {
                return AcMeter.SenseResistor;
            }
            set
            {
                AcMeter.SenseResistor = value;
            }
        }

        public string AcCurrentProbeName
        {
            get
            {
                return AcMeter.CurrentProbeName;
            }
        }

        public bool AcError
        {
            get
            {
                return AcMeter.Error;
            }
        }
        public string AcErrorDescription
        {
            get
            {
                return AcMeter.ErrorDescription;
            }
        }

        public double AcCurrentProbeTemperature
        {
            get
            {
                return AcMeter.CurrentProbeTemperature;
            }
        }

        public double AcCurrentProbeDCCurrent
        {
            get
            {
                return AcMeter.CurrentProbeDCCurrent;
            }
            set
            {
                AcMeter.CurrentProbeDCCurrent = value;
            }
        }

        public double AcCurrentProbeACCurrent
        {
            get
            {
                return AcMeter.CurrentProbeACCurrent;
            }
        }

        public double AcCycleCountPerAquisition
        {
            get
            {
                return AcMeter.CycleCount;
            }
        }

        public double AcDefaultInjectionAmplitude
        {
            get
            {
                return AcMeter.DefaultSignalAmpitude;
            }
        }

        public double AcDefaultMinimumInjectionAmplitude
        {
            get
            {
                return AcMeter.DefaultMinimumSignalAmpitude;
            }
        }

        public bool AcFanConnected
        {
            get
            {
                return AcMeter.FanConnected;
            }
            set
            {
                AcMeter.FanConnected = value;
            }
        }

        public List<double> AcFilteredSampledInputData
        {
            get
            {
                // The fft array is indexed by channel number, so the input and output properties
                // differ only in which channel index they read.
                return AcMeter.fft[(int)AcMeter.InputChannel].FilteredData;
            }
        }

        public List<double> AcFilteredSampledOutputData
        {
            get
            {
                return AcMeter.fft[(int)AcMeter.OutputChannel].FilteredData;
            }
        }

        public List<double> AcFFTFrequencyData
        {
            get
            {
                // The frequency axis is taken from the output channel's FFT and serves as the x
                // values for both the input and output magnitude lists.
                return AcMeter.fft[(int)AcMeter.OutputChannel].Frequency;
            }
        }

        public List<double> AcFFTInputData
        {
            get
            {
                return AcMeter.fft[(int)AcMeter.InputChannel].FFTMagnitudeAverage.Average;
            }
        }

        public List<double> AcFFTOutputData
        {
            get
            {
                return AcMeter.fft[(int)AcMeter.OutputChannel].FFTMagnitudeAverage.Average;
            }
        }

        /// <summary>
        /// A plain field rather than a device setting; the retrying AcExecuteGainPhaseMeasurement
        /// overloads read it.
        /// </summary>
        public int AcMissingTriggerRetryCount
        {
            get
            {
                return _AcMeterMissingTriggerRetryCount;
            }
            set
            {
                _AcMeterMissingTriggerRetryCount = value;
            }
        }

        /// <summary>
        /// Each AcExecuteGainPhaseMeasurement call overwrites this from AcSignalAquistionTime, so a
        /// value set here lasts only until the next such call.
        /// </summary>
        public uint AcMinimumTriggerTimeout
        {
            get
            {
                return AcMeter.MinTriggerTimeout;
            }
            set
            {
                AcMeter.MinTriggerTimeout = value;
            }
        }

        public List<double> AcSampledInputData
        {
            get
            {
                return AcMeter.fft[(int)AcMeter.InputChannel].Data;
            }
        }

        public List<double> AcSampledOutputData
        {
            get
            {
                return AcMeter.fft[(int)AcMeter.OutputChannel].Data;
            }
        }

        public List<double> AcSampledTimeData
        {
            get
            {
                return AcMeter.fft[(int)AcMeter.OutputChannel].Time;
            }
        }

        public List<BodeDataType> AcBodeSweepDataList
        {
            get
            {
                return AcMeter.SweepData;
            }
        }

        public bool AcFilterEnabled
        {
            get
            {
                return AcMeter.FilterEnabled;
            }
        }

        public int AcFFTBin
        {
            get
            {
                return AcMeter.TestBin;
            }
        }

        public double AcFFTBinSize
        {
            get
            {
                return AcMeter.BinSize;
            }
        }

        public double AcFFTInputMagnitude
        {
            get
            {
                // Magnitude at the test bin, picked from the per-channel TestMagnitude array by
                // the input channel index.
                return AcMeter.TestMagnitude[(int)AcMeter.InputChannel];
            }
        }

        public double AcFFTGain
        {
            get
            {
                // Converted from the meter's linear gain ratio to decibels through
                // MiviVo.DoubleToDb.
                return MiviVo.DoubleToDb(AcMeter.TestGain);
            }
        }

        public double AcFFTImpedance
        {
            get
            {
                return AcMeter.TestImpedance;
            }
        }

        public double AcFFTImpedancePhase
        {
            get
            {
                return AcMeter.TestImpedancePhase;
            }
        }

        public double AcFFTOutputMagnitude
        {
            get
            {
                return AcMeter.TestMagnitude[(int)AcMeter.OutputChannel];
            }
        }

        public double AcFFTPhase
        {
            get
            {
                return AcMeter.TestPhase;
            }
        }

        /// <summary>
        /// Sum of the input and output channel magnitudes at the test bin, each read from
        /// TestMagnitude by channel index.
        /// </summary>
        public double AcMeasuredInjectionAmplitude
        {
            get
            {
                return AcFFTInputMagnitude + AcFFTOutputMagnitude;
            }
        }

        public RLFFT.WindowType AcFFTWindow
        {
            get
            {
                return AcMeter.GetFFTWindow();
            }
            set
            {
                AcMeter.SetFFTWindow(value);
            }
        }

        public FFTResultsType AcFFTResult
        {
            get
            {
                // Builds a new result object on every read from the current test-bin magnitudes,
                // the per-channel FFT phases and the actual sample and signal frequencies.
                FFTResultsType FFTResult = new FFTResultsType()
                {
                    InputMagnitude = AcFFTInputMagnitude,
                    OutputMagnitude = AcFFTOutputMagnitude,
                    InputPhase = AcMeter.TestFFTPhase[(int)AcMeter.InputChannel],
                    OutputPhase = AcMeter.TestFFTPhase[(int)AcMeter.OutputChannel],
                    TestBin = AcMeter.TestBin,
                    SampleFrequency = AcMeter.ActualSampleFrequency,
                    SignalFrequency = AcMeter.ActualSignalFrequency
                };
                return FFTResult;
            }
        }

        public double AcInjectionAmplitude
        {
            get
            {
                return AcMeter.SignalAmplitude;
            }
        }

        public double AcInjectionFrequency
        {
            get
            {
                return AcMeter.ActualSignalFrequency;
            }
        }

        public int AcInputChannel
        {
            get
            {
                return AcMeter.InputChannel;
            }
        }

        public double AcInputRippleVoltage
        {
            get
            {
                // Ripple is stored per channel; this reads the value last calculated, and
                // AcMeasureOutputRipple recalculates it first.
                return AcMeter.Ripple[(int)AcMeter.InputChannel];
            }
        }

        public byte AcLCRSignalChannel
        {
            get
            {
                return AcMeter.LCRSignalChannel;
            }
        }
        public double AcMaxCurrent
        {
            get
            {
                return AcMeter.MaxProbeCurrent;
            }
        }

        public double AcMaxInjectionAmplitude
        {
            get
            {
                return AcMeter.MaxInjectionAmplitude;
            }
        }

        public double AcMaxImpedanceCurrent
        {
            get
            {
                return AcMeter.MaxProbeImpedanceCurrent;
            }
        }

        public double AcMaxW1Amplitude
        {
            get
            {
                return AcMeter.MaxW1Amplitude;
            }
        }

        public double AcMinCurrent
        {
            get
            {
                return AcMeter.MinProbeCurrent;
            }
        }

        public double AcMinDcCurrent
        {
            get
            {
                return AcMeter.MinDcProbeCurrent;
            }
        }

        public int AcMaxInputSampleSize
        {
            get
            {
                return AcMeter.MaxInputSampleSize;
            }
        }

        public double AcMaxInjectionFrequency
        {
            get
            {
                return AcMeter.MaxSignalFrequency;
            }
        }

        public double AcMinCurrentFallTime
        {
            get
            {
                return AcMeter.MinProbeFallTime;
            }
        }

        public double AcMinInjectionFrequency
        {
            get
            {
                return AcMeter.MinSignalFrequency;
            }
        }

        public double AcMinCurrentRiseTime
        {
            get
            {
                return AcMeter.MinProbeRiseTime;
            }
        }

        public string AcMeterName
        {
            get
            {
                return AcMeter.DeviceName;
            }
        }

        public string AcMeterSerialNumber
        {
            get
            {
                // Cached by InitializeAcMeter rather than read live from the device, so it keeps
                // its last value after a disconnect.
                return _AcMeterSerialNumber;
            }
        }

        public bool AcMeterConnected
        {
            get
            {
                // Reads the device's live state, unlike the _AcMeterConnected field set during
                // initialization.
                return AcMeter.Connected;
            }
        }

        public bool AcMotherBoardConnected
        {
            get
            {
                // Calls the device method on every read, so each access queries the mother-board
                // state afresh.
                return AcMeter.MotherBoardConnected();
            }
        }

        public string AcMotherBoardName
        {
            get
            {
                return AcMeter.MotherBoardDescription;
            }
        }

        public uint AcMotherBoardID
        {
            get
            {
                return AcMeter.BoardID;
            }
        }

        public double AcNoiseFloor
        {
            get
            {
                return AcMeter.NoiseFloor;
            }
        }

        public int AcGainAverageCount
        {
            get
            {
                return AcMeter.GainAverageCount;
            }
        }

        public int AcBodeSweepNumber
        {
            get
            {
                return AcMeter.SweepNumber;
            }
            set
            {
                AcMeter.SweepNumber = value;
            }
        }

        public int AcOutputChannel
        {
            get
            {
                return AcMeter.OutputChannel;
            }
        }

        public double AcSamplesPerInjectionCycle
        {
            get
            {
                return AcMeter.SamplesPerCycle;
            }
        }

        public double AcSwitchingFrequency
        {
            get
            {
                return AcMeter.SwitchingFrequency;
            }
            set
            {
                AcMeter.SwitchingFrequency = value;
            }
        }

        public double AcOutputRippleVoltage
        {
            get
            {
                return AcMeter.Ripple[(int)AcMeter.OutputChannel];
            }
        }

        public double AcOutputVoltage
        {
            get
            {
                return AcMeter.OutputVoltage;
            }
        }

        public bool AcSampleInProgress
        {
            get
            {
                return AcMeter.SampleInProgress;
            }
        }

        public double AcSampleFrequency
        {
            get
            {
                return AcMeter.ActualSampleFrequency;
            }
        }

        public List<double> AcSwitchingAliasedFrequencyList
        {
            get
            {
                return AcMeter.SwitchingAliasedFrequencies;
            }
        }
        #region Constructor

        public DalneRel()
        {
            // Creates the one meter instance used by the whole class, along with empty frequency
            // and amplitude lists.
            AcMeter2 = new RLMK2();
            AcMeter = AcMeter2;
            InjectionAmplitudeList = new List<InjectionDataType>();
            AcInjectionFrequencyList = new List<double>();
        }
        #endregion

        #region Mask Methods
        /// <summary>
        /// Runs on a fresh connection from CheckConnections. Only while the device reports
        /// connected does it initialize, read the board ID and check that the ID indexes
        /// AcBoardNames; an out-of-range ID marks _AcMeterConnected false and leaves the previous
        /// description and serial number untouched.
        /// </summary>
        void InitializeAcMeter()
        {
            if (AcMeter.Connected)
            {
                AcMeter.InitializeMeter();
                _AcMeterDaughterBoardId = AcMeter.ReadID();
                if (_AcMeterDaughterBoardId < AcMeter.AcBoardNames.Length)
                {
                    _AcMeterDaughterBoardDescription = AcMeter.AcBoardNames[_AcMeterDaughterBoardId];
                    _AcMeterSerialNumber = AcMeter.SerialNumber;
                    _AcMeterConnected = true;
                }
                else
                {
                    _AcMeterConnected = false;
                }
            }
        }

        public void AcAbortMeasurement()
        {
            AcMeter.AbortMeasurement();
            // Blocks the calling thread for one second after the abort request before returning.
            System.Threading.Thread.Sleep(1000);
        }

        public void AcAnalyzeFFT(int Channel, ref double InputMagnitude, ref double OutputMagnitude, ref double Phase, ref double Gain, ref int Bin, ref double Frequency, ref double SamplesPerCycle, ref double CycleCount)
        {
            // The meter fills this two-element magnitude array, which is then split by
            // InputChannel and OutputChannel, so both channel numbers must be 0 or 1.
            double[] Mag = new double[2];
            AcMeter.AnalyzeFFT(Channel, ref Mag, ref Phase, ref Gain, ref Bin, ref Frequency, ref SamplesPerCycle, ref CycleCount);
            // Gain comes back from the meter as a linear ratio and is converted to dB before it
            // returns through the ref parameter.
            Gain = MiviVo.DoubleToDb(Gain);
            InputMagnitude = Mag[AcMeter.InputChannel];
            OutputMagnitude = Mag[AcMeter.OutputChannel];
        }

        public void AcBuildInjectionFrequencyList(double StartFrequency, double StopFrequency, int PointCount)
        {
            // Replaces AcInjectionFrequencyList with a new log-spaced list built by
            // MiviVo.BuildLogArray.
            AcInjectionFrequencyList = MiviVo.BuildLogArray(StartFrequency, StopFrequency, PointCount);
        }

        public void AcBuildInjectionFrequencyList(double StartFrequency, double StopFrequency, List<int> PointCountArray)
        {
            // Builds frequencies decade by decade, with a separate point count per decade, and
            // then keeps only the values inside the requested range.
            List<double> FrequencyList = new List<double>();

            // Decade bounds: e.g. Start 50 and Stop 2000 give MinExponent 1 and MaxExponent 1 + 3
            // = 4, so the decades 10–100, 100–1000 and 1000–10000 are generated.
            int MinExponent = (int)Math.Log10(StartFrequency);
            int MaxExponent = 1 + (int)Math.Log10(StopFrequency);
            // Makes sure at least one decade is generated.
            if (MaxExponent <= MinExponent)
            {
                MaxExponent = MinExponent + 1;
            }
            int ExponentDifference = MaxExponent - MinExponent;

            for (int i = 0; i < ExponentDifference; i++)
            {
                double X1 = Math.Pow(10, MinExponent + i);
                double X2 = Math.Pow(10, MinExponent + i + 1);
                int PointCount = 0;
                // Decades beyond the end of PointCountArray, or all decades when it is empty, use
                // 10 points.
                if (i < PointCountArray.Count && PointCountArray.Count > 0)
                {
                    PointCount = PointCountArray[i];
                }
                else
                {
                    PointCount = 10;
                }
                // 1 + PointCount is passed as the count for each decade's log array, e.g. a count
                // of 5 asks BuildLogArray for 6 values from X1 to X2.
                FrequencyList.AddRange(MiviVo.BuildLogArray(X1, X2, 1 + PointCount));
            }

            int j = 0;
            // Cleared and refilled in place, so existing references to the public list see the new
            // values.
            AcInjectionFrequencyList.Clear();
            foreach (double d in FrequencyList)
            {
                // Keeps values within 1% beyond the range, e.g. 49.5 to 2020 for Start 50 and Stop
                // 2000, so rounding at the endpoints does not drop them.
                if (d >= 0.99 * StartFrequency && d <= StopFrequency * 1.01)
                {
                    if (j == 0)
                    {
                        AcInjectionFrequencyList.Add(d);
                    }
                    else
                    {
                        // Skips any value that DoublesAreEqual, with tolerance 0.01, matches to
                        // the last kept value, so a frequency produced twice in a row is listed
                        // once.
                        if (!(MiviVo.DoublesAreEqual(d, AcInjectionFrequencyList[AcInjectionFrequencyList.Count - 1], 0.01)))
                        {
                            AcInjectionFrequencyList.Add(d);
                        }
                    }
                    j++;
                }
            }
        }

        public void AcClearBodeSweepDataList()
        {
            AcMeter.ClearSweepData();
        }

        public void AcClearInjectionAmplitudeList()
        {
            InjectionAmplitudeList.Clear();
        }

        public void AcAddToInjectionAmplitudeList(double Frequency, double Amplitude)
        {
            InjectionAmplitudeList.Add(new InjectionDataType(Frequency, Amplitude));
        }

        public BodeSweepResultsType AcCalculateBodeSweepResults()
        {
            // Fills a result from the current sweep data. MeasurementError is set when output
            // ripple is below 0.0005 or when any of the three searches fails, but later searches
            // still run after an earlier one fails.
            BodeSweepResultsType BodeSweepResults = new BodeSweepResultsType();
            BodeSweepResults.MeasurementError = false;
            if (AcOutputRippleVoltage >= 0.0005)
            {
                bool F1F2Found = false;
                // Phase margin and gain crossover are found first because the gain-margin search
                // below receives the crossover as its Fomin argument.
                AcMeter.CalcuatePhaseMargin(ref BodeSweepResults.GainCrossoverFrequency, ref BodeSweepResults.PhaseMargin, ref F1F2Found, false);
                if (F1F2Found == false)
                {
                    BodeSweepResults.MeasurementError = true;
                }

                bool G1G2Found = false;
                // If no crossover was found, the gain-margin search gets a Fomin of 1000 instead.
                double Fomin = 1000;
                if (F1F2Found) Fomin= BodeSweepResults.GainCrossoverFrequency;
                AcMeter.CalculateGainMargin(ref BodeSweepResults.PhaseCrossoverFrequency, ref BodeSweepResults.GainMargin, ref G1G2Found, Fomin, true);
                if (G1G2Found == false)
                {
                    BodeSweepResults.MeasurementError = true;
                }
                bool h2Found = false;
                // Looks up the gain and phase nearest half the meter's current switching
                // frequency, which is set through AcSwitchingFrequency or the
                // AcMeasureSwitchingFrequency methods.
                AcMeter.FindClosestGainPhase(AcMeter.SwitchingFrequency / 2, ref BodeSweepResults.GainAtHalfFsw, ref BodeSweepResults.PhaseAtHalfFsw, ref h2Found);
                if (h2Found == false)
                {
                    BodeSweepResults.MeasurementError = true;
                }
            }
            else
            {
                BodeSweepResults.MeasurementError = true;
            }
            return BodeSweepResults;
        }

        public double AcCalculateInjectionAmplitude(double Frequency)
        {
            // Linearly interpolates the amplitude table at the given frequency, after clamping
            // that frequency to the meter's injection range.
            double Amp = AcMeter.DefaultSignalAmpitude;
            bool Completed = false;

            if (Frequency < AcMinInjectionFrequency) Frequency = AcMinInjectionFrequency;
            if (Frequency > AcMaxInjectionFrequency) Frequency = AcMaxInjectionFrequency;

            // Finds the first entry above the frequency and interpolates between it and the entry
            // before it; e.g. entries (100 Hz, 0.1) and (1000 Hz, 0.5) at 550 Hz give slope
            // 0.4/900 and amplitude 0.1 + 450 * 0.4/900 = 0.3.
            for (int i = 1; i < InjectionAmplitudeList.Count; i++)
            {
                // A frequency below the first entry still matches at i = 1, so the line through
                // the first two entries is extended below it.
                if (Frequency < InjectionAmplitudeList[i].Frequency)
                {
                    double X1 = InjectionAmplitudeList[i - 1].Frequency;
                    double Y1 = InjectionAmplitudeList[i - 1].Amplitude;
                    double X2 = InjectionAmplitudeList[i].Frequency;
                    double Y2 = InjectionAmplitudeList[i].Amplitude;
                    double Slope = (Y2 - Y1) / (X2 - X1);
                    Amp = Y1 + Slope * (Frequency - X1);
                    Completed = true;
                    break;
                }
            }

            // A frequency at or above the last entry, or a table with one entry, returns the last
            // amplitude; an empty table returns the meter's default amplitude.
            if (!Completed && InjectionAmplitudeList.Count > 0)
            {
                Amp = InjectionAmplitudeList[InjectionAmplitudeList.Count - 1].Amplitude;
            }

            return Amp;
        }

        public void AcCalculateSwitchingAliasedFrequencies()
        {
            AcMeter.CalculateSwitchingAliasedFrequencies();
        }

        public void AcDisableInjectionOutput()
        {
            AcMeter.DisableOutput();
        }

        public void AcDisableLowPassFilter()
        {
            // Both filter calls go through SetLowpassFilter; its boolean argument decides whether
            // the filter is on.
            AcMeter.SetLowpassFilter(1000, false);
        }

        public void AcDisableSupplies()
        {
            AcMeter.SetSuppliesOff();
        }

        public void AcDisconnect()
        {
            AcMeter.Disconnect();
        }

        public void AcEnableSupplies()
        {
            // Uses the supply voltages the meter already holds.
            AcMeter.SetSuppliesOn(AcMeter.Vdd, AcMeter.Vee);
        }


        public void AcEnableLowPassFilter(double CutoffFrequency)
        {
            AcMeter.SetLowpassFilter(CutoffFrequency, true);
        }


        public void AcEnableInjectionOutput()
        {
            AcMeter.EnableOutput();
        }

        public BodeDataType AcExecuteGainPhaseMeasurement(double DesiredFrequency, double InjectionAmplitude, double MaxAquisitionTime, ref bool Triggered, bool UseTransformer)
        {
            // Self-contained single-point measurement. It sets the frequency and amplitude,
            // configures sampling, starts the waveform, attempts one triggered capture, and stops
            // the waveform again before returning.
            BodeDataType NewSweepElement = new BodeDataType();

            AcMeter.ActualSignalFrequency = DesiredFrequency;

            // The transformer path and the W1 path both set the amplitude with frequency
            // compensation enabled.
            if (UseTransformer)
            {
                AcMeter.SetTransformerSignalAmplitude(InjectionAmplitude, true);
            }
            else
            {
                AcMeter.SetW1SignalAmplitude(InjectionAmplitude, true);
            }

            AcMeter.SetFrequencies(DesiredFrequency, MaxAquisitionTime, 0);
            AcMeter.ResetAverages();
            // Gain averaging is forced to 1, so this call yields one unaveraged point, and the
            // setting is not restored before returning.
            AcMeter.SetGainAverageCount(1);

            AcMeter.StartWaveForm(0);
            // The trigger timeout in milliseconds comes from AcSignalAquistionTime, which reads
            // the sample size and frequency after SetFrequencies has updated them.
            AcMeter.MinTriggerTimeout = (uint)(AcSignalAquistionTime * 1000);

            Triggered = false;
            // Makes a single attempt; AcMissingTriggerRetryCount is not consulted by this
            // overload.
            for (int Retry = 0; Retry < 1; Retry++)
            {
                Triggered = AcMeter.ExecuteGainPhaseMeasurement();
                if (Triggered)
                {
                    AcMeter.AddSampleToSweepData();
                    // On success the new point is the last element of the sweep list. On failure a
                    // new default BodeDataType is returned, so callers check Triggered rather than
                    // the returned value.
                    NewSweepElement = AcMeter.SweepData[AcMeter.SweepData.Count - 1];
                    break;
                }
            }

            _MissingTrigger = !Triggered;
            AcMeter.StopWaveForm(0);

            return NewSweepElement;
        }

        public BodeDataType AcExecuteGainPhaseMeasurement(ref bool Triggered, bool initialize, bool resetAverages)
        {
            // Measures at whatever frequency and amplitude the meter already holds. The initialize
            // and resetAverages steps are optional, the waveform is started and left running, and
            // up to AcMissingTriggerRetryCount attempts are made.
            BodeDataType NewSweepElement = new BodeDataType();
            if (initialize)
            {
                AcMeter.InitializeGainPhaseMeasurement();
            }

            if (resetAverages)
            {
                AcMeter.ResetAverages();
            }

            AcMeter.StartWaveForm(0);
            AcMeter.MinTriggerTimeout = (uint)(AcSignalAquistionTime * 1000);

            Triggered = false;
            for (int Retry = 0; Retry < (_AcMeterMissingTriggerRetryCount); Retry++)
            {
                // Each successful attempt appends one point to the sweep list before the loop
                // exits.
                Triggered = AcMeter.ExecuteGainPhaseMeasurement();
                if (Triggered)
                {
                    AcMeter.AddSampleToSweepData();
                    NewSweepElement = AcMeter.SweepData[AcMeter.SweepData.Count - 1];
                    break;
                }
            }

            _MissingTrigger = !Triggered;
            return NewSweepElement;
        }

        public bool AcExecuteGainPhaseMeasurement()
        {
            // Retries a capture without starting a waveform or adding to the sweep list; results
            // stay in the meter's test values read through properties such as AcFFTGain and
            // AcFFTPhase.
            bool OK = false;
            OK = false;
            AcMeter.MinTriggerTimeout = (uint)(AcSignalAquistionTime * 1000);

            for (int Retry = 0; Retry < (_AcMeterMissingTriggerRetryCount); Retry++)
            {
                OK = AcMeter.ExecuteGainPhaseMeasurement();
                if (OK) break;
            }

            _MissingTrigger = !OK;
            return OK;
        }

        public bool AcExecuteLCRMeasurement()
        {
            bool OK = false;
            // Averages are reset before a single LCR attempt, which is not retried.
            AcMeter.ResetAverages();
            OK = AcMeter.ExecuteLCRMeasurement();

            _MissingTrigger = !OK;
            return OK;
        }


        public bool AcExecuteImpedanceMeasurement(double frequency, double pkToPkCurrentAmplitude, bool startCurrentWaveform, bool stopCurrentWaveform, bool runSetup, bool initialize, bool setTrigger, double maxAquistionTime, int averageCount, bool setSampleFrequency=true)
        {
            // Runs averageCount impedance captures with optional setup steps in a fixed order:
            // trigger, initialize, sample frequency, setup, then the averaging counts.
            bool OK = false;

            // The amplitude is clamped to the probe's impedance-current limit before it is used
            // for setup and for the AC current.
            if (pkToPkCurrentAmplitude > AcMeter.MaxProbeImpedanceCurrent) pkToPkCurrentAmplitude = AcMeter.MaxProbeImpedanceCurrent;

            if (setTrigger)
            {
                // Triggers on channel 1 in auto mode; the 0 timeout becomes 0.1 inside
                // AcSetCurrentProbeTrigger.
                AcSetCurrentProbeTrigger(1, 0, 0, 0, 0, true);
            }
            if (initialize)
            {
                AcMeter.InitializeImpedanceMeasurement();
            }
            if(setSampleFrequency)
            {
                AcMeter.SetSampleFrequency(frequency, maxAquistionTime);
            }
            if (runSetup)
            {
                AcMeter.SetupImpedanceMeasurement(frequency, pkToPkCurrentAmplitude);
            }

            AcMeter.ResetAverages();
            // FFT and gain averaging both use averageCount, which matches the number of captures
            // in the loop below; phase averaging is set to 1 by AcSetGainAverageCount.
            AcSetFFTAverageCount(averageCount);
            AcSetGainAverageCount(averageCount);

            // If both flags are true, the AC current is set to the amplitude and then straight
            // back to 0 before any capture; both flags are also passed to each capture.
            if (startCurrentWaveform) AcMeter.CurrentProbeACCurrent = pkToPkCurrentAmplitude;
            if (stopCurrentWaveform) AcMeter.CurrentProbeACCurrent = 0;

            // Stops at the first failed capture and returns the last result; an averageCount of
            // zero or less runs no capture and returns false.
            for (int i = 0; i < averageCount; i++)
            {
                OK = AcMeter.ExecuteImpedanceMeasurement(startCurrentWaveform, stopCurrentWaveform);
                if (!OK) break;
            }
            
            return OK;
        }

        public double AcProbeMaximumDcCurrent(double ProbeVoltage)
        {
            const double TransformerFactor = 3;
            // Scales the meter's FET DC-current limit by 3, e.g. a 2 A limit at the given probe
            // voltage gives 6 A.
            return TransformerFactor * AcMeter.CalculateMaximumProbeFetDcCurrent(ProbeVoltage);         
        }


        public bool AcExecuteTransientMeasurement(double current1, double current2, double pulseWidth, int pulseCount, double dutyCycle, double riseTime, double fallTime, double aquistionTime, 
            byte triggerEdge, byte triggerChannel, byte triggerMode, double triggerLevel, double triggerDelay, bool measureSwitchingFrequency=false)
        {
            // Optionally measures the switching frequency first, then sets up the pulse pattern
            // and runs it only if the probe reports the setup as valid.
            bool OK = false;

            if (measureSwitchingFrequency)
            {
                // Search with expected frequency 0, minimum 10000 and tolerance 0.2, the same
                // values the parameterless AcMeasureSwitchingFrequency uses.
                AcMeter.FindSwitchingFrequency(0, 10000, 0.2);
            }

            AcMeter.SetupTransientMeasurement(current1, current2, pulseWidth, pulseCount, dutyCycle, riseTime, fallTime, aquistionTime, triggerEdge, triggerChannel, triggerMode, triggerLevel, triggerDelay);

            if (AcMeter.CurrentProbeTransientSetupOK())
            {
                OK = AcMeter.ExecuteTransientMeasurement();
                // The probe DC current is set to 0 after every run that was attempted, whether or
                // not it succeeded.
                AcMeter.SetCurrentProbeDCCurrent(0);     
            }
            return OK;
        }

        public bool AcExecuteTransientMeasurement(double current1, double current2, double pulseWidth, int pulseCount, double dutyCycle, double riseTime, double fallTime, double aquistionTime,
            AcTriggerType trigger, bool measureSwitchingFrequency = false)
        {
            // Same flow as the byte-argument overload, with slope, source, mode, level and delay
            // taken from an AcTriggerType and cast to bytes where the meter needs them.
            bool OK = false;

            if (measureSwitchingFrequency)
            {
                AcMeter.FindSwitchingFrequency(0, 10000, 0.2);
            }

            AcMeter.SetupTransientMeasurement(current1, current2, pulseWidth, pulseCount, dutyCycle, riseTime, fallTime, aquistionTime, (byte)trigger.Slope, 
                (byte)trigger.Source, (byte)trigger.Mode, trigger.Level, trigger.Delay);

            if (AcMeter.CurrentProbeTransientSetupOK())
            {
                OK = AcMeter.ExecuteTransientMeasurement();
                AcMeter.SetCurrentProbeDCCurrent(0);
            }
            return OK;
        }

        public bool AcExecutePWLTransientMeasurement(List<RLPoint> pwlList, double aquistionTime,
            byte triggerEdge, byte triggerChannel, byte triggerMode, double triggerLevel, double triggerDelay, bool measureSwitchingFrequency = false)
        {
            bool OK = false;

            if (measureSwitchingFrequency)
            {
                AcMeter.FindSwitchingFrequency(0, 10000, 0.2);
            }

            // In this piecewise-linear variant, the setup call's own result decides whether the
            // capture runs; a failed setup returns false without capturing.
            if (AcMeter.SetupPwlTransientMeasurement(pwlList, aquistionTime, triggerEdge, triggerChannel, triggerMode, triggerLevel, triggerDelay))
            {
                OK = AcMeter.ExecuteTransientMeasurement();
                AcMeter.SetCurrentProbeDCCurrent(0);
            }
            return OK;
        }


        public double AcGetInjectionAmplitude(List<LTPoint> FrequencyAmplitudePointList, double Frequency)
        {
            // Copies LTPoint values into RLPoint values and lets MiviVo.FindYValueFromPointList
            // look up the amplitude at the frequency.
            List<RLPoint> FrequencyAmplitudeXYList = new List<RLPoint>();
            foreach (LTPoint v in FrequencyAmplitudePointList)
            {
                FrequencyAmplitudeXYList.Add(new RLPoint(v.X, v.Y));
            }

            return MiviVo.FindYValueFromPointList(FrequencyAmplitudeXYList, Frequency, true, false, true);
        }

        public CalibrationDataClass AcGetCalibrationData()
        {
            return AcMeter.GetCalibrationData();
        }

        public double AcGetMinimumProbeCurrent(double maxProbeCurrent)
        {
            return AcMeter.GetMinimumProbeCurrent(maxProbeCurrent);
        }

        public List<double> AcGetClosestSampleFrequencies(double desiredSampleFrequency)
        {
            return AcMeter.GetClosestSampleFrequencies(desiredSampleFrequency);
        }

        public void AcInitializeGainPhaseMeasurement()
        {
            // Each initialize method turns off the low-pass filter before calling the meter's
            // matching initialization.
            AcDisableLowPassFilter();
            AcMeter.InitializeGainPhaseMeasurement();
        }


        public void AcInitializeImpedanceMeasurement()
        {
            AcDisableLowPassFilter();
            AcMeter.InitializeImpedanceMeasurement();
        }

        public void Test(int x)
        {
            x = x + 1;
        }

        public void AcInitializeLCRMeasurement()
        {
            AcDisableLowPassFilter();
            AcMeter.InitializeLCRMeasurement();
        }

        public void AcInitializeTransientMeasurement()
        {
            AcDisableLowPassFilter();
            AcMeter.InitializeTransientMeasurement();
        }

        public double AcMeasureSwitchingFrequency()
        {
            // Returns the meter's SwitchingFrequency after the search, which also updates the
            // value that AcCalculateBodeSweepResults uses for its half-switching-frequency lookup.
            AcMeter.FindSwitchingFrequency(0, 10000, 0.2);
            return AcMeter.SwitchingFrequency;
        }

        public double AcMeasureSwitchingFrequency(double expectedFrequency)
        {
            AcMeter.FindSwitchingFrequency(expectedFrequency, 10000, 0.2);
            return AcMeter.SwitchingFrequency;
        }

        public double AcMeasureSwitchingFrequency(double expectedFrequency, double minimumFrequency, double tolerance)
        {
            AcMeter.FindSwitchingFrequency(expectedFrequency, minimumFrequency, tolerance);
            return AcMeter.SwitchingFrequency;
        }
        public double AcMeasureOutputRipple()
        {
            // Ripple is recalculated before it is read, so this returns a fresh output value,
            // unlike AcOutputRippleVoltage, which reads the stored one.
            AcMeter.CalculateRipple(128);
            return AcMeter.Ripple[AcMeter.OutputChannel];
        }

        public bool AcMeasureBodeOffset(ref double[] Voltage)
        {
            return AcMeter.MeasureBodeOffset(ref Voltage);
        }

        public bool AcMeasureTransientOffset(ref double[] Voltage)
        {
            return AcMeter.MeasureTransientOffset(ref Voltage);
        }

        public bool AcMeasureProbeVoltageAndTemperature()
        {
            return AcMeter.MeasureProbeVoltageAndTemperature();
        }

        public bool AcMeasureProbeDCVoltageCurrentTemperature()
        {
            return AcMeter.MeasureProbeDCVoltageCurrentTemperature();
        }

        public bool AcReadProbeID()
        {
            return AcMeter.ReadProbeID();
        }

        public void AcResetAverages()
        {
            AcMeter.ResetAverages();
        }

        public bool AcReadCalibrationFromFile()
        {
            bool RetVal = AcMeter.ReadCalibrationFromFile();
            return RetVal;
        }

        public bool AcRunSelfCalibration(bool calibrateADC, bool calibrateDAC)
        {
            return AcMeter.RunSelfCalibration(calibrateADC, calibrateDAC);
        }

        public bool AcRunCompleteCalibration()
        {
            // Full calibration chain that stops at the first failing step and applies the new data
            // to the meter only if every step passes; writing to file is left to
            // AcWriteCalibrationToFile.
            bool success = true;
            CalibrationDataClass CalibrationData = new CalibrationDataClass();
            double[] Offset = new double[2];

            // Both DC outputs are zeroed and the probe is measured, so the output-voltage check
            // below reads a current value.
            AcSetDCVoltage(0, 0);
            AcSetDCVoltage(1, 0);
            AcMeasureProbeDCVoltageCurrentTemperature();

            // A missing probe or an output above 0.3 V fails the whole calibration before any
            // calibration step runs.
            if (!AcCurrentProbeConnected || AcOutputVoltage > 0.3) // make sure nothing is connected to the output
            {
                success = false;
            }

            if (success)
            {
                if (!AcRunSelfCalibration(true, true))
                {
                    success = false;
                }
            }

            if (success)
            {
                // Calibration data is fetched after self-calibration, so the offsets below are
                // added to the data as it stands after that step.
                CalibrationData = AcGetCalibrationData();

                if (!AcMeasureTransientOffset(ref Offset))
                {
                    success = false;
                }
            }

            if (success)
            {

                CalibrationData.transientOffset[0] = Offset[0];
                CalibrationData.transientOffset[1] = Offset[1];

                // The same Offset array is reused for the Bode offset after its transient values
                // have been copied out.
                if (!AcMeasureBodeOffset(ref Offset))
                {
                    success = false;
                }
            }

            if (success)
            {
                CalibrationData.bodeOffset[0] = Offset[0];
                CalibrationData.bodeOffset[1] = Offset[1];

                // Applied to the meter only; the file copy is unchanged until
                // AcWriteCalibrationToFile is called.
                AcSetCalibrationData(CalibrationData);
            }
            return success;
        }

        public bool AcWriteCalibrationToFile()
        {
            return AcMeter.WriteCalibrationToFile();
        }

        public void AcInitializeScopeGainPhaseMeasurement()
        {
            AcDisableLowPassFilter();
            AcMeter.InitializeScopeGainPhaseMeasurement();
        }

        public void AcServoAmplitude(double DesiredAmplitude, int ServoInputIndex, double ErrorRatioLimit = 0.01)
        {
            // Closed-loop amplitude adjustment: up to 10 measurements, each adding the remaining
            // peak-to-peak error to the set amplitude; the waveform is left running on return.
            double error = 0;
            bool retVal = false;
            double amplitude = DesiredAmplitude;

            AcMeter.SetSignalAmplitude(amplitude, 0, 10.09);
            AcMeter.StartWaveForm(0);
            for (int i = 0; i < 10; i++)
            {
                AcMeter.ResetAverages();
                retVal = AcMeter.ExecuteGainPhaseMeasurement();
                if (retVal)
                {
                    double Vin = AcMeter.TestMagnitudePeakToPeak[(int)AcMeter.InputChannel];
                    double Vo = AcMeter.TestMagnitudePeakToPeak[(int)AcMeter.OutputChannel];

                    // ServoInputIndex 0 servos on the input channel, 1 on the output channel, and
                    // any other value on their sum.
                    switch (ServoInputIndex)
                    {
                        case 0:
                            error = DesiredAmplitude - Vin;
                            break;
                        case 1:
                            error = DesiredAmplitude - Vo;
                            break;
                        default:
                            error = DesiredAmplitude - (Vin + Vo);
                            break;
                    }
                    // Relative error, e.g. desired 1.0 and measured 0.8 give an error of 0.2 and a
                    // ratio of 0.2, above the 0.01 default, so the next amplitude is 1.2.
                    double errorRatio = Math.Abs(error / DesiredAmplitude);

                    if (errorRatio < ErrorRatioLimit)
                    {
                        break;
                    }
                    amplitude += error;
                    // The waveform is restarted after each amplitude change, so the next
                    // measurement runs at the new amplitude.
                    AcMeter.SetSignalAmplitude(amplitude, 0, 10.09);
                    AcMeter.StartWaveForm(0);
                }
                else
                {
                    // A failed trigger ends the loop and leaves the last amplitude set.
                    break;
                }

            }
        }

        public void AcSetCalibrationData(CalibrationDataClass CalibrationData)
        {
            AcMeter.SetCalibrationData(CalibrationData);
        }

        public void AcSetDCVoltage(uint Channel, double Voltage)
        {
            AcMeter.SetDcVoltage(Channel, Voltage);
        }


        public void AcSetGainAverageCount(int AverageCount)
        {
            AcMeter.SetGainAverageCount(AverageCount);
            // Setting the gain average also forces phase averaging to 1.
            AcMeter.SetPhaseAverageCount(1);
        }

        public void AcSetFFTAverageCount(int AverageCount)
        {
            AcMeter.SetFFTAverageCount(AverageCount);
        }

        public void AcSetFrequencies(double DesiredInjectionFrequency, double MaxAquisitionTime, int channel=0)
        {
            AcMeter.SetFrequencies(DesiredInjectionFrequency, MaxAquisitionTime, channel);
        }

        public void AcSetFrequencies(double DesiredInjectionFrequency, int CycleCount, int channel = 0)
        {
            AcMeter.SetFrequencies(DesiredInjectionFrequency, CycleCount, channel);
        }

        public void AcSetScopeFrequencies(double DisplayTime, double DesiredInjectionFrequency, bool IntegerCycleCount, int channel = 0)
        {
            // Scope timing overload of SetFrequencies, taking display time, frequency and whether
            // to use an integer cycle count.
            AcMeter.SetFrequencies(DisplayTime, DesiredInjectionFrequency, IntegerCycleCount, channel);
        }

        public void AcSetLCRFrequencies(double DisplayTime, double DesiredInjectionFrequency, bool IntegerCycleCount)
        {
            // Same as the scope version, but on the meter's LCR signal channel instead of a
            // caller-given channel.
            AcMeter.SetFrequencies(DisplayTime, DesiredInjectionFrequency, IntegerCycleCount, AcMeter.LCRSignalChannel);
        }

        public void AcSetInjectionAmplitude(double Amplitude, bool EnableFrequencyCompensation = true)
        {
            AcMeter.SetTransformerSignalAmplitude(Amplitude, EnableFrequencyCompensation);
        }

        public void AcSetInjectionFrequency(double Frequency)
        {
            AcMeter.SetSignalFrequency(Frequency, 0);
        }

        public void AcSetW1Amplitude(double Amplitude, bool EnableFrequencyCompensation = true)
        {
            AcMeter.SetW1SignalAmplitude(Amplitude, EnableFrequencyCompensation);
        }

        public void AcSetW1Offset(double offset)
        {
            AcMeter.SetW1SignalOffset(offset);
        }

        public void AcSetSampleFrequency(double SampleFrequency)
        {
            AcMeter.SetSampleFrequency(SampleFrequency);
        }

        public void AcSetupFFTSampling(double BinSize, int SampleSize)
        {
            // The sample size is set before the sample frequency is derived from the bin size.
            AcMeter.SetSampleSize(SampleSize);
            AcMeter.SetSampleFrequencyFromBinSize(BinSize);
        }

        public void AcSetSampleSize(int SampleSize)
        {
            AcMeter.SetSampleSize(SampleSize);
        }

        public void AcSetScopeSampleFrequency(double DisplayTime)
        {
            AcMeter.SetSampleFrequencyFromDisplayTime(DisplayTime);
        }

        public bool AcSetCurrentProbeDCCurrent(double Current)
        {
            return AcMeter.SetCurrentProbeDCCurrent(Current);
        }

        public void AcSetCurrentProbeTrigger(byte TriggerChannel, double TriggerLevel, double TriggerPosition, double TriggerAutoModeTimeout, byte TriggerSlope, bool AutoTrigger)
        {
            // TriggerMode is passed as 0 whichever way AutoTrigger is set. Auto trigger only
            // chooses the timeout, with 0 replaced by 0.1, and a non-auto trigger sends a timeout
            // of 0.
            byte TriggerMode = 0;
            double AutoTimeout = 0.0;
            if (AutoTrigger)
            {
                AutoTimeout = TriggerAutoModeTimeout;
                if (AutoTimeout == 0)
                {
                    AutoTimeout = 0.1;
                }
            }


            AcMeter.SetCurrentProbeTrigger(TriggerChannel, TriggerLevel, TriggerPosition, TriggerMode, TriggerSlope, AutoTimeout);
        }

        public void AcSetCurrentProbeTrigger(AcTriggerType Trigger)
        {
            // Same mapping as the byte overload: only AcTriggerMode.Auto carries a timeout, and a
            // zero timeout becomes 0.1.
            byte TriggerMode = 0;
            double AutoTimeout = 0.0;
            if (Trigger.Mode == AcTriggerMode.Auto)
            {
                AutoTimeout = Trigger.Timeout;
                if (AutoTimeout == 0)
                {
                    AutoTimeout = 0.1;
                }
            }

            double TriggerLevel = Trigger.Level;
            byte TriggerChannel = (byte)Trigger.Source;
            double TriggerPosition = Trigger.Delay;
            byte TriggerSlope = (byte)Trigger.Slope;

            AcMeter.SetCurrentProbeTrigger(TriggerChannel, TriggerLevel, TriggerPosition, TriggerMode, TriggerSlope, AutoTimeout);
        }

        public void AcSetTrigger(byte TriggerChannel, double TriggerLevel, double TriggerPosition, double TriggerAutoModeTimeout, byte TriggerSlope, bool AutoTrigger)
        {
            // Unlike the current-probe trigger, the level is multiplied by the meter's SampleGain,
            // e.g. 0.5 with a gain of 2 sends 1.0, and an auto timeout of 0 is sent unchanged.
            byte TriggerMode = 0;
            double AutoTimeout = 0.0;
            if (AutoTrigger)
            {
                AutoTimeout = TriggerAutoModeTimeout;
            }

            TriggerLevel *= AcMeter.SampleGain;

            AcMeter.SetTrigger(TriggerChannel, TriggerLevel, TriggerPosition, TriggerMode, TriggerSlope, AutoTimeout);
        }

        public void AcSetTrigger(AcTriggerType Trigger)
        {
            byte TriggerMode = 0;
            double AutoTimeout = 0.0;
            if (Trigger.Mode == AcTriggerMode.Auto)
            {
                AutoTimeout = Trigger.Timeout;
            }

            // Level is scaled by SampleGain here as in the byte overload; the remaining fields are
            // cast to the meter's byte arguments.
            double TriggerLevel = Trigger.Level * AcMeter.SampleGain;
            byte TriggerChannel = (byte)Trigger.Source;
            double TriggerPosition = Trigger.Delay;
            byte TriggerSlope = (byte)Trigger.Slope;

            AcMeter.SetTrigger(TriggerChannel, TriggerLevel, TriggerPosition, TriggerMode, TriggerSlope, AutoTimeout);
        }

        public void AcSetupScopeGainPhaseMeasurement(double displayTime, double desiredInjectionFrequency, double peakToPeakAmplitude, bool useTransformer)
        {
            // Stores the frequency, sets the amplitude with frequency compensation through the
            // transformer or W1 path, and then sets scope timing with an integer cycle count on
            // channel 0.
            AcMeter.ActualSignalFrequency = desiredInjectionFrequency;

            if (useTransformer)
            {
                AcSetInjectionAmplitude(peakToPeakAmplitude, true);
            }
            else
            {
                AcSetW1Amplitude(peakToPeakAmplitude, true);
            }
            AcSetScopeFrequencies(displayTime, desiredInjectionFrequency, true, 0);
        }

        public void AcSetupGainPhaseMeasurement(double desiredInjectionFrequency, double maxAquisitionTime, double peakToPeakAmplitude, bool useTransformer)
        {
            // Same as the scope setup, except that sampling is set from a maximum acquisition time
            // instead of a display time.
            AcMeter.ActualSignalFrequency = desiredInjectionFrequency;

            if (useTransformer)
            {
                AcSetInjectionAmplitude(peakToPeakAmplitude, true);
            }
            else
            {
                AcSetW1Amplitude(peakToPeakAmplitude, true);
            }
            AcSetFrequencies(desiredInjectionFrequency, maxAquisitionTime, 0);
        }

        public void AcStartInjectionWaveform()
        {
            AcMeter.StartWaveForm(0);
        }

        public void AcStartLCRWaveform()
        {
            AcMeter.StartLCRWaveForm();
        }

        public void AcStopInjectionWaveform()
        {
            AcMeter.StopWaveForm(0);
        }

        public void AcStopLCRWaveform()
        {
            AcMeter.StopLCRWaveForm();
        }

        public void AcStopCurrentWaveform()
        {
            // Stops the probe current waveform and sets its AC current to 0.
            AcMeter.StopCurrentWaveform();
            AcMeter.CurrentProbeACCurrent = 0;
        }

        public void CheckConnections()
        {

            // Compares the current meter, mother-board and probe states with the flags from the
            // previous call, and raises a connect or disconnect event only when a state has
            // changed.
            EventArgs e = new EventArgs();

            // DigitalIO is captured before the connection check and written back afterwards if the
            // check changed it.
            uint previousDigitalIO = AcMeter.DigitalIO;

            AcMeter.CheckConnection();
            AcMeter.ScopeID = 0;

            if (AcMeter.Connected)
            {
                if (!_AcMeterPreviouslyConnected)
                {
                    InitializeAcMeter(); // do this anytime the meter is connecting
                    // The connect event also requires the meter to still report connected after
                    // initialization. The previous flag is set true either way, so initialization
                    // is not repeated until the meter has disconnected.
                    if (AcMeterConnected)
                    {
                        OnAcMeterConnect?.Invoke(this, e);
                    }
                }
                _AcMeterPreviouslyConnected = true;
            }
            else
            {
                if (_AcMeterPreviouslyConnected)
                {
                    OnAcMeterDisconnect?.Invoke(this, e);
                }
                _AcMeterPreviouslyConnected = false;
            }

            if (AcMotherBoardConnected)
            {
                if (!_AcMotherBoardPreviouslyConnected)
                {
                    OnAcMotherBoardConnect?.Invoke(this, e);
                }
                _AcMotherBoardPreviouslyConnected = true;
            }
            else
            {
                if (_AcMotherBoardPreviouslyConnected)
                {
                    OnAcMotherBoardDisconnect?.Invoke(this, e);
                }
                _AcMotherBoardPreviouslyConnected = false;
            }

            // The probe ID is re-read on every call, so CurrentProbeConnected reflects the probe
            // present now.
            AcMeter.ReadProbeID();
            if (AcMeter.CurrentProbeConnected)
            {
                if (!_AcProbePreviouslyConnected)
                {
                    OnAcProbeConnect?.Invoke(this, e);
                }
                _AcProbePreviouslyConnected = true;
            }
            else
            {
                if (_AcProbePreviouslyConnected)
                {
                    OnAcProbeDisconnect?.Invoke(this, e);
                }
                _AcProbePreviouslyConnected = false;
            }
            
            if(previousDigitalIO != AcMeter.DigitalIO)
            {
                AcMeter.SetDigitalIOOutput(previousDigitalIO);
            }
        }

        public string DoubleToEngineering(double number, short significantDigits = 3, string units = "")
        {
            // Formats the number with the given significant digits and units through MiviVo.
            return MiviVo.DoubleToEngineeringString(number, significantDigits, units, true, 0.000000000000000000000001);
        }

        public double DoubleToDb(double number)
        {
            return MiviVo.DoubleToDb(number);
        }
        #endregion
    }
}
