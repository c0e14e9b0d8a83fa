using System;
using System.Windows.Forms;

namespace SupplyAnalyzer
{
    /// <summary>
    /// Main window: the analysis windows are docked into its tabs and share its status label.
    /// </summary>
    public partial class frmSupplyAnalyzerDock : Form
    {
        public frmSupplyAnalyzerDock()
        {
            InitializeComponent();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
