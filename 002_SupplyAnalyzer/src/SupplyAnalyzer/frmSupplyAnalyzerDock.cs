using System;
using System.Windows.Forms;

namespace SupplyAnalyzer
{
    /// <summary>
    /// Main window: the analysis windows are docked into its tabs and share its status label.
    /// </summary>
    public partial class frmSupplyAnalyzerDock : Form
    {
        private UpdateWindowBox updateWindowBox;

        public frmSupplyAnalyzerDock()
        {
            InitializeComponent();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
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
