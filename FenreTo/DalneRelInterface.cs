/*
 * Drives a two-channel measurement instrument through a shared abstract base: it holds the
 * settings, one FFT analyzer per sampled channel and the sweep results, and leaves all hardware
 * access to a derived class through the abstract members. In a gain/phase sweep, one of the
 * SetFrequencies or SetSampleFrequency helpers first picks the sample and signal frequencies. The
 * derived class then fills the FFT buffers, RunFft turns each bin into an averaged output/input
 * gain and phase, and AddSampleToSweepData stores the test bin in SweepData, which the margin and
 * interpolation routines read. For the current probe, ReadProbeID loads limits and FET tables that
 * the SetupOK checks compare with measured temperature and output voltage, recording failures in
 * the shared _error fields. Calibration is kept as XML, keyed by serial number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Globalization;
using RenleRo;
using ZalvoRio;

namespace FenreTo
{
    /// <summary>
    /// A derived class supplies sizes, limits, channel indices and hardware actions. The shared
    /// code here reads ActualSampleFrequency, _aquisitionTime and the related fields right after
    /// calling SetSampleFrequency or SetSignalFrequency, so those overrides have to leave the
    /// achieved values in the protected fields. Otherwise the display-time loops below never end
    /// and the integer-cycle rounding works on stale numbers.
    /// </summary>
    public abstract class DalneRelInterface
    {
        /// <summary>
        /// Builds one RLFFT per sampled channel with a Hann window, the current sample size (4096
        /// by default) and an averaging depth of 32, which stays until SetFFTAverageCount replaces
        /// it. SampleChannelCount is an abstract property read here, inside the base constructor.
        /// Its override therefore runs before the derived constructor body and must return a value
        /// that does not depend on that body. Every list is created here, so none of them is null
        /// afterwards.
        /// </summary>
        protected DalneRelInterface()
        {
            
            fft = new List<RLFFT>();
            for (int bufferIndex = 0; bufferIndex < SampleChannelCount; bufferIndex++)
            {
                fft.Add(new RLFFT());
                fft[bufferIndex].SampleSize = SampleSize;
                fft[bufferIndex].Window = RLFFT.WindowType.Hann;
                fft[bufferIndex].AverageSize = 32;
            }
            // The gain average uses _gainAverageCount (16). The phase window starts at 1, matching
            // the default _phaseAverageCount, until SetGainAverageCount or SetPhaseAverageCount
            // change either of them.
            BodeGain = new ListMovingAverage(_gainAverageCount);
            BodePhase = new ListMovingAverage(_gainAverageCount);
            BodePhase.WindowSize = 1;
            SortedMagnitudeList = new List<MagnitudeData>();
            SweepData = new List<BodeDataType>();
            SwitchingAliasedFrequencies = new List<double>();
            EmulationList = new List<BodeDataType>();
            MaximumDCCurrentList = new List<RLPoint>();
            ThermalImpedanceList = new List<RLPoint>();
            CalibrationData = new CalibrationDataClass();
        }
        

        /// <summary>
        /// Indexed by channel number. InputChannel and OutputChannel select entries for the
        /// gain/phase maths, while Ripple, the Test* properties and AddSampleToSweepData index
        /// entries 0 and 1 directly, so at least two channels are assumed.
        /// </summary>
        public List<RLFFT> fft;
        
        /// <summary>
        /// Indexed by BoardID in MotherBoardConnected. The ID is four bits wide (0–15), so the
        /// length check there skips IDs 8 and above, and ID 7 is rejected before the lookup.
        /// </summary>
        public string[] AcBoardNames = new string[] { "LB3031A", "RL1201", "RL1202", "RL1203", "N/A", "N/A", "N/A", "Mother Board?" };

        protected const int TriggerSlopeRise = 0;
        public const int TriggerSlopeFall = 1;
        public const int TriggerSlopeEdge = 2;

        /// <summary>
        /// Stored in _configuration by SetBodeIO (gain/phase) and SetCurrentSourceIO (transient).
        /// </summary>
        public const int ConfigurationGainPhase = 0;
        public const int ConfigurationTransient = 1;

        public const int cAnalogDiscovery2 = 0;
        public const int cM2K = 1;

        /// <summary>
        /// Codes written to _errorNumber. The probe check methods below set only 6, 7 or 8, each
        /// together with the matching description string.
        /// </summary>
        public const int ErrorNone = 0;
        public const int ErrorUnknown = 1;

        public const int ErrorApiLockTimeout = 2;
        public const int ErrorAlreadyOpened = 3;
        public const int ErrorNotSupported = 4;

        public const int ErrorMissingTrigger = 5;
        public const int ErrorOverTemperature = 6;
        public const int ErrorMaximumDcSoaExceeded = 7;
        public const int ErrorMaximumTransientSoaExceeded = 8;
        public const int ErrorNotConnected = 9;

        public const int ErrorInvalidParameter0 = 16;
        public const int ErrorInvalidParameter1 = 17;
        public const int ErrorInvalidParameter2 = 18;
        public const int ErrorInvalidParameter3 = 19;
        public const int ErrorInvalidParameter4 = 20;

        public const string ErrorStringMissingTrigger = "Missing Trigger";
        public const string ErrorStringMaximumDcSoaExceeded = "Maximum DC SOA Exceeded";
        public const string ErrorStringMaximumTransientSoaExceeded = "Maximum Transient SOA Exceeded";
        public const string ErrorStringMaximumTemperatureExceeded = "Maximum Temperature Exceeded";

        public double[] CurrentSourceMinVoltageMultipliers = { 1.0, 1.0, 1.0 };
        /// <summary>
        /// File name only. Both calibration methods place it in a DalneRel folder under the user's
        /// local application data.
        /// </summary>
        public string CalibrationXMLFileName = "DalneRelCalibration.xml";

        /// <summary>
        /// Achieved sample frequency, as opposed to _desiredSampleFrequency. BuildTimeArray,
        /// UpdateSampleParameters and the integer-cycle rounding all work from this value.
        /// </summary>
        protected double _actualSampleFrequency = 10.0E3;
        protected double _actualSignalAmplitude = 0.100;
        protected double _actualSignalFrequency = 1.0E3;
        /// <summary>
        /// Record length in seconds. UpdateSampleParameters recomputes it as _sampleSize /
        /// _actualSampleFrequency, and the display-time loops compare it after every
        /// SetSampleFrequency call.
        /// </summary>
        protected double _aquisitionTime = 10.0E-3;
        protected bool _autoTrigger = false;
        protected uint _boardID = 0;
        protected double _binSize = 1.0;
        protected byte _configuration = ConfigurationGainPhase;
        protected bool _connected = false;
        protected double _currentMonitorGain = 3.0;
        protected double _currentProbeCorrection = 1.0;
        protected string _currentProbeName = "50A";
        protected double _currentProbeDcSetValue = 0.0;
        protected double _currentProbeDCMeasuredValue = 0.0;
        protected double _currentProbeACMeasuredValue = 0.0;
        protected double _currentProbeDCOffset = 0.0;
        protected bool _currentProbeConnected = false;
        protected double _currentProbeTemperature = 0.0;
        /// <summary>
        /// Probe temperature limit used by every setup check and by
        /// MeasureProbeDCVoltageCurrentTemperature. _currentProbeMaxSOATemperature (150) is the
        /// separate ceiling for temperature plus the computed transient rise.
        /// </summary>
        protected double _currentProbeMaxTemperature = 70.0;
        protected bool _currentProbeError = false;
        protected double _currentProbeMaxSOATemperature = 150.0;
        /// <summary>
        /// DC power caps per probe. CalculateMaxProbeDCCurrent picks the fan value when
        /// FanConnected is true. CurrentProbeImpedanceSetupOK always compares against the no-fan
        /// value.
        /// </summary>
        protected double _currentProbeMaxDCPower = 8.0;
        protected double _currentProbeMaxDCPowerWithFan = 12.0;
        protected double _currentProbeMinDCVoltage = 0.7;
        protected int _currentSourceCount = 3;
        protected double _cycleCount = 4.0;
        protected double _defaultSignalAmplitude = 0.200;
        protected double _defaultMinimumSignalAmplitude = 0.010;
        protected double _defaultSignalFrequency = 1.0E3;
        protected double _desiredSampleFrequency = 10.0E3;
        protected double _desiredSignalFrequency = 1.0E3;
        protected double _desiredSignalAmplitude = 100.0E-3;
        protected int _deviceCount = 0;
        /// <summary>
        /// Mask passed to SetDigitalIOEnable by the Set*IO methods. It covers bits 0–11, while
        /// ReadID takes the board ID from bits 12–15.
        /// </summary>
        protected uint _digitalIOEnable = 0x0FFF;
        /// <summary>
        /// Cached copy of the digital output word. Every Set*IO and SetProbeEnables method edits
        /// this field and then writes the whole word, so it has to mirror what was last sent.
        /// </summary>
        protected uint _digitalIO = 0;
        protected string _deviceName = "";
        protected bool _error = false;
        protected int _errorNumber = 0;
        protected string _errorDescription = "";
        protected bool _fanConnected = false;
        protected int _fftAverageCount = 16;
        protected double _filterCutoffFrequency = 20E6;
        protected bool _filterEnabled = false;
        protected int _gainAverageCount = 16;
        protected double _impedanceMaxCurrent = 0.0;
        protected byte _lcrChannel = 0;
        protected double _maxInjectionAmplitude = 0.5;
        protected double _maxW1Amplitude = 5.0;
        protected double _maxProbeImpedanceCurrent = 5.0;
        protected double _maxProbeCurrent = 15.0;
        protected double _maxProbeDcCurrent = 10.0;
        protected int _minCyclesPerSample = 8;
        protected double _minProbeCurrent = 0.1;
        protected double _minDCProbeCurrent = 0.3;
        protected double _minProbeRiseTime = 0.2E-6;
        protected double _minProbeFallTime = 0.2E-6;
        protected int _minSamplesPerCycle = 16;
        protected double _maxProbeP2T = 8.0;
        protected double _maxProbePower = 12.0;
        protected double _maxSenseResistorVoltage = 0.250;
        protected double _minSenseResistorVoltage = 0.002;
        protected uint _minTriggerTimeout = 500;
        protected string _motherBoardDescription = "";
        protected double _noiseFloor = 0.001;
        protected int _phaseAverageCount = 1;
        protected bool _phaseCorrectionEnabled = true;
        protected int _outputSampleSize = 4096;
        protected double _outputVoltage = 0.0;
        /// <summary>
        /// Has no initializer, so it is 0 until a derived class assigns it.
        /// CalculateIntegerCycleCountFrequecies requests OverSampleRatio times the signal
        /// frequency.
        /// </summary>
        protected int _overSampleRatio;
        /// <summary>
        /// Two-element buffer that the Ripple getter overwrites on each read, one entry per
        /// channel.
        /// </summary>
        protected double[] _ripple = new double[2];
        protected int _sampleSize = 4096;
        protected bool _sampleInProgress = false;
        protected int _samplesPerCycle = 1;
        protected double _sampleFrequency = 10.0E3;
        /// <summary>
        /// Same factor as _signalGeneratorGain1. SignalAmplitude stores values multiplied by that
        /// factor, and the abstract SetSignalAmplitude defaults its gain parameter to it.
        /// </summary>
        protected double _sampleGain = 10.09;
        protected double _senseResistor = 10.0E-3;
        protected uint _scopeID = 0;
        protected double _signalAmplitude = 1.0E-3;
        protected double _signalFrequency = 1.0E3;
        protected string _serialNumber = "";
        protected const double _signalGeneratorGain1 = 10.09;
        protected string _softwareVersion = "";
        protected bool _suppliesOn = false;
        protected int _sweepNumber = 0;
        protected double _switchingFrequency = 0;
        /// <summary>
        /// Index of the FFT bin that holds the test signal. UpdateSampleParameters derives it, and
        /// the Test* properties and AddSampleToSweepData read it.
        /// </summary>
        protected int _testBin = 1;
        /// <summary>
        /// Time constants of single-pole roll-offs. SetTransformerSignalAmplitude and
        /// SetW1SignalAmplitude boost the requested amplitude by sqrt(1 + (2·π·f·τ)²) using these
        /// values.
        /// </summary>
        protected double _transformerSignalPole = 2.6E-8;
        /// <summary>
        /// With the defaults, 0.25 ms pulses at 0.1 duty cycle give TransientOffTime = 0.25 ms ×
        /// (1/0.1 − 1) = 2.25 ms.
        /// </summary>
        protected double _transientDutyCycle = 0.1;
        protected int _transientPulseCount = 1;
        protected double _transientPulseWidth = 0.250E-3;
        protected double _transientStartCurrent = 0.0;
        protected double _transientStopCurrent = 0.0;
        protected double _transientLowTime = 0.2;
        protected double _transientTimeOffset = 0.0;
        protected byte _triggerChannel = 0;
        protected double _triggerLevel = 0.0;
        protected double _triggerPosition = 0.0;
        protected byte _triggerCondition = 0;
        protected byte _triggerType = 0;
        protected double _triggerAutoTimeout = 0.0;
        protected double _triggerDelay = 0.0;
        protected double _vMinus = 0.0;
        protected double _vPlus = 0.0;
        protected double _voutGain = 4.0;
        protected double _w1Offset = 0.0;
        protected double _w1SignalPole = 2.6E-8;
        protected double _w2Offset = -1.0;
        protected RLFFT.WindowType _windowIndex = RLFFT.WindowType.Hann;

        
        /// <summary>
        /// Moving averages over whole per-bin lists produced by RunFft. Their Average lists are
        /// exposed as GainList and PhaseList and are indexed by FFT bin.
        /// </summary>
        private ListMovingAverage BodeGain;
        private ListMovingAverage BodePhase;

        
        private List<double> phaseList;
        private List<double> magList;

        /// <summary>
        /// Scratch list rebuilt on every CalculateSortedMagnitudeList call. FindMaximumSignal
        /// leaves it holding channel 1's data, and FindMaximumSignalWithLimits rebuilds it for its
        /// own channel.
        /// </summary>
        public List<MagnitudeData> SortedMagnitudeList;
        /// <summary>
        /// One entry per measured sweep point, added by AddSampleToSweepData. The margin and
        /// FindClosestGainPhase routines interpolate between consecutive entries, so points need to
        /// be added in ascending frequency.
        /// </summary>
        public List<BodeDataType> SweepData;
        public List<double> SwitchingAliasedFrequencies;

        /// <summary>
        /// Read only by GetEmulationData. That method scans forward, so entries must be grouped by
        /// SweepNumber and sorted by frequency within each group.
        /// </summary>
        private List<BodeDataType> EmulationList;
        /// <summary>
        /// Pairs of probe voltage (X) and allowed FET DC current (Y), loaded by SetPSMN9R830MLC or
        /// SetPSMN4R430MLC. While the list is empty, CalculateMaximumProbeFetDcCurrent returns 0.
        /// </summary>
        public List<RLPoint> MaximumDCCurrentList;
        /// <summary>
        /// Pairs of time (X) and thermal impedance (Y) for the selected FET. The transient checks
        /// pass them to the temperature-rise calculations.
        /// </summary>
        public List<RLPoint> ThermalImpedanceList;
        public CalibrationDataClass CalibrationData;

        #region "Inherited classes"
        
        /// <summary>
        /// Hardware limits and sizes. MaxSampleFrequency is the cap applied by every
        /// sample-frequency helper below, and MaxSampleFrequency / n is the grid that
        /// CalculateSampleFrequencyFromAquisitionTime snaps to.
        /// </summary>
        public abstract int DCInputSampleSize { get; }
        public abstract int GainPhaseSampleSize { get; }
        public abstract int ScopeSampleSize { get; }
        public abstract byte InputChannel { get; }
        public abstract int MaxInputSampleSize { get; }
        public abstract int MaxOutputSampleSize { get; }
        public abstract double MaxSampleFrequency { get; }
        public abstract double MaxOutputSampleFrequency { get; }
        public abstract double MaxSampleAmplitude { get; }
        public abstract double MaxSignalAmplitude1 { get; }
        public abstract double MaxSignalAmplitude2 { get; }
        public abstract double MaxSignalFrequency { get; }
        public abstract double MaxVPlus { get; }
        public abstract double MaxVMinus { get; }
        public abstract int MinSampleSize { get; }
        public abstract int MinOutputSampleSize { get; }
        public abstract double MinSignalFrequency { get; }
        public abstract byte OutputChannel { get; }
        /// <summary>
        /// Read in the base constructor to size the fft list, so the override must already work at
        /// that point.
        /// </summary>
        public abstract int SampleChannelCount { get; }
        public abstract int SignalChannelCount { get; }
        public abstract double SignalGeneratorPole { get; }
        public abstract int TransientInputSampleSize { get; }
        public abstract double Vdd { get; }
        public abstract double Vee { get; }

        public abstract void AbortMeasurement();

        public abstract bool CheckConnection();

        public abstract void Disconnect();

        public abstract void DisableOutput();

        public abstract void EnableOutput();

        public abstract bool ExecuteGainPhaseMeasurement();

        public abstract bool ExecuteLCRMeasurement();

        public abstract bool ExecuteImpedanceMeasurement(bool startCurrentWaveForm, bool stopCurrentWaveForm);

        public abstract bool ExecuteTransientMeasurement();

        public abstract CalibrationDataClass GetCalibrationData();

        public abstract List<double> GetClosestSampleFrequencies(double desiredSampleFrequency);

        public abstract void GetDeviceInfo();

        public abstract bool GetConnectionError();

        public abstract double GetMinimumProbeCurrent(double maxCurrent);

        public abstract double GetProbeIDVoltage();

        public abstract void InitializeProbeDCCurrentMeasurement();

        public abstract void InitializeProbeIDMeasurement();

        public abstract void InitializeProbeVoutTempMeasurement();

        public abstract void InitializeGainPhaseMeasurement();

        public abstract void InitializeScopeGainPhaseMeasurement();

        public abstract void InitializeLCRMeasurement();

        public abstract void InitializeImpedanceMeasurement();

        public abstract void InitializeMeter();

        public abstract void InitializeTransientMeasurement();

        public abstract bool MeasureProbeDCCurrent();

        public abstract bool MeasureProbeVoltageAndTemperature();

        public abstract bool MeasureBodeOffset(ref double[] Voltage);

        public abstract bool MeasureTransientOffset(ref double[] Voltage);

        public abstract bool Ping();

        public abstract void ResetDigitalIO();

        public abstract bool SetCalibrationData(CalibrationDataClass cd);

        public abstract uint ReadDigitalIO();

        public abstract bool RunSelfCalibration(bool calibrateADC, bool calibrateDAC);

        public abstract bool SampleData(double DataMultiplier0 = 1, double DataMultiplier1 = 1,
            long Timeout = 3000, double offset0 = 0, double offset1 = 0, uint SampleSize = 4096, double StartTime = 0);

        public abstract void SetDcVoltage(uint Channel, double Voltage);

        public abstract void SetDigitalIOEnable(uint OutputEnable);

        public abstract void SetDigitalIOOutput(uint OutputData);

        public abstract bool SetCurrentProbeDCCurrent(double current);

        public abstract void SetCurrentProbeTrigger(byte triggerChannel, double triggerLevel, double triggerPosition,
            byte triggerType, byte triggerCondition, double triggerAutoTimeout);

        /// <summary>
        /// The default gain matches _signalGeneratorGain1. SetW1SignalAmplitude passes 1.0 instead,
        /// and SetTransformerSignalAmplitude passes the 10.09 factor explicitly.
        /// </summary>
        public abstract void SetSignalAmplitude(double signalAmplitude, int channel = 0, double gain = 10.090);

        public abstract void SetSignalOffset(double offset, int channel = 0);

        public abstract void SetSignalFrequency(double signalFrequency, int channel = 0);

        /// <summary>
        /// Callers in this class read ActualSampleFrequency and _aquisitionTime immediately
        /// afterwards, so an implementation must refresh them; see UpdateSampleParameters.
        /// </summary>
        public abstract void SetSampleFrequency(double sampleFrequency);

        public abstract void SetSampleSize(int sampleSize);

        public abstract void SetOutputSampleSize(int sampleSize);

        public abstract void SetSuppliesOff();

        public abstract void SetSuppliesOn(double vPlus, double vMinus);

        public abstract void SetupTransientMeasurement(double current1, double current2, double pulseWidth,
            int pulseCount, double dutyCycle, double riseTime, double fallTime, double aquistionTime,
            byte triggerCondition, byte triggerChannel, byte triggerMode, double triggerVoltage, double triggerDelay);

        public abstract bool SetupPwlTransientMeasurement(List<RLPoint> pwlList, double aquistionTime,
            byte triggerCondition, byte triggerChannel, byte triggerMode, double triggerVoltage, double triggerDelay);

        public abstract void SetupImpedanceMeasurement(double frequency, double pkToPkCurrentAmplitude);

        public abstract void SetTrigger(byte triggerChannel, double triggerLevel, double triggerPosition,
            byte triggerType, byte triggerCondition, double triggerAutoTimeout);

        public abstract void StartAquisition();

        public abstract void StartWaveForm(byte channel = 0);

        public abstract void StartLCRWaveForm();

        public abstract void StopAquisition();

        public abstract void StopLCRWaveForm();

        public abstract void StopWaveForm(byte channel = 0);
        public abstract void StopCurrentWaveform();
        public abstract void ZeroDCCurrent();

        #endregion

        #region "Public Properties"
        public double ActualSampleFrequency
        {
            get { return _actualSampleFrequency; }
            set { _actualSampleFrequency = value; }
        }

        public double ActualSignalFrequency
        {
            get { return _actualSignalFrequency; }
            set { _actualSignalFrequency = value; }
        }

        public double AquisitionTime { get { return _aquisitionTime; } }

        public bool AutoTrigger { get { return _autoTrigger; } }

        public double DefaultSignalAmpitude { get { return _defaultSignalAmplitude; } }

        public double DefaultMinimumSignalAmpitude { get { return _defaultMinimumSignalAmplitude; } }

        public double DefaultSignalFrequency { get { return _defaultSignalFrequency; } }

        public double DesiredSampleFrequency { get { return _desiredSampleFrequency; } }

        public double DesiredSignalFrequency { get { return _desiredSignalFrequency; } }

        public uint DigitalIO { get { return _digitalIO; } }

        public uint DigitalIOEnable { get { return _digitalIOEnable; } }

        public double BinSize { get { return _binSize; } }

        public uint BoardID { get { return _boardID; } }

        public bool Connected { get { return _connected; } }

        public double CycleCount { get { return _cycleCount; } }

        public bool CurrentProbeConnected { get { return _currentProbeConnected; } }

        public double CurrentProbeCorrection { get { return _currentProbeCorrection; } }

        public double CurrentProbeTemperature { get { return _currentProbeTemperature; } }

        public double CurrentProbeMaxTemperature { get { return _currentProbeMaxTemperature; } }

        public double CurrentProbeDCCurrent
        {
            get { return _currentProbeDCMeasuredValue; }
            set { _currentProbeDCMeasuredValue = value; }
        }

        public double CurrentProbeACCurrent
        {
            get { return _currentProbeACMeasuredValue; }
            set { _currentProbeACMeasuredValue = value; }
        }

        public double CurrentProbeMaxDCPower { get { return _currentProbeMaxDCPower; } }

        public double CurrentProbeMaxDCPowerWithFan { get { return _currentProbeMaxDCPowerWithFan; } }

        public bool CurrentProbeError { get { return _currentProbeError; } }

        public int DeviceCount { get { return _deviceCount; } }

        public bool Error { get { return _error; } }

        public int ErrorNumber { get { return _errorNumber; } }

        public string ErrorDescription { get { return _errorDescription; } }

        public double CurrentMonitorGain { get { return _currentMonitorGain; } }

        public string CurrentProbeName { get { return _currentProbeName; } }

        public string DeviceName { get { return _deviceName; } }

        public bool FanConnected
        {
            get { return _fanConnected; }
            set { _fanConnected = value; }
        }

        public double FilterCutoffFrequency { get { return _filterCutoffFrequency; } }

        public bool FilterEnabled { get { return _filterEnabled; } }

        public int FFTAverageCount { get { return _fftAverageCount; } }

        /// <summary>
        /// Bin frequencies from channel 0 only. CalculateSortedMagnitudeList uses them for every
        /// channel, so all channels must share the same sample frequency and size.
        /// </summary>
        public List<double> Frequencies { get { return fft[0].Frequency; } }

        public int GainAverageCount { get { return _gainAverageCount; } }

        public List<double> GainList { get { return BodeGain.Average; } }

        public byte LCRSignalChannel { get { return _lcrChannel; } }

        /// <summary>
        /// With the defaults this is 1.2 × (0.250 V × 10.000) = 3.0 V.
        /// </summary>
        public double MaxCurrentDACVoltage { get { return 1.2 * MaxSenseResistorDACVoltage; } }

        public double MaxInjectionAmplitude { get { return _maxInjectionAmplitude; } }

        public double MaxW1Amplitude { get { return _maxW1Amplitude; } }

        public double MaxProbeCurrent { get { return _maxProbeCurrent; } }

        public double MaxProbeDcCurrent { get { return _maxProbeDcCurrent; } }

        public double MaxProbeImpedanceCurrent { get { return _maxProbeImpedanceCurrent; } }

        public double MaxProbePower { get { return _maxProbePower; } }

        public double MaxProbeP2T { get { return _maxProbeP2T; } }

        /// <summary>
        /// Sense-resistor voltage limit scaled by the fixed second generator gain: 0.250 V × 10 =
        /// 2.5 V with the defaults.
        /// </summary>
        public double MaxSenseResistorDACVoltage { get { return MaxSenseResistorVoltage * SignalGeneratorGain2; } }

        public double MaxSenseResistorVoltage { get { return _maxSenseResistorVoltage; } }

        public int MinCyclesPerSample { get { return _minCyclesPerSample; } }

        public double MinProbeCurrent { get { return _minProbeCurrent; } }

        public double MinDcProbeCurrent { get { return _minDCProbeCurrent; } }

        public double MinProbeFallTime { get { return _minProbeFallTime; } }

        public double MinProbeRiseTime { get { return _minProbeRiseTime; } }

        public int MinSamplesPerCycle { get { return _minSamplesPerCycle; } }

        public double MinSenseResistorVoltage { get { return _minSenseResistorVoltage; } }

        public uint MinTriggerTimeout
        {
            get { return _minTriggerTimeout; }
            set { _minTriggerTimeout = value; }
        }

        public string MotherBoardDescription { get { return _motherBoardDescription; } }

        public double NoiseFloor { get { return _noiseFloor; } }

        public double SwitchingFrequency
        {
            get { return _switchingFrequency; }
            set { _switchingFrequency = value; }
        }

        public int OverSampleRatio { get { return _overSampleRatio; } }

        public double OutputVoltage { get { return _outputVoltage; } }

        public int OutputSampleSize { get { return _outputSampleSize; } }

        public int PhaseAverageCount { get { return _phaseAverageCount; } }

        public bool PhaseCorrectionEnabled { get { return _phaseCorrectionEnabled; } }

        public List<double> PhaseList { get { return BodePhase.Average; } }

        public int SweepNumber
        {
            get { return _sweepNumber; }
            set { _sweepNumber = value; }
        }

        /// <summary>
        /// Computes max minus min average for channels 0 and 1 from the last CalculateRipple call.
        /// It returns the same array instance each time, so an array assigned through the setter is
        /// overwritten on the next read.
        /// </summary>
        public double[] Ripple
        {
            get
            {
                _ripple[0] = fft[0].MaxAverage - fft[0].MinAverage;
                _ripple[1] = fft[1].MaxAverage - fft[1].MinAverage;
                return _ripple;
            }
            set { _ripple = value; }
        }

        public string SerialNumber { get { return _serialNumber; } }

        public double SenseResistor
        {
            get { return _senseResistor; }
            set { _senseResistor = value; }
        }

        public double SampleFrequency
        {
            get { return _sampleFrequency; }
            set { _sampleFrequency = value; }
        }

        public double SampleGain { get { return _sampleGain; } }

        public bool SampleInProgress { get { return _sampleInProgress; } }

        public uint ScopeID
        {
            get { return _scopeID; }
            set { _scopeID = value; }
        }

        public double SignalGeneratorGain2 { get { return 10.000; } }

        public double SignalGeneratorGain1 { get { return _signalGeneratorGain1; } }

        public int SamplesPerCycle { get { return _samplesPerCycle; } }

        public int SampleSize { get { return _sampleSize; } }

        /// <summary>
        /// The field holds the amplitude after the generator gain. Setting 0.1 stores 1.009 and
        /// reading returns 0.1 again. The field default of 1.0E-3 reads back as about 9.9E-5.
        /// </summary>
        public double SignalAmplitude
        {
            get { return _signalAmplitude / _signalGeneratorGain1; }
            set { _signalAmplitude = value * _signalGeneratorGain1; }
        }

        public double SignalFrequency
        {
            get { return _signalFrequency; }
            set { _signalFrequency = value; }
        }

        public string SoftwareVersion { get { return _softwareVersion; } }

        public bool SuppliesOn { get { return _suppliesOn; } }

        public int TestBin { get { return _testBin; } }

        /// <summary>
        /// Averaged FFT magnitudes at _testBin for channels 0 and 1. The initial 1.0 values are
        /// always overwritten, and a _testBin beyond the average list's length throws.
        /// </summary>
        public double[] TestMagnitude
        {
            get
            {
                double[] mag = { 1.0, 1.0 };
                mag[0] = fft[0].FFTMagnitudeAverage.Average[_testBin];
                mag[1] = fft[1].FFTMagnitudeAverage.Average[_testBin];
                return mag;
            }
        }

        public double[] TestFFTPhase
        {
            get
            {
                double[] mag = { 1.0, 1.0 };
                mag[0] = fft[0].FFTPhase[_testBin];
                mag[1] = fft[1].FFTPhase[_testBin];
                return mag;
            }
        }

        /// <summary>
        /// Twice the averaged bin magnitude, so a bin magnitude of 0.05 reports 0.1 peak to peak.
        /// </summary>
        public double[] TestMagnitudePeakToPeak
        {
            get
            {
                double[] mag = { 1.0, 1.0 };
                mag[0] = 2.0 * fft[0].FFTMagnitudeAverage.Average[_testBin];
                mag[1] = 2.0 * fft[1].FFTMagnitudeAverage.Average[_testBin];
                return mag;
            }
        }

        public double TestGain { get { return GainList[_testBin]; } }

        /// <summary>
        /// Channel 0 magnitude divided by channel 1 magnitude at the test bin. A zero channel 1
        /// magnitude gives an infinite or NaN result from the double division.
        /// </summary>
        public double TestImpedance
        {
            get { return fft[0].FFTMagnitudeAverage.Average[_testBin] / fft[1].FFTMagnitudeAverage.Average[_testBin]; }
        }

        public double TestPhase { get { return PhaseList[_testBin]; } }

        /// <summary>
        /// Channel 1 phase minus channel 0 phase, plus π, before conversion. Equal channel phases
        /// therefore come out as a half turn rather than zero.
        /// </summary>
        public double TestImpedancePhase
        {
            get
            {
                double phase = fft[1].FFTPhase[_testBin] - fft[0].FFTPhase[_testBin] + Math.PI;
                phase = MiviVo.RadiansToDegrees(phase, true);
                return phase;
            }
        }

        /// <summary>
        /// Off time from pulse width and duty cycle: width × (1/duty − 1). A duty of 1 gives 0, and
        /// a duty of 0 gives infinity.
        /// </summary>
        public double TransientOffTime { get { return _transientPulseWidth * ((1.0 / _transientDutyCycle) - 1.0); } }

        public double TransientPulseDutyCycle { get { return _transientDutyCycle; } }

        public double TransientPulseWidth { get { return _transientPulseWidth; } }

        public int TransientPulseCount { get { return _transientPulseCount; } }

        public double TriggerPosition { get { return _triggerPosition; } }

        public double TriggerAutoTimeout { get { return _triggerAutoTimeout; } }

        public double VoutGain { get { return _voutGain; } }

        public RLFFT.WindowType WindowIndex { get { return _windowIndex; } }

        #endregion 

        #region "Public Methods"

        /// <summary>
        /// Records the current test bin as one sweep point: averaged gain in dB, phase, and both
        /// channel magnitudes in dB. Input is taken from fft[1] and Output from fft[0] directly,
        /// not through InputChannel/OutputChannel. Call it after RunFft and after TestBin and
        /// BinSize have been updated for the present signal frequency, or the point mixes values
        /// from different settings.
        /// </summary>
        public void AddSampleToSweepData()
        {
            BodeDataType data = new BodeDataType();
            data.Frequency = ActualSignalFrequency;
            data.Gain = MiviVo.DoubleToDb(GainList[TestBin]);
            data.Phase = PhaseList[TestBin];
            data.Input = MiviVo.DoubleToDb(fft[1].FFTMagnitudeAverage.Average[TestBin]);
            data.Output = MiviVo.DoubleToDb(fft[0].FFTMagnitudeAverage.Average[TestBin]);
            data.SampleFrequency = ActualSampleFrequency;
            data.TestBin = TestBin;
            data.CycleCount = CycleCount;
            data.BinSize = BinSize;
            data.SweepNumber = _sweepNumber;
            SweepData.Add(data);
        }

        /// <summary>
        /// Fills each channel's Time list with SampleSize points spaced 1/ActualSampleFrequency
        /// apart, centred on zero and then shifted by TriggerPosition. For example, at 10 kHz and
        /// 4096 samples the spacing is 100 µs and the first time is −0.2048 s + TriggerPosition.
        /// The list is cleared first, so repeated calls do not accumulate.
        /// </summary>
        public void BuildTimeArray()
        {
            double deltaTime = 1.0 / ActualSampleFrequency;
            for (int channel = 0; channel < SampleChannelCount; channel++)
            {
                double time = -deltaTime * SampleSize / 2.0 + TriggerPosition;
                fft[channel].Time.Clear();
                for (int i = 0; i < SampleSize; i++)
                {
                    fft[channel].Time.Add(time);
                    time = time + deltaTime;
                }
            }
        }

        /// <summary>
        /// Updates the max/min averages on channels 0 and 1, which the Ripple getter then reads.
        /// </summary>
        public void CalculateRipple(int averageCount)
        {
            fft[0].FindMaxMin(averageCount);
            fft[1].FindMaxMin(averageCount);
        }

        /// <summary>
        /// Finds the strongest FFT bin on the input and output channels and returns output/input
        /// gain, input minus output phase in degrees, and the frequency derived from the bin. The
        /// ph and fftBin arrays have two entries, so InputChannel and OutputChannel must be 0 or 1,
        /// and magnitude must hold at least two entries.
        /// </summary>
        public void AnalyzeFFT(int channel, ref double[] magnitude, ref double phase, ref double gain,
            ref int bin, ref double frequency, ref double samplesPerCycle, ref double cycleCount)
        {
            double[] ph = new double[2];
            int[] fftBin = new int[2];
            bin = MiviVo.CheckLimits(channel, 0, 1);
            fft[InputChannel].FindMaxFFTMagnitude(ref fftBin[InputChannel], ref magnitude[(int)InputChannel], ref ph[(int)InputChannel]);
            fft[OutputChannel].FindMaxFFTMagnitude(ref fftBin[(int)OutputChannel], ref magnitude[(int)OutputChannel], ref ph[(int)OutputChannel]);

            bin = fftBin[channel];
            gain = magnitude[(int)OutputChannel] / magnitude[(int)InputChannel];
            phase = ph[(int)InputChannel] - ph[(int)OutputChannel];
            phase = MiviVo.RadiansToDegrees(phase, true);
            // The same fold as RunFft: below 10 kHz, with gain above 100 and a phase beyond ±160°,
            // the sign is dropped, so −175° becomes 175°.
            if (PhaseCorrectionEnabled)
            {
                if ((SignalFrequency < 10000) && (gain > 100) && (Math.Abs(phase) > 160))
                {
                    phase = Math.Abs(phase);
                }
            }

            // With a bin size of 2.44 Hz and bin 41 this gives about 100 Hz. Bin 0 gives frequency
            // 0, which makes samplesPerCycle infinite.
            frequency = BinSize * bin;
            samplesPerCycle = SampleFrequency / frequency;
            cycleCount = AquisitionTime * frequency;
        }


        /// <summary>
        /// Works out the DC current the probe may carry at the present output voltage in three
        /// steps: the lesser of _maxProbeDcCurrent and MaxProbeCurrent, then a power cap, then a
        /// linear derating above 1 V. At 0 V no cap or derating applies, so the first limit is
        /// returned unchanged.
        /// </summary>
        public double CalculateMaxProbeDCCurrent()
        {
            double com1 = 0.0, max = 0.0;
            double currentProbeMaxDCCurrent = 0.0;

            // Get maximum DC current when any probe FET is on
            com1 = 3.0 * CalculateMaximumProbeFetDcCurrent(_outputVoltage);

            // Find maximum current excluding thermal considerations
            max = _maxProbeDcCurrent;
            // Example: a 60 A probe with the default 10 A DC rating starts from 10 A.
            if (max < MaxProbeCurrent)
            {
                // then probe rating is less than max DC current allowable
                currentProbeMaxDCCurrent = max;
            }
            else
            {
                // else max current is less than probe rating
                currentProbeMaxDCCurrent = MaxProbeCurrent;
            }
            // Continuing the example at 2 V: 10 A × 2 V = 20 W is above the 8 W no-fan limit, so
            // the current becomes 8 / 2 = 4 A.
            double maxPower = currentProbeMaxDCCurrent * _outputVoltage;
            double mp;
            if (FanConnected)
            {
                mp = CurrentProbeMaxDCPowerWithFan;
            }
            else
            {
                mp = CurrentProbeMaxDCPower;
            }
            if (maxPower > mp)
            {
                // then max probe power is less than max DC current allowable
                currentProbeMaxDCCurrent = mp / _outputVoltage;
            }

            // The factor falls by 0.4 over 29 V, from 1 at 1 V to 0.6 at 30 V. At 2 V it is about
            // 0.986, turning 4 A into about 3.94 A.
            if (_outputVoltage > 1.0)
            {
                currentProbeMaxDCCurrent = currentProbeMaxDCCurrent * (1 - (_outputVoltage - 1.0) * 0.4 / 29);
            }
            return currentProbeMaxDCCurrent;
        }

        /// <summary>
        /// Builds multiples of half the switching frequency, i·f/2 for i = 1..10 (for example 50,
        /// 100, … 500 kHz when f is 100 kHz). MiviVo.AliasedFrequencies then maps them against
        /// ActualSampleFrequency, and the result replaces SwitchingAliasedFrequencies.
        /// </summary>
        public void CalculateSwitchingAliasedFrequencies()
        {
            List<double> freqList = new List<double>();
            for (int i = 1; i < 11; i++)
            {
                freqList.Add(_switchingFrequency*i / 2.0);
            }
            SwitchingAliasedFrequencies = MiviVo.AliasedFrequencies(ActualSampleFrequency, freqList);

        }

        /// <summary>
        /// Finds the first point above MinimumFfequency where the (optionally smoothed) phase goes
        /// from positive to negative. It interpolates the crossing frequency and returns the
        /// negated gain there. FoundGainMargin stays false when SweepData is empty or no such
        /// crossing exists, and Frequency and GainMargin are then left untouched.
        /// </summary>
        public void CalculateGainMargin(ref double Frequency, ref double GainMargin,
            ref bool FoundGainMargin, double MinimumFfequency = 1000, bool filter = true)
        {
            FoundGainMargin = false;
            // If there is magnitude data then perform gain margin calculations
            if (SweepData.Count > 0)
            {
                List<double> F = new List<double>();
                int fOffset = 0;
                // Defaults are designed for a 1 MHz analog switching frequency
                double alpha = 0.5;

                // Exponential smoothing with alpha 0.5: each value moves halfway toward the new
                // phase. Raw phases 10 and −10 become 10 and 0, and because the test below is
                // strict this pair does not count as a crossing. fOffset = 1 steps the
                // interpolation back one point to allow for the filter's lag.
                if (filter)
                {
                    fOffset = 1;
                    F.Add(SweepData[0].Phase);
                    for (int i = 1; i < SweepData.Count; i++)
                    {
                        double ff = F[i - 1] + alpha * (SweepData[i].Phase - F[i - 1]);
                        F.Add(ff);
                    }
                }
                else
                {
                    for (int i = 0; i < SweepData.Count; i++)
                    {
                        F.Add(SweepData[i].Phase);
                    }
                }

                for (int i = 0; i < SweepData.Count - 1; i++)
                {

                    if ((F[i] > 0) && (F[i + 1] < 0))
                    {
                        // Interpolation always uses the raw SweepData entries at index and index +
                        // 1, not the smoothed values. The clamp keeps index from going negative
                        // when the crossing is at the start.
                        int index = i - fOffset;
                        if (index < 0) { index = 0; }
                        if (SweepData[index].Frequency > MinimumFfequency)
                        {
                            // Example: 10 kHz at +20° and 12 kHz at −20° give S = 2000/40 = 50 Hz
                            // per degree and a crossing at 10000 + 20 × 50 = 11000 Hz. With gains
                            // of −10 and −14 dB the slope is −0.002 dB/Hz, the gain at 11 kHz is
                            // −12 dB, and the margin returned is 12. Equal phases at the two
                            // points make S a division by zero.
                            double S = (SweepData[index + 1].Frequency - SweepData[index].Frequency) /
                                Math.Abs(SweepData[index + 1].Phase - SweepData[index].Phase);
                            Frequency = SweepData[index].Frequency + SweepData[index].Phase * S;
                            double Slope = ((SweepData[index + 1].Gain - SweepData[index].Gain) /
                                (SweepData[index + 1].Frequency - SweepData[index].Frequency));
                            GainMargin = SweepData[index].Gain + ((Frequency - SweepData[index].Frequency) * Slope);
                            GainMargin = GainMargin * -1.0;
                            FoundGainMargin = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requests OverSampleRatio times the desired frequency, then rounds the signal to a whole
        /// number of bins so an integer number of cycles fits the record. Example: if the device
        /// delivers 78125 Hz with 4096 samples, the bin spacing is about 19.07 Hz; 10 kHz is about
        /// 524.3 bins, which rounds to 524, so the signal is set to about 9994.5 Hz.
        /// </summary>
        public void CalculateIntegerCycleCountFrequecies(double desiredSignalFrequency)
        {

            SetSampleFrequency(OverSampleRatio * desiredSignalFrequency);
            double sigFreq = ActualSampleFrequency / SampleSize;
            int ccount = (int)Math.Round(desiredSignalFrequency / sigFreq);
            SetSignalFrequency(ccount * sigFreq);
        }

        /// <summary>
        /// Finds the first point where the (optionally smoothed) gain falls from above 0 dB to
        /// below it. It interpolates the crossing frequency and returns the phase there as
        /// PhaseMargin. Unlike CalculateGainMargin there is no minimum frequency. FoundPhaseMargin
        /// stays false when nothing crosses.
        /// </summary>
        public void CalcuatePhaseMargin(ref double Frequency, ref double PhaseMargin,
            ref bool FoundPhaseMargin, bool filter = false)
        {
            FoundPhaseMargin = false;
            // If there is magnitude data then perform phase margin calculations
            if (SweepData.Count > 0)
            {
                List<double> F = new List<double>();
                // Defaults are designed for a 1 MHz analog switching frequency
                // alpha = 0.1 with 0 points averaging for 1 MHz gives 20 KHz LP filter with sweep beginnings at 5K lin
                // alpha = 0.15 with 2 points averaging for 1 MHz gives 30 KHz LP filter with sweep beginnings at 10K
                double alpha = 0.1;
                int gOffset = 0;

                // Apply filter using gainOffset
                if (filter)
                {
                    // With smoothing on, alpha 0.1 makes the filtered gain lag the data, and
                    // interpolation is moved back seven points to compensate, clamped at the first
                    // entry.
                    gOffset = 7;
                    F.Add(SweepData[0].Gain);
                    for (int i = 1; i < SweepData.Count; i++)
                    {
                        double ff = F[i - 1] + alpha * (SweepData[i].Gain - F[i - 1]);
                        F.Add(ff);
                    }
                }
                else
                {
                    for (int i = 0; i < SweepData.Count; i++)
                    {
                        F.Add(SweepData[i].Gain);
                    }
                }

                for (int i = 0; i < SweepData.Count - 1; i++)
                {
                    if (F[i] > 0 && F[i + 1] < 0)
                    {
                        int index = i - gOffset;
                        if (index < 0) { index = 0; }
                        // Example: 20 kHz at +3 dB and 25 kHz at −2 dB give S = 5000/5 = 1000 Hz
                        // per dB and a crossing at 23 kHz. Phases of 60° and 40° give a slope of
                        // −0.004°/Hz, so PhaseMargin = 60 − 3000 × 0.004 = 48.
                        double S = (SweepData[index + 1].Frequency - SweepData[index].Frequency) /
                            Math.Abs(SweepData[index + 1].Gain - SweepData[index].Gain);
                        Frequency = SweepData[index].Frequency + SweepData[index].Gain * S;
                        double Slope = (SweepData[index + 1].Phase - SweepData[index].Phase) /
                            (SweepData[index + 1].Frequency - SweepData[index].Frequency);
                        PhaseMargin = SweepData[index].Phase + ((Frequency - SweepData[index].Frequency) * Slope);
                        FoundPhaseMargin = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the sample frequency that fills SampleSize samples in the requested time. When a
        /// signal is set (SignalAmplitude not within 1E-3 of zero), it keeps at least 4 samples per
        /// signal cycle. It then snaps to MaxSampleFrequency / n for a whole n ≥ 1. Example: with
        /// 4096 samples, 1 ms and a 100 MHz maximum, 4.096 MHz gives n = round(24.41) = 24, so
        /// about 4.167 MHz is requested. A zero time gives an infinite rate, which is capped to the
        /// maximum.
        /// </summary>
        public void CalculateSampleFrequencyFromAquisitionTime(double desiredAquisitionTime)
        {
            double dt = desiredAquisitionTime / SampleSize;
            double sf = 1.0 / dt;
            if (!MiviVo.DoublesAreEqual(SignalAmplitude, 0.0, 1.0E-3))
            {
                if (sf < (4.0 * SignalFrequency))
                {
                    sf = 4.0 * SignalFrequency;
                }
            }
            if (sf > MaxSampleFrequency) { sf = MaxSampleFrequency; }
            int n = (int)Math.Round(MaxSampleFrequency / sf);
            if (n <= 0) { n = 1; }
            sf = MaxSampleFrequency / n;
            SetSampleFrequency(sf);
        }

        // Calculates the FFT magnitudes sorted by value from highest to lowest
        // and stores them in the list SortedMagnitudeList           
        private void CalculateSortedMagnitudeList(int channel, bool filter)
        {
            bool add = true;
            SortedMagnitudeList.Clear();
            for (int i = 0; i < fft[channel].FFTMagnitudeAverage.Average.Count; i++)
            {
                if (filter)
                {
                    // With filtering on, bins 0–5 are always dropped, and so is any bin below
                    // MinSignalFrequency. With filtering off, add stays true and every bin is
                    // kept. If every bin is filtered out the list is empty, and
                    // FindMaximumSignal's [0] access then throws.
                    if (Frequencies[i] >= MinSignalFrequency && i > 5)
                    {
                        // Add passes the frequency filter
                        add = true;
                    }
                    else add = false;
                }
                if (add)
                {
                    // Add magnitudes that pass the filter to the sorted magnitude list
                    MagnitudeData Data = new MagnitudeData();
                    Data.Frequency = Frequencies[i];
                    Data.Magnitude = fft[channel].FFTMagnitudeAverage.Average[i];
                    Data.Bin = i;
                    SortedMagnitudeList.Add(Data);
                }
            }
            // Descending by magnitude, so entry 0 is the strongest remaining bin.
            SortedMagnitudeList.Sort((x, y) => y.Magnitude.CompareTo(x.Magnitude));
        }

        /// <summary>
        /// Looks up the FET DC current limit at ProbeVoltage from MaximumDCCurrentList and scales
        /// it by (150 − probe temperature) / 125. Example: 20 A at 2 V from the SetPSMN9R830MLC
        /// table, at 50 °C, gives 20 × 100/125 = 16 A. At 150 °C the result is 0, above that it is
        /// negative, and with an empty table it is 0.
        /// </summary>
        public double CalculateMaximumProbeFetDcCurrent(double ProbeVoltage)
        {
            double dcCurrent = 0.0;
            double andor = 0.0;
            if (MaximumDCCurrentList.Count > 0)
            {
                dcCurrent = MiviVo.FindYValueFromPointList(MaximumDCCurrentList,
                    ProbeVoltage, true, true, true);

                andor = ProbeVoltage * dcCurrent;
                // Multiplying by ProbeVoltage and dividing again leaves only the temperature
                // factor, except at ProbeVoltage 0, where the division yields NaN.
                andor = andor * (150.0 - _currentProbeTemperature) / 125;
                dcCurrent = andor / ProbeVoltage;
            }
            return dcCurrent;
        }

        public void ClearSweepData()
        {
            SweepData.Clear();
        }

        /// <summary>
        /// Requests below 1 mA pass at once, even if an error is already set. Otherwise the checks
        /// run in order and each only while _error is still false, so the first failure wins. None
        /// of these checks clears _error, so a flag left from earlier keeps the result false.
        /// </summary>
        public bool CurrentProbeDCSetupOK(double current)
        {
            GetConnectionError();
            if (current < 1.0E-3)
            {
                return true;
            }
            if (!_error)
            {
                // Check temperature
                if (CurrentProbeTemperature > CurrentProbeMaxTemperature)
                {
                    _error = true;
                    _errorNumber = ErrorOverTemperature;
                    _errorDescription = ErrorStringMaximumTemperatureExceeded;
                }
            }
            if (!_error)
            {
                // Check maximum DC current
                if (current > CalculateMaxProbeDCCurrent())
                {
                    _error = true;
                    _errorNumber = ErrorMaximumTransientSoaExceeded;
                    _errorDescription = ErrorStringMaximumTransientSoaExceeded;
                }
            }
            return !_error;
        }

        /// <summary>
        /// The temperature and DC power tests share one block. When both fail, the power error
        /// overwrites the temperature code. Example: 5 A at 2 V is 10 W, which exceeds the 8 W
        /// no-fan limit.
        /// </summary>
        public bool CurrentProbeImpedanceSetupOK()
        {

            GetConnectionError();
            if (!_error)
            {
                // Check temperature
                if (CurrentProbeTemperature > CurrentProbeMaxTemperature)
                {
                    _error = true;
                    _errorNumber = ErrorOverTemperature;
                    _errorDescription = ErrorStringMaximumTemperatureExceeded;
                }

                // Check DC Power
                if ((_impedanceMaxCurrent * _outputVoltage) > _currentProbeMaxDCPower)
                {
                    _error = true;
                    _errorNumber = ErrorMaximumDcSoaExceeded;
                    _errorDescription = ErrorStringMaximumDcSoaExceeded;
                }
            }
            if (!_error)
            {
                // Check maximum DC current
                double max, trueMax;
                // Allows three quarters of the per-FET limit: a 16 A FET value permits 12 A of
                // impedance current.
                max = CalculateMaximumProbeFetDcCurrent(_outputVoltage) * 0.25;
                trueMax = max * 3.0;
                if (_impedanceMaxCurrent > trueMax)
                {
                    _error = true;
                    _errorNumber = ErrorMaximumDcSoaExceeded;
                    _errorDescription = ErrorStringMaximumDcSoaExceeded;
                }
            }
            return !_error;
        }

        /// <summary>
        /// Picks how many current sources share the stop current from its fraction of
        /// MaxProbeCurrent: above two thirds three, above one third two, otherwise one. The thermal
        /// check runs only when the stop current exceeds that many times the per-FET DC limit.
        /// Example: 30 A on a 60 A probe is 0.5, giving two sources.
        /// </summary>
        public bool CurrentProbeTransientSetupOK()
        {
            GetConnectionError();
            if (!_error)
            {
                // Check temperature
                if (CurrentProbeTemperature > CurrentProbeMaxTemperature)
                {
                    _error = true;
                    _errorNumber = ErrorOverTemperature;
                    _errorDescription = ErrorStringMaximumTemperatureExceeded;
                }
            }
            if (!_error)
            {
                // Determine which current source is maximuum
                double max = CalculateMaximumProbeFetDcCurrent(_outputVoltage);
                double psigma = _transientStopCurrent / MaxProbeCurrent;

                int maxCount;
                if (psigma > 0.666667)
                {
                    maxCount = 3;
                }
                else if (psigma > 0.33333)
                {
                    maxCount = 2;
                }
                else
                {
                    maxCount = 1;
                }

                max = max * maxCount;

                // Check maximum current
                if (_transientStopCurrent > max)
                {
                    // Check transient soa
                    double pStop = _outputVoltage * _transientStopCurrent / maxCount;
                    double pStart = _outputVoltage * _transientStartCurrent / maxCount;
                    double pulseWidth = _transientPulseWidth;
                    double Toff = TransientOffTime;
                    List<RLPoint> PWLList = new List<RLPoint>();
                    PWLList.Add(new RLPoint(_transientLowTime, pStart));
                    if (_transientPulseCount == 1)
                    {
                        PWLList.Add(new RLPoint(pulseWidth, pStop));
                    }
                    else
                    {
                        for (int i = 0; i < _transientPulseCount; i++)
                        {
                            PWLList.Add(new RLPoint(pulseWidth, pStop));
                            PWLList.Add(new RLPoint(Toff, pStart));
                        }
                    }
                    PWLList.Add(new RLPoint(_transientLowTime, pStart));
                    double temperatureRise = MiviVo.CalculateMaxFetTemperatureRise(PWLList, ThermalImpedanceList);
                    if ((temperatureRise + _currentProbeTemperature) > _currentProbeMaxSOATemperature)
                    {
                        _error = true;
                        _errorNumber = ErrorMaximumTransientSoaExceeded;
                        _errorDescription = ErrorStringMaximumTransientSoaExceeded;
                    }
                }
            }
            return !_error;
        }

        /// <summary>
        /// The delay is clamped to 0–5000 ms, and the call blocks the calling thread for that long.
        /// </summary>
        public void DelayMilliseconds(int delay)
        {
            delay = MiviVo.CheckLimits(delay, 0, 5000);
            System.Threading.Thread.Sleep(delay);
        }

        /// <summary>
        /// Linearly interpolates gain and phase between the entries that satisfy f[k] &lt;
        /// frequency ≤ f[k+1]. The loop does not stop at a match, so the last matching pair wins. A
        /// frequency at or below the first entry, or above the last, leaves the outputs unchanged
        /// and foundGainPhase false. Example: 20 dB at 1 kHz and 10 dB at 2 kHz give 15 dB at 1.5
        /// kHz.
        /// </summary>
        public void FindClosestGainPhase(double frequency, ref double gain, ref double phase, ref bool foundGainPhase)
        {

            foundGainPhase = false;
            for (int k = 0; k < SweepData.Count - 1; k++)
            {
                if ((SweepData[k].Frequency < frequency) &&
                    (SweepData[k + 1].Frequency >= frequency))
                {
                    double gainSlope =
                        (SweepData[k + 1].Gain - SweepData[k].Gain) /
                                (SweepData[k + 1].Frequency - SweepData[k].Frequency);
                    double phaseSlope =
                        (SweepData[k + 1].Phase - SweepData[k].Phase) /
                                (SweepData[k + 1].Frequency - SweepData[k].Frequency);
                    gain = SweepData[k].Gain + ((frequency - SweepData[k].Frequency) * gainSlope);
                    phase = SweepData[k].Phase + ((frequency - SweepData[k].Frequency) * phaseSlope);
                    foundGainPhase = true;
                }
            }
        }

        // Find the appropriate maximum signal value taking possible aliasing into account
        private void FindMaximumSignal(ref double Frequency, ref double Magnitude, ref int Channel, ref int Bin)
        {
            MagnitudeData[] MagData = { new MagnitudeData(), new MagnitudeData() };

            // Takes the strongest filtered bin of channels 0 and 1 and keeps whichever is larger;
            // a tie goes to channel 1.
            for (int k = 0; k < 2; k++)
            {
                CalculateSortedMagnitudeList(k, true);
                MagData[k] = SortedMagnitudeList[0];
            }

            int m = 0;
            if (MagData[0].Magnitude > MagData[1].Magnitude)
            {
                m = 0;
            }
            else m = 1;
            Frequency = MagData[m].Frequency;
            Magnitude = MagData[m].Magnitude;
            Channel = m;
            Bin = MagData[m].Bin;
        }

        /// <summary>
        /// Channel is read here, not written. The outputs start at −1 so callers can tell that
        /// nothing was found. The list is scanned from the strongest bin down, stopping at the
        /// first bin inside [lowerLimit, upperLimit). Only the seven strongest bins (indices 0–6)
        /// are examined before giving up.
        /// </summary>
        private void FindMaximumSignalWithLimits(ref double Frequency, ref double Magnitude, ref int Channel, ref int Bin,
            double lowerLimit, double upperLimit)
        {
            Frequency = -1.0;
            Magnitude = -1.0;
            Bin = -1;

            CalculateSortedMagnitudeList(Channel, true);
            for (int i = 0; i < SortedMagnitudeList.Count; i++)
            {
                if (SortedMagnitudeList[i].Frequency >= lowerLimit &&
                    SortedMagnitudeList[i].Frequency < upperLimit)
                {
                    Frequency = SortedMagnitudeList[i].Frequency;
                    Magnitude = SortedMagnitudeList[i].Magnitude;
                    Bin = SortedMagnitudeList[i].Bin;
                    break;
                }
                else if (i > 5) { break; }
            }
        }
        
        /// <summary>
        /// With designedFrequency 0 it searches blindly; otherwise it searches a ± tolerance window
        /// around the designed value. The result goes to _switchingFrequency: 0 when the strongest
        /// peak is under 0.2 mV, −1 when the blind search finds a peak below minimumFrequency after
        /// its first pass, or when the windowed search finds nothing in range.
        /// </summary>
        public void FindSwitchingFrequency(double designedFrequency = 0, double minimumFrequency = 10000, double tolerance = 0.2)
        {
            if (designedFrequency == 0.0)
            {
                int overSampleRatio = 8;
                double sampleFrequency = MaxSampleFrequency / overSampleRatio;
                int testBin = SampleSize / (overSampleRatio * 2);
                bool success = true;
                double magnitude = 0.0;
                int channel = 0, bin = 0;
                int tryCount = 0;
                // The variable sampleFrequency also carries the peak frequency found on each pass.
                // The first pass samples at MaxSampleFrequency, and each later pass samples at
                // eight times the last peak, up to five passes. The loop ends once the peak's bin
                // reaches SampleSize/16 (256 for 4096 samples). Example: at 100 MHz a 300 kHz peak
                // sits near bin 12, so the next pass uses 2.4 MHz, where the peak lands near bin
                // 512.
                while ((tryCount < 5) && (bin < testBin))
                {
                    SetSampleFrequency(sampleFrequency * overSampleRatio);
                    // Averages are reset before each measurement so results from the previous
                    // sample frequency do not blend into the new spectrum.
                    ResetAverages();
                    success = ExecuteGainPhaseMeasurement();
                    if (success)
                    {
                        FindMaximumSignal(ref sampleFrequency, ref magnitude, ref channel, ref bin);
                        if (sampleFrequency < minimumFrequency)
                        {
                            if (tryCount > 0)
                            {
                                sampleFrequency = -1.0;
                                break;
                            }
                        }
                        if (magnitude < 0.2E-3)
                        {
                            sampleFrequency = 0.0;
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                    tryCount++;
                }
                _switchingFrequency = sampleFrequency;
            }
            else
            {
                bool success = true;
                double magnitude = 0.0;
                int channel = 0, bin = 0;
                // Example: a designed 100 kHz with tolerance 0.2 gives an 80–120 kHz window and a
                // 240 kHz sample rate, twice the upper edge. The global peak is checked against
                // the 0.2 mV floor first. Then only the window is searched, on the channel that
                // held that peak.
                double minFrequency = designedFrequency * (1.0 - tolerance);
                double maxFrequency = designedFrequency * (1.0 + tolerance);
                double sf = 2.0 * maxFrequency;
                double switchFrequency = designedFrequency;
                SetSampleFrequency(sf);
                ResetAverages();
                success = ExecuteGainPhaseMeasurement();
                if (success)
                {
                    FindMaximumSignal(ref switchFrequency, ref magnitude, ref channel, ref bin);
                    if (magnitude < 0.2E-3)
                    {
                        switchFrequency = 0.0; // Didn't find a switching frequency.
                    }
                    else
                    {
                        FindMaximumSignalWithLimits(ref switchFrequency, ref magnitude, ref channel, ref bin, minFrequency, maxFrequency);
                    }
                }
                _switchingFrequency = switchFrequency;
            }
        }

        /// <summary>
        /// Returns, for each requested frequency, the first entry of the given sweep whose
        /// frequency is at or above it. The index only moves forward, so FrequencyList must be
        /// ascending. Output stops as soon as the sweep runs out. Example: entries 1, 2 and 4 kHz
        /// with requests 1.5, 3 and 5 kHz give the 2 and 4 kHz entries only. If no entry has the
        /// sweep number, the first loop runs past the list and the indexer throws.
        /// </summary>
        public List<BodeDataType> GetEmulationData(List<double> FrequencyList, int SweepNumber)
        {
            List<BodeDataType> returnList = new List<BodeDataType>();

            int index = 0;
            bool stop = false;
            while (SweepNumber != EmulationList[index].SweepNumber)
                index++;

            for (int i = 0; i < FrequencyList.Count; i++)
            {
                while (FrequencyList[i] > EmulationList[index].Frequency && stop == false)
                {
                    index++;
                    if (index > (EmulationList.Count - 1) || SweepNumber != EmulationList[index].SweepNumber)
                    {
                        stop = true;
                        break;
                    }
                }
                if (stop == true) break;
                BodeDataType temp = new BodeDataType();
                temp = EmulationList[index];
                returnList.Add(temp);
            }
            return returnList;
        }

        public RLFFT.WindowType GetFFTWindow()
        {
            return fft[0].Window;
        }

        /// <summary>
        /// Measures voltage and temperature, then DC current, and zeroes the probe current when any
        /// of these happens: overtemperature, measured current above CalculateMaxProbeDCCurrent,
        /// output voltage under 0.3 V, or a failed measurement. The return value reports only
        /// measurement success. Limit breaches are reported through CurrentProbeError, which is
        /// cleared at the start; the low-voltage cut-off does not set it.
        /// </summary>
        public bool MeasureProbeDCVoltageCurrentTemperature()
        {
            bool success = true;
            _currentProbeError = false;
            if (!MeasureProbeVoltageAndTemperature())
            {
                success = false;
            }
            else
            {
                if (_currentProbeTemperature > _currentProbeMaxTemperature)
                {
                    SetCurrentProbeDCCurrent(0.0);
                    _currentProbeError = true;
                }
            }
            if (!MeasureProbeDCCurrent())
            {
                success = false;
            }
            // Evaluated after the new temperature and output voltage are in place, so the limit
            // reflects this reading.
            double mx = CalculateMaxProbeDCCurrent();
            if (_currentProbeDCMeasuredValue > mx)
            {
                SetCurrentProbeDCCurrent(0.0);
                _currentProbeError = true;
            }
            if (_outputVoltage < 0.3)
            {
                SetCurrentProbeDCCurrent(0.0);
            }
            if (!success)
            {
                SetCurrentProbeDCCurrent(0.0);
            }
            return success;
        }

        public bool MotherBoardConnected()
        {
            bool success = false;
            ReadID();
            // ID 7 means no board, and the instrument must be connected. IDs 0–6 also set the
            // description, and IDs 8–15 return true but leave the previous description.
            if (BoardID != 7 && _connected)
            {
                success = true;
                if (BoardID < AcBoardNames.Length)
                {
                    _motherBoardDescription = AcBoardNames[BoardID];
                }
            }
            return success;
        }

        public bool ReadCalibrationFromFile()
        {

            bool success = false;

            // Not wrapped in a try block, so a file that fails to load, or an ID element missing
            // any of the three attributes, throws to the caller. Every ID element's attributes are
            // read before the serial comparison.
            string userFolderPath =
            System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string appFolderPath = Path.Combine(userFolderPath, "DalneRel", CalibrationXMLFileName);

            if (File.Exists(appFolderPath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(appFolderPath);

                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/Calibration/ID");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string sn = nodeList[i].Attributes["serialNumber"].InnerText;
                    string t = nodeList[i].Attributes["deviceType"].InnerText;
                    string caldate = nodeList[i].Attributes["calibrationDate"].InnerText;

                    // Every matching ID is applied in turn, so with duplicates the later one wins
                    // for each field it contains. Missing child elements leave the current
                    // CalibrationData values in place. Invariant-culture parsing makes "1.5" read
                    // the same under any locale.
                    if (sn == _serialNumber)
                    {
                        XmlNode node = nodeList[i].SelectSingleNode("dacOffset0");
                        if (node != null) { CalibrationData.dacOffset[0] = Convert.ToInt32(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("dacOffset1");
                        if (node != null) { CalibrationData.dacOffset[1] = Convert.ToInt32(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("dacGain0");
                        if (node != null) { CalibrationData.dacGain[0] = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("dacGain1");
                        if (node != null) { CalibrationData.dacGain[1] = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("adcOffset0");
                        if (node != null) { CalibrationData.adcOffset[0] = Convert.ToInt32(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("adcOffset1");
                        if (node != null) { CalibrationData.adcOffset[1] = Convert.ToInt32(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("adcGain0");
                        if (node != null) { CalibrationData.adcGain[0] = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("adcGain1");
                        if (node != null) { CalibrationData.adcGain[1] = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("currentSourceScaleFactor");
                        if (node != null) { CalibrationData.currentSourceScaleFactor = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("bodeOffset0");
                        if (node != null) { CalibrationData.bodeOffset[0] = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("bodeOffset1");
                        if (node != null) { CalibrationData.bodeOffset[1] = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("transientOffset0");
                        if (node != null) { CalibrationData.transientOffset[0] = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        node = nodeList[i].SelectSingleNode("transientOffset1");
                        if (node != null) { CalibrationData.transientOffset[1] = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture.NumberFormat); }

                        CalibrationData.serialNumber = sn;
                        CalibrationData.calibrationDate = caldate;
                        CalibrationData.deviceType = t;
                        success = true;
                    }
                }
            }

            // Only a matched entry is pushed to the hardware. The return value of
            // SetCalibrationData is not used.
            if (success)
            {
                SetCalibrationData(CalibrationData);
            }
            return success;
        }

        /// <summary>
        /// Keeps bits 12–15 of the digital inputs: a reading of 0x3ABC becomes 0x3000 and then 3.
        /// </summary>
        public uint ReadID()
        {
            uint id = ReadDigitalIO();
            id = id & 0xF000;
            id = id >> 12;
            _boardID = id;
            return id;
        }

        /// <summary>
        /// A voltage of exactly 0 counts as failure and changes no probe settings. The digital
        /// output word held before the measurement is always written back at the end.
        /// </summary>
        public bool ReadProbeID()
        {
            uint currentIO = _digitalIO;
            double v = GetProbeIDVoltage();

            bool success = !(v == 0.0);
            if (success)
            {
                // Id resistor value = v*10000/(2.5-v)
                double id = v * 10000.0 / (2.5 - v);

                _currentProbeConnected = false;
                _minProbeRiseTime = 0.2E-6; // 200nS presumable 200mA current source in without pwl
                _minProbeFallTime = 0.2E-6; // 200nS presumable 200mA current source in without pwl

                // Below 250 and from 200000 up, the probe is marked disconnected, while sense
                // resistor, limits and FET tables keep their previous values.
                if (id < 250)
                {
                    // No probe connected
                }
                else if (id < 750)
                {
                    // Open probe with 1 FET
                    _currentProbeConnected = true;
                    // The 250–1500 range loads the SetPSMN4R430MLC tables. From 1500 up to 200000
                    // the SetPSMN9R830MLC tables are used.
                    SetPSMN4R430MLC();
                    _senseResistor = 5.0E-3;
                    _maxProbeCurrent = 120;
                    _currentProbeName = "100A";
                    _maxProbeImpedanceCurrent = 5.0;
                    _currentMonitorGain = 10;
                }

                else if (id < 1500)
                {
                    // Open probe with 1 FET
                    _currentProbeConnected = true;
                    SetPSMN4R430MLC();
                    _senseResistor = 11.0E-3;
                    _maxProbeCurrent = 60;
                    _currentProbeName = "50A";
                    _maxProbeImpedanceCurrent = 5.0;
                    _currentMonitorGain = 10;
                }
                else if (id < 2500)
                {
                    // Open probe with 3 FETs
                    _currentProbeConnected = true;
                    SetPSMN9R830MLC();
                    _senseResistor = 20.0E-3;
                    _currentProbeName = "30A";
                    _maxProbeCurrent = 40;
                    _maxProbeImpedanceCurrent = 5.0;
                    _currentMonitorGain = 10;
                }
                else if (id < 4000)
                {
                    // Open probe with 3 FETs
                    _currentProbeConnected = true;
                    SetPSMN9R830MLC();
                    _senseResistor = 33.0E-3;
                    _maxProbeCurrent = 25;
                    _currentProbeName = "20A";
                    _maxProbeImpedanceCurrent = 5.0;
                    _currentMonitorGain = 10;
                }
                else if (id < 6000)
                {
                    // Open probe with 3 FETs
                    _currentProbeConnected = true;
                    SetPSMN9R830MLC();
                    _senseResistor = 50.0E-3;
                    _maxProbeCurrent = 12;
                    _currentProbeName = "10A";
                    _maxProbeImpedanceCurrent = 5.0;
                    _currentMonitorGain = 10;
                }
                else if (id < 12000)
                {
                    // Open probe with 3 FETs
                    _currentProbeConnected = true;
                    SetPSMN9R830MLC();
                    _senseResistor = 100.0E-3;
                    _maxProbeCurrent = 10;
                    _currentProbeName = "5A";
                    _maxProbeImpedanceCurrent = 1.0;
                    _currentMonitorGain = 10;
                }
                else if (id < 40000)
                {
                    // Open probe with 3 FETs
                    _currentProbeConnected = true;
                    SetPSMN9R830MLC();
                    _senseResistor = 330.0E-3;
                    _currentProbeName = "1A";
                    _maxProbeCurrent = 1.5;
                    _maxProbeImpedanceCurrent = 0.5;
                    _currentMonitorGain = 10;
                }
                else if (id < 200000)
                {
                    // Open probe with 3 FETs
                    _currentProbeConnected = true;
                    SetPSMN9R830MLC();
                    _senseResistor = 1.000;
                    _currentProbeName = "500mA";
                    _maxProbeCurrent = 0.6;
                    _maxProbeImpedanceCurrent = 0.6;
                    _currentMonitorGain = 10;
                }
                else
                {
                    _currentProbeConnected = false;

                }
                // Computed in every case, using whichever sense resistor is now set. Example: 0.1
                // Ω gives 0.002 / 0.1 = 0.02 A minimum and 0.06 A minimum DC.
                _minProbeCurrent = MinSenseResistorVoltage / _senseResistor;
                _minDCProbeCurrent = _minProbeCurrent * 3.0;
            }
            SetDigitalIOOutput(currentIO);
            return success;
        }

        /// <summary>
        /// Runs each channel's FFT, then for every bin (counted from channel 0) forms output/input
        /// magnitude and input − output phase in degrees. Both lists are fed to the moving
        /// averages. A zero input magnitude in a bin gives an infinite or NaN gain there. The local
        /// phaseList hides the field of the same name.
        /// </summary>
        public void RunFft()
        {

            List<double> gainList = new List<double>();
            List<double> phaseList = new List<double>();

            // Run both channels
            for (int i = 0; i < SampleChannelCount; i++)
            {
                fft[i].RunFFT();
            }

            for (int i = 0; i < fft[0].FFTMagnitude.Count; i++)
            {
                // Calculate magnitude gain and phase difference for each bin and add to List
                double mag = fft[OutputChannel].FFTMagnitude[i] / fft[InputChannel].FFTMagnitude[i];
                double ph = fft[InputChannel].FFTPhase[i] - fft[OutputChannel].FFTPhase[i];
                ph = MiviVo.RadiansToDegrees(ph, true);
                if (PhaseCorrectionEnabled)
                {
                    if ((SignalFrequency < 10000) && (mag > 100) && (Math.Abs(ph) > 160))
                    {
                        ph = Math.Abs(ph);
                    }
                }
                gainList.Add(mag);
                phaseList.Add(ph);
            }

            // Do moving average of Gain list and Phase list and put results in BodeGain and BodePhase
            BodeGain.ComputeAverage(gainList);
            BodePhase.ComputeAverage(phaseList);

        }

        /// <summary>
        /// Clears both Bode averages and every channel's FFT average. Call it whenever the sample
        /// frequency or signal changes, so old bins do not average into new ones.
        /// </summary>
        public void ResetAverages()
        {
            BodeGain.Reset();
            BodePhase.Reset();
            for (int i = 0; i < SampleChannelCount; i++)
            {
                fft[i].ResetAverage();
            }
        }

        /// <summary>
        /// The directory is created outside the try block, so a failure there throws. Inside the
        /// block, reading the device calibration, loading, editing and saving return false on any
        /// exception. CalibrationData is replaced by what the hardware reports before it is
        /// written.
        /// </summary>
        public bool WriteCalibrationToFile()
        {

            bool success = true;
            string userFolderPath =
            System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string appFolderPath = Path.Combine(userFolderPath, "DalneRel");
            System.IO.Directory.CreateDirectory(appFolderPath);
            string appFilePath = Path.Combine(userFolderPath, "DalneRel", CalibrationXMLFileName);

            try
            {
                CalibrationData = GetCalibrationData();
                XmlDocument doc = new XmlDocument();
                bool fileExists = false;

                XmlNode nodeMain, node;
                XmlAttribute newAttribute;
                XmlNode element;

                // An existing file keeps its other entries. Only the first ID whose serialNumber
                // matches _serialNumber is removed, and the fresh entry is appended at the end of
                // the root. A root not named Calibration leaves nodeMain null, and the append then
                // fails into the catch.
                if (File.Exists(appFilePath))
                {
                    doc.Load(appFilePath);
                    nodeMain = doc.SelectSingleNode("Calibration");

                    XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/Calibration/ID");
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        string sn = nodeList[i].Attributes["serialNumber"].InnerText;

                        if (sn == _serialNumber)
                        {
                            // Remove this node for now it will be replaced with fresh calibration data
                            nodeList[i].ParentNode.RemoveChild(nodeList[i]);
                            break;
                        }
                    }
                }
                else
                {
                    nodeMain = doc.CreateElement("Calibration");
                    doc.AppendChild(nodeMain);
                }
                node = doc.CreateElement("ID");
                newAttribute = doc.CreateAttribute("deviceType");
                newAttribute.Value = CalibrationData.deviceType;
                node.Attributes.Append(newAttribute);
                newAttribute = doc.CreateAttribute("serialNumber");
                newAttribute.Value = CalibrationData.serialNumber;
                node.Attributes.Append(newAttribute);
                newAttribute = doc.CreateAttribute("calibrationDate");
                // The date is taken from the local clock and formatted with the invariant culture.
                newAttribute.Value = DateTime.Now.ToString(CultureInfo.InvariantCulture);
                node.Attributes.Append(newAttribute);
                nodeMain.AppendChild(node);

                element = doc.CreateElement("dacOffset0");
                element.InnerText = CalibrationData.dacOffset[0].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("dacOffset1");
                element.InnerText = CalibrationData.dacOffset[1].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("dacGain0");
                element.InnerText = CalibrationData.dacGain[0].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("dacGain1");
                element.InnerText = CalibrationData.dacGain[1].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("adcOffset0");
                element.InnerText = CalibrationData.adcOffset[0].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("adcOffset1");
                element.InnerText = CalibrationData.adcOffset[1].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("adcGain0");
                element.InnerText = CalibrationData.adcGain[0].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("adcGain1");
                element.InnerText = CalibrationData.adcGain[1].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("currentSourceScaleFactor");
                element.InnerText = CalibrationData.currentSourceScaleFactor.ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("bodeOffset0");
                element.InnerText = CalibrationData.bodeOffset[0].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("bodeOffset1");
                element.InnerText = CalibrationData.bodeOffset[1].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("transientOffset0");
                element.InnerText = CalibrationData.transientOffset[0].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                element = doc.CreateElement("transientOffset1");
                element.InnerText = CalibrationData.transientOffset[1].ToString(CultureInfo.InvariantCulture.NumberFormat);
                node.AppendChild(element);
                doc.Save(appFilePath);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        public void SetBodeIO()
        {
            if (_connected)
            {
                // Bits 8–9 (0x300) are the probe enable bits written by SetProbeEnables, so they
                // are carried over. For boards below ID 3, 0x345 becomes 0x800 | 0x300 = 0xB00.
                // Other boards get a fixed word chosen by _scopeID, and the carried bits are
                // dropped. When not connected, nothing is written and _configuration is unchanged.
                uint destIO = _digitalIO & (0x300);
                SetDigitalIOEnable(_digitalIOEnable);
                if (_boardID < 3)
                {
                    _digitalIO = (0x800) | destIO;
                }
                else
                {
                    if (_scopeID == 0) //ch 1 or ch2
                    {
                        _digitalIO = 220;
                    }
                    else
                    {
                        _digitalIO = 208;
                    }
                }
                SetDigitalIOOutput(_digitalIO);
                _configuration = ConfigurationGainPhase;
            }
        }

        public void SetCurrentProbeTemperature(double temperature)
        {
            _currentProbeTemperature = temperature;
        }

        public void SetCurrentSourceIO()
        {
            if (_connected)
            {
                uint destIO = _digitalIO & (0x300); //Clean 0 and 1 to keep probe status
                SetDigitalIOEnable(_digitalIOEnable);
                if (_boardID < 3)
                {
                    // For boards below ID 3, existing 0x100 gives 0x505. Bit 0x400 is part of this
                    // pattern and is not among the carried bits, so a SetProbeEnables setting of
                    // it does not survive.
                    _digitalIO = (0x405) | destIO;
                }
                else
                {
                    _digitalIO = 181;
                }
                SetDigitalIOOutput(_digitalIO);
                _configuration = ConfigurationTransient;
            }
        }

        /// <summary>
        /// Replaces both FET tables. Points are voltage → DC current and time → thermal impedance.
        /// CalculateMaximumProbeFetDcCurrent and the transient checks read them until another probe
        /// is identified.
        /// </summary>
        public void SetPSMN9R830MLC()
        {
            MaximumDCCurrentList.Clear();
            // Note: Maximum DC Current List data is raised 6% to compensate for 
            // adapter board VDS drop on high currents.
            MaximumDCCurrentList.Add(new RLPoint(0.6, 30.0));
            MaximumDCCurrentList.Add(new RLPoint(0.9, 60.0));
            MaximumDCCurrentList.Add(new RLPoint(1.0, 45.0));
            MaximumDCCurrentList.Add(new RLPoint(2.0, 20.0));
            MaximumDCCurrentList.Add(new RLPoint(3.0, 12.0));
            MaximumDCCurrentList.Add(new RLPoint(4.0, 9.0));
            MaximumDCCurrentList.Add(new RLPoint(5.0, 6.0));
            MaximumDCCurrentList.Add(new RLPoint(6.0, 5.0));
            MaximumDCCurrentList.Add(new RLPoint(7.0, 4.0));
            MaximumDCCurrentList.Add(new RLPoint(8.0, 3.8));
            MaximumDCCurrentList.Add(new RLPoint(9.0, 3.2));
            MaximumDCCurrentList.Add(new RLPoint(10.0, 3.0));
            MaximumDCCurrentList.Add(new RLPoint(15.0, 1.9));
            MaximumDCCurrentList.Add(new RLPoint(20.0, 1.2));
            MaximumDCCurrentList.Add(new RLPoint(25.0, 0.8));
            MaximumDCCurrentList.Add(new RLPoint(30.0, 0.7));

            ThermalImpedanceList.Clear();
            ThermalImpedanceList.Add(new RLPoint(1.0E-6, 20.0E-3));
            ThermalImpedanceList.Add(new RLPoint(10.0E-6, 130.0E-3));
            ThermalImpedanceList.Add(new RLPoint(100.0E-6, 380.0E-3));
            ThermalImpedanceList.Add(new RLPoint(1.0E-3, 1.4));
            ThermalImpedanceList.Add(new RLPoint(10.0E-3, 3.3));
            ThermalImpedanceList.Add(new RLPoint(100.0E-3, 3.3));
            ThermalImpedanceList.Add(new RLPoint(1.0, 3.3));
            ThermalImpedanceList.Add(new RLPoint(1.0E24, 3.3));

        }

        /// <summary>
        /// Same layout as SetPSMN9R830MLC. ReadProbeID selects this one for ID values from 250 to
        /// under 1500.
        /// </summary>
        public void SetPSMN4R430MLC()
        {
            MaximumDCCurrentList.Clear();
            // Note: Maximum DC Current List data is raised 6% to compensate for 
            // adapter board VDS drop on high currents.
            MaximumDCCurrentList.Add(new RLPoint(0.40, 45.0));
            MaximumDCCurrentList.Add(new RLPoint(0.5, 60.0));
            MaximumDCCurrentList.Add(new RLPoint(0.6, 70.0));
            MaximumDCCurrentList.Add(new RLPoint(0.7, 70.0));
            MaximumDCCurrentList.Add(new RLPoint(0.8, 70.0));
            MaximumDCCurrentList.Add(new RLPoint(0.9, 70.0));
            MaximumDCCurrentList.Add(new RLPoint(1.0, 70.0));
            MaximumDCCurrentList.Add(new RLPoint(2.0, 30.0));
            MaximumDCCurrentList.Add(new RLPoint(3.0, 18.0));
            MaximumDCCurrentList.Add(new RLPoint(4.0, 10.0));
            MaximumDCCurrentList.Add(new RLPoint(5.0, 8.0));
            MaximumDCCurrentList.Add(new RLPoint(6.0, 6.0));
            MaximumDCCurrentList.Add(new RLPoint(7.0, 5.0));
            MaximumDCCurrentList.Add(new RLPoint(8.0, 4.0));
            MaximumDCCurrentList.Add(new RLPoint(9.0, 3.5));
            MaximumDCCurrentList.Add(new RLPoint(10.0, 3.0));
            MaximumDCCurrentList.Add(new RLPoint(15.0, 2.0));
            MaximumDCCurrentList.Add(new RLPoint(20.0, 1.2));
            MaximumDCCurrentList.Add(new RLPoint(25.0, 0.9));
            MaximumDCCurrentList.Add(new RLPoint(30.0, 0.8));
            ThermalImpedanceList.Clear();
            ThermalImpedanceList.Add(new RLPoint(1.0E-6, 15.0E-3));
            ThermalImpedanceList.Add(new RLPoint(10.0E-6, 55.0E-3));
            ThermalImpedanceList.Add(new RLPoint(100.0E-6, 180.0E-3));
            ThermalImpedanceList.Add(new RLPoint(1.0E-3, 0.600));
            ThermalImpedanceList.Add(new RLPoint(10.0E-3, 1.80));
            ThermalImpedanceList.Add(new RLPoint(100.0E-3, 2.2));
            ThermalImpedanceList.Add(new RLPoint(1.0, 2.2));
            ThermalImpedanceList.Add(new RLPoint(1.0E24, 2.2));
        }

        /// <summary>
        /// Applies to every channel and replaces the depth of 32 set in the constructor.
        /// </summary>
        public void SetFFTAverageCount(int averageCount)
        {

            _fftAverageCount = averageCount;
            for (int i = 0; i < SampleChannelCount; i++)
            {
                fft[i].AverageSize = averageCount;
            }

        }

        /// <summary>
        /// Starts from SampleSize / displayTime and halves the request while the achieved
        /// acquisition time is still shorter than displayTime. This relies on SetSampleFrequency
        /// updating _aquisitionTime, or the loop never ends. Example: 4096 samples over 1 ms asks
        /// for 4.096 MHz. If the device delivers 5 MHz (0.82 ms), the next request is 2.048 MHz.
        /// </summary>
        public void SetFrequencies(double displayTime, double desiredSignalFrequency, bool integerCycleCount, int channel = 0)
        {

            double sf = SampleSize / displayTime;
            bool done = false;
            while (!done)
            {
                if (sf > MaxSampleFrequency)
                {
                    sf = MaxSampleFrequency;
                }
                SetSampleFrequency(sf);
                if (_aquisitionTime < displayTime)
                {
                    sf = sf / 2.0;
                }
                else
                {
                    done = true;
                }
            }
            // When integerCycleCount is set, the signal is rounded to the nearest bin multiple of
            // ActualSampleFrequency / SampleSize.
            if (integerCycleCount)
            {
                double sigFreq = ActualSampleFrequency / SampleSize;
                int ccount = (int)Math.Round(desiredSignalFrequency / sigFreq);
                double actFreq = ccount * sigFreq;
                SetSignalFrequency(actFreq, channel);
            }
            else SetSignalFrequency(desiredSignalFrequency, channel);
        }

        /// <summary>
        /// Sets the rate so the requested number of cycles spans the record: 1 kHz, 4096 samples
        /// and 8 cycles give 512 kHz. Zero cycles give an infinite rate, which is capped to
        /// MaxSampleFrequency. The signal is then rounded to whole bins of the achieved rate.
        /// </summary>
        public void SetFrequencies(double desiredSignalFrequency, int integerCycleCount, int channel = 0)
        {


            double displayTime = (double)(integerCycleCount) / (double)(desiredSignalFrequency);
            double sf = desiredSignalFrequency * SampleSize / (double)integerCycleCount;
            List<double> closestList = GetClosestSampleFrequencies(sf);
            if (sf > MaxSampleFrequency) { sf = MaxSampleFrequency; }
            SetSampleFrequency(sf);
            double sigFreq = ActualSampleFrequency / SampleSize;
            int ccount = (int)Math.Round(desiredSignalFrequency / sigFreq);
            double actFreq = ccount * sigFreq;
            SetSignalFrequency(actFreq, channel);
        }

        public void SetFrequencies(double desiredSignalFrequency, double maxAquisitionTimeSeconds, int channel = 0)
        {

            // The cycle count is limited to MinCyclesPerSample–SampleSize/MinSamplesPerCycle
            // (8–256 with the defaults). Example: 1 kHz and 0.5 s give 500, clipped to 256, so the
            // rate becomes 1000 × 4096 / 256 = 16 kHz.
            int integerCycleCount = (int)(Math.Round(maxAquisitionTimeSeconds * desiredSignalFrequency));
            integerCycleCount = MiviVo.CheckLimits(integerCycleCount, MinCyclesPerSample, SampleSize / MinSamplesPerCycle);
            SetFrequencies(desiredSignalFrequency, integerCycleCount, channel);
        }

        public void SetFrequencies(double desiredSignalFrequency, double maxAquisitionTimeSeconds, int maxCycleCount, int channel = 0)
        {

            int integerCycleCount = (int)(Math.Round(maxAquisitionTimeSeconds * desiredSignalFrequency));
            // Same as the overload above, except the lower bound is fixed at 8 and the upper bound
            // comes from the caller.
            integerCycleCount = MiviVo.CheckLimits(integerCycleCount, 8, maxCycleCount);
            SetFrequencies(desiredSignalFrequency, integerCycleCount, channel);
        }

        public void SetGainAverageCount(int averageCount)
        {

            _gainAverageCount = averageCount;
            BodeGain.WindowSize = averageCount;
        }

        /// <summary>
        /// Boosts the amplitude by sqrt(1 + (2·π·f·τ)²) to offset a single-pole roll-off at
        /// ActualSignalFrequency, then sends it with gain 1.0. Example: τ = 2.6E-8 at 1 MHz gives
        /// 2πfτ ≈ 0.163 and a ratio of about 1.013.
        /// </summary>
        public void SetW1SignalAmplitude(double amplitude, bool enableFrequencyCompensation = true)
        {
            double compensationRatio = 1.0;
            if (enableFrequencyCompensation)
            {
                double w = 2.0 * Math.PI * ActualSignalFrequency * _w1SignalPole;
                double v = amplitude / Math.Sqrt(1.0 + w * w);
                compensationRatio = amplitude / v;
            }
            double a = compensationRatio * amplitude;
            SetSignalAmplitude(compensationRatio * amplitude, 0, 1.0);
        }

        /// <summary>
        /// Same compensation as SetW1SignalAmplitude but with the transformer pole, and the
        /// amplitude is passed with the 10.09 generator gain.
        /// </summary>
        public void SetTransformerSignalAmplitude(double amplitude, bool enableFrequencyCompensation = true)
        {
            double compensationRatio = 1.0;
            if (enableFrequencyCompensation)
            {
                double w = 2.0 * Math.PI * ActualSignalFrequency * _transformerSignalPole;
                double v = amplitude / Math.Sqrt(1.0 + w * w);
                compensationRatio = amplitude / v;
            }
            double a = compensationRatio * amplitude;
            SetSignalAmplitude(a, 0, _signalGeneratorGain1);

        }


        public void SetW1SignalOffset(double offset)
        {
            SetSignalOffset(offset, 0);
        }

        /// <summary>
        /// The fields are assigned inside the loop, so with no channels they would keep their old
        /// values.
        /// </summary>
        public void SetLowpassFilter(double cutoffFrequency, bool enabled)
        {

            for (int i = 0; i < SampleChannelCount; i++)
            {
                _filterCutoffFrequency = cutoffFrequency;
                _filterEnabled = enabled;
                fft[i].FilterFrequency = _filterCutoffFrequency;
                fft[i].FilterEnabled = _filterEnabled;
            }

        }

        public void SetPhaseAverageCount(int averageCount)
        {

            _phaseAverageCount = averageCount;
            BodePhase.WindowSize = averageCount;

        }

        /// <summary>
        /// Switches the phase fold used by RunFft and AnalyzeFFT for low-frequency, high-gain
        /// readings.
        /// </summary>
        public void SetPhaseCorrectionEnabled(bool phaseCorrectionEnabled)
        {

            _phaseCorrectionEnabled = phaseCorrectionEnabled;
        }

        /// <summary>
        /// Drives bit 0x100 from enable1 and bit 0x200 from enable3, then writes the whole cached
        /// word. The three-argument overload maps its second flag to 0x200 and its third to 0x400.
        /// </summary>
        public void SetProbeEnables(bool enable1, bool enable3)
        {
            if (enable1)
            {
                _digitalIO = _digitalIO | 0x0100u;
            }
            else
            {
                _digitalIO = _digitalIO & (~0x0100u);
            }

            if (enable3)
            {
                _digitalIO = _digitalIO | 0x0200u;
            }
            else
            {
                _digitalIO = _digitalIO & (~0x0200u);
            }
            SetDigitalIOOutput(_digitalIO);
        }

        /// <summary>
        /// Bits 0x100 and 0x200 survive the Set*IO methods on boards below ID 3. Bit 0x400 is
        /// overwritten by those methods' fixed patterns.
        /// </summary>
        public void SetProbeEnables(bool enable1, bool enable2, bool enable3)
        {
            if (enable1)
            {
                _digitalIO = _digitalIO | 0x0100u;
            }
            else
            {
                _digitalIO = _digitalIO & (~0x0100u);
            }

            if (enable2)
            {
                _digitalIO = _digitalIO | 0x0200u;
            }
            else
            {
                _digitalIO = _digitalIO & (~0x0200u);
            }

            if (enable3)
            {
                _digitalIO = _digitalIO | 0x0400u;
            }
            else
            {
                _digitalIO = _digitalIO & (~0x0400u);
            }
            SetDigitalIOOutput(_digitalIO);
        }

        /// <summary>
        /// For boards below ID 3 the pattern 0x40F is combined with the carried probe bits; other
        /// boards get a fixed word. Nothing is written when not connected.
        /// </summary>
        public void SetProbeIDIO()
        {
            if (_connected)
            {
                uint destIO = _digitalIO & (0x300);
                SetDigitalIOEnable(_digitalIOEnable);
                if (_boardID < 3)
                {
                    _digitalIO = (0x40F) | destIO;
                }
                else
                {
                    _digitalIO = 191;
                }
                SetDigitalIOOutput(_digitalIO);
            }
        }

        public void SetProbeVoutTempIO()
        {
            if (_connected)
            {
                // Note: Do not change second current source IO
                uint destIO = _digitalIO & (0x300);
                SetDigitalIOEnable(_digitalIOEnable);
                if (_boardID < 3)
                {
                    _digitalIO = (0x40A) | destIO;
                }
                else
                {
                    _digitalIO = 186;
                }
                SetDigitalIOOutput(_digitalIO);
            }
        }

        /// <summary>
        /// Example: a 10 Hz bin with 4096 samples asks for 40.96 kHz, capped to MaxSampleFrequency.
        /// </summary>
        public void SetSampleFrequencyFromBinSize(double desiredBinSize)
        {
            double sf = desiredBinSize * SampleSize;
            if (sf > MaxSampleFrequency)
            {
                // Fix Max bin size
                sf = MaxSampleFrequency;
            }
            SetSampleFrequency(sf);
        }

        /// <summary>
        /// Sets only the sample frequency, with the cycle count limited to 8–SampleSize/16 (256 for
        /// 4096 samples). The signal generator is left unchanged.
        /// </summary>
        public void SetSampleFrequency(double desiredSignalFrequency, double maxAquisitionTime)
        {
            int integerCycleCount = (int)(Math.Round(maxAquisitionTime * desiredSignalFrequency));
            integerCycleCount = MiviVo.CheckLimits(integerCycleCount, 8, (int)(SampleSize * 0.25 * 0.25));
            double displayTime = integerCycleCount / desiredSignalFrequency;
            double sf = desiredSignalFrequency * SampleSize / (double)integerCycleCount;
            if (sf > MaxSampleFrequency) { sf = MaxSampleFrequency; }
            SetSampleFrequency(sf);

        }

        /// <summary>
        /// The same halving loop as the display-time SetFrequencies overload, with the same
        /// reliance on _aquisitionTime being refreshed, but the signal frequency is left alone.
        /// </summary>
        public void SetSampleFrequencyFromDisplayTime(double displayTime)
        {
            double sf = SampleSize / displayTime;
            bool done = false;
            while (!done)
            {
                if (sf > MaxSampleFrequency)
                {
                    sf = MaxSampleFrequency;
                }
                SetSampleFrequency(sf);
                if (_aquisitionTime < displayTime)
                {
                    sf = sf / 2.0;
                }
                else
                {
                    done = true;
                }
            }
        }

        public void SetFFTWindow(RLFFT.WindowType windowType)
        {
            _windowIndex = windowType;
            for (int i = 0; i < SampleChannelCount; i++)
            {
                fft[i].Window = windowType;
            }
        }

        /// <summary>
        /// Uses the same gating as the other setup checks. The thermal model runs only when
        /// maxPwlCurrent exceeds the per-FET DC limit times currentSourceCount. Each PWL current is
        /// turned into power at the output voltage without dividing among sources. The resulting
        /// rise plus probe temperature is then compared with the 150 °C ceiling.
        /// </summary>
        public bool TransientPwlWaveformOK(List<RLPoint> pwlList, int currentSourceCount, double maxPwlCurrent)
        {
            GetConnectionError();
            if (!_error)
            {
                // Check temperature
                if (CurrentProbeTemperature > CurrentProbeMaxTemperature)
                {
                    _error = true;
                    _errorNumber = ErrorOverTemperature;
                    _errorDescription = ErrorStringMaximumTemperatureExceeded;
                }
            }
            if (!_error)
            {
                // Check maximum current
                double maxDCCurrentAllowed = CalculateMaximumProbeFetDcCurrent(_outputVoltage);
                maxDCCurrentAllowed = maxDCCurrentAllowed * currentSourceCount;
                if (maxPwlCurrent > maxDCCurrentAllowed)
                {
                    // Check transient soa
                    List<RLPoint> pwlPList = new List<RLPoint>();
                    List<RLPoint> fetPowerList = new List<RLPoint>();
                    for (int i = 0; i < pwlList.Count; i++)
                    {
                        RLPoint p = new RLPoint(pwlList[i].X, pwlList[i].Y * _outputVoltage);
                        pwlPList.Add(p);
                    }
                    double temperatureRise = MiviVo.CalculateMaxFetTemperatureRiseFromPWLData(pwlPList, ThermalImpedanceList, ref fetPowerList);
                    if ((temperatureRise + _currentProbeTemperature) > _currentProbeMaxSOATemperature)
                    {
                        _error = true;
                        _errorNumber = ErrorMaximumTransientSoaExceeded;
                        _errorDescription = ErrorStringMaximumTransientSoaExceeded;
                    }

                }
            }
            return !_error;
        }

        /// <summary>
        /// Derives the record parameters from the achieved rates. Example: 409.6 kHz and 4096
        /// samples give 10 ms and a 100 Hz bin. A 1 kHz signal then gives 10 cycles, test bin 10
        /// and 409 samples per cycle. The test bin is kept below Nyquist: a 250 kHz signal would
        /// give 2500, which is clamped to 2047. A zero signal frequency gives 0 cycles and 0
        /// samples per cycle.
        /// </summary>
        public void UpdateSampleParameters()
        {
            double sampleTime = 1.0 / _actualSampleFrequency;
            _aquisitionTime = _sampleSize * sampleTime;
            _cycleCount = _aquisitionTime * _actualSignalFrequency;
            _binSize = _actualSampleFrequency / _sampleSize;
            _testBin = (int)Math.Round(_actualSignalFrequency / _binSize);
            if (!(_testBin < (SampleSize / 2)))
            {
                _testBin = (SampleSize / 2) - 1;
            }
            if (_cycleCount > 0.0)
            {
                _samplesPerCycle = (int)(_sampleSize / _cycleCount);
            }
            else _samplesPerCycle = 0;
        }
        #endregion

    }
}
