using System;
using System.Windows.Forms;
using FenreTo;

namespace SupplyAnalyzer
{
    /// <summary>
    /// Main window: the analysis windows are docked into its tabs and share its status label.
    /// </summary>
    public partial class frmSupplyAnalyzerDock : Form
    {
        private DalneRel Analyzer;
        private fmTransient transient;
        private TabPage tpTransient;
        private System.Windows.Forms.Timer connectionTimer;
        /// <summary>
        /// Set from the transient window's OnStart to its OnStop, so the connection poll stays off
        /// the instrument while the measurement runs.
        /// </summary>
        private bool transientInProgress;

        public frmSupplyAnalyzerDock()
        {
            InitializeComponent();
            Analyzer = new DalneRel();
            Analyzer.OnAcMeterConnect += Analyzer_OnAcMeterConnect;
            Analyzer.OnAcMeterDisconnect += Analyzer_OnAcMeterDisconnect;
            Analyzer.OnAcProbeConnect += Analyzer_OnAcProbeConnect;
            Analyzer.OnAcProbeDisconnect += Analyzer_OnAcProbeDisconnect;

            transient = new fmTransient(Analyzer, statusLabel);
            transient.HelpFileName = System.IO.Path.Combine(Application.StartupPath, "DalneRel.chm");
            transient.OnStart += transient_OnStart;
            transient.OnStop += transient_OnStop;
            tpTransient = new TabPage("Transient");
            transient.DockControl.DockForm(tabControl, tpTransient, 1);

            connectionTimer = new System.Windows.Forms.Timer();
            connectionTimer.Interval = 1000;
            connectionTimer.Tick += connectionTimer_Tick;
            connectionTimer.Enabled = true;
        }

        private void connectionTimer_Tick(object sender, EventArgs e)
        {
            if (!transientInProgress)
            {
                Analyzer.CheckConnections();
            }
        }

        private void transient_OnStart(object sender, EventArgs e)
        {
            transientInProgress = true;
            transient.StartMeasurement();
        }

        private void transient_OnStop(object sender, EventArgs e)
        {
            transientInProgress = false;
        }

        private void Analyzer_OnAcMeterConnect(object sender, EventArgs e)
        {
            transient.UpdateTransientSetup();
            transient.Enable();
        }

        private void Analyzer_OnAcMeterDisconnect(object sender, EventArgs e)
        {
            transient.Disable();
        }

        private void Analyzer_OnAcProbeConnect(object sender, EventArgs e)
        {
            transient.UpdateTransientSetup();
            transient.Enable();
        }

        private void Analyzer_OnAcProbeDisconnect(object sender, EventArgs e)
        {
            transient.Disable();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
