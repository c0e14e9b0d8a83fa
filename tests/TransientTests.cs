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
    static readonly string CalibrationFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DalneRel", "DalneRelCalibration.xml");
    readonly frmSupplyAnalyzerDock main;
    readonly fmTransient tr;

    static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    T F<T>(string name) => F<T>(tr, name);
    static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    // The main window with the simulated M2K and probe found by its connection poll.
    public TransientTests()
    {
        M2kSimulator.Plugged = true;
        M2kSimulator.DutGain = 1.0;
        M2kSimulator.DutDelay = 0.0;
        Directory.CreateDirectory(Path.GetDirectoryName(CalibrationFile));
        File.WriteAllText(CalibrationFile, "<Calibration><ID serialNumber=\"" + M2kSimulator.Serial + "\" deviceType=\"M2K\" calibrationDate=\"1/1/2024\"><dacOffset0>2050</dacOffset0><transientOffset0>0</transientOffset0><transientOffset1>0</transientOffset1></ID></Calibration>");
        main = new frmSupplyAnalyzerDock();
        main.Show();
        main.GetType().GetMethod("connectionTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
        tr = F<fmTransient>(main, "transient");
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

    string Result(string name) => F<DataGridView>("dgTransientResults").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == name).Cells[2].Value.ToString();

    [Fact]
    public void PulseTransientDrawsWaveformAnnotationsResultsAndData()
    {
        var chart = F<EvroRen.RLChart>("rlChart3");
        Assert.True(F<Button>("btTransientRun").Enabled);
        Run();
        Assert.Equal("Transient Complete", main.Controls.OfType<StatusStrip>().Single().Items[0].Text);
        Assert.Equal(new[] { "Iload_1", "Vout_1" }, chart.Series.Skip(2).Select(s => s.Name));
        Assert.True(chart.Series[2].Points.Count > 100);
        Assert.True(F<HorizontalLineAnnotation>("VoutMaxAnnotation").Visible && F<HorizontalLineAnnotation>("VoutMinAnnotation").Visible);
        Assert.NotEqual("-", Result("ΔVout Max"));
        Assert.NotEqual("-", Result("Tsettle-LH"));
        var data = F<EvroRen.DataViewForm>("transientDataForm");
        Assert.Equal(new[] { "Iload_1", "Vout_1" }, F<DataGridView>(data, "dgDataView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
    }

    [Fact]
    public void PwlTransientRunsFromThePwlTable()
    {
        var pwl = F<DataGridView>("dgPWL");
        F<TabControl>("tcTransientSetup").SelectedIndex = 1;
        Menu("miClearAll");
        pwl.Rows.Add("0", "0.5");
        pwl.Rows.Add("1m", "0.5");
        pwl.Rows.Add("+10u", "2");
        pwl.Rows.Add("3m", "2");
        Run();
        Assert.Equal(1.0, F<RLNumberComboBox>("cbTransientTriggerLevel").Value);
        var load = F<EvroRen.RLChart>("rlChart3").Series["Iload_1"].Points;
        Assert.Equal(2.0, load.Max(p => p.YValues[0]), 1);
        Assert.Equal(0.5, load.Min(p => p.YValues[0]), 1);
    }

    [Fact]
    public void PwlTableMenuEditsRowsAndSavedFileReadsBack()
    {
        var pwl = F<DataGridView>("dgPWL");
        Func<string> rows = () => string.Join(";", pwl.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + "," + r.Cells[1].Value));
        Menu("miClearAll");
        pwl.Rows.Add("0", "1");
        pwl.Rows.Add("1m", "2");
        pwl.CurrentCell = pwl[0, 1];
        Menu("miCopyRow");
        Menu("miPasteRow");
        Assert.Equal("0,1;1m,2;1m,2", rows());
        Menu("miDeleteRow");
        Assert.Equal("0,1;1m,2", rows());
        pwl.CurrentCell = pwl[0, 1];
        Menu("miInsertRowAbove");
        Menu("miInsertRowBelow");
        Assert.Equal("0,1;,;1m,2;,", rows());
        Menu("miDeleteRow");
        Assert.Equal("0,1;,;,", rows());
        Menu("miClearAll");
        Assert.Equal("", rows());

        pwl.Rows.Add("0", "1");
        pwl.Rows.Add("+10u", "2");
        string file = Path.Combine(Path.GetTempPath(), "pwl.txt");
        File.Delete(file);
        var dg = F<ZalvoRio.DataGridViewRoutines>("dg");
        foreach (var n in new[] { "saveFileDialog", "openFileDialog" })
        {
            F<FileDialog>(dg, n).FileName = file;
        }
        var accept = new Timer { Interval = 200, Enabled = true };
        accept.Tick += (s, e) => Application.OpenForms.Cast<Form>().SelectMany(All).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open")?.PerformClick();
        Menu("miSaveToFile");
        Menu("miClearAll");
        Menu("miReadFromFile");
        Assert.Equal("0,1;+10u,2", rows());
        accept.Dispose();
    }
}
