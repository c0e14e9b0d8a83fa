using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ZalvoRio;

namespace EvroRen
{
    // designer for the Chart
    [Designer(typeof(RLChartDesigner))]
    public class RLChart : Chart
    {
        #region Events

        /// <summary>
        /// Raised from OnCursorChange when a cursor reports a value change, after the cursor window
        /// text has been refreshed, and only while events are enabled through SetEventsEnable.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<CursorEventArgs> CursorChange;

        /// <summary>
        /// Raised from OnMouseMove while no drag is under way and the pointer rests on one of the
        /// trigger or offset marker annotations; it fires on every such move rather than once per
        /// hover, and it sets dragBeginFired so that a later DragEnd can be paired with it.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<GraphEventArgs> DragBegin;

        /// <summary>
        /// Raised when the button is released after a marker drag, or when the pointer moves off a
        /// marker after DragBegin had fired without a drag starting.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<GraphEventArgs> DragEnd;

        [Category("EvroRen")]
        public event EventHandler<SeriesSelectEventArgs> SeriesDelete;

        /// <summary>
        /// Raised on each mouse move while the X trigger marker is dragged; the arguments carry the
        /// snapped trigger value read back from the marker position and XDiv, the number of axis
        /// intervals the snap lies from the old axis centre.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<GraphEventArgs> XTriggerChanged;

        /// <summary>
        /// Raised on each mouse move while the X2 trigger marker is dragged, with the X2 value read
        /// back from the marker and the interval shift in XDiv.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<GraphEventArgs> X2TriggerChanged;

        /// <summary>
        /// Raised while the Y trigger marker is dragged; YValue is converted through the trigger
        /// chart area's Y axis, and unlike the offset events the axis range has not been moved.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<GraphEventArgs> YTriggerChanged;

        /// <summary>
        /// Raised while the Y2 trigger marker is dragged; Y2Value comes from the trigger chart
        /// area's Y2 axis, and the axis range is left as it was.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<GraphEventArgs> Y2TriggerChanged;

        /// <summary>
        /// Raised while the YOffset marker or the Y scroll strip is dragged; by the time it fires,
        /// the scope chart area's Y axis range has already been shifted and its labels rebuilt.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<GraphEventArgs> YOffsetChanged;

        /// <summary>
        /// Raised while the Y2Offset marker or the Y2 scroll strip is dragged, after the scope
        /// chart area's Y2 range has been shifted.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<GraphEventArgs> Y2OffsetChanged;

        /// <summary>
        /// Raised from OnMouseWheel when the last mouse move flagged the X axis, through its scroll
        /// strip or the X trigger marker; the raw wheel arguments are passed on unchanged.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<MouseEventArgs> XAxisScroll;

        /// <summary>
        /// Raised from OnMouseWheel when the last mouse move flagged the X2 axis through its strip
        /// or the X2 trigger marker.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<MouseEventArgs> X2AxisScroll;

        /// <summary>
        /// Raised from OnMouseWheel when the last mouse move flagged the Y axis through its strip
        /// or the YOffset marker.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<MouseEventArgs> YAxisScroll;

        /// <summary>
        /// Raised from OnMouseWheel when the last mouse move flagged the Y2 axis through its strip
        /// or the Y2Offset marker.
        /// </summary>
        [Category("EvroRen")]
        public event EventHandler<MouseEventArgs> Y2AxisScroll;

        #endregion

        #region Public Fields

        /// <summary>
        /// Measurement cursors in creation order. Initialize adds two of them, and code such as
        /// OnShowCursorClick and ChangeCursors works on cursors[0] and cursors[1] as the pair shown
        /// in the cursor window, so both must exist before those run.
        /// </summary>
        public List<RLCursor> cursors;
        /// <summary>
        /// Form that shows the cursor readouts. ChangeCursors writes its text fields, its
        /// ValueChange and DataIndexChange events feed settings back into the cursors, and
        /// SetCursorWindowParent embeds it in a host control.
        /// </summary>
        public CursorWindow cursorWindow;
        /// <summary>
        /// Column titles for Copy Data. Outside scope mode the header row is written only when the
        /// list holds at least four entries, and a non-empty fourth entry is what lets the second
        /// series of each pair be copied. Scope mode uses entries 0 to 2 and 3 to 5 for its two
        /// blocks.
        /// </summary>
        public List<string> DataTitleList;

        #endregion

        #region Private Fields

        /// <summary>
        /// Placeholder written into cursor window fields that have nothing to show, such as a
        /// hidden cursor, a disabled Y readout, a missing value or a slope with zero X difference.
        /// </summary>
        private const string cursorWindowEmpty = "----";

        //custom classes
        private RLTextInputDialog textInputDialog;

        //helpers
        private ContextMenu contextMenu;

        /// <summary>
        /// Pointer shape that OnMouseEnter restores; no code here assigns it again, so it stays at
        /// the default arrow.
        /// </summary>
        private System.Windows.Forms.Cursor defaultCursor = Cursors.Default;

        /// <summary>
        /// Its filter order matters: OnSaveImageClick treats FilterIndex 2 as JPEG and any other
        /// index as PNG.
        /// </summary>
        private SaveFileDialog dlgSaveFile;

        /// <summary>
        /// Gate for every event this class raises itself; SetEventsEnable also passes the same
        /// value to the cursor window and to each cursor. The DragBegin and DragEnd paths update
        /// dragBeginFired only while this is true.
        /// </summary>
        private bool eventsEnabled = true;

        //GUI vars

        private bool _firstCursorView = true;

        /// <summary>
        /// Backing value for HasData, whose setter also toggles the Show Cursor menu item.
        /// </summary>
        private bool _hasData;

        private string _helpCursorTopicID;

        /// <summary>
        /// Stored here and forwarded to the cursor window by the HelpFileName setter.
        /// </summary>
        private string _helpFileName;

        private string _helpTopicID;

        /// <summary>
        /// When false, each data set is one series instead of a pair, which changes the index
        /// arithmetic in OnCursorWindowDataIndexChange, SetCursorVisibility, UpdateCursorDataCount
        /// and AddLineSeries, and Initialize moves existing series onto the primary Y axis.
        /// </summary>
        private bool _y2Enabled = true;

        /// <summary>
        /// The engineering label flags are read by RedrawLabels and by the drag code in OnMouseMove
        /// to decide whether an axis gets its custom labels rebuilt after its range changes.
        /// </summary>
        private bool _xEngineeringLabels = true;

        private bool _x2EngineeringLabels = true;

        /// <summary>
        /// Snap divisions for dragging the X trigger: the snap step is the axis span divided by
        /// this count, so a span of 10 with the default 20 snaps to multiples of 0.5.
        /// </summary>
        private double _xTriggerSnapCount = 20;

        private double _x2TriggerSnapCount = 20;

        /// <summary>
        /// Snap divisions for dragging the Y offset marker or the Y strip; no property sets this or
        /// the Y2 count, so 20 is the value used, giving a step of 0.5 on a span of 10.
        /// </summary>
        private double _ySnapCount = 20;

        private double _y2SnapCount = 20;

        /// <summary>
        /// Finer snap for dragging the Y trigger markers: a span of 10 divided by 100 gives a step
        /// of 0.1.
        /// </summary>
        private double _yTriggerSnapCount = 100;

        private double _y2TriggerSnapCount = 100;

        private bool _y1EngineeringLabels = true;

        private bool _y2EngineeringLabels = true;

        private List<string[]> unitsList;

        /// <summary>
        /// Set by OnMouseMove when the pointer lies within one relative unit horizontally of a
        /// visible cursor's line; OnMouseDown turns it into cursorSelected.
        /// </summary>
        private bool overCursor;

        /// <summary>
        /// Records that DragBegin was raised during a hover, so that DragEnd is raised once when
        /// the pointer leaves the marker without dragging.
        /// </summary>
        private bool dragBeginFired = false;

        /// <summary>
        /// True from a mouse-down over a cursor until mouse-up or a move without the button down.
        /// While it is set, OnMouseMove moves cursors[selectedCursorIndex] to the pointer and skips
        /// the search for another cursor.
        /// </summary>
        private bool cursorSelected;

        /// <summary>
        /// Set when the button is down over a marker annotation. While it is set, OnMouseMove skips
        /// the hit testing and moves the marker chosen by the selection flags, until OnMouseUp
        /// clears it or the pointer passes over a callout.
        /// </summary>
        private bool dragInProgress;

        /// <summary>
        /// Font given to every text annotation created by AddTextAnnotation.
        /// </summary>
        private Font defaultFont;

        /// <summary>
        /// Guards Initialize so that the two cursors are added only once; Redraw calls Initialize
        /// while this is still false.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Tracks the left or right button state between OnMouseDown and OnMouseUp; OnMouseMove
        /// uses it to decide whether hovering a marker starts a drag and whether a cursor grab
        /// continues.
        /// </summary>
        private bool mouseDown;

        /// <summary>
        /// The four scroll strips are hit areas in relative chart coordinates around the scope
        /// chart area's inner plot. SetupScopeMode lays them out, and OnMouseMove tests the pointer
        /// against them to flag an axis for wheel scrolling.
        /// </summary>
        private SelectionBox Y2AxisScrollBox = new SelectionBox();

        private SelectionBox YAxisScrollBox = new SelectionBox();

        private SelectionBox XAxisScrollBox = new SelectionBox();

        private SelectionBox X2AxisScrollBox = new SelectionBox();

        /// <summary>
        /// The trigger flags pick which marker a drag moves. The axis flags pick the offset drag
        /// branch and also which scroll event OnMouseWheel raises. OnMouseMove clears and resets
        /// all of them on each hover test.
        /// </summary>
        private bool xTriggerSelected;

        private bool x2TriggerSelected;

        private bool xAxisSelected;

        private bool x2AxisSelected;

        private bool yAxisSelected;

        private bool y2AxisSelected;

        private bool yTriggerSelected;

        private bool y2TriggerSelected;

        /// <summary>
        /// Index into cursors of the cursor found under the pointer; it keeps that value while the
        /// cursor is held, because the search is skipped then.
        /// </summary>
        private int selectedCursorIndex;

        /// <summary>
        /// Index of the chart area whose axes drive the pointer conversion, the marker placement,
        /// offset dragging and the scroll strip layout; ShowChartArea and ScopeChartArea set it.
        /// </summary>
        private int _scopeChartArea;

        /// <summary>
        /// Gates the marker hit tests and drags in OnMouseMove, the ShowXTrigger family, the marker
        /// reset after each Scale call, and marker visibility in UpdateMarkerVisibility.
        /// </summary>
        private bool _scopeMarkersEnabled;

        /// <summary>
        /// Chart area used to convert Y and Y2 trigger positions, both in SetYTriggerValue and
        /// SetY2TriggerValue and in the values sent with the trigger drag events.
        /// </summary>
        private int _scopeTriggerChartArea;

        /// <summary>
        /// Read by UpdateMarkerVisibility to hide the X2 trigger marker when false.
        /// </summary>
        private bool _x2Enabled;

