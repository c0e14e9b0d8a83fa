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
}
