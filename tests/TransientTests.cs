/*
 * Exercises the transient page, building a fresh main window for each test, because xUnit creates
 * a new instance per test and Dispose frees the window afterwards. The constructor plugs in the
 * simulator with gain 1 and no delay, rewrites the calibration file and calls the connection
 * poll's handler directly. This connects synchronously before the test starts. Tests set private
 * controls through F, click Run, and read the chart series, result grid and data form. Run pumps
 * only one DoEvents after its click, so each run must be finished by the time that click and its
 * queued messages have been handled.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BrineLix;
using SupplyAnalyzer;
using Xunit;

public class TransientTests : IDisposable
{
    readonly frmSupplyAnalyzerDock main;
    readonly fmTransient tr;

    /// <summary>
    /// Searches non-public instance fields only, so a public field name is not found and GetValue
    /// then throws on null.
    /// </summary>
    static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    T F<T>(string name) => F<T>(tr, name);
    /// <summary>
    /// Lists every descendant control depth-first, each one before its children. It is used to find
    /// buttons inside file dialogs.
    /// </summary>
    static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    // The main window with the simulated M2K and probe found by its connection poll.
    public TransientTests()
    {
        M2kSimulator.Plugged = true;
        M2kSimulator.DutGain = 1.0;
        M2kSimulator.DutDelay = 0.0;
        // Rewritten for each test, so every window starts with the calibration entry on file.
        TestCalibration.Write();
        main = new frmSupplyAnalyzerDock();
        main.Show();
        // The null sender and empty arguments are enough to run one poll now instead of waiting
        // for its timer.
        main.GetType().GetMethod("connectionTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
        tr = F<fmTransient>(main, "transient");
        F<TabControl>(main, "tabControl").SelectedTab = F<TabPage>(main, "tpTransient");
    }

    public void Dispose()
    {
        main.Dispose();
    }

    void Run()
    {
        F<Button>("btTransientRun").PerformClick();
        Application.DoEvents();
    }

    void Menu(string name) => F<ToolStripMenuItem>(name).PerformClick();

    /// <summary>
    /// Matches the row on column 1 and returns column 2. Column 0 holds the sweep number.
    /// </summary>
    string Result(string name) => F<DataGridView>("dgTransientResults").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == name).Cells[2].Value.ToString();

    [Fact]
    public void PulseTransientDrawsWaveformAnnotationsResultsAndData()
    {
        var chart = F<EvroRen.RLChart>("rlChart3");
        Assert.True(F<Button>("btTransientRun").Enabled);
        Run();
        // The first two series are always there; each run adds a load and output pair numbered by
        // sweep, and Delete All leaves only the two.
        Assert.Equal(new[] { "Iload_1", "Vout_1" }, chart.Series.Skip(2).Select(s => s.Name));
        Assert.True(chart.Series[2].Points.Count > 100);
        Assert.True(F<HorizontalLineAnnotation>("VoutMaxAnnotation").Visible && F<HorizontalLineAnnotation>("VoutMinAnnotation").Visible);
        Assert.Equal("5 V", Result("Vout DC"));
        Assert.Matches(@" \(-?\d+\.\d\d %\)$", Result("ΔVout Max"));  // a percentage of Vout DC
        Assert.NotEqual("-", Result("Tsettle-LH"));
        var buttons = F<RLTabControl>("tcTransient").Controls["tcTransientButtonPanel"];
        // Raises the mouse click on the tab button through reflection, as a left click at (1,1)
        // would, because the button reacts to mouse clicks rather than to PerformClick.
        typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(buttons.Controls["btCURSORS"], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
        chart.ShowCursors(true);
        var readout = chart.cursorWindow.Controls.OfType<TableLayoutPanel>().Single();
        Assert.Contains(readout.Controls.Cast<Control>(), c => c.Text.EndsWith(" V/ms"));  // dY2/dX, in the Delta column
        Assert.All(readout.Controls.Cast<Control>(), c => Assert.InRange(c.Right, 0, buttons.Left));  // left of the tab buttons
        var data = F<EvroRen.DataViewForm>("transientDataForm");
        Assert.Equal(new[] { "Iload_1", "Vout_1" }, F<DataGridView>(data, "dgDataView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
    }

    [Fact]
    public void PwlTransientRunsFromThePwlTable()
    {
        var pwl = F<DataGridView>("dgPWL");
        // Index 1 of the setup tabs holds the PWL table.
        F<TabControl>("tcTransientSetup").SelectedIndex = 1;
        Menu("miClearAll");
        pwl.Rows.Add("0", "0.5");
        pwl.Rows.Add("1m", "0.5");
        pwl.Rows.Add("+10u", "2");
        pwl.Rows.Add("3m", "2");
        Run();
        Assert.Equal(1.0, F<RLNumberComboBox>("cbTransientTriggerLevel").Value);
        var load = F<EvroRen.RLChart>("rlChart3").Series["Iload_1"].Points;
        // The load series must reach the table's highest value, 2, and its lowest, 0.5, to one
        // decimal place.
        Assert.Equal(2.0, load.Max(p => p.YValues[0]), 1);
        Assert.Equal(0.5, load.Min(p => p.YValues[0]), 1);
    }

    [Fact]
    public void PwlTableMenuEditsRowsAndSavedFileReadsBack()
    {
        var pwl = F<DataGridView>("dgPWL");
        // Joins each real row as "time,value" with ";". An empty row gives "," and an empty table
        // gives "".
        Func<string> rows = () => string.Join(";", pwl.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + "," + r.Cells[1].Value));
        Menu("miClearAll");
        pwl.Rows.Add("0", "1");
        pwl.Rows.Add("1m", "2");
        // Cell [0, 1] makes the second row the target of the row menu items.
        pwl.CurrentCell = pwl[0, 1];
        Menu("miCopyRow");
        Menu("miPasteRow");
        Assert.Equal("0,1;1m,2;1m,2", rows());
        Menu("miDeleteRow");
        Assert.Equal("0,1;1m,2", rows());
        pwl.CurrentCell = pwl[0, 1];
        Menu("miInsertRowAbove");
        Menu("miInsertRowBelow");
        // The expected text shows that after both inserts the current row is still "1m,2", which
        // the next delete removes.
        Assert.Equal("0,1;,;1m,2;,", rows());
        Menu("miDeleteRow");
        Assert.Equal("0,1;,;,", rows());
        Menu("miClearAll");
        Assert.Equal("", rows());

        pwl.Rows.Add("0", "1");
        pwl.Rows.Add("+10u", "2");
        // A new, empty folder: Mono's file dialog makes thumbnails of the images in its folder
        // on a thread that can deadlock with its closing.
        string folder = Path.Combine(Path.GetTempPath(), "pwl-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        // Presets the folder and file name of both private dialogs, so accepting them writes and
        // then reads pwl.txt in the new folder.
        var dg = F<ZalvoRio.DataGridViewRoutines>("dg");
        foreach (var n in new[] { "saveFileDialog", "openFileDialog" })
        {
            F<FileDialog>(dg, n).InitialDirectory = folder;
            F<FileDialog>(dg, n).FileName = Path.Combine(folder, "pwl.txt");
        }
        // Each file dialog is accepted on the second tick it is seen, once its modal loop runs
        // (a closed one stays in OpenForms, hidden).
        var accept = new Timer { Interval = 200, Enabled = true };
        // Holds the dialog button found on the previous tick, or null.
        Button seen = null;
        accept.Tick += (s, e) =>
        {
            // Only visible forms are searched, so a closed dialog still listed in OpenForms is
            // skipped.
            var button = Application.OpenForms.Cast<Form>().Where(f => f.Visible).SelectMany(All).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
            if (button != null && button == seen) button.PerformClick();
            // After a click, seen resets to null, so the next dialog must again be seen on two
            // ticks before it is accepted.
            seen = button == seen ? null : button;
        };
        // Each of these menu calls blocks in a modal dialog until the timer accepts it.
        Menu("miSaveToFile");
        Menu("miClearAll");
        Menu("miReadFromFile");
        Assert.Equal("0,1;+10u,2", rows());
        accept.Dispose();
    }

    [Fact]
    public void AppendedSweepsAreSelectedAndDeletedFromTheDataTab()
    {
        var chart = F<EvroRen.RLChart>("rlChart3");
        var selector = F<RLTitleComboBox>("cbTransientSelectedIndex");
        var data = F<EvroRen.DataViewForm>("transientDataForm");
        F<CheckBox>("cbTransientAppend").Checked = true;
        F<RLTabControl>("tcTransient").FrontPanelName = "tpTransientControl";
        Run();
        Run();
        Assert.Equal(new[] { "Iload_1", "Vout_1", "Iload_2", "Vout_2" }, chart.Series.Skip(2).Select(s => s.Name));
        Assert.Equal(new object[] { "1", "2" }, selector.Items.Cast<object>());
        // The results grid shows the latest sweep (2) until the selector picks sweep 1.
        Assert.Equal(2, F<DataGridView>("dgTransientResults").Rows[0].Cells[0].Value);
        selector.SelectedIndex = 0;
        Assert.Equal(1, F<DataGridView>("dgTransientResults").Rows[0].Cells[0].Value);
        // Ticking the check cell in column 3 of the first row marks sweep 1, and Delete removes
        // its two series. The selector is then renumbered to a single "1".
        F<DataGridView>(data, "dgDataView").Rows[0].Cells[3].Value = true;
        F<Button>(data, "btDelete").PerformClick();
        Assert.Equal(new[] { "Iload_2", "Vout_2" }, chart.Series.Skip(2).Select(s => s.Name));
        Assert.Equal(new object[] { "1" }, selector.Items.Cast<object>());
        F<Button>(data, "btDeleteAll").PerformClick();
        Assert.Equal(2, chart.Series.Count);
        Assert.Equal("-", selector.Items[0].ToString());
    }

    [Fact]
    public void SettingsReachTheNextRunAndResultsCopy()
    {
        var chart = F<EvroRen.RLChart>("rlChart3");
        var analyzer = F<FenreTo.DalneRel>("Analyzer");
        var level = F<RLNumberComboBox>("cbTransientTriggerLevel");
        F<CheckBox>("cbTransientOutputVoltageAutoscale").Checked = false;
        F<RLNumberComboBox>("cbTransientOutputVoltageRange").Value = 0.1;
        F<RLTitleNumEdit>("neTransientScaleFactor").Value = 2;
        F<RLTitleNumEdit>("neTransientDcLoad").Value = 0.25;
        F<RLNumberComboBox>("cbTransientCurrent1").Value = 1;
        F<RLNumberComboBox>("cbTransientCurrent2").Value = 3;
        // With auto level on, the trigger level already follows the current settings before any
        // run.
        Assert.Equal(2, level.Value);
        F<CheckBox>("cbAutoLevel").Checked = false;
        // Auto level is turned off first, so the manual 2.5 survives the run.
        level.Value = 2.5;
        F<RLTitleComboBox>("cbTransientTriggerEdge").SelectedIndex = 1;
        Run();
        Assert.Equal(2.5, level.Value);
        var load = chart.Series["Iload_1"].Points;
        // The load series is the sampled input plus the 0.25 DC load, and the output series is the
        // sampled output times the scale factor 2. Both are checked to six places.
        Assert.Equal(analyzer.AcSampledInputData[0] + 0.25, load[0].YValues[0], 6);
        Assert.Equal(analyzer.AcSampledOutputData[9] * 2, chart.Series["Vout_1"].Points[9].YValues[0], 6);
        // t0 is the first point at or after time zero, the trigger instant.
        int t0 = load.Select(p => p.XValue).ToList().FindIndex(x => x >= 0);
        // 2.75 is the level 2.5 plus the 0.25 offset added to the load series. Above it 20 points
        // before t0 and below it 20 points after means a falling crossing, with edge index 1.
        Assert.True(load[t0 - 20].YValues[0] > 2.75 && load[t0 + 20].YValues[0] < 2.75);
        Assert.Equal(-0.7, chart.ChartAreas[0].AxisY2.Minimum, 6);
        F<RLTitleComboBox>("cbTransientTriggerChannel").SelectedIndex = 0;
        // Channel 0 gives a level in volts; channel 1 switches it back to amperes, as the last
        // test checks.
        Assert.Equal("V", level.Units);
        F<ToolStripMenuItem>("toolStripMenuItem1").PerformClick();
        Assert.Contains("ΔVout Max", Clipboard.GetText());
    }

    [Fact]
    public void RunWithoutTriggerShowsMissingTriggerAndControlsStillRespond()
    {
        var status = F<ToolStripStatusLabel>(main, "statusLabel");
        var shown = new System.Collections.Generic.List<string>();
        // Every status text is collected, because the message may be replaced before the run
        // returns.
        status.TextChanged += (s, e) => shown.Add(status.Text);
        // With gain 0, the simulated output does not change, so a trigger on channel 0 never
        // fires.
        M2kSimulator.DutGain = 0;
        F<RLTitleComboBox>("cbTransientTriggerChannel").SelectedIndex = 0;
        Run();
        Assert.Contains("Missing Trigger", shown);
        // A run with no trigger adds no series beyond the first two.
        Assert.Equal(2, F<EvroRen.RLChart>("rlChart3").Series.Count);
        F<RLTitleComboBox>("cbTransientTriggerChannel").SelectedIndex = 1;
        Assert.Equal("A", F<RLNumberComboBox>("cbTransientTriggerLevel").Units);
    }
}
