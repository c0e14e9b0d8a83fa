using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using RL2000;
using BrineLix;
using FenreTo;
using RenleRo;
using EvroRen;

namespace SupplyAnalyzer
{
    /// <summary>
    /// Main window: the analysis windows are docked into its tabs and share its status label.
    /// </summary>
    public partial class frmSupplyAnalyzerDock : Form
    {
        private UpdateWindowBox updateWindowBox;
        private RL2000Driver rl2000Driver;
        private fmDcControl dcControl;
        private fmRL2000Control rl2000Window;
        private TabPage tpDcControl;
        private DalneRel Analyzer;
        private SetupDialog setupDialog;
        private fmScope scope;
        private TabPage tpScope;
        private fmTransient transient;
        private TabPage tpTransient;
        /// <summary>
        /// Set from the transient window's OnStart to its OnStop, so the connection poll stays off
        /// the instrument while the transient runs.
        /// </summary>
        private bool transientInProgress;
        private TabPage menuTab;

        public frmSupplyAnalyzerDock()
        {
            InitializeComponent();
            Analyzer = new DalneRel();
            InitializeSetup();
            InitializeScope();
            InitializeTransient();
            InitializeRL2000();
            tabControl.SelectedTab = tpScope;
            // Started once every window exists: the transient window's constructor pumps events.
            connectionTimer.Start();
        }

        /// <summary>
        /// The scope window is docked as the first tab. The connection timer polls the analyzer;
        /// its connect events enable the scope, and a Run click starts the loop after the click
        /// handler has returned.
        /// </summary>
        private void InitializeScope()
        {
            Analyzer.OnAcMeterConnect += Analyzer_OnAcMeterConnect;
            Analyzer.OnAcMeterDisconnect += Analyzer_OnAcMeterDisconnect;
            Analyzer.OnAcProbeConnect += Analyzer_OnAcProbeConnect;
            Analyzer.OnAcProbeDisconnect += Analyzer_OnAcProbeDisconnect;
            scope = new fmScope(Analyzer, statusLabel);
            scope.HelpFileName = Path.Combine(Application.StartupPath, "DalneRel.chm");
            scope.OnStart += (s, e) => BeginInvoke((MethodInvoker)scope.startMeasurement);
            scope.OnStop += (s, e) => statusLabel.Text = "Stopped";
            scope.OnCheckSystemStatus += (s, e) =>
            {
                Analyzer.AcMeasureProbeDCVoltageCurrentTemperature();
                scope.CheckSystemStatus(Analyzer.AcCurrentProbeError);
            };
            scope.OnUpdateStatusDisplay += (s, e) => probeStatusLabel.Text = "Probe " + Analyzer.AcCurrentProbeTemperature.ToString("0.0") + " °C  "
                + Analyzer.DoubleToEngineering(Analyzer.AcCurrentProbeDCCurrent, 3, "A") + "  Vout " + Analyzer.DoubleToEngineering(Analyzer.AcOutputVoltage, 3, "V");
            tpScope = new TabPage("Scope") { Name = "tpScope" };
            scope.DockControl.OnDock += (s, e) => scope.DockControl.DockForm(tabControl, tpScope, 0);
            scope.DockControl.OnUnDock += (s, e) => scope.DockControl.UnDockForm(tabControl, tpScope);
            scope.DockControl.DockForm(tabControl, tpScope, 0);
        }

        private void connectionTimer_Tick(object sender, EventArgs e)
        {
            if (!scope.ScopeInProgress && !transientInProgress)
                Analyzer.CheckConnections();
        }

        /// <summary>
        /// The transient window is docked as the second tab. Its Run click raises OnStart, which
        /// runs the transient; the window raises OnStop when it is done and has set the status.
        /// </summary>
        private void InitializeTransient()
        {
            transient = new fmTransient(Analyzer, statusLabel);
            transient.HelpFileName = Path.Combine(Application.StartupPath, "DalneRel.chm");
            transient.OnStart += (s, e) =>
            {
                transientInProgress = true;
                // The run reads the output's DC voltage, the base of its percentages.
                Analyzer.AcMeasureProbeDCVoltageCurrentTemperature();
                transient.StartMeasurement();
            };
            transient.OnStop += (s, e) => transientInProgress = false;
            tpTransient = new TabPage("Transient") { Name = "tpTransient" };
            transient.DockControl.OnDock += (s, e) => transient.DockControl.DockForm(tabControl, tpTransient, 1);
            transient.DockControl.OnUnDock += (s, e) => transient.DockControl.UnDockForm(tabControl, tpTransient);
            transient.DockControl.DockForm(tabControl, tpTransient, 1);
        }

        private void Analyzer_OnAcMeterConnect(object sender, EventArgs e)
        {
            scope.Enable();
            transient.UpdateTransientSetup();
            transient.Enable();
        }

        private void Analyzer_OnAcMeterDisconnect(object sender, EventArgs e)
        {
            scope.Disable();
            transient.Disable();
        }

        private void Analyzer_OnAcProbeConnect(object sender, EventArgs e)
        {
            scope.UpdateProbe();
            scope.Enable();
            transient.UpdateTransientSetup();
            transient.Enable();
        }

        private void Analyzer_OnAcProbeDisconnect(object sender, EventArgs e)
        {
            scope.Disable();
            transient.Disable();
        }

