/*
 * Checks startup in one pass: the Shown handler hides the splash, the tab control fills the
 * window, the status strip starts with a label, and File's Exit disposes the window. The assembly
 * attribute turns off xUnit's parallel runs, so window tests sharing the simulator's static state
 * and the message loop run one at a time.
 */
using System.Linq;
using System.Windows.Forms;
using SupplyAnalyzer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void MainWindowShowsMenuTabsAndStatusAndExitCloses()
    {
        var splash = new SplashScreen();
        splash.Show();
        var main = new frmSupplyAnalyzerDock();
        main.Shown += (s, e) => splash.Hide();
        main.Show();
        // A single DoEvents is enough for Shown to have run and hidden the splash.
        Application.DoEvents();
        Assert.False(splash.Visible);
        Assert.Contains(main.Controls.OfType<TabControl>(), t => t.Dock == DockStyle.Fill);
        var status = main.Controls.OfType<StatusStrip>().Single();
        Assert.IsType<ToolStripStatusLabel>(status.Items[0]);
        var file = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
        // The ampersand marks the mnemonic letter and is part of the item's Text.
        var exit = file.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "E&xit");
        exit.PerformClick();
        Application.DoEvents();
        Assert.True(main.IsDisposed);
    }
}