        /// <summary>
        /// Chooses between the scope color scheme and strip layout and the normal one, in
        /// SetupScopeMode and UpdateMarkerVisibility, and switches Copy Data to its two-block
        /// format.
        /// </summary>
        private bool _scopeMode;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Builds the helper objects and wires the handlers; no cursors exist yet, since Initialize
        /// adds them. Menu items are found again later by their exact text through
        /// GetContextMenuIndex, so the strings here and in those lookups must match.
        /// </summary>
        public RLChart()
            : base()
        {
            //set up the custom daata members
            cursors = new List<RLCursor>();
            // The cursor window is created before its handlers are attached and before any setter
            // that forwards to it, such as HelpFileName or HelpCursorTopicID, can run.
            cursorWindow = new CursorWindow();
            textInputDialog = new RLTextInputDialog();
            unitsList = new List<string[]>();
            DataTitleList = new List<string>();

            //connect the CursorWindow's event handeler
            cursorWindow.ValueChange += OnCursorWindowValueChange;
            cursorWindow.DataIndexChange += OnCursorWindowDataIndexChange;

            //set up the Chart event handelers
            MouseDown += OnMouseDown;
            MouseMove += OnMouseMove;
            MouseUp += OnMouseUp;
            // MouseWheel reaches the control only while it has focus, which is why OnMouseEnter
            // calls Focus.
            MouseWheel += OnMouseWheel;
            MouseEnter += OnMouseEnter;
            MouseLeave += OnMouseLeave;

            //handle the annotation selection change
            AnnotationSelectionChanged += OnAnnotationSelectionChanged;

            //initialize the ContextMenu
            contextMenu = new ContextMenu();
            // GetContextMenuIndex searches these items by their text, so renaming one here means
            // renaming it in every lookup as well.
            contextMenu.MenuItems.Add(new MenuItem("Save Image", OnSaveImageClick));
            contextMenu.MenuItems.Add(new MenuItem("Copy Image", OnCopyImageClick));
            contextMenu.MenuItems.Add(new MenuItem("Copy Data", OnCopyDataClick));
            contextMenu.MenuItems.Add(new MenuItem("Edit Title", OnChangeTitleClick));
            contextMenu.MenuItems.Add(new MenuItem("Add Text Annotation", OnAddTextAnnotationClick));
            contextMenu.MenuItems.Add(new MenuItem("Edit Annotation", OnEditAnnotationClick));
            contextMenu.MenuItems.Add(new MenuItem("Copy Annotation", OnCopyAnnotationClick));
            contextMenu.MenuItems.Add(new MenuItem("Delete Annotation", OnDeleteAnnotationClick));
            contextMenu.MenuItems.Add(new MenuItem("Show Cursor", OnShowCursorClick));
            // The cursor and annotation items start disabled; HasData enables Show Cursor, and
            // OnAnnotationSelectionChanged enables the three annotation items once an annotation
            // is selected.
            contextMenu.MenuItems[GetContextMenuIndex("Show Cursor")].Enabled = false;
            contextMenu.MenuItems[GetContextMenuIndex("Edit Annotation")].Enabled = false;
            contextMenu.MenuItems[GetContextMenuIndex("Delete Annotation")].Enabled = false;
            contextMenu.MenuItems[GetContextMenuIndex("Copy Annotation")].Enabled = false;
            // Assigning the menu to the control's ContextMenu property makes it appear on a right
            // click anywhere on the chart.
            ContextMenu = contextMenu;

            //create the save dialog for the contextMenu
            dlgSaveFile = new SaveFileDialog();
            // Filter index 1 is PNG and index 2 is JPEG, the mapping OnSaveImageClick relies on.
            dlgSaveFile.Filter = "PNG File|*.png|JPEG File|*.jpg";
            dlgSaveFile.OverwritePrompt = true;

            defaultFont = new Font("Arial", 10f);

            // With the cursor list still empty, ChangeCursors leaves the window untouched; it only
            // fills in values after Initialize has added two cursors.
            ChangeCursors();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Setting this also enables or disables the Show Cursor menu item. AddDataPoint sets it
        /// true, while ClearPoints(-1), DeleteAllData and ResetCursors with no data series set it
        /// false.
        /// </summary>
        public bool HasData
        {
            get
            {
                return _hasData;
            }
            set
            {
                _hasData = value;

                if (_hasData)
                {
                    contextMenu.MenuItems[GetContextMenuIndex("Show Cursor")].Enabled = true;
                }
                else
                {
                    contextMenu.MenuItems[GetContextMenuIndex("Show Cursor")].Enabled = false;
                }
            }
        }

        /// <summary>
        /// The value is forwarded to the cursor window so that its help uses the same file.
        /// </summary>
        public string HelpFileName
        {
            get
            {
                return _helpFileName;
            }
            set
            {
                _helpFileName = value;
                cursorWindow.HelpFileName = _helpFileName;
            }
        }

        public string HelpTopicID
        {
            get
            {
                return _helpTopicID;
            }
            set
            {
                _helpTopicID = value;
            }
        }

        /// <summary>
        /// Forwarded to the cursor window as its own HelpTopicID.
        /// </summary>
        public string HelpCursorTopicID
        {
            get
            {
                return _helpCursorTopicID;
            }
            set
            {
                _helpCursorTopicID = value;

                cursorWindow.HelpTopicID = _helpCursorTopicID;
            }
        }

        /// <summary>
        /// While true, the next cursor window change resets the cursor positions through
        /// Redraw(true) and then clears the flag; setting it true again makes the following change
        /// reset them once more.
        /// </summary>
        public bool FirstCursorView
        {
            get
            {
                return _firstCursorView;
            }
            set
            {
                _firstCursorView = value;
            }
        }

        /// <summary>
        /// Applies to every chart area and then refreshes marker visibility, so the Y2 trigger and
        /// offset markers disappear when the axis is off. It also decides whether data sets are
        /// paired for the cursors.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("Y2AxisEnabled")]
        [Description("Y2 Axis Enabled")]
        public bool Y2AxisEnabled
        {
            get
            {
                return _y2Enabled;
            }
            set
            {
                _y2Enabled = value;

                // The axis stays enabled, and only its tick marks, grids, labels and title are
                // turned off, so the axis line still draws without marks or text. The title is
                // cleared here, so it has to be set again after re-enabling.
                if (!_y2Enabled)
                {
                    for (int i = 0; i < ChartAreas.Count; i++)
                    {
                        this.ChartAreas[i].AxisY2.Enabled = AxisEnabled.True;
                        this.ChartAreas[i].AxisY2.MajorTickMark.Enabled = false;
                        this.ChartAreas[i].AxisY2.MinorTickMark.Enabled = false;
                        this.ChartAreas[i].AxisY2.MajorGrid.Enabled = false;
                        this.ChartAreas[i].AxisY2.MinorGrid.Enabled = false;
                        this.ChartAreas[i].AxisY2.LabelStyle.Enabled = false;
                        this.ChartAreas[i].AxisY2.Title = "";
                    }
                }
                else
                {
                    // Re-enabling restores only the major tick marks and labels; grids, minor tick
                    // marks and the title stay as they were left.
                    for (int i = 0; i < ChartAreas.Count; i++)
                    {
                        this.ChartAreas[i].AxisY2.MajorTickMark.Enabled = true;
                        this.ChartAreas[i].AxisY2.LabelStyle.Enabled = true;
                    }
                }

                UpdateMarkerVisibility();
            }
        }

        /// <summary>
        /// Unlike Y2AxisEnabled, this changes only chart area 0; other areas keep their own X2
        /// setting. UpdateMarkerVisibility then hides the X2 trigger marker when the axis is off.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("X2AxisEnabled")]
        [Description("X2 Axis Enabled")]
        public bool X2AxisEnabled
        {
            get
            {
                return _x2Enabled;
            }
            set
            {
                _x2Enabled = value;

                if (_x2Enabled)
                {
                    ChartAreas[0].AxisX2.Enabled = AxisEnabled.True;                    
                }
                else
                {
                    ChartAreas[0].AxisX2.Enabled = AxisEnabled.False;
                }

                UpdateMarkerVisibility();
            }
        }

        /// <summary>
        /// Setting true rebuilds the labels at once on every chart area. Setting false changes
        /// nothing on the axis now and only stops RedrawLabels and the drag code from rebuilding
        /// these labels later.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("XAxisEngineeringLabels")]
        [Description("XAxis labels in engineering format")]
        public bool XAxisEngineeringLabels
        {
            get
            {
                return _xEngineeringLabels;
            }
            set
            {
                _xEngineeringLabels = value;

                if (_xEngineeringLabels)
                {
                    for (int i = 0; i < ChartAreas.Count; i++)
                    {
                        this.ChartAreas[i].AxisX.CustomLabels.Add(1, 1, "");
                        this.DrawEngineeringLabels(this.ChartAreas[i].AxisX);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling as XAxisEngineeringLabels, applied to the X2 axis of every chart area.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("X2AxisEngineeringLabels")]
        [Description("X2Axis labels in engineering format")]
        public bool X2AxisEngineeringLabels
        {
            get
            {
                return _x2EngineeringLabels;
            }
            set
            {
                _x2EngineeringLabels = value;

                if (_x2EngineeringLabels)
                {
                    for (int i = 0; i < ChartAreas.Count; i++)
                    {
                        this.ChartAreas[i].AxisX2.CustomLabels.Add(1, 1, "");
                        this.DrawEngineeringLabels(this.ChartAreas[i].AxisX2);
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the named marker annotations through UpdateMarkerVisibility. It also
        /// enables the marker hit tests in OnMouseMove and the marker repositioning in ScaleXAxis
        /// and the other Scale methods.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("EnableScopeMarkers")]
        [Description("Enable Scope Markers")]
        public bool EnableScopeMarkers
        {
            get
            {
                return _scopeMarkersEnabled;
            }
            set
            {
                _scopeMarkersEnabled = value;

                UpdateMarkerVisibility();
            }
        }

        /// <summary>
        /// Midpoint of chart area 0's X axis, whatever ScopeChartArea is; a range of -5 to 5 gives
        /// 0, and 0 to 10 gives 5.
        /// </summary>
        public double xTriggerCenterValue
        {
            get
            {
                return (ChartAreas[0].AxisX.Maximum + ChartAreas[0].AxisX.Minimum) / 2;
            }
        }

        /// <summary>
        /// Divisor of the X axis span that sets the trigger snap step; larger counts give finer
        /// steps, so 40 on a span of 10 snaps to 0.25.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("XTriggerSnapCount")]
        [Description("XTrigger Snap Count")]
        public double XTriggerSnapCount
        {
            get
            {
                return _xTriggerSnapCount;
            }
            set
            {
                _xTriggerSnapCount = value;
            }
        }

        /// <summary>
        /// Divisor of the X2 axis span that sets the X2 trigger snap step.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("X2TriggerSnapCount")]
        [Description("X2Trigger Snap Count")]
        public double X2TriggerSnapCount
        {
            get
            {
                return _x2TriggerSnapCount;
            }
            set
            {
                _x2TriggerSnapCount = value;
            }
        }

        /// <summary>
        /// Same handling as XAxisEngineeringLabels, applied to the primary Y axis of every chart
        /// area.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("Y1AxisEngineeringLabels")]
        [Description("Y1Axis labels in engineering format")]
        public bool Y1AxisEngineeringLabels
        {
            get
            {
                return _y1EngineeringLabels;
            }
            set
            {
                _y1EngineeringLabels = value;

                if (_y1EngineeringLabels)
                {
                    for (int i = 0; i < ChartAreas.Count; i++)
                    {
                        this.ChartAreas[i].AxisY.CustomLabels.Add(1, 1, "");
                        this.DrawEngineeringLabels(this.ChartAreas[i].AxisY);
                    }
                }
            }
        }

        /// <summary>
        /// Same handling as XAxisEngineeringLabels, applied to the Y2 axis of every chart area.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("Y2AxisEngineeringLabels")]
        [Description("Y2Axis labels in engineering format")]
        public bool Y2AxisEngineeringLabels
        {
            get
            {
                return _y2EngineeringLabels;
            }
            set
            {
                _y2EngineeringLabels = value;

                if (_y2EngineeringLabels)
                {
                    for (int i = 0; i < ChartAreas.Count; i++)
                    {
                        this.ChartAreas[i].AxisY2.CustomLabels.Add(1, 1, "");
                        this.DrawEngineeringLabels(this.ChartAreas[i].AxisY2);
                    }
                }
            }
        }

        /// <summary>
        /// Setting it redoes colors and scroll strip layout through SetupScopeMode, then marker
        /// colors and positions through UpdateMarkerVisibility. It also switches Copy Data to a
        /// fixed two-block layout that reads series 2 to 5.
        /// </summary>
        [Category("EvroRen")]
        [DisplayName("ScopeMode")]
        [Description("Draw the graph as a oscilliscope")]
        public bool ScopeMode
        {
            get
            {
                return _scopeMode;
            }
            set
            {
                _scopeMode = value;

                SetupScopeMode();
                UpdateMarkerVisibility();
            }
        }

        /// <summary>
        /// Plain setter: unlike ShowChartArea it changes no label visibility and does not redraw,
        /// and the scroll strips keep their layout until SetupScopeMode runs again.
        /// </summary>
        public int ScopeChartArea
        {
            get
            {
                return _scopeChartArea;
            }
            set
            {
                _scopeChartArea = value;
            }
        }

        /// <summary>
        /// Only the Y and Y2 trigger conversions read this; the X triggers and offsets use
        /// ScopeChartArea.
        /// </summary>
        public int ScopeTriggerChartArea
        {
            get
            {
                return _scopeTriggerChartArea;
            }
            set
            {
                _scopeTriggerChartArea = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates an overlay area that copies axis ranges, fit styles and exact positions from
        /// ChartAreas[0], so area 0 must already exist. Position and InnerPlotPosition are fixed
        /// rather than automatic, so the new area sits exactly on top of area 0 instead of getting
        /// its own place in the layout.
        /// </summary>
        public void AddChartArea(string name, string xAxisTitle = "", string yAxisTitle = "", string x2AxisTitle = "", string y2AxisTitle = "")
        {
            ChartArea chartArea = new ChartArea();

            chartArea.Name = name;
            chartArea.BackColor = Color.Transparent;

            // Each axis starts with grids, ticks and labels hidden and its title transparent, so
            // only the series drawn in this area show through; ShowChartArea later shows the
            // labels of whichever area is selected.
            foreach (Axis axis in chartArea.Axes)
            {
                axis.MajorGrid.Enabled = false;
                axis.MajorTickMark.Enabled = false;
                axis.MinorGrid.Enabled = false;
                axis.MinorTickMark.Enabled = false;
                axis.LineColor = ChartAreas[0].AxisX.LineColor;
                axis.LabelStyle.Enabled = false;
                axis.TitleForeColor = Color.Transparent;
                axis.TitleFont = ChartAreas[0].AxisX.TitleFont;
            }

            // Titles are set even though they are transparent, so ShowChartArea can reveal them by
            // coloring them.
            chartArea.AxisX.Title = xAxisTitle;
            chartArea.AxisX.LabelAutoFitStyle = ChartAreas[0].AxisX.LabelAutoFitStyle;
            chartArea.AxisX.Minimum = ChartAreas[0].AxisX.Minimum;
            chartArea.AxisX.Maximum = ChartAreas[0].AxisX.Maximum;

            chartArea.AxisY.Title = yAxisTitle;
            chartArea.AxisY.LabelAutoFitStyle = ChartAreas[0].AxisY.LabelAutoFitStyle;
            chartArea.AxisY.Minimum = ChartAreas[0].AxisY.Minimum;
            chartArea.AxisY.Maximum = ChartAreas[0].AxisY.Maximum;

            chartArea.AxisY2.Title = y2AxisTitle;
            chartArea.AxisY2.Minimum = ChartAreas[0].AxisY2.Minimum;
            chartArea.AxisY2.Maximum = ChartAreas[0].AxisY2.Maximum;
            chartArea.AxisY2.LabelAutoFitStyle = ChartAreas[0].AxisY2.LabelAutoFitStyle;


            chartArea.AxisX2.Title = x2AxisTitle;
            chartArea.AxisX2.Minimum = ChartAreas[0].AxisX2.Minimum;
            chartArea.AxisX2.Maximum = ChartAreas[0].AxisX2.Maximum;
            chartArea.AxisX2.LabelAutoFitStyle = ChartAreas[0].AxisX2.LabelAutoFitStyle;

            // Turning Auto off keeps the copied inner plot numbers fixed, so plot edges line up
            // with area 0 and with the scroll strips built from the scope area.
            chartArea.InnerPlotPosition.Auto = false;

            chartArea.InnerPlotPosition.X = ChartAreas[0].InnerPlotPosition.X;
            chartArea.InnerPlotPosition.Y = ChartAreas[0].InnerPlotPosition.Y;
            chartArea.InnerPlotPosition.Width = ChartAreas[0].InnerPlotPosition.Width;
            chartArea.InnerPlotPosition.Height = ChartAreas[0].InnerPlotPosition.Height;


            chartArea.Position.Auto = false;

            chartArea.Position.X = ChartAreas[0].Position.X;
            chartArea.Position.Y = ChartAreas[0].Position.Y;
            chartArea.Position.Width = ChartAreas[0].Position.Width;
            chartArea.Position.Height = ChartAreas[0].Position.Height;

            chartArea.Visible = true;

            // After this the new area's index is ChartAreas.Count - 1, which is the ChartAreaIndex
            // to pass to AddLineSeries and to the Scale methods.
            ChartAreas.Add(chartArea);
        }

        /// <summary>
        /// Axis scales are recalculated first so the new cursor is built against the current axis
        /// ranges. Cursor numbers are one-based: the first cursor gets 1 and the second 2.
        /// ValueChange is routed to OnCursorChange, which refreshes the cursor window and raises
        /// CursorChange.
        /// </summary>
        private void AddCursor(ChartDashStyle newDashStyle = ChartDashStyle.Dash, int SeriesIndex0 = 0, int SeriesIndex1 = 1)
        {
            //recalculate the axes scale
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                ChartAreas[i].RecalculateAxesScale();
            }

            RLCursor tempCursor = new RLCursor(this, cursors.Count + 1, newDashStyle, SeriesIndex0, SeriesIndex1);
            tempCursor.ValueChange += OnCursorChange;
            cursors.Add(tempCursor);
            // Cross-hair Y lines start off; OnCursorWindowValueChange later copies the window's
            // cross-hair switch into each cursor.
            tempCursor.ShowYLines = false;
        }

        /// <summary>
        /// The index is checked only against 0 and Series.Count, so points can also go to series 0
        /// or 1. A hidden point is stored as an empty point, and SetCursorVisibility reads IsEmpty
        /// on a series' first point to switch a cursor's Y readout off. Each successful add sets
        /// HasData.
        /// </summary>
        public void AddDataPoint(int seriesIndex, double x, double y, bool isVisible = true)
        {
            if (seriesIndex >= 0 && seriesIndex < Series.Count)
            {
                Series[seriesIndex].Points.AddXY(x, y);
                Series[seriesIndex].Points[Series[seriesIndex].Points.Count - 1].IsEmpty = !isVisible;

                HasData = true;
            }
        }

        /// <summary>
        /// Adds a data series at the end of the collection, so the first one lands at index 2.
        /// Units are stored in CustomProperties as "xUnits=...,yUnits=...", for example
        /// "xUnits=s,yUnits=V", and SetCursorSeries reads them back by key with a comma separator.
        /// ChartAreaIndex must be a valid area index.
        /// </summary>
        public void AddLineSeries(AxisType XAxisType, AxisType YAxisType, string Name, string xUnits, string yUnits, int ChartAreaIndex = 0, bool fastType = true)
        {
            //create the new series to be added
            Series tempSeries = new Series();

            //set the line width to two
            tempSeries.BorderWidth = 2;

            //set whether the line is fast or not
            if (fastType)
            {
                tempSeries.ChartType = SeriesChartType.FastLine;
            }
            else
            {
                tempSeries.ChartType = SeriesChartType.Line;
            }

            tempSeries.CustomProperties = "xUnits=" + xUnits + ",yUnits=" + yUnits;

            // Set unique name
            while (SeriesNameExists(Name))
            {
                // A duplicate name gets underscores appended until it is unique.
                Name += "_";
            }

            // The series is bound to its area by name, so renaming an area later detaches its
            // series.
            string chartAreaName = ChartAreas[ChartAreaIndex].Name;

            tempSeries.ChartArea = chartAreaName;

            //set the series name
            tempSeries.Name = Name;

            // Set the YAxis
            tempSeries.YAxisType = YAxisType;

            //set the x-axis type
            tempSeries.XAxisType = XAxisType;

            //add the x and y of a dummy point, problems on formatting the axes if no points are there
            DataPoint point = new DataPoint(1.0, 1.0);

            //add the new series to the chart
            Series.Add(tempSeries);

            // Control.Update processes pending paint requests before the cursors are pointed at
            // the new series.
            this.Update();

            // With Y2 off, the third series is the first data set, so both cursors use series 2
            // for both slots. With Y2 on, the fourth series completes the first pair, so both get
            // series 2 and 3. Any other count leaves the cursors' series as they were.
            if (Series.Count == 3 && !this._y2Enabled)
            {
                SetCursorSeries(0, 2, 2);
                SetCursorSeries(1, 2, 2);
            }

            if (Series.Count == 4 && this._y2Enabled)
            {
                SetCursorSeries(0, 2, 3);
                SetCursorSeries(1, 2, 3);
            }

            // The window's data set count follows Series.Count, so it grows with each added series
            // or pair.
            UpdateCursorDataCount();
        }

        /// <summary>
        /// Shows the modal text dialog and, on OK with non-empty text, adds a movable, resizable,
        /// editable callout at relative position 50,50 with size 20 by 5. Dialog alignment 0, 1 and
        /// 2 map to middle left, centre and right, and any other value falls back to middle left.
        /// Cancel or empty text adds nothing.
        /// </summary>
        public void AddTextAnnotation()
        {
            textInputDialog.Prompt = "Add Text Annotation";

            textInputDialog.UserInput = "";

            textInputDialog.EnableAlignment = true;

            // ShowDialog blocks until the user closes the dialog, and the same dialog instance is
            // reused by the edit and title commands, so its prompt and alignment switch are set
            // each time.
            if (textInputDialog.ShowDialog() == DialogResult.OK)
            {
                //create the CalloutAnnotation object
                CalloutAnnotation tempAnnotation = new CalloutAnnotation();

                //set the font
                tempAnnotation.Font = defaultFont;

                //set the annotation text
                tempAnnotation.Text = textInputDialog.UserInput;

                //set properties
                tempAnnotation.Visible = true;
                tempAnnotation.AllowMoving = true;
                tempAnnotation.AllowResizing = true;
                tempAnnotation.AllowSelecting = true;
                tempAnnotation.AllowTextEditing = true;
                tempAnnotation.IsSizeAlwaysRelative = true;
                tempAnnotation.AllowPathEditing = true;


                //set the alignment
                switch (textInputDialog.Alignment)
                {
                    case 0:
                        tempAnnotation.Alignment = ContentAlignment.MiddleLeft;
                        break;
                    case 1:
                        tempAnnotation.Alignment = ContentAlignment.MiddleCenter;
                        break;
                    case 2:
                        tempAnnotation.Alignment = ContentAlignment.MiddleRight;
                        break;
                    default:
                        tempAnnotation.Alignment = ContentAlignment.MiddleLeft;
                        break;
                }

                //set the colors
                tempAnnotation.BackColor = Color.White;
                tempAnnotation.LineColor = Color.Transparent;
                tempAnnotation.ForeColor = Color.Black;

                //set the position
                tempAnnotation.X = 50;
                tempAnnotation.Y = 50;

                //set the size
                tempAnnotation.Width = 20;
                tempAnnotation.Height = 5;


                //add it to the chart if it has atleast 1 character
                if (tempAnnotation.Text != "")
                {
                    this.Annotations.Add(tempAnnotation);
                }

            }
        }

        /// <summary>
        /// Passing -1 clears the points of every data series from index 2 up and sets HasData
        /// false. An index from 2 to Count-1 clears only that series and leaves HasData alone, and
        /// any other value does nothing. The series themselves remain, unlike with ClearSeries and
        /// DeleteAllData.
        /// </summary>
        public void ClearPoints(int seriesIndex)
        {
            if (seriesIndex == -1)
            {
                for (int i = 2; i < Series.Count; i++)
                {
                    Series[i].Points.Clear();
                }

                HasData = false;
            }
            else if (seriesIndex < Series.Count && seriesIndex >= 2)
            {
                Series[seriesIndex].Points.Clear();
            }
        }

        /// <summary>
        /// Removes the last series Count-2 times, leaving only series 0 and 1; five series give
        /// three removals, and two or fewer give none. It does not touch HasData, the cursor series
        /// or the cursor window, all of which DeleteAllData also updates.
        /// </summary>
        public void ClearSeries()
        {
            int count = Series.Count;

            for (int i = 2; i < count; i++)
            {
                this.Series.Remove(this.Series[Series.Count - 1]);
            }
        }

        /// <summary>
        /// Only annotations with AllowSelecting set are removed, and others stay. They are
        /// collected into a list first so the collection is not changed while it is being scanned,
        /// and the menu items are then refreshed through the selection handler with null arguments.
        /// </summary>
        public void DeleteAllUserAnnotations()
        {
            //make a temporary list
            List<Annotation> tempList = new List<Annotation>();

            //loop through all the Annotations
            for (int i = 0; i < Annotations.Count; i++)
            {
                //if the annotation is selectable then add to it the tempList
                if (Annotations[i].AllowSelecting)
                {
                    tempList.Add(Annotations[i]);
                }
            }

            //remove each annotation in the tempList
            foreach (Annotation ann in tempList)
            {
                Annotations.Remove(ann);
            }

            //manually call the OnAnnotationSelectionChanged method
            OnAnnotationSelectionChanged(this, null);
        }

        /// <summary>
        /// Removes series from the highest index down to 2, so the indexes still to be removed stay
        /// valid. The cursors then return to series 0 and 1, which SetCursorSeries treats as no
        /// data and gives empty units, and the data count, cursor visibility and readouts are
        /// refreshed in that order.
        /// </summary>
        public void DeleteAllData()
        {
            for (int i = Series.Count - 1; i >= 2; i--)
            {
                Series.RemoveAt(i);
            }

            HasData = false;

            SetCursorSeries(0, 0, 1);
            SetCursorSeries(1, 0, 1);

            UpdateCursorDataCount();
            UpdateCursorVisibility();
            ChangeCursors();
        }

        /// <summary>
        /// Fills the cursor window from cursors 0 and 1 and does nothing with fewer than two
        /// cursors. A Y value equal to double.MinValue counts as no value and shows the
        /// placeholder, as does a value whose Y readout is disabled. Units index 0 is X, 1 is Y1
        /// and 2 is Y2, as SetCursorSeries builds them; values go through
        /// MiviVo.DoubleToEngineeringString with 3 and the unit.
        /// </summary>
        private void ChangeCursors()
        {
            double DX = 0;
            double DY1 = 0;
            double DY2 = 0;

            if (cursors.Count >= 2)
            {
                //update the cursor window characters
                if (cursors[0].Visible)
                {
                    //cursor window
                    cursorWindow.X1 = MiviVo.DoubleToEngineeringString(cursors[0].XValue, 3, cursors[0].Units[0], true, 1e-24);
                    //add spaces for the non Y1 axis
                    if (cursors[0].Y1Enabled && cursors[0].YValues[0] != double.MinValue)
                    {
                        cursorWindow.Y11 = MiviVo.DoubleToEngineeringString(cursors[0].YValues[0], 3, cursors[0].Units[1], true, 1e-24);
                    }
                    else
                    {
                        cursorWindow.Y11 = cursorWindowEmpty;
                    }

                    if (cursors[0].Y2Enabled && cursors[0].YValues[1] != double.MinValue)
                    {
                        cursorWindow.Y12 = MiviVo.DoubleToEngineeringString(cursors[0].YValues[1], 3, cursors[0].Units[2], true, 1e-24);
                    }
                    else
                    {
                        cursorWindow.Y12 = cursorWindowEmpty;
                    }
                }
                else
                {
                    cursorWindow.X1 = cursorWindowEmpty;
                    cursorWindow.Y11 = cursorWindowEmpty;
                    cursorWindow.Y12 = cursorWindowEmpty;
                }

                if (cursors[1].Visible)
                {
                    //cursor window
                    cursorWindow.X2 = MiviVo.DoubleToEngineeringString(cursors[1].XValue, 3, cursors[1].Units[0], true, 1e-24);

                    if (cursors[1].Y1Enabled && cursors[1].YValues[0] != double.MinValue)
                    {
                        cursorWindow.Y21 = MiviVo.DoubleToEngineeringString(cursors[1].YValues[0], 3, cursors[1].Units[1], true, 1e-24);
                    }
                    else
                    {
                        cursorWindow.Y21 = cursorWindowEmpty;
                    }

                    if (cursors[1].Y2Enabled && cursors[1].YValues[1] != double.MinValue)
                    {
                        cursorWindow.Y22 = MiviVo.DoubleToEngineeringString(cursors[1].YValues[1], 3, cursors[1].Units[2], true, 1e-24);
                    }
                    else
                    {
                        cursorWindow.Y22 = cursorWindowEmpty;
                    }
                }
                else
                {
                    cursorWindow.X2 = cursorWindowEmpty;
                    cursorWindow.Y21 = cursorWindowEmpty;
                    cursorWindow.Y22 = cursorWindowEmpty;
                }


                //update the deltas
                if (cursors[0].Visible && cursors[1].Visible)
                {
                    // Differences are cursor 2 minus cursor 1. For example, cursor 1 at x 1, y 2
                    // and cursor 2 at x 3, y 6 give DeltaX 2, DeltaY1 4 and a slope of 2. With
                    // equal X values the slope shows the placeholder instead of dividing by zero.
                    DX = cursors[1].XValue - cursors[0].XValue;
                    cursorWindow.DeltaX = MiviVo.DoubleToEngineeringString(DX, 3, cursors[1].Units[0], true, 1e-24);

                    if (cursors[0].Y1Enabled && cursors[1].Y1Enabled
                        && cursors[1].YValues[0] != double.MinValue && cursors[0].YValues[0] != double.MinValue)
                    {
                        DY1 = cursors[1].YValues[0] - cursors[0].YValues[0];
                        cursorWindow.DeltaY1 = MiviVo.DoubleToEngineeringString(DY1, 3, cursors[1].Units[1], true, 1e-24);
                        if (DX == 0)
                        {
                            cursorWindow.DY1DX = cursorWindowEmpty;
                        }
                        else
                        {
                            double tempY1DX = DY1 / DX;
                            // The slope is labelled with cursor 1's Y1 and X units, while the
                            // plain deltas use cursor 2's units.
                            cursorWindow.DY1DX = MiviVo.DoubleToSlopeEngineeringString(tempY1DX, cursors[0].Units[1],
                                cursors[0].Units[0], 3, true);
                        }
                    }
                    else
                    {
                        cursorWindow.DeltaY1 = cursorWindowEmpty;
                        cursorWindow.DY1DX = cursorWindowEmpty;
                    }

                    // The Y2 difference needs the Y2 readout enabled on both cursors and neither
                    // value at double.MinValue; otherwise both the delta and its slope show the
                    // placeholder.
                    if (cursors[0].Y2Enabled && cursors[1].Y2Enabled
                        && cursors[1].YValues[1] != double.MinValue && cursors[0].YValues[1] != double.MinValue)
                    {
                        DY2 = cursors[1].YValues[1] - cursors[0].YValues[1];
                        cursorWindow.DeltaY2 = MiviVo.DoubleToEngineeringString(DY2, 3, cursors[1].Units[2], true, 1e-24);
                        if (DX == 0)
                        {
                            cursorWindow.DY2DX = cursorWindowEmpty;
                        }
                        else
                        {
                            double tempy2DX = DY2 / DX;
                            cursorWindow.DY2DX = MiviVo.DoubleToSlopeEngineeringString(tempy2DX, cursors[0].Units[2],
                                cursors[0].Units[0], 3, true);
                        }
                    }
                    else
                    {
                        cursorWindow.DeltaY2 = cursorWindowEmpty;
                        cursorWindow.DY2DX = cursorWindowEmpty;
                    }
                }
                else
                {
                    //add spaces for the non visible ones
                    cursorWindow.DeltaX = cursorWindowEmpty;
                    cursorWindow.DeltaY1 = cursorWindowEmpty;
                    cursorWindow.DeltaY2 = cursorWindowEmpty;
                    cursorWindow.DY1DX = cursorWindowEmpty;
                    cursorWindow.DY2DX = cursorWindowEmpty;
                }
            }
        }

        /// <summary>
        /// Replaces the axis labels with custom labels, each centred on a value and formatted by
        /// MiviVo.DoubleToEngineeringString with no unit. Existing custom labels are cleared first,
        /// so it must run again after minimum, maximum or interval change, as RedrawLabels and the
        /// drag code do.
        /// </summary>
        public void DrawEngineeringLabels(Axis axis)
        {
            axis.CustomLabels.Clear();

            double interval = axis.Interval;

            // Custom label positions on a log axis are given as base-10 logarithms. For minimum 1
            // and maximum 1000, logdecades = 3 - 0 + 1 = 4, giving labels at 1, 10, 100 and 1000,
            // where the first spans log10(0.1) = -1 to log10(10) = 1. When maximum equals minimum,
            // logdecades is 1 and no labels are made.
            if (axis.IsLogarithmic)
            {
                double logdecades = (Math.Log10((double)(axis.Maximum)) - Math.Log10((double)(axis.Minimum)) + 1);
                if (logdecades > 1)
                {
                    double current = axis.Minimum;
                    for (int i = 0; i < logdecades; i++)
                    {
                        axis.CustomLabels.Add(Math.Log10(current / 10), Math.Log10(current * 10), MiviVo.DoubleToEngineeringString(current, 3, "", false, 1e-12));
                        current = current * 10;
                    }
                }
            }
            else
            {
                // For minimum 0, maximum 10 and interval 2 this gives 5 increments and 6 labels, 0
                // through 10, each spanning one interval around its value, such as -1 to 1 for 0.
                // The count is rounded, so an interval that does not divide the span evenly ends
                // the labels near the maximum rather than exactly on it.
                int increaments = (int)Math.Round((double)((axis.Maximum - axis.Minimum) / interval));

                double lowerLimit = axis.Minimum;

                for (int i = 0; i <= increaments; i++)
                {
                    double lowerVal = lowerLimit - interval / 2;
                    double upperVal = lowerLimit + interval / 2;
                    string valLabel = MiviVo.DoubleToEngineeringString(lowerLimit, 3, "", false, 1e-12);
                    axis.CustomLabels.Add(lowerVal, upperVal, valLabel);
                    lowerLimit = lowerLimit + interval;
                }
            }
        }

        /// <summary>
        /// Counts only data series; indexes 0 and 1, or any index out of range, give 0.
        /// </summary>
        public int GetPointCount(int seriesIndex)
        {
            if (seriesIndex >= 2 && seriesIndex < Series.Count)
            {
                return Series[seriesIndex].Points.Count;
            }

            return 0;
        }

        /// <summary>
        /// The index counts data series from zero, so 0 returns the name of Series[2].
        /// </summary>
        public string GetSeriesName(int index)
        {
            return Series[index + 2].Name;
        }

        /// <summary>
        /// Returns a list of values in the given axis type for the specified series
        /// </summary>
        /// <param name="seriesIndex">Series should be 2 or greater</param>
        /// <returns></returns>
        public List<double> GetXSeriesData(int seriesIndex)
        {
            List<double> returnList = new List<double>();
            // Only the upper bound is checked, and the index is a raw series index, not offset by
            // 2 as in GetSeriesName; an index past the end returns an empty list.
            if (seriesIndex < Series.Count)
            {
                for (int i = 0; i < Series[seriesIndex].Points.Count; i++)
                {
                    returnList.Add(Series[seriesIndex].Points[i].XValue);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Returns a list of values in the given axis type for the specified series
        /// </summary>
        /// <param name="seriesIndex">Series should be 2 or greater</param>
        /// <returns></returns>
        public List<double> GetYSeriesData(int seriesIndex)
        {
            List<double> returnList = new List<double>();
            // Returns the first Y value of each point, the only one that AddDataPoint stores.
            if (seriesIndex < Series.Count)
            {
                for (int i = 0; i < Series[seriesIndex].Points.Count; i++)
                {
                    returnList.Add(Series[seriesIndex].Points[i].YValues[0]);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Matches the exact item text and returns 0 when nothing matches, which is the index of
        /// the first item, "Save Image".
        /// </summary>
        private int GetContextMenuIndex(string title)
        {
            int index = 0;

            for (int i = 0; i < contextMenu.MenuItems.Count; i++)
            {
                if (contextMenu.MenuItems[i].Text == title)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        /// <summary>
        /// Passing -1 applies to every cursor, and an index at or past the cursor count is ignored.
        /// </summary>
        public void HideCursorsPosition(int cursorIndex)
        {
            if (cursorIndex == -1)
            {
                foreach (RLCursor tempCursor in cursors)
                {
                    tempCursor.ShowPosition = false;
                }
            }
            else if (cursorIndex < cursors.Count)
            {
                cursors[cursorIndex].ShowPosition = false;
            }
        }

        /// <summary>
        /// Adds the two cursors on the first call only, both starting on series 0 and 1. With Y2
        /// off, every series present now is moved to the primary Y axis and the Y2 readout of
        /// cursors 0 and 1 is switched off; series added later are not moved here.
        /// </summary>
        public void Initialize()
        {
            //initialize only if this method was not called before
            if (!initialized)
            {
                //add two cursors
                AddCursor(ChartDashStyle.Dash, 0, 1);
                AddCursor(ChartDashStyle.Dash, 0, 1);

                if (!this._y2Enabled)
                {
                    for (int i = 0; i < Series.Count; i++)
                    {
                        this.Series[i].YAxisType = AxisType.Primary;
                        // The bound i < cursors.Count limits the cursor part to the two cursors
                        // just added, even when there are more series.
                        if (i < cursors.Count) this.cursors[i].Y2Enabled = false;
                    }
                }
            }

            //mark that this method was called once
            initialized = true;

        }

        /// <summary>
        /// Tests a square around the annotation's anchor point, not the polygon's shape: with delta
        /// 1.5 the pointer must lie within 1.5 relative units of the anchor on both axes, a 3 by 3
        /// box.
        /// </summary>
        private bool InsidePolygonAnnotation(PolygonAnnotation a, double x, double y, double delta)
        {
            bool found = false;
            if (Math.Abs(x - a.X) < delta && Math.Abs(y - (a.Y)) < delta)
            {
                found = true;
            }
            return found;
        }

        /// <summary>
        /// Enables Edit, Copy and Delete Annotation when at least one annotation is selected and
        /// disables them otherwise; the other handlers call it directly after changing annotations,
        /// with null arguments.
        /// </summary>
        private void OnAnnotationSelectionChanged(object sender, EventArgs e)
        {
            //get the number of selected annotations
            bool none = true;

            foreach (Annotation ann in Annotations)
            {
                if (ann.IsSelected)
                {
                    none = false;
                }
            }

            //if none of the annotations are selected, disable the delete annotations
            if (none)
            {
                contextMenu.MenuItems[GetContextMenuIndex("Delete Annotation")].Enabled = false;
                contextMenu.MenuItems[GetContextMenuIndex("Edit Annotation")].Enabled = false;
                contextMenu.MenuItems[GetContextMenuIndex("Copy Annotation")].Enabled = false;
            }
            //otherwise enable the delete annotation menuitem
            else
            {
                contextMenu.MenuItems[GetContextMenuIndex("Delete Annotation")].Enabled = true;
                contextMenu.MenuItems[GetContextMenuIndex("Edit Annotation")].Enabled = true;
                contextMenu.MenuItems[GetContextMenuIndex("Copy Annotation")].Enabled = true;
            }
        }

        /// <summary>
        /// Copies each selected annotation whose type is CalloutAnnotation, with its text, font,
        /// colors, alignment and permissions, shifted 5 relative units right and down, so 50,50
        /// becomes 55,55. Selected annotations of other types are skipped.
        /// </summary>
        private void OnCopyAnnotationClick(object sender, EventArgs e)
        {
            for (int i = 0; i < Annotations.Count; i++)
            {
                if (Annotations[i].IsSelected && Annotations[i].GetType().Name == "CalloutAnnotation")
                {
                    CalloutAnnotation ann = (CalloutAnnotation)Annotations[i];

                    //create the CalloutAnnotation object
                    CalloutAnnotation tempAnnotation = new CalloutAnnotation();

                    //set the new position and size
                    tempAnnotation.Alignment = ann.Alignment;
                    tempAnnotation.Font = ann.Font;
                    tempAnnotation.Text = ann.Text;
                    tempAnnotation.Visible = ann.Visible;
                    tempAnnotation.AllowMoving = ann.AllowMoving;
                    tempAnnotation.AllowResizing = ann.AllowResizing;
                    tempAnnotation.AllowSelecting = ann.AllowSelecting;
                    tempAnnotation.AllowTextEditing = ann.AllowTextEditing;
                    tempAnnotation.IsSizeAlwaysRelative = ann.IsSizeAlwaysRelative;
                    tempAnnotation.AllowPathEditing = ann.AllowPathEditing;
                    tempAnnotation.BackColor = ann.BackColor;
                    tempAnnotation.LineColor = ann.LineColor;
                    tempAnnotation.ForeColor = ann.ForeColor;

                    tempAnnotation.X = ann.X + 5;
                    tempAnnotation.Y = ann.Y + 5;

                    //set the size
                    tempAnnotation.Width = ann.Width;
                    tempAnnotation.Height = ann.Height;

                    this.Annotations.Add(tempAnnotation);

                }
            }

            //manually call the OnAnnotationSelectionChanged method
            OnAnnotationSelectionChanged(this, null);
        }

        /// <summary>
        /// Builds tab-separated text with "\n" line ends and puts it on the clipboard; the
        /// clipboard is cleared first, so with nothing to copy it ends up empty. Outside scope
        /// mode, series are taken in steps of two from index 2, with one row per point of the first
        /// series: set number i/2 (1 for series 2, 2 for series 4), X, Y, and the second series' Y
        /// when present.
        /// </summary>
        public void OnCopyDataClick(object sender, EventArgs e)
        {
            //create a new stringBuilder
            StringBuilder stringBuilder = new StringBuilder();

            //clear the clipboard
            Clipboard.Clear();

            // Copy Header

            if (!this.ScopeMode)
            {
                if (DataTitleList.Count >= 4)
                {
                    for (int i = 0; i < DataTitleList.Count; i++)
                    {
                        stringBuilder.Append(DataTitleList[i]);
                        stringBuilder.Append("\t");
                    }
                    stringBuilder.Append("\n");
                }

                DataPointCollection points1 = null;
                DataPointCollection points2 = null;
                for (int i = 2; i < Series.Count; i += 2)
                {
                    int j = i + 1;
                    points1 = Series[i].Points;
                    points2 = null;
                    // The second series of a pair is written only if it exists and DataTitleList
                    // holds a non-empty fourth title; its value is added only for rows where it
                    // has a point at the same index.
                    if (j < Series.Count && DataTitleList.Count > 3 && DataTitleList[3] != "")
                    {
                        points2 = Series[j].Points;
                    }

                    for (int k = 0; k < Series[i].Points.Count; k++)
                    {
                        //write the Series index
                        stringBuilder.Append(i / 2);
                        stringBuilder.Append("\t");

                        //write the positions
                        stringBuilder.Append(points1[k].XValue);

                        if (points1 != null)
                        {
                            stringBuilder.Append("\t");
                            stringBuilder.Append(points1[k].YValues[0]);

                        }

                        if (points2 != null && points2.Count > k)
                        {
                            stringBuilder.Append("\t");
                            stringBuilder.Append(points2[k].YValues[0]);
                        }

                        stringBuilder.Append("\n");
                    }
                }
            }
            else
            {
                // Scope mode writes two fixed blocks, series 2 with 3 and then series 4 with 5,
                // separated by two blank lines, so it needs at least six series; each header is
                // written only when DataTitleList holds enough entries.
                if (DataTitleList.Count >= 3)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        stringBuilder.Append(DataTitleList[i]);
                        stringBuilder.Append("\t");
                    }
                    stringBuilder.Append("\n");
                }
                DataPointCollection points1 = Series[2].Points;
                DataPointCollection points2 = Series[3].Points;
                for (int i = 0; i < Series[2].Points.Count; i++)
                {
                    stringBuilder.Append(points1[i].XValue);
                    stringBuilder.Append("\t");
                    stringBuilder.Append(points1[i].YValues[0]);

                    if (points2.Count > i)
                    {
                        stringBuilder.Append("\t");
                        stringBuilder.Append(points2[i].YValues[0]);
                    }

                    stringBuilder.Append("\n");
                }

                stringBuilder.Append("\n");
                stringBuilder.Append("\n");

                if (DataTitleList.Count >= 6)
                {
                    for (int i = 3; i < 6; i++)
                    {
                        stringBuilder.Append(DataTitleList[i]);
                        stringBuilder.Append("\t");
                    }
                    stringBuilder.Append("\n");
                }

                DataPointCollection points3 = Series[4].Points;
                DataPointCollection points4 = Series[5].Points;
                for (int i = 0; i < Series[4].Points.Count; i++)
                {
                    stringBuilder.Append(points3[i].XValue);
                    stringBuilder.Append("\t");
                    stringBuilder.Append(points3[i].YValues[0]);

                    if (points4.Count > i)
                    {
                        stringBuilder.Append("\t");
                        stringBuilder.Append(points4[i].YValues[0]);
                    }

                    stringBuilder.Append("\n");
                }

            }

            // An empty builder leaves the clipboard as cleared above.
            if (stringBuilder.Length > 0)
            {
                Clipboard.SetText(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// The chart is rendered as a BMP into memory and wrapped in a Bitmap for the clipboard;
        /// the stream is disposed once SetImage has returned.
        /// </summary>
        public void OnCopyImageClick(object sender, EventArgs e)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                SaveImage(buffer, ChartImageFormat.Bmp);

                Clipboard.SetImage(new Bitmap(buffer));
            }
        }

        /// <summary>
        /// Maps each cursor's selected data set in the window to series indexes. With Y2 on, set n
        /// uses series 2n+2 and 2n+3, so DataIndex {1, 0} puts cursor 0 on series 4 and 5 and
        /// cursor 1 on series 2 and 3. With Y2 off, set n is series n+2, used for both slots.
        /// SetCursorSeries ignores indexes out of range.
        /// </summary>
        public void OnCursorWindowDataIndexChange(object sender, EventArgs e)
        {
            int[] DataIndex = cursorWindow.DataIndex;

            int index = 0;

            if (this.Y2AxisEnabled == true)
            {
                index = (2 * DataIndex[0]) + 2;
                SetCursorSeries(0, index, index + 1);
                index = (2 * DataIndex[1]) + 2;
                SetCursorSeries(1, index, index + 1);

                // Visibility is recomputed after the series change, because it depends on whether
                // the new series' first points are empty.
                SetCursorVisibility(0);
                SetCursorVisibility(1);
            }
            else
            {
                index = (DataIndex[0]) + 2;
                SetCursorSeries(0, index, index);
                index = (DataIndex[1]) + 2;
                SetCursorSeries(1, index, index);

                SetCursorVisibility(0);
                SetCursorVisibility(1);
            }
        }

        /// <summary>
        /// Copies the window's switches into every cursor; IsVisible is indexed by cursor, so it
        /// needs at least as many entries as there are cursors.
        /// </summary>
        public void OnCursorWindowValueChange(object sender, EventArgs e)
        {
            for (int i = 0; i < cursors.Count; i++)
            {
                //change all the characteristics of the cursors
                cursors[i].SnapToData = cursorWindow.SnapToData;
                cursors[i].ShowPosition = cursorWindow.ShowPosition;
                cursors[i].ShowMarkers = cursorWindow.ShowMarkers;
                cursors[i].Visible = cursorWindow.IsVisible[i];
                cursors[i].ShowYLines = cursorWindow.ShowCrossHairs;
            }

            // The first time the cursor window changes, the cursor positions are reset. After
            // that, cursors keep their positions and are redrawn as the switches say.
            if (_firstCursorView)
            {
                Redraw(true);
                _firstCursorView = false;
            }
            else
            {
                RedrawCursors(false);
            }
        }

        /// <summary>
        /// Refreshes the window before raising CursorChange, so listeners that read the cursor
        /// window see the new values.
        /// </summary>
        private void OnCursorChange(object sender, CursorEventArgs e)
        {

            //update the window
            ChangeCursors();

            //fire the event
            if (eventsEnabled && null != CursorChange)
            {
                CursorChange(this, e);
            }

        }

        /// <summary>
        /// Removes every selected annotation of any type; they are collected first so the
        /// collection is not changed while it is scanned, and the menu items are then refreshed.
        /// </summary>
        private void OnDeleteAnnotationClick(object sender, EventArgs e)
        {
            //make a temporary list
            List<Annotation> tempList = new List<Annotation>();

            //loop through all the Annotations
            for (int i = 0; i < Annotations.Count; i++)
            {
                //if the annotation is selected then add it to the tempList
                if (Annotations[i].IsSelected)
                {
                    tempList.Add(Annotations[i]);
                }
            }

            //remove each annotation in the tempList
            foreach (Annotation ann in tempList)
            {
                Annotations.Remove(ann);
            }

            //manually call the OnAnnotationSelectionChanged method
            OnAnnotationSelectionChanged(this, null);
        }

        /// <summary>
        /// For each selected callout, opens the dialog with its text and alignment, mapping
        /// TopCenter to 1, TopRight to 2 and anything else to 0. On OK, empty text keeps the old
        /// text, while the alignment is always rewritten as TopLeft, TopCenter or TopRight. Several
        /// selected callouts open the dialog once each.
        /// </summary>
        private void OnEditAnnotationClick(object sender, EventArgs e)
        {
            for (int i = 0; i < Annotations.Count; i++)
            {
                if (Annotations[i].IsSelected && Annotations[i].GetType().Name == "CalloutAnnotation")
                {
                    CalloutAnnotation ann = (CalloutAnnotation)Annotations[i];

                    textInputDialog.Prompt = "Edit Text Annotation";

                    textInputDialog.EnableAlignment = true;

                    textInputDialog.UserInput = ann.Text;

                    if (ann.Alignment == ContentAlignment.TopCenter)
                    {
                        textInputDialog.Alignment = 1;
                    }
                    else if (ann.Alignment == ContentAlignment.TopRight)
                    {
                        textInputDialog.Alignment = 2;
                    }
                    else
                    {
                        textInputDialog.Alignment = 0;
                    }

                    if (textInputDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (textInputDialog.UserInput != "")
                        {
                            ann.Text = textInputDialog.UserInput;
                        }

                        //set the alignment
                        switch (textInputDialog.Alignment)
                        {
                            case 0:
                                ann.Alignment = ContentAlignment.TopLeft;
                                break;
                            case 1:
                                ann.Alignment = ContentAlignment.TopCenter;
                                break;
                            case 2:
                                ann.Alignment = ContentAlignment.TopRight;
                                break;
                            default:
                                ann.Alignment = ContentAlignment.TopLeft;
                                break;
                        }

                    }

                }
            }

            //manually call the OnAnnotationSelectionChanged method
            OnAnnotationSelectionChanged(this, null);
        }

        /// <summary>
        /// Cancel or an empty file name saves nothing.
        /// </summary>
        public void OnSaveImageClick(object sender, EventArgs e)
        {
            //check if the filename is not blank
            if (dlgSaveFile.ShowDialog() == DialogResult.OK && dlgSaveFile.FileName != "")
            {
                //save the image currently displayed to the file, as JPEG for the second filter
                SaveImage(dlgSaveFile.FileName, dlgSaveFile.FilterIndex == 2 ? ChartImageFormat.Jpeg : ChartImageFormat.Png);
            }
        }

        public void OnAddTextAnnotationClick(object sender, EventArgs e)
        {
            AddTextAnnotation();
        }

        /// <summary>
        /// Only Titles[0] is edited, and with no titles nothing happens. Redraw runs after either
        /// OK or Cancel; it rebuilds labels and re-applies the cursors at their current positions.
        /// </summary>
        public void OnChangeTitleClick(object sender, EventArgs e)
        {
            //check if there aren't any titles and don't do anything if there are no titles
            if (Titles.Count > 0)
            {
                //set the prompt and the original value before showing the dialog box
                textInputDialog.Prompt = "Enter Graph Title";
                textInputDialog.EnableAlignment = false;

                textInputDialog.UserInput = Titles[0].Text;

                if (textInputDialog.ShowDialog() == DialogResult.OK)
                {

                    //change the chart title
                    Titles[0].Text = textInputDialog.UserInput;

                }

                //redraw
                Redraw();
            }

        }

        /// <summary>
        /// Toggles the pair: if either cursor is visible both are hidden, otherwise both are shown
        /// with reset positions. It indexes cursors 0 and 1 directly; the menu item stays disabled
        /// until HasData is true.
        /// </summary>
        public void OnShowCursorClick(object sender, EventArgs e)
        {
            if (cursors[0].Visible || cursors[1].Visible)
            {
                ShowCursors(false);
            }
            else
            {
                ShowCursors(true);
            }
        }

        /// <summary>
        /// Taking focus here lets the chart receive MouseWheel for the axis scroll events.
        /// </summary>
        private void OnMouseEnter(object sender, EventArgs e)
        {
            Focus();
            Cursor = defaultCursor;
        }

        /// <summary>
        /// Focus goes back to the parent, so wheel events stop reaching the chart once the pointer
        /// leaves; a parent control must exist.
        /// </summary>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            Parent.Focus();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Records the press. If the last move found the pointer over a cursor, that cursor is
        /// grabbed and area 0's built-in range selection is turned off, so dragging the cursor does
        /// not also draw a selection; OnMouseUp turns it back on.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;

            if (overCursor)
            {
                cursorSelected = true;
                //disables the standard cursor
                ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
                ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            }
        }

        /// <summary>
        /// Each move converts the pointer to axis values in the scope chart area, then in order
        /// looks for a cursor under the pointer, hit-tests or drags the scope markers, sets the
        /// pointer shape, and moves a grabbed cursor. Any exception is caught and ignored, which
        /// ends processing for that move.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor cur = this.Cursor;

                Point p = new Point(e.X, e.Y);

                // Pixel positions are converted to values on all four axes of the scope chart
                // area; x1 and py1 belong to the primary axes and x2 and py2 to the secondary
                // ones.
                double x1 = ChartAreas[_scopeChartArea].AxisX.PixelPositionToValue(p.X);
                double x2 = ChartAreas[_scopeChartArea].AxisX2.PixelPositionToValue(p.X);
                double py1 = ChartAreas[_scopeChartArea].AxisY.PixelPositionToValue(p.Y);
                double py2 = ChartAreas[_scopeChartArea].AxisY2.PixelPositionToValue(p.Y);

                // On a logarithmic axis the converted value is treated as a base-10 exponent and
                // raised to give the data value, so snapping and cursor updates work in data
                // units.
                if (ChartAreas[_scopeChartArea].AxisX.IsLogarithmic)
                {
                    x1 = Math.Pow(10, x1);
                }

                if (ChartAreas[_scopeChartArea].AxisX2.IsLogarithmic)
                {
                    x2 = Math.Pow(10, x2);
                }

                if (ChartAreas[_scopeChartArea].AxisY.IsLogarithmic)
                {
                    py1 = Math.Pow(10, py1);
                }

                if (ChartAreas[_scopeChartArea].AxisY2.IsLogarithmic)
                {
                    py2 = Math.Pow(10, py2);
                }

                // Values go back to relative chart coordinates from 0 to 100, the unit used by
                // cursor XRelativePosition, annotation X and Y, and the scroll strips; newPos1 and
                // newX1 hold the same number.
                double newPos1 = ChartAreas[_scopeChartArea].AxisX.ValueToPosition(x1);
                double newPosY1 = ChartAreas[_scopeChartArea].AxisY.ValueToPosition(py1);
                double newPosY2 = ChartAreas[_scopeChartArea].AxisY2.ValueToPosition(py2);

                double newX1 = ChartAreas[_scopeChartArea].AxisX.ValueToPosition(x1);
                double newX2 = ChartAreas[_scopeChartArea].AxisX2.ValueToPosition(x2);
                double newY1 = ChartAreas[_scopeChartArea].AxisY.ValueToPosition(py1);

                // A tolerance of 1 relative unit: a pointer within 1 percent of the chart width of
                // a cursor's line counts as being over it.
                double delta = 1;

                // With no button held, a previous grab ends here as well as in OnMouseUp.
                if (!mouseDown)
                {
                    cursorSelected = false;
                }

                overCursor = false;

                // While a cursor is held the search is skipped, so overCursor stays false and the
                // held index does not change. Otherwise the first visible cursor within the
                // tolerance wins.
                if (!cursorSelected)
                {
                    //search through the cursors and find out if the mouse is over the cursors
                    for (int i = 0; i < cursors.Count; i++)
                    {
                        if (cursors[i].Visible)
                        {
                            if (Math.Abs(newX1 - cursors[i].XRelativePosition) < delta)
                            {
                                overCursor = true;
                                selectedCursorIndex = i;
                                break;
                            }
                        }
                    }
                }

                bool overCallOut = false;
                bool withinPlot = false;

                // Marker handling runs only with scope markers enabled, and then the annotations
                // XTrigger, X2Trigger, YTrigger, YOffset, Y2Offset and Y2Trigger are looked up by
                // name, so they must be present in Annotations.
                if (_scopeMarkersEnabled)
                {
                    ElementPosition pos = ChartAreas[_scopeChartArea].InnerPlotPosition;

                    HitTestResult result = this.HitTest(e.X, e.Y, ChartElementType.Annotation);

                    // A callout under the pointer takes precedence: the drag state is cleared, so
                    // a user annotation can be handled by the chart without a marker moving with
                    // it.
                    if (result.ChartElementType == ChartElementType.Annotation &&
                        ((Annotation)result.Object).AnnotationType == "Callout")
                    {
                        overCallOut = true;
                        dragInProgress = false;

                    }
                    else
                    {
                        // When not dragging, all selection flags are cleared and then tested in a
                        // fixed order where the first hit wins: X strip, X2 strip, X trigger, X2
                        // trigger, Y strip, Y trigger, Y offset, Y2 strip, Y2 offset, Y2 trigger.
                        // Strips only flag an axis for wheel scrolling, while markers also start a
                        // drag when the button is down.
                        if (!dragInProgress)
                        {
                            bool annotationSelected = false;

                            xAxisSelected = false;
                            yAxisSelected = false;

                            xTriggerSelected = false;
                            x2TriggerSelected = false;
                            yTriggerSelected = false;
                            y2TriggerSelected = false;

                            xAxisSelected = false;
                            x2AxisSelected = false;
                            yAxisSelected = false;
                            y2AxisSelected = false;

                            if (XAxisScrollBox.PointInBox(newPos1, newPosY1))
                            {
                                withinPlot = true;
                                xAxisSelected = true;
                                this.Cursor = Cursors.SizeWE;
                            }
                            else if (X2AxisScrollBox.PointInBox(newPos1, newPosY1))
                            {
                                withinPlot = true;
                                x2AxisSelected = true;
                                this.Cursor = Cursors.SizeWE;
                            }
                            else if (InsidePolygonAnnotation((PolygonAnnotation)Annotations["XTrigger"], newPos1, newPosY1, 1.5))
                            {
                                this.Cursor = Cursors.SizeWE;
                                withinPlot = true;
                                xAxisSelected = true;
                                annotationSelected = true;

                                if (mouseDown)
                                {
                                    dragInProgress = true;
                                    // Both xAxisSelected and xTriggerSelected end up set; the drag
                                    // branch checks xTriggerSelected first, so the trigger moves
                                    // and the wheel still scrolls X.
                                    xTriggerSelected = true;
                                }
                            }
                            else if (InsidePolygonAnnotation((PolygonAnnotation)Annotations["X2Trigger"], newPos1, newPosY1, 1.5))
                            {
                                this.Cursor = Cursors.SizeWE;
                                withinPlot = true;
                                x2AxisSelected = true;
                                annotationSelected = true;

                                if (mouseDown)
                                {
                                    dragInProgress = true;
                                    x2TriggerSelected = true;
                                }
                            }
                            else if (YAxisScrollBox.PointInBox(newPos1, newPosY1))
                            {
                                withinPlot = true;
                                yAxisSelected = true;
                                this.Cursor = Cursors.SizeNS;
                            }
                            else if (InsidePolygonAnnotation((PolygonAnnotation)Annotations["YTrigger"], newPos1, newPosY1, 1.5))
                            {
                                this.Cursor = Cursors.SizeNS;
                                withinPlot = true;
                                yTriggerSelected = true;
                                annotationSelected = true;

                                if (mouseDown)
                                {
                                    // yTriggerSelected was already set above whether or not the
                                    // button is down, so only the drag state needs setting here.
                                    dragInProgress = true;
                                }
                            }
                            else if (InsidePolygonAnnotation((PolygonAnnotation)Annotations["YOffset"], newPos1, newPosY1, 1.5))
                            {
                                this.Cursor = Cursors.SizeNS;
                                withinPlot = true;
                                yAxisSelected = true;
                                annotationSelected = true;

                                if (mouseDown)
                                {
                                    // The YOffset marker sets yAxisSelected, so dragging it runs
                                    // the same branch as dragging the Y strip, and that branch
                                    // moves the YOffset marker.
                                    dragInProgress = true;
                                }
                            }
                            else if (Y2AxisScrollBox.PointInBox(newPos1, newPosY1))
                            {
                                withinPlot = true;
                                y2AxisSelected = true;
                                this.Cursor = Cursors.SizeNS;
                            }
                            else if (InsidePolygonAnnotation((PolygonAnnotation)Annotations["Y2Offset"], newPos1, newPosY1, 1.5))
                            {
                                this.Cursor = Cursors.SizeNS;
                                y2AxisSelected = true;
                                withinPlot = true;
                                annotationSelected = true;

                                if (mouseDown)
                                {
                                    dragInProgress = true;
                                }
                            }
                            else if (InsidePolygonAnnotation((PolygonAnnotation)Annotations["Y2Trigger"], newPos1, newPosY1, 1.5))
                            {
                                this.Cursor = Cursors.SizeNS;
                                withinPlot = true;
                                y2TriggerSelected = true;
                                annotationSelected = true;

                                if (mouseDown)
                                {
                                    dragInProgress = true;
                                }
                            }



                            // DragBegin is raised on each hover move over a marker. DragEnd is
                            // raised once, after leaving, and only if DragBegin had fired, and
                            // dragBeginFired is then cleared. Both depend on eventsEnabled, so
                            // with events off dragBeginFired keeps its value.
                            if (annotationSelected)
                            {
                                GraphEventArgs graphEventArgs = new GraphEventArgs();

                                if (eventsEnabled)
                                {
                                    if (null != DragBegin)
                                    {
                                        DragBegin(this, graphEventArgs);
                                    }
                                    dragBeginFired = true;
                                }
                            }
                            else if (!annotationSelected && !dragInProgress && dragBeginFired)
                            {
                                GraphEventArgs graphEventArgs = new GraphEventArgs();

                                if (eventsEnabled)
                                {
                                    if (null != DragEnd)
                                    {
                                        DragEnd(this, graphEventArgs);
                                    }
                                    dragBeginFired = false;
                                }
                            }
                        }
                        else
                        {

                            // The flags left by the move that started the drag choose what moves,
                            // checked in this order: X trigger, X2 trigger, Y offset or strip, Y2
                            // offset or strip, Y trigger, Y2 trigger.
                            withinPlot = true;

                            if (xTriggerSelected)
                            {

                                // For every chart area, the pointer value is snapped to span /
                                // _xTriggerSnapCount, passed through MiviVo.CheckLimits with the
                                // axis limits, and used to place the marker, and the axis is reset
                                // to 10 intervals shifted by the snap's distance from the centre.
                                // For -5 to 5, interval 1 and count 20, the step is 0.5, a pointer
                                // at 1.3 snaps to 1.5, div is 1.5, and the new range is -6.5 to
                                // 3.5.
                                double div = 10;

                                for (int i = 0; i < ChartAreas.Count; i++)
                                {
                                    Axis axix = ChartAreas[i].AxisX;

                                    double snapInterval = (axix.Maximum - axix.Minimum) / _xTriggerSnapCount;
                                    double snapX1 = Math.Round(x1 / snapInterval) * snapInterval;

                                    snapX1 = MiviVo.CheckLimits(snapX1, axix.Minimum, axix.Maximum);

                                    Annotations["XTrigger"].X = axix.ValueToPosition(snapX1);

                                    double axixTriggerCenter = (axix.Maximum + axix.Minimum) / 2;

                                    div = (snapX1 - axixTriggerCenter) / axix.Interval;

                                    double offset = div * axix.Interval;

                                    axix.Maximum = 5 * axix.Interval - offset;
                                    axix.Minimum = -5 * axix.Interval - offset;

                                    if (_xEngineeringLabels)
                                    {
                                        // Labels are rebuilt for the scope area's X axis on each
                                        // pass through the loop.
                                        DrawEngineeringLabels(ChartAreas[_scopeChartArea].AxisX);
                                    }
                                }

                                // Cursors are re-applied at their values against the shifted axes,
                                // without limiting them to the new range.
                                RedrawCursors(false);

                                GraphEventArgs graphEventArgs = new GraphEventArgs();
                                // XValue is read back from the marker after the last area's
                                // change, and XDiv is the value from the last area in the loop.
                                graphEventArgs.XValue = ChartAreas[_scopeChartArea].AxisX.PositionToValue(Annotations["XTrigger"].X);
                                graphEventArgs.XDiv = div;

                                if (eventsEnabled && null != XTriggerChanged)
                                {
                                    XTriggerChanged(this, graphEventArgs);
                                }
                            }
                            else if (x2TriggerSelected)
                            {
                                // Same snapping and axis shift as the X trigger, using X2,
                                // _x2TriggerSnapCount and the X2 trigger marker for every chart
                                // area.
                                double div = 10;

                                for (int i = 0; i < ChartAreas.Count; i++)
                                {
                                    Axis axix = ChartAreas[i].AxisX2;

                                    double snapInterval = (axix.Maximum - axix.Minimum) / _x2TriggerSnapCount;
                                    double snapVal = Math.Round(x2 / snapInterval) * snapInterval;

                                    snapVal = MiviVo.CheckLimits(snapVal, axix.Minimum, axix.Maximum);

                                    Annotations["X2Trigger"].X = axix.ValueToPosition(snapVal);

                                    double axixTriggerCenter = (axix.Maximum + axix.Minimum) / 2;

                                    div = (snapVal - axixTriggerCenter) / axix.Interval;

                                    double offset = div * axix.Interval;

                                    axix.Maximum = 5 * axix.Interval - offset;
                                    axix.Minimum = -5 * axix.Interval - offset;

                                    if (_x2EngineeringLabels)
                                    {
                                        DrawEngineeringLabels(ChartAreas[_scopeChartArea].AxisX2);
                                    }
                                }

                                RedrawCursors(false);

                                GraphEventArgs graphEventArgs = new GraphEventArgs();
                                graphEventArgs.XValue = ChartAreas[_scopeChartArea].AxisX2.PositionToValue(Annotations["X2Trigger"].X);
                                graphEventArgs.XDiv = div;

                                if (eventsEnabled && null != X2TriggerChanged)
                                {
                                    X2TriggerChanged(this, graphEventArgs);
                                }
                            }


                            else if (yAxisSelected)
                            {
                                // Y offset drag on the scope area only: the step is span /
                                // _ySnapCount, so -5 to 5 snaps to 0.5, and the range becomes 10
                                // intervals shifted by div intervals, as in the X trigger example.
                                double snapInterval = (ChartAreas[_scopeChartArea].AxisY.Maximum
                                    - ChartAreas[_scopeChartArea].AxisY.Minimum) / _ySnapCount;
                                double snapVal = Math.Round(py1 / snapInterval) * snapInterval;

                                snapVal = MiviVo.CheckLimits(snapVal, ChartAreas[_scopeChartArea].AxisY.Minimum,
                                    ChartAreas[_scopeChartArea].AxisY.Maximum);

                                this.Annotations["YOffset"].Y = ChartAreas[_scopeChartArea].AxisY.ValueToPosition(snapVal);

                                double axixTriggerCenter = (ChartAreas[_scopeChartArea].AxisY.Maximum
                                    + ChartAreas[_scopeChartArea].AxisY.Minimum) / 2;

                                double div = (snapVal - axixTriggerCenter)
                                    / ChartAreas[_scopeChartArea].AxisY.Interval;

                                double offset = div * ChartAreas[_scopeChartArea].AxisY.Interval;


                                ChartAreas[_scopeChartArea].AxisY.Maximum = 5 * ChartAreas[_scopeChartArea].AxisY.Interval - offset;
                                ChartAreas[_scopeChartArea].AxisY.Minimum = -5 * ChartAreas[_scopeChartArea].AxisY.Interval - offset;

                                if (_y1EngineeringLabels)
                                {
                                    DrawEngineeringLabels(ChartAreas[_scopeChartArea].AxisY);
                                }
                                RedrawCursors(false);

                                GraphEventArgs graphEventArgs = new GraphEventArgs();
                                graphEventArgs.YValue = ChartAreas[_scopeChartArea].AxisY.PositionToValue(this.Annotations["YOffset"].Y);
                                graphEventArgs.YDiv = div;

                                if (eventsEnabled && null != YOffsetChanged)
                                {
                                    YOffsetChanged(this, graphEventArgs);
                                }
                            }
                            else if (y2AxisSelected)
                            {
                                // Same as the Y offset drag, using Y2, _y2SnapCount and the
                                // Y2Offset marker.
                                double snapInterval = (ChartAreas[_scopeChartArea].AxisY2.Maximum
                                    - ChartAreas[_scopeChartArea].AxisY2.Minimum) / _y2SnapCount;
                                double snapVal = Math.Round(py2 / snapInterval) * snapInterval;

                                snapVal = MiviVo.CheckLimits(snapVal, ChartAreas[_scopeChartArea].AxisY2.Minimum,
                                    ChartAreas[_scopeChartArea].AxisY2.Maximum);

                                Annotations["Y2Offset"].Y = ChartAreas[_scopeChartArea].AxisY2.ValueToPosition(snapVal);

                                double axixTriggerCenter = (ChartAreas[_scopeChartArea].AxisY2.Maximum
                                    + ChartAreas[_scopeChartArea].AxisY2.Minimum) / 2;

                                double div = (snapVal - axixTriggerCenter)
                                    / ChartAreas[_scopeChartArea].AxisY2.Interval;

                                double offset = div * ChartAreas[_scopeChartArea].AxisY2.Interval;

                                ChartAreas[_scopeChartArea].AxisY2.Maximum = 5 * ChartAreas[_scopeChartArea].AxisY2.Interval - offset;
                                ChartAreas[_scopeChartArea].AxisY2.Minimum = -5 * ChartAreas[_scopeChartArea].AxisY2.Interval - offset;

                                if (_y2EngineeringLabels)
                                {
                                    DrawEngineeringLabels(ChartAreas[_scopeChartArea].AxisY2);
                                }

                                RedrawCursors(false);

                                GraphEventArgs graphEventArgs = new GraphEventArgs();
                                graphEventArgs.Y2Value = ChartAreas[_scopeChartArea].AxisY2.PositionToValue(this.Annotations["Y2Offset"].Y);
                                graphEventArgs.Y2Div = div;

                                if (eventsEnabled && null != Y2OffsetChanged)
                                {
                                    Y2OffsetChanged(this, graphEventArgs);
                                }
                            }
                            else if (yTriggerSelected)
                            {
                                // Y trigger drag: the step is span / _yTriggerSnapCount, 0.1 on a
                                // span of 10 with the default 100. Only the marker moves; the axis
                                // range and cursors are left as they are. YValue is converted with
                                // the trigger chart area although the marker is placed with the
                                // scope area.
                                double snapInterval = (ChartAreas[_scopeChartArea].AxisY.Maximum
                                    - ChartAreas[_scopeChartArea].AxisY.Minimum) / _yTriggerSnapCount;
                                double snapVal = Math.Round(py1 / snapInterval) * snapInterval;

                                snapVal = MiviVo.CheckLimits(snapVal, ChartAreas[_scopeChartArea].AxisY.Minimum,
                                    ChartAreas[_scopeChartArea].AxisY.Maximum);

                                Annotations["YTrigger"].Y = ChartAreas[_scopeChartArea].AxisY.ValueToPosition(snapVal);

                                double axixTriggerCenter = (ChartAreas[_scopeChartArea].AxisY.Maximum
                                    + ChartAreas[_scopeChartArea].AxisY.Minimum) / 2;

                                double div = (snapVal - axixTriggerCenter)
                                    / ChartAreas[_scopeChartArea].AxisY.Interval;

                                GraphEventArgs graphEventArgs = new GraphEventArgs();
                                graphEventArgs.YValue = ChartAreas[_scopeTriggerChartArea].AxisY.PositionToValue(Annotations["YTrigger"].Y);
                                graphEventArgs.YDiv = div;

                                if (eventsEnabled && null != YTriggerChanged)
                                {
                                    YTriggerChanged(this, graphEventArgs);
                                }
                            }
                            else if (y2TriggerSelected)
                            {
                                // Same as the Y trigger drag, using Y2, _y2TriggerSnapCount and
                                // the Y2Trigger marker; the axis range is left unchanged.
                                double snapInterval = (ChartAreas[_scopeChartArea].AxisY2.Maximum
                                    - ChartAreas[_scopeChartArea].AxisY2.Minimum) / _y2TriggerSnapCount;
                                double snapVal = Math.Round(py2 / snapInterval) * snapInterval;

                                snapVal = MiviVo.CheckLimits(snapVal, ChartAreas[_scopeChartArea].AxisY2.Minimum,
                                    ChartAreas[_scopeChartArea].AxisY2.Maximum);

                                Annotations["Y2Trigger"].Y = ChartAreas[_scopeChartArea].AxisY2.ValueToPosition(snapVal);

                                double axixTriggerCenter = (ChartAreas[_scopeChartArea].AxisY2.Maximum
                                    + ChartAreas[_scopeChartArea].AxisY2.Minimum) / 2;

                                double div = (snapVal - axixTriggerCenter)
                                    / ChartAreas[_scopeChartArea].AxisY2.Interval;


                                GraphEventArgs graphEventArgs = new GraphEventArgs();
                                graphEventArgs.Y2Value = ChartAreas[_scopeTriggerChartArea].AxisY2.PositionToValue(Annotations["Y2Trigger"].Y);
                                graphEventArgs.Y2Div = div;

                                if (eventsEnabled && null != Y2TriggerChanged)
                                {
                                    Y2TriggerChanged(this, graphEventArgs);
                                }
                            }
                        }
                    }
                }

                // VSplit while over or holding a cursor. With markers enabled, the arrow is set
                // only when the pointer is neither on a callout nor on a marker or strip, since
                // those set their own shapes above. Without markers, the arrow replaces only a
                // leftover VSplit.
                if (overCursor || cursorSelected)
                {
                    this.Cursor = Cursors.VSplit;
                }
                else if (_scopeMarkersEnabled)
                {
                    if (!overCallOut && !withinPlot)
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    if (this.Cursor == Cursors.VSplit)
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }

                // A held cursor follows the pointer: its X comes from the primary or secondary X
                // axis according to the XAxisType of its first series, while Y always comes from
                // the primary axis value py1.
                if (cursorSelected)
                {

                    int index = cursors[selectedCursorIndex].SeriesIndex[0];

                    if (Series[index].XAxisType == System.Windows.Forms.DataVisualization.Charting.AxisType.Primary)
                    {
                        cursors[selectedCursorIndex].Update(x1, py1, false, true);
                    }
                    else
                    {
                        cursors[selectedCursorIndex].Update(x2, py1, false, true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raises DragEnd after a marker drag when events are on, clears the drag, and releases a
        /// held cursor, turning area 0's built-in selection back on.
        /// </summary>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            if (dragInProgress)
            {

                GraphEventArgs graphEventArgs = new GraphEventArgs();

                if (eventsEnabled && null != DragEnd)
                {
                    DragEnd(this, graphEventArgs);
                }
            }

            dragInProgress = false;

            //stop cursor selection
            if (cursorSelected)
            {
                //enanbles the standard cursor
                ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                ChartAreas[0].CursorY.IsUserSelectionEnabled = true;

                cursorSelected = false;
            }
        }

        /// <summary>
        /// Raises a scroll event for each axis flagged by the last mouse move, passing the wheel
        /// arguments unchanged; the chart does not rescale itself here, and any exception is
        /// ignored.
        /// </summary>
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            if (eventsEnabled)
            {
                ElementPosition pos = ChartAreas[_scopeChartArea].InnerPlotPosition;

                //convert the pixel positions into ValueSeriesIndex
                try
                {
                    double cx1 = ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                    double cx2 = ChartAreas[0].AxisY.PixelPositionToValue(e.Y);

                    double nx1 = ChartAreas[0].AxisX.ValueToPosition(cx1);
                    double nx2 = ChartAreas[0].AxisY.ValueToPosition(cx2);

                    if (xAxisSelected && null != XAxisScroll)
                    {
                        XAxisScroll(this, e);
                    }

                    if (x2AxisSelected && null != X2AxisScroll)
                    {
                        X2AxisScroll(this, e);
                    }

                    if (yAxisSelected && null != YAxisScroll)
                    {
                        YAxisScroll(this, e);
                    }

                    if (y2AxisSelected && null != Y2AxisScroll)
                    {
                        Y2AxisScroll(this, e);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// A negative index recalculates every area; any other index is passed through
        /// MiviVo.CheckLimits with 0 and Count-1 before use.
        /// </summary>
        public void RecalculateAxesScale(int chartAreaIndex)
        {
            if (chartAreaIndex < 0)
            {
                for (int i = 0; i < ChartAreas.Count; i++)
                {
                    ChartAreas[i].RecalculateAxesScale();
                }
            }
            else
            {
                int index = MiviVo.CheckLimits(chartAreaIndex, 0, ChartAreas.Count - 1);

                this.ChartAreas[index].RecalculateAxesScale();
            }
        }

        /// <summary>
        /// Rebuilds engineering labels for each axis whose flag is set, across all chart areas;
        /// Redraw and the Scale methods call it after ranges change.
        /// </summary>
        public void RedrawLabels()
        {
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                if (_xEngineeringLabels)
                {
                    DrawEngineeringLabels(this.ChartAreas[i].AxisX);
                }

                if (_x2EngineeringLabels)
                {
                    DrawEngineeringLabels(this.ChartAreas[i].AxisX2);
                }

                if (_y1EngineeringLabels)
                {
                    DrawEngineeringLabels(this.ChartAreas[i].AxisY);
                }

                if (_y2EngineeringLabels)
                {
                    DrawEngineeringLabels(this.ChartAreas[i].AxisY2);
                }
            }
        }

        /// <summary>
        /// Rebuilds labels, processes pending paints, creates cursors on first use, then re-applies
        /// each cursor. With resetCursors, cursors go to X 25 and then 50 (50 / 2 = 25, doubled for
        /// the next one) with Y 50 and the third argument true; otherwise each keeps its XValue and
        /// YCursorValue. limitCursors is passed straight to Update.
        /// </summary>
        public void Redraw(bool resetCursors = false, bool limitCursors = false)
        {
            RedrawLabels();

            this.Update();

            //initialize only if this method was not called before
            if (!this.initialized)
            {
                Initialize();
            }

            //set the initial cursor positions
            double current = 50.0 / this.cursors.Count;

            foreach (RLCursor tempCursor in this.cursors)
            {
                if (resetCursors)
                {
                    tempCursor.Update(current, 50, true, limitCursors);

                }
                else
                {
                    tempCursor.Update(tempCursor.XValue, tempCursor.YCursorValue, false, limitCursors);
                }

                current *= 2;
            }
        }

        /// <summary>
        /// Defaults limitCursors to true, unlike Redraw; the drag and Scale code pass false so
        /// cursors are not limited to the new range.
        /// </summary>
        public void RedrawCursors(bool limitCursors = true)
        {
            foreach (RLCursor tempCursor in this.cursors)
            {
                tempCursor.Update(tempCursor.XValue, tempCursor.YCursorValue, false, limitCursors);
            }
        }

        public void ResetAxisColors()
        {
            int count = Series.Count;
        }

        /// <summary>
        /// With no data series (Count &lt;= 2) it clears HasData, parks the cursors on series 0 and
        /// 1 and hides them. Otherwise both cursors move to series 2 and 3. Then the data count,
        /// visibility, the window's data index and the readouts are reset.
        /// </summary>
        public void ResetCursors()
        {
            if (Series.Count <= 2)
            {
                HasData = false;

                this.SetCursorSeries(0, 0, 1);
                this.SetCursorSeries(1, 0, 1);
                ShowCursors(false);
            }
            else
            {
                // With exactly three series, index 3 is out of range, so SetCursorSeries leaves
                // the cursors where they were.
                this.SetCursorSeries(0, 2, 3);
                this.SetCursorSeries(1, 2, 3);
            }

            UpdateCursorDataCount();
            UpdateCursorVisibility();
            cursorWindow.ResetDataIndex();
            ChangeCursors();
        }

        /// <summary>
        /// Sets minimum, maximum, interval and log mode of X or X2 in the given area. With
        /// autoScale the range comes from the X values of data series from index 2 up that are in
        /// this area on this X axis; otherwise, or when no such series exists, the defaults are
        /// used.
        /// </summary>
        private void ScaleAxisX(int ChartAreaIndex, AxisType axisType, bool autoScale, bool log, double defaultMin, double defaultMax, int increments)
        {
            double maxVal = Double.MinValue;

            double minVal = Double.MaxValue;

            bool hasData = false;

            string name = ChartAreas[ChartAreaIndex].Name;

            if (autoScale)
            {
                for (int i = 2; i < this.Series.Count; i++)
                {
                    if (Series[i].ChartArea == name)
                    {
                        if (Series[i].XAxisType == axisType)
                        {
                            hasData = true;

                            foreach (DataPoint point in Series[i].Points)
                            {
                                minVal = Math.Min(minVal, point.XValue);

                                maxVal = Math.Max(maxVal, point.XValue);
                            }
                        }
                    }
                }
            }

            double m1;
            double m2;

            if (hasData)
            {
                m1 = maxVal;
                m2 = minVal;
            }
            else
            {
                m1 = defaultMax;
                m2 = defaultMin;
            }

            // A non-positive minimum becomes 1. The minimum is rounded down to a power of ten, so
            // 0.5 gives 0.1 and 30 gives 10, the maximum stays at m1, and the interval is 1, one
            // decade.
            if (log)
            {
                if (m2 <= 0)
                {
                    m2 = 1;
                }

                double startDec = Math.Floor(Math.Log10(m2));
                double endDec = Math.Round(Math.Log10(m1));

                if (axisType == AxisType.Primary)
                {
                    ChartAreas[name].AxisX.Minimum = Math.Pow(10.0, startDec);
                }
                else
                {
                    ChartAreas[name].AxisX2.Minimum = Math.Pow(10.0, startDec);
                }

                double end = Math.Pow(10.0, endDec);

                if (axisType == AxisType.Primary)
                {
                    ChartAreas[name].AxisX.Maximum = m1;
                    ChartAreas[name].AxisX.IsLogarithmic = true;
                    ChartAreas[name].AxisX.Interval = 1;
                }
                else
                {
                    ChartAreas[name].AxisX2.Maximum = m1;
                    ChartAreas[name].AxisX2.IsLogarithmic = true;
                    ChartAreas[name].AxisX2.Interval = 1;
                }
            }
            else
            {
                if (axisType == AxisType.Primary)
                {
                    ChartAreas[name].AxisX.Minimum = m2;

                    // The interval is the span divided by the number of increments, trimmed by
                    // MiviVo.Trim with 15 as its argument. For example, 0 to 10 with 10
                    // increments gives an interval of 1.
                    ChartAreas[name].AxisX.Interval = MiviVo.Trim((m1 - m2) / increments, 15);

                    // The maximum is derived from the interval, so the axis spans exactly
                    // increments intervals: minimum 0, interval 1 and 10 increments give a maximum
                    // of 10, and any change MiviVo.Trim makes to the interval moves the maximum
                    // with it.
                    ChartAreas[name].AxisX.Maximum = m2 + increments * ChartAreas[name].AxisX.Interval;

                    ChartAreas[name].AxisX.IsLogarithmic = false;
                }
                else
                {
                    ChartAreas[name].AxisX2.Minimum = m2;
                    ChartAreas[name].AxisX2.Interval = MiviVo.Trim((m1 - m2) / increments, 15);
                    ChartAreas[name].AxisX2.Maximum = m2 + increments * ChartAreas[name].AxisX2.Interval;
                    ChartAreas[name].AxisX2.IsLogarithmic = false;
                }
            }

            // An exception from the recalculation is ignored, leaving the range values as set
            // above.
            try
            {
                ChartAreas[name].RecalculateAxesScale();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After scaling, with markers enabled, the X trigger is placed at value 0 and the cursors
        /// are re-applied; labels are rebuilt either way.
        /// </summary>
        public void ScaleXAxis(int ChartAreaIndex = 0, bool autoScale = false, bool log = false, double defaultMin = 0, double defaultMax = 10, int increments = 10)
        {
            ScaleAxisX(ChartAreaIndex, AxisType.Primary, autoScale, log, defaultMin, defaultMax, increments);

            if (_scopeMarkersEnabled)
            {
                SetXTriggerValue(0);
                RedrawCursors(false);
            }

            RedrawLabels();
        }
        /// <summary>
        /// Same as ScaleXAxis for the X2 axis, placing the X2 trigger at 0.
        /// </summary>
        public void ScaleX2Axis(int ChartAreaIndex = 0, bool autoScale = false, bool log = false, double defaultMin = 0, double defaultMax = 10, int increments = 10)
        {
            ScaleAxisX(ChartAreaIndex, AxisType.Secondary, autoScale, log, defaultMin, defaultMax, increments);

            if (_scopeMarkersEnabled)
            {
                SetX2TriggerValue(0);
                RedrawCursors(false);
            }

            RedrawLabels();
        }

        /// <summary>
        /// With autoScale, only points whose X lies inside the current range of the series' own X
        /// axis count, so scaling X first makes Y fit just the visible part of the data.
        /// </summary>
        private void ScaleAxisY(int ChartAreaIndex, AxisType axisType, bool autoScale, bool log, double defaultMin, double defaultMax, int increments)
        {
            double tempMax = Double.MinValue;

            double tempMin = Double.MaxValue;

            bool hasData = false;

            string name = this.ChartAreas[ChartAreaIndex].Name;

            if (autoScale)
            {
                for (int i = 2; i < this.Series.Count; i++)
                {
                    if (this.Series[i].ChartArea == name)
                    {
                        if (this.Series[i].YAxisType == axisType)
                        {
                            hasData = true;
                            double min;
                            double max;

                            if (this.Series[i].XAxisType == AxisType.Primary)
                            {
                                min = ChartAreas[name].AxisX.Minimum;
                                max = ChartAreas[name].AxisX.Maximum;
                            }
                            else
                            {
                                min = ChartAreas[name].AxisX2.Minimum;
                                max = ChartAreas[name].AxisX2.Maximum;
                            }

                            foreach (DataPoint point in this.Series[i].Points)
                            {
                                if (point.XValue >= min && point.XValue <= max)
                                {
                                    tempMin = Math.Min(tempMin, point.YValues[0]);

                                    tempMax = Math.Max(tempMax, point.YValues[0]);
                                }
                            }
                        }
                    }
                }
            }

            double m1;
            double m2;

            if (hasData)
            {
                m1 = tempMax;
                m2 = tempMin;
            }
            else
            {
                m1 = defaultMax;
                m2 = defaultMin;
            }

            // A non-positive minimum becomes 1, and a minimum above the maximum becomes maximum /
            // 10. For data from 3 to 500, the minimum is 10^floor(log10 3) = 1, endDec is
            // round(2.699) = 3, and the maximum is 1000 × 1.01 = 1010, the interval being one
            // decade.
            if (log)
            {

                if (m2 <= 0)
                {
                    m2 = 1;
                }

                if (m2 > m1)
                {
                    m2 = m1 / 10;
                }

                if (m1 < m2)
                {
                    m1 = m2 * 10;
                }

                double startDec = Math.Floor(Math.Log10(m2));
                double endDec = Math.Round(Math.Log10(m1));

                m2 = Math.Pow(10.0, startDec);

                if (axisType == AxisType.Primary)
                {
                    ChartAreas[name].AxisY.Minimum = m2;
                }
                else
                {
                    ChartAreas[name].AxisY2.Minimum = m2;
                }

                double end = Math.Pow(10.0, endDec);

                //increase the end by a small amout to display everything
                end = end * 1.01;

                if (axisType == AxisType.Primary)
                {
                    ChartAreas[name].AxisY.Maximum = end;
                    ChartAreas[name].AxisY.IsLogarithmic = true;
                    ChartAreas[name].AxisY.Interval = 1;
                }
                else
                {
                    ChartAreas[name].AxisY2.Maximum = end;
                    ChartAreas[name].AxisY2.IsLogarithmic = true;
                    ChartAreas[name].AxisY2.Interval = 1;
                }

            }
            else
            {
                // A minimum above the maximum is replaced by a tenth of the maximum before the
                // interval is worked out; the maximum is then minimum + increments × interval, as
                // on the X axis.
                if (m2 > m1)
                {
                    m2 = m1 / 10;
                }

                if (m1 < m2)
                {
                    m1 = m2 * 10;
                }

                if (axisType == AxisType.Primary)
                {
                    ChartAreas[name].AxisY.Minimum = m2;

                    ChartAreas[name].AxisY.Interval = MiviVo.Trim((m1 - m2) / increments, 15);

                    ChartAreas[name].AxisY.Maximum = m2 + increments * ChartAreas[name].AxisY.Interval;

                    ChartAreas[name].AxisY.IsLogarithmic = false;

                }
                else
                {
                    ChartAreas[name].AxisY2.Minimum = m2;
                    ChartAreas[name].AxisY2.Interval = MiviVo.Trim((m1 - m2) / increments, 15);
                    ChartAreas[name].AxisY2.Maximum = m2 + increments * ChartAreas[name].AxisY2.Interval;
                    ChartAreas[name].AxisY2.IsLogarithmic = false;
                }
            }

            try
            {
                ChartAreas[name].RecalculateAxesScale();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After scaling, with markers enabled, the YOffset marker is placed at value 0 and the
        /// cursors are re-applied; labels are rebuilt either way.
        /// </summary>
        public void ScaleYAxis(int ChartAreaIndex = 0, bool autoScale = false, bool log = false, double defaultMin = 0, double defaultMax = 10, int increments = 10)
        {
            ScaleAxisY(ChartAreaIndex, AxisType.Primary, autoScale, log, defaultMin, defaultMax, increments);

            if (_scopeMarkersEnabled)
            {
                SetYOffsetValue(0);
                RedrawCursors(false);
            }

            RedrawLabels();
        }

        /// <summary>
        /// Same as ScaleYAxis for the Y2 axis, placing the Y2Offset marker at 0.
        /// </summary>
        public void ScaleY2Axis(int ChartAreaIndex = 0, bool autoScale = false, bool log = false, double defaultMin = 0, double defaultMax = 10, int increments = 10)
        {
            ScaleAxisY(ChartAreaIndex, AxisType.Secondary, autoScale, log, defaultMin, defaultMax, increments);

            if (_scopeMarkersEnabled)
            {
                SetY2OffsetValue(0);
                RedrawCursors(false);
            }

            RedrawLabels();
        }


        /// <summary>
        /// Gives every area the same position, which keeps overlaid areas aligned; note that height
        /// comes before width in the parameters.
        /// </summary>
        public void SetChartAreaPosition(Boolean auto, float x, float y, float height, float width)
        {
            for (int i = 0; i < this.ChartAreas.Count; i++)
            {
                this.ChartAreas[i].Position.Auto = auto;
                this.ChartAreas[i].Position.X = x;
                this.ChartAreas[i].Position.Y = y;
                this.ChartAreas[i].Position.Height = height;
                this.ChartAreas[i].Position.Width = width;
            }

            this.Refresh();
        }

        /// <summary>
        /// Gives every area the same inner plot and redraws. The scroll strips are not recomputed
        /// here; SetupScopeMode reads InnerPlotPosition only when ScopeMode is set.
        /// </summary>
        public void SetChartInnerPlotPosition(Boolean auto, float x, float y, float height, float width)
        {
            for (int i = 0; i < this.ChartAreas.Count; i++)
            {
                this.ChartAreas[i].InnerPlotPosition.Auto = auto;
                this.ChartAreas[i].InnerPlotPosition.X = x;
                this.ChartAreas[i].InnerPlotPosition.Y = y;
                this.ChartAreas[i].InnerPlotPosition.Height = height;
                this.ChartAreas[i].InnerPlotPosition.Width = width;
            }

            this.Redraw();
        }

        /// <summary>
        /// An index at or past the area count is ignored.
        /// </summary>
        public void SetChartAxisTitles(int ChartAreaIndex, string X1Title, string X2Title, string Y1Title, string Y2Title)
        {
            if (ChartAreaIndex < ChartAreas.Count)
            {
                ChartAreas[ChartAreaIndex].AxisX.Title = X1Title;
                ChartAreas[ChartAreaIndex].AxisX2.Title = X2Title;
                ChartAreas[ChartAreaIndex].AxisY.Title = Y1Title;
                ChartAreas[ChartAreaIndex].AxisY2.Title = Y2Title;
            }
        }

        /// <summary>
        /// SetupScopeMode overwrites these colors when ScopeMode is set.
        /// </summary>
        public void SetCursorColors(Color cursorColor, Color backgroundColor, Color textColor)
        {
            foreach (RLCursor tempCursor in this.cursors)
            {
                tempCursor.CursorBackgroundColor = backgroundColor;
                tempCursor.CursorColor = cursorColor;
                tempCursor.CursorTextColor = textColor;
            }
        }

        /// <summary>
        /// One switch for this chart's events, the cursor window's and each cursor's.
        /// </summary>
        public void SetEventsEnable(bool value)
        {
            eventsEnabled = value;

            cursorWindow.EventsEnabled = value;

            for (int i = 0; i < cursors.Count; i++)
            {
                cursors[i].EventsEnabled = value;
            }
        }

        /// <summary>
        /// The same color is passed for both of the cursor's marker arguments.
        /// </summary>
        public void SetMarkerColor(Color markerColor)
        {
            foreach (RLCursor tempCursor in this.cursors)
            {
                tempCursor.SetMarkerColor(markerColor, markerColor);
            }
        }

        /// <summary>
        /// Acts only when the cursor index and both series indexes are in range. When both series
        /// are below 2, it counts as no data: the window's Y fields take the background color with
        /// black text, and the cursor gets empty units. Otherwise the window colors come from both
        /// cursors' line colors, not just the one changed.
        /// </summary>
        public void SetCursorSeries(int cursorIndex, int seriesIndex0, int seriesIndex1)
        {
            if (cursorIndex < cursors.Count && cursorIndex >= 0 && seriesIndex0 < Series.Count && seriesIndex0 >= 0 && seriesIndex1 < Series.Count && seriesIndex1 >= 0)
            {

                cursors[cursorIndex].SetSeries(seriesIndex0, seriesIndex1);

                //add spaces for the unused y axis
                if (seriesIndex0 < 2 && seriesIndex1 < 2)
                {
                    cursorWindow.Y11Color = cursorWindow.BackColor;
                    cursorWindow.Y12Color = cursorWindow.BackColor;
                    cursorWindow.Y21Color = cursorWindow.BackColor;
                    cursorWindow.Y22Color = cursorWindow.BackColor;

                    cursorWindow.Y11TextColor = Color.Black;
                    cursorWindow.Y12TextColor = Color.Black;
                    cursorWindow.Y21TextColor = Color.Black;
                    cursorWindow.Y22TextColor = Color.Black;

                    //add empty units
                    string[] series1 = new string[3] { "", "", "" };

                    cursors[cursorIndex].Units = series1;
                }
                else
                {
                    //update the cursorWindow y11 and y12's colors
                    cursorWindow.Y11Color = cursors[0].LineColor[0];
                    cursorWindow.Y12Color = cursors[0].LineColor[1];
                    cursorWindow.Y21Color = cursors[1].LineColor[0];
                    cursorWindow.Y22Color = cursors[1].LineColor[1];

                    cursorWindow.Y11TextColor = Color.White;
                    cursorWindow.Y12TextColor = Color.White;
                    cursorWindow.Y21TextColor = Color.White;
                    cursorWindow.Y22TextColor = Color.White;

                    //update the units from the first 4 series
                    string[] xUnit = new string[2] { "", "" };
                    string[] yUnit = new string[2] { "", "" };

                    // Units are X and Y from the first series and Y from the second, so
                    // "xUnits=s,yUnits=V" and "xUnits=s,yUnits=A" give {"s", "V", "A"}, the X, Y1,
                    // Y2 order ChangeCursors reads.
                    xUnit[0] = MiviVo.GetValueFromKeyValueString(Series[seriesIndex0].CustomProperties, "xUnits", ',');
                    yUnit[0] = MiviVo.GetValueFromKeyValueString(Series[seriesIndex0].CustomProperties, "yUnits", ',');
                    xUnit[1] = MiviVo.GetValueFromKeyValueString(Series[seriesIndex1].CustomProperties, "xUnits", ',');
                    yUnit[1] = MiviVo.GetValueFromKeyValueString(Series[seriesIndex1].CustomProperties, "yUnits", ',');

                    string[] xyUnits = new string[3] { xUnit[0], yUnit[0], yUnit[1] };

                    cursors[cursorIndex].Units = xyUnits;
                }
            }
        }

        /// <summary>
        /// A Form must have TopLevel false before it can be added to another control's Controls.
        /// The window is then made borderless, fills the parent and is shown, and ResetCursors
        /// brings it in line with the current series.
        /// </summary>
        public void SetCursorWindowParent(Control parent)
        {
            //sets up as the parent control for the cursor window
            cursorWindow.TopLevel = false;
            parent.Controls.Add(cursorWindow);
            cursorWindow.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            cursorWindow.Dock = DockStyle.Fill;
            cursorWindow.Show();

            ResetCursors();
        }

        /// <summary>
        /// For the cursor's selected data set, looks at the first point of each of its series: an
        /// empty point switches off the Y readout of that series' Y axis, anything else switches it
        /// on (Y2 only while enabled). Series with no points leave the flags unchanged. With Y2 on
        /// and DataIndex 1 it checks series 4 and 5.
        /// </summary>
        public void SetCursorVisibility(int cursorIndex)
        {
            int[] DataIndex = cursorWindow.DataIndex;

            if (Series.Count > 2)
            {
                int start = 3;
                int end = 3;

                if (this._y2Enabled)
                {
                    start = (2 * DataIndex[cursorIndex]) + 2;
                    end = start + 1;
                }
                else
                {
                    start = (DataIndex[cursorIndex]) + 2;
                    end = start;
                }
                //set the cursor visibility
                for (int i = start; i <= end; i++)
                {
                    if (Series[i].Points.Count > 0)
                    {
                        if (Series[i].Points[0].IsEmpty == true)
                        {
                            if (Series[i].YAxisType == System.Windows.Forms.DataVisualization.Charting.AxisType.Primary)
                            {
                                cursors[cursorIndex].Y1Enabled = false;
                            }
                            else
                            {
                                cursors[cursorIndex].Y2Enabled = false;
                            }
                        }
                        else
                        {
                            if (Series[i].YAxisType == AxisType.Primary)
                            {
                                cursors[cursorIndex].Y1Enabled = true;
                            }
                            else if (this._y2Enabled)
                            {
                                cursors[cursorIndex].Y2Enabled = true;
                            }

                        }
                    }
                }
            }
        }

        public void SetCursorWindowTitle(string newTitle)
        {
            cursorWindow.Title = newTitle;
        }

        /// <summary>
        /// Toggles Series.Enabled on the area's primary-axis data series, then recomputes the
        /// cursor Y readouts, which depend on empty first points rather than on Enabled, and
        /// redraws.
        /// </summary>
        public void SetPrimaryDataVisibility(bool newVisibility, int ChartAreaIndex = 0)
        {
            //start from 2 as the first 2 are used for the cursors
            for (int i = 2; i < Series.Count; i++)
            {
                if (Series[i].YAxisType == AxisType.Primary && Series[i].ChartArea == ChartAreas[ChartAreaIndex].Name)
                {
                    SetSeriesDataVisibility(i, newVisibility);
                }
            }

            this.SetCursorVisibility(0);
            this.SetCursorVisibility(1);

            this.Redraw();
        }

        /// <summary>
        /// Series 0 and 1 and out-of-range indexes are ignored.
        /// </summary>
        public void SetSeriesDataVisibility(int seriesIndex, bool newVisibility)
        {
            if (seriesIndex > 1 && seriesIndex < Series.Count)
            {
                Series[seriesIndex].Enabled = newVisibility;
            }
        }

        public void SetSecondaryDataVisibility(bool newVisibility, int ChartAreaIndex = 0)
        {
            //start from 2 as the first 2 are used for the cursors
            for (int i = 2; i < Series.Count; i++)
            {
                if (Series[i].YAxisType == System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary && Series[i].ChartArea == ChartAreas[ChartAreaIndex].Name)
                {
                    SetSeriesDataVisibility(i, newVisibility);
                }
            }

            this.SetCursorVisibility(0);
            this.SetCursorVisibility(1);

            this.Redraw();
        }

        /// <summary>
        /// Turns both range selection and the interactive cursor of the chart area on or off, in X
        /// and Y together.
        /// </summary>
        public void SetUserSelection(int chartAreaIndex, bool enabled)
        {
            this.ChartAreas[chartAreaIndex].CursorX.IsUserSelectionEnabled = enabled;
            this.ChartAreas[chartAreaIndex].CursorY.IsUserSelectionEnabled = enabled;
            this.ChartAreas[chartAreaIndex].CursorX.IsUserEnabled = enabled;
            this.ChartAreas[chartAreaIndex].CursorY.IsUserEnabled = enabled;
        }

        /// <summary>
        /// Converts a value on the scope area's X axis into a relative position for the marker; the
        /// XTrigger annotation must exist.
        /// </summary>
        public void SetXTriggerValue(double value)
        {
            Annotations["XTrigger"].X = this.ChartAreas[this._scopeChartArea].AxisX.ValueToPosition(value);
        }

        public void SetX2TriggerValue(double value)
        {
            Annotations["X2Trigger"].X = this.ChartAreas[this._scopeChartArea].AxisX2.ValueToPosition(value);
        }

        /// <summary>
        /// The Y trigger setters use the trigger chart area, while the X triggers and the offsets
        /// use the scope area.
        /// </summary>
        public void SetYTriggerValue(double value)
        {
            Annotations["YTrigger"].Y = this.ChartAreas[this._scopeTriggerChartArea].AxisY.ValueToPosition(value);
        }

        public void SetY2TriggerValue(double value)
        {
            Annotations["Y2Trigger"].Y = this.ChartAreas[this._scopeTriggerChartArea].AxisY2.ValueToPosition(value);
        }

        public void SetYOffsetValue(double value)
        {
            this.Annotations["YOffset"].Y = this.ChartAreas[this._scopeChartArea].AxisY.ValueToPosition(value);
        }

        public void SetY2OffsetValue(double value)
        {
            this.Annotations["Y2Offset"].Y = this.ChartAreas[this._scopeChartArea].AxisY2.ValueToPosition(value);
        }

        /// <summary>
        /// Enables or disables zooming on each of the four axes of the given area.
        /// </summary>
        public void SetZoomEnable(int chartAreaIndex, bool xZoom, bool x2Zoom, bool yZoom, bool y2Zoom)
        {
            this.ChartAreas[chartAreaIndex].AxisX.ScaleView.Zoomable = xZoom;
            this.ChartAreas[chartAreaIndex].AxisX2.ScaleView.Zoomable = x2Zoom;
            this.ChartAreas[chartAreaIndex].AxisY.ScaleView.Zoomable = yZoom;
            this.ChartAreas[chartAreaIndex].AxisY2.ScaleView.Zoomable = y2Zoom;
        }

        /// <summary>
        /// Needs at least one title; only the first is changed.
        /// </summary>
        public void SetTitle(string newTitle)
        {
            Titles[0].Text = newTitle;
        }

        /// <summary>
        /// Lays out the four scroll strips around the scope area's inner plot in relative units. In
        /// scope mode they lie just outside the plot edges, so the X strip runs from 1 to 5 units
        /// below the plot bottom; otherwise they straddle the edges, the X strip running from 2
        /// above to 3 below the bottom. Cursor, chart and axis colors follow: black for scope,
        /// white otherwise.
        /// </summary>
        public void SetupScopeMode()
        {

            ElementPosition pos = ChartAreas[_scopeChartArea].InnerPlotPosition;

            if (this._scopeMode)
            {
                this.X2AxisScrollBox.SetValues(pos.X, pos.X + pos.Width, pos.Y - 5, pos.Y - 1);
                this.XAxisScrollBox.SetValues(pos.X, pos.X + pos.Width, pos.Y + pos.Height + 1, pos.Y + pos.Height + 5);
                this.YAxisScrollBox.SetValues(pos.X - 4, pos.X - 1, pos.Y + 5, pos.Y + pos.Height);
                this.Y2AxisScrollBox.SetValues(pos.X + pos.Width, pos.X + pos.Width + 3, pos.Y + 5, pos.Y + pos.Height);

                foreach (RLCursor tempCursor in this.cursors)
                {
                    tempCursor.CursorColor = Color.Orange;
                    tempCursor.CursorBackgroundColor = Color.Black;
                    tempCursor.CursorTextColor = Color.LightGray;
                    tempCursor.CursorXTextColor = Color.LightGray;
                    tempCursor.CursorXBackgroundColor = Color.Black;
                }

                for (int i = 0; i < ChartAreas.Count; i++)
                {
                    this.BackColor = Color.Black;

                    // Only area 0 gets an opaque background; the others stay transparent, so
                    // overlaid areas show area 0's background beneath their series.
                    if (i == 0)
                    {
                        ChartAreas[i].BackColor = Color.Black;
                    }
                    else
                    {
                        ChartAreas[i].BackColor = Color.Transparent;
                    }

                    foreach (Axis axis in ChartAreas[i].Axes)
                    {
                        axis.LineColor = Color.LightGray;
                        axis.LineWidth = 1;
                        axis.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                        axis.MinorGrid.LineColor = Color.LightGray;
                        axis.MinorGrid.LineColor = Color.LightGray;
                        axis.TitleForeColor = Color.LightGray;
                        axis.LabelStyle.ForeColor = Color.LightGray;
                        axis.MajorTickMark.Enabled = false;
                        axis.MinorTickMark.Enabled = false;

                        // Setting the minimum font one point below the maximum keeps the automatic
                        // fitting from shrinking the labels much.
                        axis.LabelAutoFitMinFontSize = axis.LabelAutoFitMaxFontSize - 1;
                        axis.LabelAutoFitStyle = LabelAutoFitStyles.WordWrap;
                    }
                }
            }
            else
            {
                // InnerPlotPosition was read once above, so this layout must be redone after the
                // inner plot moves, by setting ScopeMode again.
                this.Y2AxisScrollBox.SetValues(pos.X + pos.Width - 2, pos.X + pos.Width + 1, pos.Y + 5, pos.Y + pos.Height);
                this.YAxisScrollBox.SetValues(pos.X - 2, pos.X + 1, pos.Y + 5, pos.Y + pos.Height);
                this.X2AxisScrollBox.SetValues(pos.X, pos.X + pos.Width, pos.Y - 5, pos.Y - 1);
                this.XAxisScrollBox.SetValues(pos.X, pos.X + pos.Width, pos.Y + pos.Height - 2, pos.Y + pos.Height + 3);

                foreach (RLCursor tempCursor in this.cursors)
                {
                    tempCursor.CursorColor = Color.Black;
                    tempCursor.CursorBackgroundColor = Color.Black;
                    tempCursor.CursorTextColor = Color.Black;
                    tempCursor.CursorXTextColor = Color.Black;
                    tempCursor.CursorXBackgroundColor = Color.Transparent;
                }

                for (int i = 0; i < ChartAreas.Count; i++)
                {
                    this.BackColor = Color.White;

                    if (i == 0)
                    {
                        ChartAreas[i].BackColor = Color.White;
                    }
                    else
                    {
                        ChartAreas[i].BackColor = Color.Transparent;
                    }

                    foreach (Axis axis in ChartAreas[i].Axes)
                    {
                        axis.LineColor = Color.LightGray;
                        axis.LineWidth = 1;
                        axis.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                        axis.MinorGrid.LineColor = Color.Black;
                        axis.MinorGrid.LineColor = Color.Black;
                        axis.TitleForeColor = Color.Black;
                        axis.LabelStyle.ForeColor = Color.Black;
                        axis.MajorTickMark.Enabled = false;
                        axis.MinorTickMark.Enabled = false;

                        axis.LabelAutoFitMinFontSize = axis.LabelAutoFitMaxFontSize - 1;
                        axis.LabelAutoFitStyle = LabelAutoFitStyles.WordWrap;
                    }
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison against every series name, including series 0 and 1.
        /// </summary>
        public bool SeriesNameExists(string name)
        {
            for (int i = 0; i < Series.Count; i++)
            {
                if (name == Series[i].Name)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Makes the area the scope area for pointer and marker code, shows its labels and titles
        /// in the given colors and colors the offset markers to match its Y axes; every other area
        /// hides its labels and titles. Then redraws.
        /// </summary>
        public void ShowChartArea(int chartAreaIndex, Color axisXColor, Color axisX2Color, Color axisYColor, Color axisY2Color)
        {
            this._scopeChartArea = chartAreaIndex;

            for (int i = 0; i < ChartAreas.Count; i++)
            {
                if (chartAreaIndex == i)
                {
                    this.ChartAreas[i].AxisX.TitleForeColor = axisXColor;
                    this.ChartAreas[i].AxisX.LabelStyle.ForeColor = axisXColor;
                    this.ChartAreas[i].AxisX.LabelStyle.Enabled = true;

                    this.ChartAreas[i].AxisY.TitleForeColor = axisYColor;
                    this.ChartAreas[i].AxisY.LabelStyle.ForeColor = axisYColor;
                    this.ChartAreas[i].AxisY.LabelStyle.Enabled = true;

                    this.ChartAreas[i].AxisX2.TitleForeColor = axisX2Color;
                    this.ChartAreas[i].AxisX2.LabelStyle.ForeColor = axisX2Color;
                    this.ChartAreas[i].AxisX2.LabelStyle.Enabled = true;

                    this.ChartAreas[i].AxisY2.TitleForeColor = axisY2Color;
                    this.ChartAreas[i].AxisY2.LabelStyle.ForeColor = axisY2Color;
                    this.ChartAreas[i].AxisY2.LabelStyle.Enabled = true;

                    this.Annotations["YOffset"].LineColor = axisYColor;
                    this.Annotations["YOffset"].BackColor = axisYColor;

                    this.Annotations["Y2Offset"].LineColor = axisY2Color;
                    this.Annotations["Y2Offset"].BackColor = axisY2Color;
                }
                else
                {
                    foreach (Axis axis in ChartAreas[i].Axes)
                    {
                        axis.LabelStyle.Enabled = false;
                        axis.TitleForeColor = Color.Transparent;
                    }
                }
            }

            this.Redraw();

        }

        /// <summary>
        /// Same selection and hiding as the colored overload, but the selected area's label and
        /// title colors are left as they are.
        /// </summary>
        public void ShowChartArea(int chartAreaIndex)
        {
            this._scopeChartArea = chartAreaIndex;

            for (int i = 0; i < ChartAreas.Count; i++)
            {
                if (chartAreaIndex == i)
                {
                    this.ChartAreas[i].AxisX.LabelStyle.Enabled = true;
                    this.ChartAreas[i].AxisY.LabelStyle.Enabled = true;
                    this.ChartAreas[i].AxisX2.LabelStyle.Enabled = true;
                    this.ChartAreas[i].AxisY2.LabelStyle.Enabled = true;
                }
                else
                {
                    foreach (Axis axis in ChartAreas[i].Axes)
                    {
                        axis.LabelStyle.Enabled = false;
                        axis.TitleForeColor = Color.Transparent;
                    }
                }
            }

            this.Redraw();
        }

        /// <summary>
        /// Passing -1 shows positions on every cursor, and an index past the end is ignored; Redraw
        /// runs in all cases.
        /// </summary>
        public void ShowCursorsPosition(int cursorIndex)
        {
            if (cursorIndex == -1)
            {
                foreach (RLCursor tempCursor in cursors)
                {
                    tempCursor.ShowPosition = true;
                }
            }
            else if (cursorIndex < cursors.Count)
            {
                cursors[cursorIndex].ShowPosition = true;
            }
            //rediraw the cursors
            Redraw();
        }

        /// <summary>
        /// Showing copies the line colors into the window, gives the cursors the window's C1 and C2
        /// switches as they were before this call, then sets both switches on and redraws with
        /// reset positions. Hiding turns both cursors and switches off, restores the arrow pointer
        /// and redraws at the kept positions.
        /// </summary>
        public void ShowCursors(bool show)
        {
            if (show)
            {
                if (cursors.Count >= 2)
                {
                    //update the cursorWindow y11 and y12's colors
                    cursorWindow.Y11Color = cursors[0].LineColor[0];
                    cursorWindow.Y12Color = cursors[0].LineColor[1];
                    cursorWindow.Y21Color = cursors[1].LineColor[0];
                    cursorWindow.Y22Color = cursors[1].LineColor[1];

                    //reset cursor visibility
                    cursors[0].Visible = cursorWindow.C1Enabled;
                    cursors[1].Visible = cursorWindow.C2Enabled;
                }

                cursorWindow.C1Enabled = true;
                cursorWindow.C2Enabled = true;


                //rediraw the cursors
                Redraw(true);
            }
            else
            {
                if (cursors.Count >= 2)
                {
                    cursors[0].Visible = false;
                    cursors[1].Visible = false;
                }

                cursorWindow.C1Enabled = false;
                cursorWindow.C2Enabled = false;


                this.Cursor = Cursors.Arrow;
                //rediraw the cursors
                Redraw();
            }
        }

        /// <summary>
        /// Circle markers appear on every data point of each data series, or are removed; series 0
        /// and 1 are untouched.
        /// </summary>
        public void ShowPoints(bool show)
        {
            //start from 2 as the first 2 are used for the cursors
            for (int i = 2; i < Series.Count; i++)
            {
                if (show)
                {
                    Series[i].MarkerStyle = MarkerStyle.Circle;
                }
                else
                {
                    Series[i].MarkerStyle = MarkerStyle.None;
                }
            }
        }

        /// <summary>
        /// The marker is shown only when scope markers are enabled and show is true.
        /// UpdateMarkerVisibility later sets it again from the enable flag alone.
        /// </summary>
        public void ShowXTrigger(bool show)
        {
            if (_scopeMarkersEnabled && show)
            {
                Annotations["XTrigger"].Visible = true;
            }
            else
            {
                Annotations["XTrigger"].Visible = false;
            }
        }

        public void ShowX2Trigger(bool show)
        {
            if (_scopeMarkersEnabled && show)
            {
                Annotations["X2Trigger"].Visible = true;
            }
            else
            {
                Annotations["X2Trigger"].Visible = false;
            }
        }

        public void ShowYTrigger(bool show)
        {
            if (_scopeMarkersEnabled && show)
            {
                Annotations["YTrigger"].Visible = true;
            }
            else
            {
                Annotations["YTrigger"].Visible = false;
            }
        }

        public void ShowY2Trigger(bool show)
        {
            if (_scopeMarkersEnabled && show)
            {
                Annotations["Y2Trigger"].Visible = true;
            }
            else
            {
                Annotations["Y2Trigger"].Visible = false;
            }
        }

        /// <summary>
        /// Passing -1 applies to every cursor, and an index past the end is ignored.
        /// </summary>
        public void SnapCursorsOff(int cursorIndex)
        {
            if (cursorIndex == -1)
            {
                foreach (RLCursor tempCursor in cursors)
                {
                    tempCursor.SnapToData = false;
                }
            }
            else if (cursorIndex < cursors.Count)
            {
                cursors[cursorIndex].SnapToData = false;
            }
        }

        /// <summary>
        /// Passing -1 applies to every cursor, and an index past the end is ignored.
        /// </summary>
        public void SnapCursorsOn(int cursorIndex)
        {
            if (cursorIndex == -1)
            {
                foreach (RLCursor tempCursor in cursors)
                {
                    tempCursor.SnapToData = true;
                }
            }
            else if (cursorIndex < cursors.Count)
            {
                cursors[cursorIndex].SnapToData = true;
            }
        }

        /// <summary>
        /// With Y2 on, the count is Series.Count / 2 - 1 with a floor of 1: six series give 2, and
        /// two give 0, which is raised to 1. With Y2 off it is Series.Count - 2, which can be 0.
        /// </summary>
        public void UpdateCursorDataCount()
        {
            if (this.Y2AxisEnabled)
            {
                int count = Series.Count / 2 - 1;

                if (count < 1)
                {
                    count = 1;
                }

                cursorWindow.SetDataCount(count);
            }
            else
            {
                cursorWindow.SetDataCount(Series.Count - 2);
            }
        }

        /// <summary>
        /// Each cursor works out its own visibility from its current state.
        /// </summary>
        public void UpdateCursorVisibility()
        {
            for (int i = 0; i < cursors.Count; i++)
            {
                cursors[i].UpdateVisibility();
            }
        }

        /// <summary>
        /// With no annotations it does nothing. Otherwise XTriggerOrigin is hidden, the markers
        /// follow the enable flag, the Y2 markers are hidden while Y2 is off and the X2 trigger
        /// while X2 is off, and then each marker gets colors and fixed relative positions for the
        /// current mode.
        /// </summary>
        public void UpdateMarkerVisibility()
        {
            try
            {
                if (this.Annotations.Count > 0)
                {
                    this.Annotations["XTriggerOrigin"].Visible = false;
                    this.Annotations["XTrigger"].Visible = _scopeMarkersEnabled;
                    this.Annotations["X2Trigger"].Visible = _scopeMarkersEnabled;
                    this.Annotations["YOffset"].Visible = _scopeMarkersEnabled;
                    this.Annotations["Y2Offset"].Visible = _scopeMarkersEnabled;
                    this.Annotations["YTrigger"].Visible = _scopeMarkersEnabled;
                    this.Annotations["Y2Trigger"].Visible = _scopeMarkersEnabled;

                    if (!_y2Enabled)
                    {
                        this.Annotations["Y2Trigger"].Visible = false;
                        this.Annotations["Y2Offset"].Visible = false;
                    }

                    if (!_x2Enabled)
                    {
                        this.Annotations["X2Trigger"].Visible = false;
                    }

                    // Normal mode draws the trigger markers black at fixed positions; scope mode
                    // uses orange at slightly different positions.
                    if (!_scopeMode)
                    {
                        Annotations["XTriggerOrigin"].LineColor = Color.Black;
                        Annotations["XTriggerOrigin"].BackColor = Color.Black;
                        Annotations["XTrigger"].LineColor = Color.Black;
                        Annotations["XTrigger"].BackColor = Color.Black;
                        Annotations["XTrigger"].Y = 85.2;

                        Annotations["X2Trigger"].LineColor = Color.Black;
                        Annotations["X2Trigger"].BackColor = Color.Black;
                        Annotations["X2Trigger"].Y = 13.0;

                        // Marker colours come from the custom palette when it holds enough of
                        // them: at least 4 for the normal layout and 16 for the scope layout.
                        if (PaletteCustomColors.Length >= 4)
                        {
                            Annotations["YOffset"].LineColor = PaletteCustomColors[2];
                            Annotations["YOffset"].BackColor = PaletteCustomColors[2];
                            Annotations["YOffset"].X = 14.8;
                            Annotations["Y2Offset"].LineColor = PaletteCustomColors[3];
                            Annotations["Y2Offset"].BackColor = PaletteCustomColors[3];
                            Annotations["Y2Offset"].X = 87.1;
                        }

                        Annotations["YTrigger"].LineColor = Color.Black;
                        Annotations["YTrigger"].BackColor = Color.Black;
                        Annotations["YOffset"].X = 14.8;

                        Annotations["Y2Trigger"].LineColor = Color.Black;
                        Annotations["Y2Trigger"].BackColor = Color.Black;
                        Annotations["Y2Trigger"].X = 87.1;
                    }
                    else
                    {
                        Annotations["XTrigger"].LineColor = Color.Orange;
                        Annotations["XTrigger"].BackColor = Color.Orange;
                        Annotations["XTrigger"].Y = 89.8;

                        Annotations["X2Trigger"].LineColor = Color.Orange;
                        Annotations["X2Trigger"].BackColor = Color.Orange;
                        Annotations["X2Trigger"].Y = 12.1;

                        if (PaletteCustomColors.Length >= 16)
                        {
                            Annotations["YOffset"].LineColor = PaletteCustomColors[2];
                            Annotations["YOffset"].BackColor = PaletteCustomColors[2];
                            Annotations["YOffset"].X = 12.1;
                            Annotations["Y2Offset"].LineColor = PaletteCustomColors[15];
                            Annotations["Y2Offset"].BackColor = PaletteCustomColors[15];
                            Annotations["Y2Offset"].X = 89.8;
                        }

                        Annotations["YTrigger"].LineColor = Color.Orange;
                        Annotations["YTrigger"].BackColor = Color.Orange;
                        Annotations["YTrigger"].X = 12.1;

                        Annotations["Y2Trigger"].LineColor = Color.Orange;
                        Annotations["Y2Trigger"].BackColor = Color.Orange;
                        Annotations["Y2Trigger"].X = 89.8;
                    }

                }
            }
            catch (ArgumentException)
            {
                //This is just to handle a bug in the AnnotationCollection if you are editing a form in VS2010 Designer
            }
        }

        /// <summary>
        /// Updates a Line Series of the chart.
        /// </summary>
        /// <param name="yAxisIndex">0 - Primary Y-Axis, 1 - Secondary Y-Axis</param>
        public void UpdateLineSeries(int seriesIndex, int yAxisIndex, string Name, string xUnits, string yUnits)
        {
            // Only data series, from index 2 up, are changed. If assigning the new name throws,
            // one underscore is appended and the assignment is tried once more. After the units
            // are replaced, OnCursorWindowDataIndexChange re-points the cursors so they reload
            // units from the custom properties and recompute their Y readouts.
            if (seriesIndex > 1 && seriesIndex < Series.Count)
            {
                string[] split = Series[seriesIndex].Name.Split('_');

                try
                {
                    Series[seriesIndex].Name = Name;
                }
                catch
                {
                    Series[seriesIndex].Name = Name + '_';
                }

                Series[seriesIndex].SetCustomProperty("xUnits", xUnits);
                Series[seriesIndex].SetCustomProperty("yUnits", yUnits);

                OnCursorWindowDataIndexChange(null, null);
            }
        }

        #endregion
    }
}