        /// <summary>
        /// The tab menu acts on the tab whose header it was opened over, else on the selected tab.
        /// </summary>
        private void tabContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Drawing.Point at = tabControl.PointToClient(MousePosition);
            menuTab = tabControl.SelectedTab;
            for (int i = 0; i < tabControl.TabCount; i++)
                if (tabControl.GetTabRect(i).Contains(at))
                    menuTab = tabControl.TabPages[i];
        }

        /// <summary>
        /// Undocks the window of the menu's tab; closing the floating window docks it back.
        /// </summary>
        private void undockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (menuTab == tpScope)
                scope.DockControl.TriggerUnDockEvent();
            else if (menuTab == tpTransient)
                transient.DockControl.TriggerUnDockEvent();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// One driver serves the docked DC Control tab and the RL2000 window of the Windows menu.
        /// The RL2000 window's timer polls the meters; the driver's count changes reach both.
        /// </summary>
        private void InitializeRL2000()
        {
            string helpFileName = Path.Combine(Application.StartupPath, "DalneRel.chm");
            rl2000Driver = new RL2000Driver();
            rl2000Driver.DeviceCountChanged += rl2000Driver_DeviceCountChanged;
            dcControl = new fmDcControl(rl2000Driver, statusLabel);
            dcControl.HelpFileName = helpFileName;
            tpDcControl = new TabPage(dcControl.Text) { Name = "tpDcControl" };
            dcControl.DockControl.DockForm(tabControl, tpDcControl, tabControl.TabPages.Count);
            rl2000Window = new fmRL2000Control(rl2000Driver, statusLabel);
            rl2000Window.HelpFileName = helpFileName;
            rl2000Window.Owner = this;
        }

        private void rl2000Driver_DeviceCountChanged(object sender, int oldCount)
        {
            if (rl2000Driver.DeviceCount > oldCount)
            {
                rl2000Window.OnDeviceConnected();
                dcControl.OnDeviceConnected();
            }
            else
            {
                rl2000Window.OnDeviceDisconnected();
                dcControl.OnDeviceDisconnected();
            }
        }

        /// <summary>
        /// The RL2000 window has no close box, so the checked menu item shows and hides it.
        /// </summary>
        private void rl2000ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rl2000Window.Visible = rl2000ToolStripMenuItem.Checked;
        }

        protected override async void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing inside a run's DoEvents would leave Mono's message loop running: the window
            // closes again once the run has stopped.
            if (scope.ScopeInProgress)
            {
                e.Cancel = true;
                scope.OnStop += (s, a) => BeginInvoke((MethodInvoker)Close);
                scope.UserAbort();
                return;
            }
            base.OnFormClosing(e);
            await rl2000Window.onProgramClosing();
        }

        private void saveSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Setup File|*.xml" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    SaveSetup(dialog.FileName);
        }

        private async void openSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Setup File|*.xml" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    await OpenSetup(dialog.FileName);
        }

        /// <summary>
        /// Writes the controls of the main window and its docked windows to the file.
        /// </summary>
        public void SaveSetup(string fileName)
        {
            RLFormSerializer.Serialise(this, fileName);
        }

        /// <summary>
        /// The windows mute their change handling while the saved control values are put back;
        /// the tab pages are found by name.
        /// </summary>
        public async Task OpenSetup(string fileName)
        {
            scope.FileAboutToOpen();
            transient.FileAboutToOpen();
            await rl2000Window.FileAboutToOpen();
            RLFormSerializer.Deserialise(this, fileName);
            scope.FileOpened();
            transient.FileOpened();
            rl2000Window.FileOpened();
        }

        /// <summary>
        /// The one Setup dialog hides itself on close; its values go to the analyzer on each change,
        /// the sample count through the scope, which keeps it for its next pass during a run.
        /// </summary>
        private void InitializeSetup()
        {
            setupDialog = new SetupDialog();
            setupDialog.Owner = this;
            setupDialog.ValueChange += setupDialog_ValueChange;
        }

        private void setupDialog_ValueChange(object sender, EventArgs e)
        {
            scope.SetSampleSize(setupDialog.SampleCount);
            Analyzer.AcFFTWindow = (RLFFT.WindowType)setupDialog.WindowIndex;
            Analyzer.AcSetGainAverageCount(setupDialog.AverageCount);
        }

        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setupDialog.Show();
        }

        /// <summary>
        /// Calibration needs the probe connected and the output at most 0.3 V; the file is written
        /// only when it succeeds and is read on the next connection.
        /// </summary>
        private void calibrateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Analyzer.AcMeterConnected && Analyzer.AcRunCompleteCalibration() && Analyzer.AcWriteCalibrationToFile())
                statusLabel.Text = "Calibration complete";
            else
                statusLabel.Text = "Calibration failed: connect the probe and bring the output below 0.3 V";
        }

        /// <summary>
        /// The server address comes from the LatestVersionInfoLocation setting (the program's .config).
        /// </summary>
        private async void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string location = Properties.Settings.Default.LatestVersionInfoLocation;
            UpdateWindowBox.LatestVersionInfoLocation = location;
            UpdateWindowBox.LatestVersionWebDirectoryLocation = location.Substring(0, location.LastIndexOf('/') + 1);
            if (updateWindowBox == null)
                updateWindowBox = new UpdateWindowBox();
            updateWindowBox.Show();
            await updateWindowBox.UpdateProgram();
        }
    }
}
