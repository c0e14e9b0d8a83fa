/*
 * A Windows Forms window for load-transient measurements: a chart plots load current on the
 * primary Y axis and output voltage on the secondary Y2 axis against time, beside a results grid
 * and a setup area with pulse and piecewise-linear tabs. The constructor builds the whole chart
 * state in a fixed order. It adds hidden line and text annotations for measured levels, settling
 * times, an error label and a lower limit, embeds a DataViewForm that shares the same chart, then
 * sets the trigger and axes and seeds two chart points. It then moves the chart's named
 * annotations into place and fills the results grid with placeholder rows. Disable ends any
 * running transient and blocks the Run button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using BrineLix;
using FenreTo;
using ZalvoRio;
using System.Net.Http;
using SupplyAnalyzer.Properties;


namespace SupplyAnalyzer
{
    public partial class fmTransient : Form
    {
        /// <summary>
        /// Public dock wrapper for this form, created as the constructor's last step.
        /// </summary>
        public RLFormDock DockControl;

        /// <summary>
        /// Measurement object passed to the constructor; the code below only stores it.
        /// </summary>
        private DalneRel Analyzer;
        private System.Windows.Forms.Timer aTimer;

        /// <summary>
        /// Created empty in the constructor, after the chart setup and before the results grid rows
        /// are added.
        /// </summary>
        private List<TransientStatistics> transientStatisticsList;

        /// <summary>
        /// Child form embedded in tpTransientControl that works on rlChart3; the HelpFileName
        /// setter also writes help settings to it.
        /// </summary>
        private EvroRen.DataViewForm transientDataForm;
        /// <summary>
        /// Grid helper bound to the PWL table dgPWL in the constructor.
        /// </summary>
        private DataGridViewRoutines dg;

        #region chart fields
        /// <summary>
        /// Every annotation below is created hidden in the constructor and added to rlChart3, so
        /// each one must be made visible before it shows; the Vout ones are tied to AxisY2, so
        /// their Y values are in volts.
        /// </summary>
        private HorizontalLineAnnotation VoutMaxAnnotation;
        private HorizontalLineAnnotation VoutMinAnnotation;
        private HorizontalLineAnnotation VoutMinLimitAnnotation;
        /// <summary>
        /// Vertical settling markers are not infinite, so each line only spans the height given
        /// when it is placed.
        /// </summary>
        private VerticalLineAnnotation PositiveSettlingLineAnnotation;
        private VerticalLineAnnotation NegativeSettlingLineAnnotation;
        private TextAnnotation VoutMaxTextAnnotation;
        private TextAnnotation VoutMinTextAnnotation;
        private TextAnnotation PositiveSettlingTextAnnotation;
        private TextAnnotation NegativeSettlingTextAnnotation;
        /// <summary>
        /// Has no axes assigned, so its X of 15 and Y of 14 are relative chart coordinates in
        /// percent, not data values.
        /// </summary>
        private TextAnnotation ErrorTextAnnotation;
        /// <summary>
        /// Rectangle annotation that the constructor never creates, so it stays null after
        /// construction.
        /// </summary>
        private RectangleAnnotation VoutWindowAnnotation;

        /// <summary>
        /// These three nested lists hold data series and start empty in the constructor.
        /// </summary>
        private List<List<double>> VoutDataList;
        private List<List<double>> TimeDataList;
        private List<List<double>> FilteredDataList;
        #endregion
        #region definitions
        //error code
        private const byte ErrorNone = 0;
        /// <summary>
        /// Error codes are bytes stored in _error, which starts at ErrorNone (0).
        /// </summary>
        private const byte ErrorMissingTrigger = 1;
        private const byte ErrorTemperature = 2;
        private const byte ErrorP2T = 3;
        private const byte ErrorPower = 4;
        #endregion

        #region variables
        /// <summary>
        /// Twenty-one trigger voltages in descending order, symmetric around 0.0 at index 10; for
        /// example index 14 is -0.01 and index 6 is +0.01.
        /// </summary>
        private double[] voltageTriggerList = { 1.0, 0.5, 0.2, 0.1, 0.05, 0.02, 0.01, 0.005, 0.002, 0.001, 0.0, -0.001, -0.002, -0.005, -0.01, -0.02, -0.05, -0.1, -0.2, -0.5, -1.0 };
        /// <summary>
        /// Fourteen descending range values from 50 down to 0.005.
        /// </summary>
        private double[] currentRangeList = { 50, 25, 20, 10, 5, 2.0, 1.0, 0.5, 0.2, 0.1, 0.05, 0.02, 0.01, 0.005 };

        /// <summary>
        /// Twenty-five descending trigger currents; index 3, the start value of
        /// _transientTriggerCurrentIndex, is 70.
        /// </summary>
        private double[] currentTriggerList = { 100, 90, 80, 70, 60, 50, 40, 30, 20, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1.0, 0.5, 0.2, 0.1, 0.05, 0.02, 0.01 };
        /// <summary>
        /// Thirty-one descending current values ending at 0.0.
        /// </summary>
        private double[] currentValueList = { 100, 90, 80, 70, 60, 50, 40, 30, 25, 20, 15, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1.0, 0.5, 0.2, 0.1, 0.05, 0.02, 0.01, 0.005, 0.002, 0.001, 0.0};
        /// <summary>
        /// Twenty-seven rise times in seconds, from 100 µs down to 0.1 µs.
        /// </summary>
        private double[] riseTimeList = { 100e-6, 80e-6, 70e-6, 60e-6, 50e-6, 40e-6, 30e-6, 20e-6, 10e-6, 9e-6, 8e-6, 7e-6, 6e-6, 5e-6, 4e-6, 3e-6, 2e-6, 1e-6, 0.9e-6, 0.8e-6, 0.7e-6, 0.6e-6, 0.5e-6, 0.4e-6, 0.3e-6, 0.2e-6, 0.1e-6 };

        /// <summary>
        /// Text placed in each results-grid value cell while no result exists.
        /// </summary>
        private string disableString = "-";

        /// <summary>
        /// Status bar label from the host window, stored by the constructor.
        /// </summary>
        private ToolStripStatusLabel _statusLabel;

        private bool _initialize = true;
        /// <summary>
        /// Read by outside code only through the TransientInProgress property, which has no setter.
        /// </summary>
        private bool _transientInProgress = false;
        private byte _error = ErrorNone;

        private bool _dragInProgress = false;
        private bool _ignoreEvent = false;
        private bool _loadingFile = false;
        private bool _abort = false;

        private bool _redrawXTrigger = true;
        private bool _transientSetupChanged = true;
        private int _transientSweepNumber;
        /// <summary>
        /// These start indices are overwritten in the constructor. After UpdateTrigger runs, both
        /// get the trigger-level combo's SelectedIndex, so 3 and 14 only apply if read before that
        /// point.
        /// </summary>
        private int _transientTriggerCurrentIndex = 3;
        private int _transientTriggerVoltageIndex = 14;
        private int _transientTriggerCurrentEdge;
        private int _transientTriggerVoltageEdge = 1;
        private int _waveformCount = 2;

        private string _helpFileName;
        /// <summary>
        /// Setting this passes the file name to the chart with topic "10" and to the embedded data
        /// form with topic "11"; it uses transientDataForm, which exists once the constructor has
        /// run.
        /// </summary>
        public string HelpFileName
        {
            get { return _helpFileName; }
            set
            {
                _helpFileName = value;
                rlChart3.HelpFileName = _helpFileName;
                rlChart3.HelpCursorTopicID = "10";
                transientDataForm.HelpFileName = _helpFileName;
                transientDataForm.HelpTopicID = "11";
            }
        }

        private int _selectedIndex = 0;
        private bool _toolTipIsShown = false;
        private Control _toolTipControl = null;
        #endregion
        #region properties
        /// <summary>
        /// Read-only view of _transientInProgress.
        /// </summary>
        public bool TransientInProgress { get { return _transientInProgress; } }
        #endregion
        #region events
        /// <summary>
        /// These are public delegate fields, not events, so outside code can assign or invoke them
        /// directly and any of them may be null.
        /// </summary>
        public EventHandler<RLValueEventArgs> OnDesignedSwitchingFrequencyChange;
        public EventHandler OnTimeout;
        public EventHandler OnStart;
        public EventHandler OnStop;
        #endregion
        #region controls
        /// <summary>
        /// Child controls and designer components; the constructor uses many of them right after
        /// InitializeComponent, so they must be created by then.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Panel pnTransientControl;
        private RLTabControl tcTransient;
        private RLTabPanel tpTransientGraph;
        private RLControlPanel rlControlPanel7;
        private CheckBox cbTransientOutputVoltageAutoscale;
        private CheckBox cbTransientOutputVoltageEnable;
        private RLNumberComboBox cbTransientOutputVoltageOffset;
        private RLNumberComboBox cbTransientOutputVoltageRange;
        private RLControlPanel rlControlPanel8;
        private CheckBox cbTransientLoadCurrentAutoscale;
        private CheckBox cbTransientLoadCurrentEnable;
        private RLNumberComboBox cbTransientLoadCurrentOffset;
        private RLNumberComboBox cbTransientLoadCurrentRange;
        private RLControlPanel rlControlPanel9;
        private CheckBox cbTransientTimeBaseAutoscale;
        private RLNumberComboBox rlNumberComboBox14;
        private RLNumberComboBox cbTransientTimeBaseOffset;
        private RLNumberComboBox cbTransientTimeBaseRange;
        private RLControlPanel rlControlPanel10;
        private RLTitleComboBox cbTransientTriggerMode;
        private RLTitleComboBox cbTransientTriggerChannel;
        private RLNumberComboBox cbTransientTriggerLevel;
        private RLTitleComboBox cbTransientTriggerEdge;
        private RLTabPanel tpTransientControl;
        private RLTabPanel tpTransientCursors;
        private Panel pnTransientGraph;
        private EvroRen.RLChart rlChart3;
        private RLTabPanel tpTransientAnalysis;
        private DataGridView dgTransientResults;
        private RLControlPanel cpMarkers;
        private CheckBox cbShowMarkers;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewCheckBoxColumn2;
        private RLControlPanel cpGraphAnalysis;
        private RLNumberComboBox cbTransientUpperLimit;
        private RLNumberComboBox cbTransientLowerLimit;
        private CheckBox cbTransientShowLimits;
        private RLTitleComboBox cbTransientSelectedIndex;
        private CheckBox cbAnalysisVisible;
        private ContextMenuStrip cmTransientAnalysis;
        private ToolStripMenuItem toolStripMenuItem1;
        private RLNumberComboBox cbSettlingLimit;
        private RLTitleNumEdit neTransientScaleFactor;
        private RLTitleNumEdit neTransientDcLoad;
        private CheckBox cbAutoLevel;
        private ToolTip toolTip1;
        private RLControlPanel cpImpedanceSwitingFrequency;
        private RLNumberComboBox cbSwitchingFrequencyTolerance;
        private Label label2;
        private TextBox tbMeasuredSwitchingFrequency;
        private RLTitleNumEdit neDesignSwitchingFrequency;
        private Panel pnTransientLabel;
        private Label label3;
        private Panel pnTransientSetup;
        private TabControl tcTransientSetup;
        private TabPage tpPulse;
        private RLNumberComboBox cbTransientDutyCycle;
        private RLNumberComboBox cbTransientPulseCount;
        private RLNumberComboBox cbTransientFallTime;
        private RLNumberComboBox cbTransientRiseTime;
        private RLNumberComboBox cbTransientPulseWidth;
        private RLNumberComboBox cbTransientCurrent2;
        private RLNumberComboBox cbTransientCurrent1;
        private TabPage tpPWL;
        private Panel pnTransientMeasurement;
        private Panel pnRunDivider;
        private RLControlPanel cpTransientRun;
        private Label voutLabel;
        private CheckBox cbTransientAppend;
        private Button btTransientRun;
        private DataGridView dgPWL;
        private DataGridViewTextBoxColumn cTime;
        private DataGridViewTextBoxColumn cCurrent;
        private ContextMenuStrip cmPwlData;
        private ToolStripMenuItem miCopyRow;
        private ToolStripMenuItem miInsertRowAbove;
        private ToolStripMenuItem miInsertRowBelow;
        private ToolStripMenuItem miDeleteRow;
        private ToolStripMenuItem miClearAll;
        private ToolStripMenuItem miPasteRow;
        private ToolStripMenuItem miReadFromFile;
        private ToolStripMenuItem miSaveToFile;
        private Button btTransientMeasurementHelp;
        private Button btTransientGraphHelp;
        private Button btTransientAnalysisHelp;
        #endregion
        /// <summary>
        /// Takes the measurement object and the host's status label. The order matters: controls
        /// first, then chart annotations, then the embedded data form, trigger and axes, then seed
        /// points before the named annotations are moved, and the dock last.
        /// </summary>
        public fmTransient(DalneRel a, ToolStripStatusLabel StatusLabel)
        {
            // Must run first, because every step below reads or changes controls such as rlChart3,
            // dgPWL and tpTransientControl.
            InitializeComponent();

            // The grid helper works on the PWL table from here on.
            dg = new DataGridViewRoutines();
            dg.DataGrid = dgPWL;


            Analyzer = a;
            _statusLabel = StatusLabel;
            #region set chart parameters
            // Current goes on the primary Y axis and voltage on the secondary Y2 axis; the Vout
            // annotations below use AxisY2 to match.
            rlChart3.ChartAreas[0].AxisX.Title = "Time (s)";

            rlChart3.ChartAreas[0].AxisY.Title = "ILoad (A)";
            rlChart3.ChartAreas[0].AxisY2.Title = "Vout (V)";

            rlChart3.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            rlChart3.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.LightGray;
            rlChart3.ChartAreas[0].AxisX.MinorGrid.LineDashStyle = ChartDashStyle.Solid;
            rlChart3.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            rlChart3.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;

            // Minor X grid lines every 1 axis unit, drawn solid light gray like the major grid.
            rlChart3.ChartAreas[0].AxisX.MinorGrid.Interval = 1;

            // Clears any existing column titles first so the four added here are the full list.
            rlChart3.DataTitleList.Clear();
            rlChart3.DataTitleList.Add("#");
            rlChart3.DataTitleList.Add("Time (s)");
            rlChart3.DataTitleList.Add("Current (A)");
            rlChart3.DataTitleList.Add("Voltage (V)");

            Legend legend1 = new Legend();
            legend1.Docking = Docking.Bottom;
            // Docks the legend inside the chart area named "MainChartArea", so that area name must
            // exist on rlChart3.
            legend1.DockedToChartArea = "MainChartArea";
            rlChart3.Legends.Add(legend1);

            // Cursor readouts appear in the Cursors tab; zoom and user selection are turned off
            // for index 0.
            rlChart3.SetCursorWindowParent(tpTransientCursors);
            rlChart3.SetZoomEnable(0, false, false, false, false);
            rlChart3.SetUserSelection(0, false);

            Color annotationColor = Color.Black;

            // Infinite dashed horizontal line on the voltage axis, clipped to the chart area;
            // IsSizeAlwaysRelative false keeps its position in axis units instead of percent.
            VoutMaxAnnotation = new HorizontalLineAnnotation();
            VoutMaxAnnotation.AxisX = rlChart3.ChartAreas[0].AxisX;
            VoutMaxAnnotation.AxisY = rlChart3.ChartAreas[0].AxisY2;
            VoutMaxAnnotation.IsSizeAlwaysRelative = false;
            VoutMaxAnnotation.IsInfinitive = true;
            VoutMaxAnnotation.ClipToChartArea = rlChart3.ChartAreas[0].Name;
            VoutMaxAnnotation.LineColor = annotationColor;
            VoutMaxAnnotation.LineWidth = 1;
            VoutMaxAnnotation.LineDashStyle = ChartDashStyle.Dash;
            VoutMaxAnnotation.Visible = false;
            rlChart3.Annotations.Add(VoutMaxAnnotation);

            // Label for the max line. With BottomRight anchoring the text sits above and left of
            // its anchor point, while the min label below uses TopRight and sits beneath its
            // point.
            VoutMaxTextAnnotation = new TextAnnotation();
            VoutMaxTextAnnotation.AxisX = rlChart3.ChartAreas[0].AxisX;
            VoutMaxTextAnnotation.AxisY = rlChart3.ChartAreas[0].AxisY2;
            VoutMaxTextAnnotation.ForeColor = annotationColor;
            VoutMaxTextAnnotation.Visible = false;
            VoutMaxTextAnnotation.Font = new Font("Arial", 8f);
            VoutMaxTextAnnotation.AnchorAlignment = ContentAlignment.BottomRight;
            rlChart3.Annotations.Add(VoutMaxTextAnnotation);

            VoutMinAnnotation = new HorizontalLineAnnotation();
            VoutMinAnnotation.AxisX = rlChart3.ChartAreas[0].AxisX;
            VoutMinAnnotation.AxisY = rlChart3.ChartAreas[0].AxisY2;
            VoutMinAnnotation.IsSizeAlwaysRelative = false;
            VoutMinAnnotation.IsInfinitive = true;
            VoutMinAnnotation.ClipToChartArea = rlChart3.ChartAreas[0].Name;
            VoutMinAnnotation.LineColor = annotationColor;
            VoutMinAnnotation.LineWidth = 1;
            VoutMinAnnotation.LineDashStyle = ChartDashStyle.Dash;
            VoutMinAnnotation.Visible = false;
            rlChart3.Annotations.Add(VoutMinAnnotation);

            VoutMinTextAnnotation = new TextAnnotation();
            VoutMinTextAnnotation.AxisX = rlChart3.ChartAreas[0].AxisX;
            VoutMinTextAnnotation.AxisY = rlChart3.ChartAreas[0].AxisY2;
            VoutMinTextAnnotation.ForeColor = annotationColor;
            VoutMinTextAnnotation.Visible = false;
            VoutMinTextAnnotation.Font = new Font("Arial", 8f);
            VoutMinTextAnnotation.AnchorAlignment = ContentAlignment.TopRight;
            rlChart3.Annotations.Add(VoutMinTextAnnotation);

            // Same setup as the horizontal lines, except IsInfinitive is false, so the line is
            // drawn only over the height it is given.
            PositiveSettlingLineAnnotation = new VerticalLineAnnotation();
            PositiveSettlingLineAnnotation.AxisX = rlChart3.ChartAreas[0].AxisX;
            PositiveSettlingLineAnnotation.AxisY = rlChart3.ChartAreas[0].AxisY2;
            PositiveSettlingLineAnnotation.IsSizeAlwaysRelative = false;
            PositiveSettlingLineAnnotation.IsInfinitive = false;
            PositiveSettlingLineAnnotation.ClipToChartArea = rlChart3.ChartAreas[0].Name;
            PositiveSettlingLineAnnotation.LineColor = annotationColor;
            PositiveSettlingLineAnnotation.LineWidth = 1;
            PositiveSettlingLineAnnotation.LineDashStyle = ChartDashStyle.Dash;
            PositiveSettlingLineAnnotation.Visible = false;
            rlChart3.Annotations.Add(PositiveSettlingLineAnnotation);

            // This label and the negative one use TopCenter and BottomCenter anchoring, so they
            // hang on opposite sides of their anchor points.
            PositiveSettlingTextAnnotation = new TextAnnotation();
            PositiveSettlingTextAnnotation.AxisX = rlChart3.ChartAreas[0].AxisX;
            PositiveSettlingTextAnnotation.AxisY = rlChart3.ChartAreas[0].AxisY2;
            PositiveSettlingTextAnnotation.ClipToChartArea = rlChart3.ChartAreas[0].Name;
            PositiveSettlingTextAnnotation.ForeColor = annotationColor;
            PositiveSettlingTextAnnotation.Visible = false;
            PositiveSettlingTextAnnotation.Font = new Font("Arial", 8f);
            PositiveSettlingTextAnnotation.AnchorAlignment = ContentAlignment.TopCenter;
            rlChart3.Annotations.Add(PositiveSettlingTextAnnotation);

            NegativeSettlingLineAnnotation = new VerticalLineAnnotation();
            NegativeSettlingLineAnnotation.AxisX = rlChart3.ChartAreas[0].AxisX;
            NegativeSettlingLineAnnotation.AxisY = rlChart3.ChartAreas[0].AxisY2;
            NegativeSettlingLineAnnotation.IsSizeAlwaysRelative = false;
            NegativeSettlingLineAnnotation.IsInfinitive = false;
            NegativeSettlingLineAnnotation.ClipToChartArea = rlChart3.ChartAreas[0].Name;
            NegativeSettlingLineAnnotation.LineColor = annotationColor;
            NegativeSettlingLineAnnotation.LineWidth = 1;
            NegativeSettlingLineAnnotation.LineDashStyle = ChartDashStyle.Dash;
            NegativeSettlingLineAnnotation.Visible = false;
            rlChart3.Annotations.Add(NegativeSettlingLineAnnotation);

            NegativeSettlingTextAnnotation = new TextAnnotation();
            NegativeSettlingTextAnnotation.AxisX = rlChart3.ChartAreas[0].AxisX;
            NegativeSettlingTextAnnotation.AxisY = rlChart3.ChartAreas[0].AxisY2;
            NegativeSettlingTextAnnotation.ClipToChartArea = rlChart3.ChartAreas[0].Name;
            NegativeSettlingTextAnnotation.ForeColor = annotationColor;
            NegativeSettlingTextAnnotation.Visible = false;
            NegativeSettlingTextAnnotation.Font = new Font("Arial", 8f);
            NegativeSettlingTextAnnotation.AnchorAlignment = ContentAlignment.BottomCenter;
            rlChart3.Annotations.Add(NegativeSettlingTextAnnotation);

            // Shown in the top-left area of the chart, set by relative X and Y because no axes are
            // assigned.
            ErrorTextAnnotation = new TextAnnotation();
            ErrorTextAnnotation.Visible = false;
            ErrorTextAnnotation.Font = new Font("Arial", 8f);
            ErrorTextAnnotation.AnchorAlignment = ContentAlignment.TopLeft;
            ErrorTextAnnotation.X = 15;
            ErrorTextAnnotation.Y = 14;
            ErrorTextAnnotation.Text = "TEST";
            rlChart3.Annotations.Add(ErrorTextAnnotation);

            // Solid dark gray, unlike the dashed black measurement lines, so the limit line stands
            // apart from measured values.
            VoutMinLimitAnnotation = new HorizontalLineAnnotation();
            VoutMinLimitAnnotation.AxisX = rlChart3.ChartAreas[0].AxisX;
            VoutMinLimitAnnotation.AxisY = rlChart3.ChartAreas[0].AxisY2;
            VoutMinLimitAnnotation.IsSizeAlwaysRelative = false;
            VoutMinLimitAnnotation.IsInfinitive = true;
            VoutMinLimitAnnotation.ClipToChartArea = rlChart3.ChartAreas[0].Name;
            VoutMinLimitAnnotation.LineColor = Color.DarkGray;
            VoutMinLimitAnnotation.LineWidth = 1;
            VoutMinLimitAnnotation.LineDashStyle = ChartDashStyle.Solid;
            VoutMinLimitAnnotation.Visible = false;
            rlChart3.Annotations.Add(VoutMinLimitAnnotation);
            #endregion set chart parameters

            //create new form on tpTransientControl
            transientDataForm = new EvroRen.DataViewForm(null, rlChart3);
            // A Form must have TopLevel false before it can be added to another control's Controls
            // collection; otherwise WinForms throws.
            transientDataForm.TopLevel = false;
            transientDataForm.SetShowPoints(false);
            // The child form fills the Control tab and has no border, so it looks like part of
            // this window.
            tpTransientControl.Controls.Add(transientDataForm);
            transientDataForm.FormBorderStyle = FormBorderStyle.None;
            transientDataForm.Dock = DockStyle.Fill;

            // Deleting one entry or all entries in the data form calls this form's delete
            // handlers.
            transientDataForm.DeleteEvent += OnTransientDelete;
            transientDataForm.DeleteAllEvent += OnTransientDeleteAll;

            // A non-top-level child form still has to be shown before it is visible.
            transientDataForm.Show();
            
            // Runs before the trigger indices are copied below, so both pick up whatever combo
            // selection it leaves.
            UpdateTrigger();

            // The current and voltage trigger indices both start from the same combo index.
            _transientTriggerCurrentIndex = cbTransientTriggerLevel.SelectedIndex;
            _transientTriggerVoltageIndex = cbTransientTriggerLevel.SelectedIndex;

            // Sets the first axis scales: 0.01 for load current and 0.001 for output voltage, with
            // the same true flag on both calls.
            UpdateTransientLoadCurrentAxis(0.01, true);
            UpdateTransientOutputVoltageAxis(0.001, true);
            UpdateTransientTimeBaseAxis();

            // Adds the two seed points before the named chart annotations are positioned just
            // below.
            AddDummyData();
            
            // These named annotations must already exist in rlChart3's Annotations collection; the
            // X and Y values set fixed positions for the trigger and offset markers on each axis.
            rlChart3.Annotations["XTrigger"].X = 21.99;
            rlChart3.Annotations["XTrigger"].Y = 85.2;
            rlChart3.Annotations["XTrigger"].Visible = true;
            rlChart3.Annotations["YOffset"].X = 14.8;
            rlChart3.Annotations["YOffset"].Y = 78.15;
            rlChart3.Annotations["YOffset"].Visible = true;
            rlChart3.Annotations["YTrigger"].X = 14.8;
            rlChart3.Annotations["YTrigger"].Y = 68.035;
            rlChart3.Annotations["YTrigger"].Visible = true;
            rlChart3.Annotations["Y2Offset"].X = 87.1;
            rlChart3.Annotations["Y2Offset"].Y = 34.8;
            rlChart3.Annotations["Y2Offset"].Visible = true;

            //Y cursor on secondary axis
            rlChart3.ChartAreas[0].CursorY.Position = double.NaN;
            rlChart3.ChartAreas[0].CursorY.SelectionStart = double.NaN;
            rlChart3.ChartAreas[0].CursorY.SelectionEnd = double.NaN;
            rlChart3.ChartAreas[0].CursorY.AxisType = AxisType.Secondary;
            rlChart3.ChartAreas[0].CursorY.IsUserEnabled = true;
            rlChart3.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            rlChart3.ChartAreas[0].CursorY.SelectionColor = Color.LightGray;
            rlChart3.ChartAreas[0].CursorY.LineColor = Color.DarkGray;
            rlChart3.ChartAreas[0].CursorY.LineWidth = 1;

            // The data lists start empty; the two seed points added above go to the chart only,
            // not to these lists.
            VoutDataList = new List<List<double>>();
            TimeDataList = new List<List<double>>();
            FilteredDataList = new List<List<double>>();
            transientStatisticsList = new List<TransientStatistics>();

            // Waveform label put in the first column of each placeholder row.
            string waveform = "1";

            // Twelve result rows in a fixed order, each value cell set to disableString until
            // results exist.
            dgTransientResults.Rows.Add(new object[] { waveform, "ILoad Low", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "ILoad High", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "Vout DC", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "ΔVout Min", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "ΔVout Max", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "ΔVout Pk-Pk", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "Tmin", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "Tmax", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "Settling Limit", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "Tsettle-LH", disableString });
            dgTransientResults.Rows.Add(new object[] { waveform, "Tsettle-HL", disableString });
            // waveform is already a string, so ToString gives the same "1" as the other rows.
            dgTransientResults.Rows.Add(new object[] { waveform.ToString(), "Fsample", disableString });

            // Made last: the dock shows the form, and Mono raises Shown at once, whose handler
            // draws the annotations made above.
            DockControl = new RLFormDock(this, true);
        }
        /// <summary>
        /// Adds one zero-valued point for index 2 and one for index 3, with false as the last
        /// argument each time.
        /// </summary>
        private void AddDummyData()
        {
            rlChart3.AddDataPoint(2, 0, 0, false);
            rlChart3.AddDataPoint(3, 0, 0, false);
        }
        /// <summary>
        /// Stops any running transient before disabling Run, so no measurement keeps going and no
        /// new one can start from the button.
        /// </summary>
        public void Disable()
        {
            StopTransient();
            btTransientRun.Enabled = false;
        }
    }
}
