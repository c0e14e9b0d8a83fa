/*
 * Runs the scope view for three measurement modes: Bode gain/phase, impedance and LCR. The radio
 * buttons choose the mode, and impedance is used when neither Bode nor LCR is checked.
 * StartSampling or StartSingle initialises the chosen measurement, raises every change flag in an
 * InterruptClass and then blocks in RunScopeSample. That loop applies flagged changes to the
 * DalneRel analyzer, runs one measurement per pass and rescales the chart axes.
 * Application.DoEvents keeps the form responsive inside the loop, and the loop ends when _abort is
 * set, either by StopScope or after one pass in single mode. An embedded DCCurrentControl is
 * polled for status during runs and reset when the loop ends.
 */
using FenreTo;
using EvroRen;
using BrineLix;
using ZalvoRio;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SupplyAnalyzer
{
  public partial class fmScope : Form
  {
    public RLFormDock DockControl;


    /// <summary>
    /// Eighteen descending steps from 0.5 down to a final entry of zero.
    /// </summary>
    private double[] VoltageValueList = new double[18] {
               0.500,    0.400,    0.300,    0.200,    0.150,    0.100,    0.090,    0.080,    0.070,    0.060,
               0.05,    0.04,    0.03,    0.02,    0.01,    0.005,    0.001, 0
    };
    /// <summary>
    /// Twenty-one descending steps from 5 down to a final entry of zero.
    /// </summary>
    private double[] VoltageValueList2 = new double[21] {
               5.000,    4.000,    3.000,    2.000,    1.500,    1.000,    0.900,    0.800,    0.700,    0.600,
               0.500,    0.400,    0.300,    0.200,    0.100,    0.050,    0.010,    0.005,    0.002,    0.001,0
    };
    /// <summary>
    /// Nineteen descending steps from 10 down to 0.001; unlike the voltage lists it has no zero
    /// entry.
    /// </summary>
    private double[] CurrentValueList = new double[19] {
                10,      9,     8 ,   7 ,    6 ,   5,     4,     3,      2,      1,      0.5 ,    0.2,    0.1,    0.05 ,   0.02, 0.01,0.005, 0.002, 0.001
    };
    public string HelpFileName
    {
      get { return _helpFileName; }
      // Every set also pushes the file to the chart and fixes the chart's cursor help topic ID, so
      // the chart's help always follows this property.
      set
      {
        _helpFileName = value;
        rlChart2.HelpFileName = _helpFileName;
        rlChart2.HelpCursorTopicID = "48";
      }
    }

    /// <summary>
    /// True only while StartSampling or StartSingle is blocked inside RunScopeSample; SetSampleSize
    /// uses the same flag to decide between applying a size at once and deferring it.
    /// </summary>
    public bool ScopeInProgress
    {
      get { return _sampleInProgress; }
    }

    /// <summary>
    /// Symmetric about zero, from 500 down to -500.
    /// </summary>
    private double[] voltageTriggerList = new double[19] {
                 500,    200,    100,    50,    20,    10,    5,    2,      1,      0,    -1 ,   -2,    -5,    -10 ,   -20, -50,-100, -200, -500
    };
    /// <summary>
    /// Only positive levels, descending from 100 to 0.01.
    /// </summary>
    private double[] currentTriggerList = new double[25] {
                100,     90,     80,    70,    60,    50,    40,    30,     20,     10,     9 ,    8,     7,      6 ,    5,      4,    3,     2,   1, 0.5, 0.2, 0.1, 0.05, 0.02, 0.01
    };
    /// <summary>
    /// Units are carried in the label text; there are 12 voltage labels and 14 current labels.
    /// </summary>
    private string[] voltagePerDivisionList = new string[12] { "500 mV/div", "200 mV/div", "100 mV/div", "50 mV/div", "20 mV/div", "10 mV/div", "5 mV/div", "2 mV/div", "1 mV/div", "500 uv/div", "200 uv/div", "100 uv/div" };
    private string[] currentPerDivisionList = new string[14] { "20 A/div", "10 A/div", "5 A/div", "2 A/div", "1 A/div", "500 mA/div", "200 mA/div", "100 mA/div", "50 mA/div", "20 mA/div", "10 mA/div", "5 mA/div", "2 mA/div", "1 mA/div" };
    /// <summary>
    /// ResetData writes this into every value cell to show that no reading is available.
    /// </summary>
    private string disableString = "-";
    private bool _dragInProgress = false;
    /// <summary>
    /// While this is true, the next successful pass scales all four axes and resets the markers;
    /// that pass then clears it.
    /// </summary>
    private bool _firstSample = true;
    private InterruptClass interrupts;
    /// <summary>
    /// Ends RunScopeSample's loop at its next check. StartSampling and StartSingle clear it both
    /// before and after the loop, and startMeasurement refuses to start while it is set.
    /// </summary>
    private bool _abort = false;
    private double VoutAmplitude = 0.05;
    private double IoutAmplitude = 2.0;
    private bool _ignoreEvent = false;
    private string _helpFileName;
    /// <summary>
    /// The three _impedance flags are passed to AcExecuteImpedanceMeasurement on each impedance
    /// pass and cleared straight after that call, so each setting lasts for one call unless it is
    /// raised again.
    /// </summary>
    private bool _impedanceStop = false;
    private bool _impedanceStart = true;
    private bool _impedanceRunSetup = true;
    private bool _loadingFile = false;
    private bool _initializeMarkers = true;
    /// <summary>
    /// Set on every start; the loop clears it only on a pass that had updateSample set.
    /// </summary>
    private bool Restart = false;
    private int _sampleCount = 0;
    private int _setupSampleSize = 0;                           // A sample size set during a run, for the next pass (0: none)
    /// <summary>
    /// Accumulates the LCR servo corrections, bounded between 0 and the analyzer's maximum
    /// injection amplitude; it keeps its value between runs.
    /// </summary>
    private double _signalAmplitude = 0;
    private bool _sampleInProgress = false;
    private bool _servoAmplitude = true;
    private bool Single_Sample = false;
    private DalneRel Analyzer;
    private FFTResultsType fftResults;
    private ToolStripStatusLabel _statusLabel;
    /// <summary>
    /// Requests channel A and B autoscale on the next successful pass. Filter, sample, frequency
    /// and setup changes raise it; trigger and time autoscale changes do not.
    /// </summary>
    private bool runAutoScale = false;
    public DCCurrentControl fmDcCurrentControl = null;
    private ImpedanceCalculatorType impedanceCalculator;
    private LCRType LCR;
    private TextAnnotation ErrorTextAnnotation;

    // Measurement States
    private const int BodeState = 0;
    private const int ImpedanceState = 1;
    private const int LCRState = 2;
    /// <summary>
    /// Starts as ImpedanceState. FileOpened later stores BodeState or ImpedanceState, and LCR mode
    /// counts as ImpedanceState there.
    /// </summary>
    private int PreviousMeasurementState = ImpedanceState;

    public EventHandler OnTimeout;                              // Used to signal the main form to update the timeout display
    public EventHandler OnStart;                                // Used to signal the main form to start sampling
    public EventHandler OnStop;                                 // Used to signal the main form to stop sampling
    public EventHandler<EventArgs> OnCheckSystemStatus = null;  // Used to signal the main form to check status
    public EventHandler<EventArgs> OnUpdateStatusDisplay = null;// Used to signal the main form to update the status display in the status strip

    private Panel pnBodeScopeControl;
    private RLControlPanel pnBodeScopeRun;
    private Button btSingle;
    private Button btRunStop;
    private RLControlPanel pnBodeScopeFilter;
    private CheckBox cbFilterEnabled;
    private RLNumberComboBox cbFilterFrequency;
    private RLControlPanel pnBodeScopeFFT;
    private RLTitleComboBox cbFFTAverage;
    private RLControlPanel cpSignal;
    private CheckBox cbSignalEnabled;
    private RLEngineeringEdit edSignalFrequency;
    private RLTabControl tcWaveforms;
    private RLTabPanel tpWaveformGraph;
    private RLControlPanel pnBodeScopeFFTB;
    private CheckBox cbBodeScopeFFTBAutoscale;
    private CheckBox cbBodeScopeFFTBEnable;
    private RLNumberComboBox cbBodeScopeFFTBOffset;
    private RLNumberComboBox cbBodeScopeFFTBRange;
    private RLControlPanel pnBodeScopeFFTA;
    private CheckBox cbBodeScopeFFTAAutoscale;
    private CheckBox cbBodeScopeFFTAEnable;
    private RLNumberComboBox cbBodeScopeFFTAOffset;
    private RLNumberComboBox cbBodeScopeFFTARange;
    private RLControlPanel cpBodeScopeFFTFrequency;
    private CheckBox cbBodeScopeFrequencyAutoscale;
    private RLNumberComboBox cbBodeScopeFrequencyMax;
    private RLNumberComboBox cbBodeScopeFrequencyMin;
    private RLControlPanel pnBodeScopeChannelB;
    private CheckBox cbBodeScopeChannelBAutoscale;
    private CheckBox cbBodeScopeChannelBEnable;
    private RLNumberComboBox cbBodeScopeChannelBOffset;
    private RLNumberComboBox cbBodeScopeChannelBRange;
    private RLControlPanel pnBodeScopeChannelA;
    private CheckBox cbBodeScopeChannelAAutoscale;
    private CheckBox cbBodeScopeChannelAEnable;
    private RLNumberComboBox cbBodeScopeChannelAOffset;
    private RLNumberComboBox cbBodeScopeChannelARange;
    private RLControlPanel pnBodeScopeTimeBase;
    private RLTitleComboBox cbBodeScopeCycleCount;
    private CheckBox cbBodeScopeTimeBaseAutoscale;
    private RLNumberComboBox cbBodeScopeTimeBaseOffset;
    private RLNumberComboBox cbBodeScopeTimeBaseRange;
    private RLControlPanel pnBodeScopeTrigger;
    private RLTitleComboBox cbBodeScopeTriggerMode;
    private RLTitleComboBox cbBodeScopeTriggerEdge;
    private RLTitleComboBox cbBodeScopeTriggerChannel;
    private RLNumberComboBox cbBodeScopeTriggerLevel;
    private RLControlPanel pnBodeScopeView;
    private RadioButton rbBodeScopeChannelB;
    private RadioButton rbBodeScopeChannelA;
    private RLTabPanel tpWaveformAnalysis;
    private DataGridView dgSample;
    private DataGridViewTextBoxColumn ParameterColumn;
    private DataGridViewTextBoxColumn ValueColumn;
    private RLTabPanel tpWaveformCursors;
    private RLTrackBar tbSignalFrequency;
    private RLNumberComboBox cbSignalAmplitude;
    private RLControlPanel rlControlPanel1;
    private RadioButton rbImpedance;
    private RadioButton rbBodePlot;
    private EvroRen.RLChart rlChart2;
    private CheckBox cbScopeMarkers;
    private RLControlPanel cpScopeLCR;
    private RLNumberComboBox cbScopeReferenceR;
    private RadioButton rbScopeLCR;
    private RLEngineeringEdit eeLCRDcLevel;
    private RLTitleComboBox cbLCRServo;
    private ContextMenuStrip cmScopeAnalysis;
    private ToolStripMenuItem toolStripMenuItem1;
    private RLControlPanel cpScopeSignalSource;
    private RadioButton rbScopeSignalSourceW1;
    private RadioButton rbScopeSignalSourceTransformer;
    private Button btScopeControlHelp;
    private Button btScopeGraphHelp;
    private RLControlPanel cpScopeTitle2;
    private Button button1;
    private RLControlPanel pnDcCurrentDoc;

    /// <summary>
    /// The designer controls must exist before the helper objects and chart setup, and Analyzer is
    /// assigned before InitializeChart and UpdateMeasurementSetup run. The LCR mode button and its
    /// panel start hidden.
    /// </summary>
    public fmScope(DalneRel a, ToolStripStatusLabel StatusLabel)
    {
      InitializeComponent();
      interrupts = new InterruptClass();
      fftResults = new FenreTo.FFTResultsType();
      LCR = new LCRType();
      impedanceCalculator = new ImpedanceCalculatorType();

      Analyzer = a;
      _statusLabel = StatusLabel;
      InitializeChart();
      DockControl = new RLFormDock(this, true);
      rbScopeLCR.Visible = false;
      cpScopeLCR.Visible = false;
      fmDcCurrentControl = new DCCurrentControl(a,StatusLabel);
      // A Form can only be added to another control's Controls when TopLevel is false. The panel
      // takes the child's height before the child is added, and the child then fills it.
      fmDcCurrentControl.TopLevel = false;
      fmDcCurrentControl.Dock = DockStyle.Fill;
      fmDcCurrentControl.OnUpdateStatusDisplay += OnUpdateStatusDispayEvent;
      fmDcCurrentControl.OnCheckSystemStatus += OnCheckSystemStatusEvent;
      pnDcCurrentDoc.Height = fmDcCurrentControl.Height;
      pnDcCurrentDoc.Controls.Add(fmDcCurrentControl);
      fmDcCurrentControl.Show();
      // Zoom and user selection are switched off on both chart areas, 0 and 1.
      rlChart2.SetZoomEnable(0, false, false, false, false);
      rlChart2.SetZoomEnable(1, false, false, false, false);
      rlChart2.SetUserSelection(0, false);
      rlChart2.SetUserSelection(1, false);
      UpdateMeasurementSetup();
      AddDummyData();
      // The marker annotations start visible at fixed chart coordinates, and YOffset and YTrigger
      // share the same position.
      this.rlChart2.Annotations["X2Trigger"].X = 51;
      this.rlChart2.Annotations["X2Trigger"].Y = 12.1;
      this.rlChart2.Annotations["X2Trigger"].Visible = true;
      this.rlChart2.Annotations["YOffset"].X = 12.1;
      this.rlChart2.Annotations["YOffset"].Y = 35.5;
      this.rlChart2.Annotations["YOffset"].Visible = true;
      this.rlChart2.Annotations["YTrigger"].X = 12.1;
      this.rlChart2.Annotations["YTrigger"].Y = 35.5;
      this.rlChart2.Annotations["YTrigger"].Visible = true;
      this.rlChart2.Annotations["Y2Offset"].X = 90;
      this.rlChart2.Annotations["Y2Offset"].Y = 43.2;
      this.rlChart2.Annotations["Y2Offset"].Visible = true;
    }

    /// <summary>
    /// Leaves series 2 to 5 with one point at (0,0) each, before any sample has arrived.
    /// </summary>
    private void AddDummyData()
    {
      rlChart2.AddDataPoint(2, 0, 0, false);
      rlChart2.AddDataPoint(3, 0, 0, false);
      rlChart2.AddDataPoint(4, 0, 0, false);
      rlChart2.AddDataPoint(5, 0, 0, false);
    }

    /// <summary>
    /// Does nothing when no run is active. During a run it also raises the trigger flag, so if the
    /// loop reads that flag it reapplies the trigger and resets the averages.
    /// </summary>
    private void AbortMeasurement()
    {
      if (_sampleInProgress)
      {
        Analyzer.AcAbortMeasurement();
        interrupts._triggerChanged = true;
      }
    }

    private void AutoscaleTime()
    {
      // With the generator on, the sample rate follows the signal frequency through
      // SetSampleSignalFrequency. With it off, the rate is the time base range times ten; for
      // example, a range of 0.002 sends 0.02. The time division is rescaled only when time base
      // autoscale is checked.
      if (cbSignalEnabled.Checked)
        SetSampleSignalFrequency(edSignalFrequency.Value);
      else
      {
        double timeInput = cbBodeScopeTimeBaseRange.Value * 10;
        Analyzer.AcSetScopeSampleFrequency(timeInput);
      }
      if (cbBodeScopeTimeBaseAutoscale.Checked)
      {
        UpdateScopeTimeDivision();
      }
    }

    public void Disable()
    {
      // StopScope runs first so that a running loop is told to stop before the controls change and
      // the probe is disabled. The loop itself exits only at its next _abort check.
      StopScope();
      UpdateComponentEnables();
      DisableCurrentProbe();
    }

    public void DisableCurrentProbe()
    {
      fmDcCurrentControl.Disable();
    }

    public void DisableRadioButtons()
    {
      // Locks the mode choice. EnableRadioButtons restores it, and it is called after every run.
      rbBodePlot.Enabled = false;
      rbScopeLCR.Enabled = false;
      rbImpedance.Enabled = false;
    }

    public void CheckSystemStatus(bool probeError)
    {
      fmDcCurrentControl.CheckSystemStatus(probeError);
    }

    public void InitializeMeasurement()
    {
      // The trigger is set without a restart (false) before the mode's initializer runs. Raising
      // _setupChanged makes a running loop reapply setup, frequency and averages on its next pass.
      UpdateScopeTrigger(false);
      if (rbBodePlot.Checked)
        Analyzer.AcInitializeScopeGainPhaseMeasurement();
      else if (rbScopeLCR.Checked)
        Analyzer.AcInitializeLCRMeasurement();
      else
        Analyzer.AcInitializeImpedanceMeasurement();
      interrupts._setupChanged = true;
    }

    /// <summary>
    /// Outside a run the size goes to the analyzer at once. During a run it waits for the next
    /// pass, whose setup change resets the averages, as the scope's own settings wait for it.
    /// </summary>
    public void SetSampleSize(int sampleSize)
    {
      if (_sampleInProgress)
      {
        _setupSampleSize = sampleSize;
        interrupts._setupChanged = true;
      }
      else
        Analyzer.AcSetSampleSize(sampleSize);
    }
        /// <summary>
        /// Called from the run loop's periodic check. The main form checks status first, then the
        /// measurement is initialised again, which through _setupChanged restarts the waveform on
        /// the following pass.
        /// </summary>
        public void InvokeCheckSystemStatus()
        {
            OnCheckSystemStatus?.Invoke(this, null);
            InitializeMeasurement();
        }

        public void Enable()
    {
      // The current probe is re-enabled only in Bode mode.
      UpdateComponentEnables();
      if (rbBodePlot.Checked)
        EnableCurrentProbe();
    }

    public void EnableCurrentProbe()
    {
      fmDcCurrentControl.Enable();
    }

    public void EnableRadioButtons()
    {
      rbBodePlot.Enabled = true;
      rbScopeLCR.Enabled = true;
      rbImpedance.Enabled = true;
    }

    public void FileAboutToOpen()
    {
      // Must be paired with FileOpened: chart events stay off and both guard flags stay set for
      // the whole load.
      rlChart2.SetEventsEnable(false);
      _loadingFile = true;
      _ignoreEvent = true;
    }

    public void FileOpened()
    {
      // Only Bode and impedance are recorded, and LCR falls into the impedance case. The chart is
      // redrawn only after its events are back on.
      if (rbBodePlot.Checked)
        PreviousMeasurementState = BodeState;
      else
        PreviousMeasurementState = ImpedanceState;
      rlChart2.SetEventsEnable(true);
      rlChart2.Redraw(false, false);
      _loadingFile = false;
      _ignoreEvent = false;
    }

    public void Redraw()
    {
      rlChart2.Focus();
      rlChart2.Redraw(false, false);
    }

    public void ResetData()
    {
      // Count is read once before the loop, and column 1 of every row receives disableString.
      for (int i = 0, Count = dgSample.Rows.Count; i < Count; i++)
      {
        dgSample.Rows[i].Cells[1].Value = disableString;
      }
    }

    public void ResetMarkers()
    {
      // Hides the X trigger, shows the X2 and Y triggers, puts the Y trigger at the current
      // trigger level and zeroes both offsets. Update then makes the chart paint immediately.
      rlChart2.ShowXTrigger(false);
      rlChart2.SetXTriggerValue(0);
      rlChart2.ShowX2Trigger(true);
      rlChart2.SetX2TriggerValue(0);
      rlChart2.ShowYTrigger(true);
      rlChart2.SetYTriggerValue(cbBodeScopeTriggerLevel.Value);
      rlChart2.SetYOffsetValue(0);
      rlChart2.SetY2OffsetValue(0);
      rlChart2.ShowY2Trigger(false);
      rlChart2.Update();
    }

    /// <summary>
    /// Each pass applies flagged changes, starts the waveform if needed, runs one measurement for
    /// the chosen mode and then refreshes the axes, data and table. Every waveform is stopped once
    /// _abort ends the loop.
    /// </summary>
    private void RunScopeSample()
    {
      bool updateSample = false;
      bool startWaveform = false;
      bool sampleSucceeded = false;
      int modCount = 0;
      DateTime lastStatusCheck = DateTime.Now;
      while (!_abort)
      {
        // While a drag is in progress the measurement work is skipped. In continuous mode only the
        // status check and the message pump run; in single mode the loop ends without taking a
        // sample.
        if (!_dragInProgress)
        {
          // Flags are read after SampleAll. Each handled flag's field is cleared before its work
          // starts, so a request raised while that work pumps messages stays set for a later pass.
          interrupts.SampleAll();
          if (interrupts.timeBaseChanged)
          {
            interrupts._timeBaseChanged = false;
            UpdateBodeScopeTimeBase();
          }
          if (interrupts.filterChanged)
          {
            interrupts._filterChanged = false;
            // The filter is applied or removed, then the averages are reset and the waveform
            // restarted, so old data is not mixed with filtered data.
            if (cbFilterEnabled.Checked)
            {
              Analyzer.AcEnableLowPassFilter(cbFilterFrequency.Value);
            }
            else
              Analyzer.AcDisableLowPassFilter();
            updateSample = true;
            Analyzer.AcResetAverages();
            startWaveform = true;
            runAutoScale = true;
          }
          if (interrupts.sampleChanged)
          {
            interrupts._sampleChanged = false;
            UpdateSamples();
            Analyzer.AcResetAverages();
            updateSample = true;
            startWaveform = true;
            runAutoScale = true;
          }
          if (interrupts.frequencyChanged)
          {
            // With the generator off, the impedance call is told to stop and not to run setup.
            // With it on, setup runs, and _impedanceStart is raised before the call. The setup,
            // trigger and time autoscale cases below repeat this pattern.
            _impedanceRunSetup = true;
            interrupts._frequencyChanged = false;
            if (!cbSignalEnabled.Checked)
            {
              _impedanceStop = true;
              _impedanceStart = false;
              _impedanceRunSetup = false;
            }
            UpdateScopeFrequency();
            UpdateSamples();
            Analyzer.AcResetAverages();
            updateSample = true;
            startWaveform = true;
            runAutoScale = true;
          }
          if (interrupts.setupChanged)
          {
            _impedanceRunSetup = true;
            interrupts._setupChanged = false;
            if (!cbSignalEnabled.Checked)
            {
              _impedanceStop = true;
              _impedanceStart = false;
              _impedanceRunSetup = false;
            }
            // A size deferred by SetSampleSize is applied before UpdateSetup and then cleared, so
            // it is sent only once.
            if (_setupSampleSize > 0)
              Analyzer.AcSetSampleSize(_setupSampleSize);
            _setupSampleSize = 0;
            UpdateSetup();
            UpdateScopeFrequency();
            Analyzer.AcResetAverages();
            updateSample = true;
            startWaveform = true;
            runAutoScale = true;
          }
          if (interrupts.triggerChanged)
          {
            // A trigger change restarts the waveform and resets averages but leaves channel
            // autoscale and the frequency axis alone.
            _impedanceRunSetup = true;
            interrupts._triggerChanged = false;
            if (!cbSignalEnabled.Checked)
            {
              _impedanceStop = true;
              _impedanceStart = false;
              _impedanceRunSetup = false;
            }
            UpdateScopeTrigger(true);
            Analyzer.AcResetAverages();
            startWaveform = true;
          }
          if (interrupts.timeAutoscale)
          {
            _impedanceRunSetup = true;
            interrupts._timeAutoscale = false;
            if (!cbSignalEnabled.Checked)
            {
              _impedanceStop = true;
              _impedanceStart = false;
              _impedanceRunSetup = false;
            }
            AutoscaleTime();
            Analyzer.AcResetAverages();
            updateSample = true;
            startWaveform = true;
          }
          // With the generator off, time autoscale and a waveform start happen on every pass, not
          // only after a change.
          if (!cbSignalEnabled.Checked)
          {
            AutoscaleTime();
            startWaveform = true;
          }
          if (startWaveform)
          {
            if (rbBodePlot.Checked)
            {
              StartInjectionWaveform();
            }
            else if (rbScopeLCR.Checked)
            {
              Analyzer.AcStartLCRWaveform();
            }
            else
            {
              // In impedance mode, a start reinitialises the measurement, reapplies the filter and
              // forces _impedanceStart. For example, generator off plus a trigger change gives
              // start true, stop true and setup false for the call below.
              Analyzer.AcInitializeImpedanceMeasurement();
              UpdateFilter();
              _impedanceStart = true;
            }
            startWaveform = false;
          }
          if (rbBodePlot.Checked)
          {
            sampleSucceeded = Analyzer.AcExecuteGainPhaseMeasurement();
          }
          else if (rbScopeLCR.Checked)
          {
            sampleSucceeded = Analyzer.AcExecuteLCRMeasurement();
            // Servo: the target is compared with twice the output magnitude (index 0) or twice the
            // output minus input magnitude. For example, a target of 0.1 and an output magnitude
            // of 0.045 give 0.09, an error of 0.01 and a ratio of 10%. That is above 1%, so the
            // amplitude rises by 0.01, is bounded, and is sent to whichever source is selected
            // before the LCR waveform restarts. Within 1% nothing changes and modCount returns to
            // 0.
            if (_servoAmplitude && cbSignalEnabled.Checked)
            {
              double Voltage;
              if (cbLCRServo.SelectedIndex == 0)
                Voltage = Analyzer.AcFFTResult.OutputMagnitude * 2;
              else
                Voltage = (Analyzer.AcFFTResult.OutputMagnitude - Analyzer.AcFFTResult.InputMagnitude) * 2;
              double error = cbSignalAmplitude.Value - Voltage;
              if (Math.Abs(error / cbSignalAmplitude.Value) > 0.01)
              {
                double amplitudeAmplitude = error;
                _signalAmplitude += amplitudeAmplitude;
                _signalAmplitude = MiviVo.CheckLimits(_signalAmplitude, 0, Analyzer.AcMaxInjectionAmplitude);
                if (rbScopeSignalSourceTransformer.Checked)
                  Analyzer.AcSetInjectionAmplitude(_signalAmplitude, true);
                else
                  Analyzer.AcSetW1Amplitude(_signalAmplitude, true);
                Analyzer.AcStartLCRWaveform();
                modCount++;
              }
              else
                modCount = 0;
            }
          }
          else
          {
            bool autoSignalAmplitude = cbSignalEnabled.Checked;
            double frequency = edSignalFrequency.Value;
            double amplitude = cbSignalAmplitude.Value;

            // A pending setup always comes with a start.
            if (_impedanceRunSetup)
              _impedanceStart = true;
            // These fixed values and the three false arguments go into every impedance call.
            double otherOutputAmplitude = 0.1;
            int maximumCount = 1;
            OnUpdateStatusDisplay?.Invoke(this, null);
            sampleSucceeded = Analyzer.AcExecuteImpedanceMeasurement(frequency, amplitude,
              _impedanceStart, _impedanceStop, _impedanceRunSetup, false, false, otherOutputAmplitude, maximumCount, false);
            // Cleared after every call, so each flag affects exactly one measurement.
            _impedanceRunSetup = false;
            _impedanceStart = false;
            _impedanceStop = false;
          }
          if (sampleSucceeded && !_abort)
          {
            // Output ripple is measured in every mode except LCR.
            if (!_abort)
              if (!rbScopeLCR.Checked)
                Analyzer.AcMeasureOutputRipple();

            // Force a repaint
            Application.DoEvents();
            if (!_abort)
            {
              // Channel autoscale runs only after a filter, sample, frequency or setup change. FFT
              // autoscale below runs on every successful pass.
              if (runAutoScale)
              {
                if (cbBodeScopeChannelAAutoscale.Checked)
                {
                  UpdateBodeScopeChannelA();
                }
                if (cbBodeScopeChannelBAutoscale.Checked)
                {
                  UpdateBodeScopeChannelB();
                }
              }
              if (cbBodeScopeFFTAAutoscale.Checked)
              {
                UpdateBodeScopeFFTA();
              }
              if (cbBodeScopeFFTBAutoscale.Checked)
              {
                UpdateBodeScopeFFTB();
              }
              runAutoScale = false;

              UpdateScopeData(1);
            }
            // Scales all four axes whatever the autoscale boxes say, applies the marker setting
            // and resets the markers, then clears _firstSample so this does not repeat.
            if (_firstSample)
            {
              UpdateBodeScopeChannelA();
              UpdateBodeScopeChannelB();
              UpdateBodeScopeFFTA();
              UpdateBodeScopeFFTB();
              rlChart2.EnableScopeMarkers = cbScopeMarkers.Checked;
              ResetMarkers();
              _firstSample = false;
            }
            // Force a repaint
            Application.DoEvents();
            if (!_abort)
              UpdateScopeDataTable();
            // The frequency axis is rescaled only on passes that followed a sample-related change
            // and only when its autoscale is checked.
            if (updateSample)
            {
              bool autoscaleXAxis = cbBodeScopeFrequencyAutoscale.Checked;
              if (autoscaleXAxis)
                if (!_abort)
                  UpdateBodeScopeFrequency();
              updateSample = false;
              if (Restart || autoscaleXAxis)
                Restart = false;
            }
          }
          // Runs after each pass that was not skipped by a drag, whether or not the sample
          // succeeded, unless the loop is aborting.
          if (!_abort)
            UpdateError();
        }
        if (Single_Sample)
        {
          // Single mode ends after one pass, and the impedance measurement is also told to stop.
          _abort = true;
          _impedanceStop = true;
        }
        else
        {
          // A status check runs when the impedance generator is on, when the Bode DC current is
          // enabled, when the probe temperature exceeds 30, or when the probe value changed. It
          // also needs either more than 10 seconds since the last check or a changed value. For
          // example, in impedance mode with the signal on, a pass 10.5 s after the last check runs
          // one.
          bool useSignal = rbImpedance.Checked && cbSignalEnabled.Checked;
          bool useDC = rbBodePlot.Checked && fmDcCurrentControl.CurrentEnabled;
          useDC = useDC || (Analyzer.AcCurrentProbeTemperature > 30);
          useDC = useDC || fmDcCurrentControl.ValueChanged;
          if ((useSignal || useDC) && ((DateTime.Now - lastStatusCheck).TotalSeconds > 10 || fmDcCurrentControl.ValueChanged))
          {
            _statusLabel.Text = "Measuring Temperature";
            InvokeCheckSystemStatus();
            _impedanceStart = true;
            _statusLabel.Text = "Sampling";
            lastStatusCheck = DateTime.Now;
          }
          Application.DoEvents();
        }
      }
      
      // Cleanup stops the LCR, injection and current waveforms regardless of which mode ran.
      fmDcCurrentControl.Reset();
      Analyzer.AcStopLCRWaveform();
      Analyzer.AcStopInjectionWaveform();
      Analyzer.AcStopCurrentWaveform();
      OnUpdateStatusDisplay?.Invoke(this, null);
    }

    private void SetSampleSignalFrequency(double frequency)
    {
      // To keep the waveform sampled, we need to synchronize the sample frequency and the signal frequency.
      int waveformChannel = 0;
      // Channel 0 is used unless LCR mode is active, which uses the analyzer's LCR signal channel.
      if (rbScopeLCR.Checked)
        waveformChannel = Analyzer.AcLCRSignalChannel;
      double cycleCount;
      int waveformSamples;
      // Index 0 sends a double cycle count of 1.0. Indices 1 and 2 send an int sample count of 128
      // or 16. Any other index, including -1, sends nothing and leaves the previous rates in
      // place.
      switch (cbBodeScopeCycleCount.SelectedIndex)
      {
        case 0:
          cycleCount = 1.0;
          Analyzer.AcSetFrequencies(frequency, cycleCount, waveformChannel);
          break;
        case 1:
          waveformSamples = 128;
          Analyzer.AcSetFrequencies(frequency, waveformSamples, waveformChannel);
          break;
        case 2:
          waveformSamples = 16;
          Analyzer.AcSetFrequencies(frequency, waveformSamples, waveformChannel);
          break;
      }
    }

    public void startMeasurement()
    {
      // A call made while _abort is still set is ignored, for example after StopScope but before
      // the loop has returned.
      if (!_abort)
      {
        if (Single_Sample)
          StartSingle();
        else
          StartSampling();
      }
    }

    private void StartSampling()
    {
      // Runs on the calling thread and returns only when the loop ends.
      _sampleInProgress = true;
      _impedanceStop = false;
      if (cbSignalEnabled.Checked)
      {
        _impedanceStart = true;
        _impedanceRunSetup = true;
      }
      btRunStop.Text = "Stop";
      _statusLabel.Text = "Sampling";
      btSingle.Enabled = false;

      if (rbBodePlot.Checked)
        Analyzer.AcInitializeScopeGainPhaseMeasurement();
      else if (rbScopeLCR.Checked)
        Analyzer.AcInitializeLCRMeasurement();
      else
        Analyzer.AcInitializeImpedanceMeasurement();
      // SetAll raises every change flag, so the first pass applies all current settings.
      interrupts.SetAll();
      Restart = true;
      _abort = false;
      Single_Sample = false;
      // Blocks here until the loop ends; the lines after it restore the buttons, report the stop
      // and clear _abort so the next startMeasurement is accepted.
      RunScopeSample();
      _sampleInProgress = false;
      btRunStop.Text = "Run";
      btSingle.Enabled = true;
      EnableRadioButtons();
      OnStop?.Invoke(this, null);
      _abort = false;
    }

    private void StartSingle()
    {
      _sampleInProgress = true;
      _impedanceStop = false;
      // Unlike StartSampling, _impedanceStart is raised even with the generator off; the generator
      // only adds a setup run.
      _impedanceStart = true;
      if (cbSignalEnabled.Checked)
      {
        _impedanceStart = true;
        _impedanceRunSetup = true;
      }
      btSingle.Text = "Stop";
      _statusLabel.Text = "Sampling";
      btRunStop.Enabled = false;
      
      if (rbBodePlot.Checked)
        Analyzer.AcInitializeScopeGainPhaseMeasurement();
      else if (rbScopeLCR.Checked)
        Analyzer.AcInitializeLCRMeasurement();
      else
        Analyzer.AcInitializeImpedanceMeasurement();
      interrupts.SetAll();
      Restart = true;
      _abort = false;
      Single_Sample = true;
      RunScopeSample();
      _sampleInProgress = false;
      btSingle.Text = "Single";
      btRunStop.Enabled = true;
      EnableRadioButtons();
      OnStop?.Invoke(this, null);
      _abort = false;
    }

    private void StartInjectionWaveform()
    {
      // The injection waveform runs only when the analyzer holds a positive amplitude; zero or
      // less stops it instead.
      if (Analyzer.AcInjectionAmplitude > 0)
        Analyzer.AcStartInjectionWaveform();
      else
        Analyzer.AcStopInjectionWaveform();
    }

    private void StopScope()
    {
      // The measurement is aborted first, only if a run is active. The impedance flags then ask
      // for a stop with no start, and setup is raised again ready for the next run.
      AbortMeasurement();
      _abort = true;
      _impedanceStop = true;
      _impedanceStart = false;
      _impedanceRunSetup = true;
    }

    private void UpdateBodeScopeChannelA()
    {
      // Ten vertical divisions. Autoscale fixes the offset at 2.0 and disables the offset and
      // range boxes. _ignoreEvent stays true while this method writes their values.
      const int graphVoltageDivisions = 10;

      bool floatPlot = false;
      bool channelAEnabled = cbBodeScopeChannelAEnable.Checked;
      double channelAOffset = cbBodeScopeChannelAOffset.Value;
      double channelARange = cbBodeScopeChannelARange.Value;
      Application.DoEvents();

      rlChart2.SetPrimaryDataVisibility(channelAEnabled, 0);
      if (cbBodeScopeChannelAAutoscale.Checked)
      {
        cbBodeScopeChannelAOffset.Enabled = false;
        cbBodeScopeChannelARange.Enabled = false;
        channelAOffset = 2.0;
        _ignoreEvent = true;
        // The offset box is written only when it differs from 2.0 by more than 0.01.
        if (!MiviVo.DoublesAreEqual(cbBodeScopeChannelAOffset.Value, channelAOffset, 0.01))
          cbBodeScopeChannelAOffset.Value = channelAOffset;
        double inputRange = double.MinValue;
        // Fewer than 4 input samples gives a default peak of 0.05. Otherwise the peak is the
        // largest absolute value of the filtered or raw input, depending on the filter box.
        if (Analyzer.AcSampledInputData.Count < 4)
          inputRange = 0.050;
        else
        if (cbFilterEnabled.Checked)
        {
          for (int i = 0; i < Analyzer.AcFilteredSampledInputData.Count; i++)
          {
            double value = Math.Abs(Analyzer.AcFilteredSampledInputData[i]);
            if (value > inputRange)
              inputRange = value;
          }
        }
        else
        {
          for (int i = 0; i < Analyzer.AcSampledInputData.Count; i++)
          {
            double value = Math.Abs(Analyzer.AcSampledInputData[i]);
            if (value > inputRange)
              inputRange = value;
          }
        }
        // The range is half the peak, passed through MiviVo.DecadeRound before it goes back to the
        // box.
        channelARange = inputRange / 2.0;
        channelARange = MiviVo.DecadeRound(channelARange, 0);
        cbBodeScopeChannelARange.Value = channelARange;
        _ignoreEvent = false;
      }
      else
      {
        cbBodeScopeChannelAOffset.Enabled = true;
        cbBodeScopeChannelARange.Enabled = true;
      }

      // The offset is counted in divisions. For example, range 0.1 and offset 2 give yMin = -0.5 -
      // 0.2 = -0.7 and yMax = 0.5 - 0.2 = 0.3.
      double yMin = (-channelARange * graphVoltageDivisions / 2) - (channelAOffset * channelARange);
      double yMax = (channelARange * graphVoltageDivisions / 2) - (channelAOffset * channelARange);
      rlChart2.ScaleYAxis(0, false, floatPlot, yMin, yMax, graphVoltageDivisions);
    }

    private void UpdateBodeScopeChannelB()
    {
      // Follows the channel A method but uses output data, the channel B boxes and chart axis 1.
      const int graphVoltageDivisions = 10;

      bool floatPlot = false;
      bool channelBEnabled = cbBodeScopeChannelBEnable.Checked;
      double channelBOffset = cbBodeScopeChannelBOffset.Value;
      double channelBRange = cbBodeScopeChannelBRange.Value;
      Application.DoEvents();

      rlChart2.SetPrimaryDataVisibility(channelBEnabled, 1);
      if (cbBodeScopeChannelBAutoscale.Checked)
      {
        cbBodeScopeChannelBOffset.Enabled = false;
        cbBodeScopeChannelBRange.Enabled = false;
        channelBOffset = 2.0;
        _ignoreEvent = true;
        if (!MiviVo.DoublesAreEqual(cbBodeScopeChannelBOffset.Value, channelBOffset, 0.01))
          cbBodeScopeChannelBOffset.Value = channelBOffset;
        // Fewer than 4 output samples gives 0.05; otherwise the largest absolute filtered or raw
        // output value is used.
        double outputRange = double.MinValue;
        if (Analyzer.AcSampledOutputData.Count < 4)
          outputRange = 0.050;
        else
        if (cbFilterEnabled.Checked)
        {
          for (int i = 0; i < Analyzer.AcFilteredSampledOutputData.Count; i++)
          {
            double value = Math.Abs(Analyzer.AcFilteredSampledOutputData[i]);
            if (value > outputRange)
              outputRange = value;
          }
        }
        else
        {
          for (int i = 0; i < Analyzer.AcSampledOutputData.Count; i++)
          {
            double value = Math.Abs(Analyzer.AcSampledOutputData[i]);
            if (value > outputRange)
              outputRange = value;
          }
        }
        channelBRange = outputRange / 2.0;
        channelBRange = MiviVo.DecadeRound(channelBRange, 0);
        cbBodeScopeChannelBRange.Value = channelBRange;
        _ignoreEvent = false;
      }
      else
      {
        cbBodeScopeChannelBOffset.Enabled = true;
        cbBodeScopeChannelBRange.Enabled = true;
      }
      // The same ten-division window as channel A; for example, range 0.05 with offset 2 gives
      // -0.35 to 0.15.
      double yMin = (-channelBRange * graphVoltageDivisions / 2) - (channelBOffset * channelBRange);
      double yMax = (channelBRange * graphVoltageDivisions / 2) - (channelBOffset * channelBRange);
      rlChart2.ScaleYAxis(1, false, floatPlot, yMin, yMax, graphVoltageDivisions);
    }
  }
}
