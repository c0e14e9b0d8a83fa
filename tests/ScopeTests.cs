/*
 * Drives the main window's scope page against the simulated instrument, reaching private controls,
 * fields and handlers by name through reflection. Open sets the simulator's static state, shows
 * the window, selects the scope tab and pumps messages until the connection poll enables the run
 * button. Run ticks the signal box, clicks a run button and can click it again from a 500 ms
 * WinForms timer. It then pumps until the scope reports no pass in progress and the button no
 * longer reads "Stop". The simulator's settings are static and outlive each test, so every test
 * sets the values it depends on before opening the window.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrineLix;
using EvroRen;
using FenreTo;
using SupplyAnalyzer;
using Xunit;

public class ScopeTests
{
    /// <summary>
    /// Looks the field up on the runtime type only, so private fields declared on a base class are
    /// not found. An unknown name makes GetField return null, and the GetValue call then throws.
    /// </summary>
    static object Get(object o, string name) =>
        o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    static T Get<T>(object o, string name) => (T)Get(o, name);
    /// <summary>
    /// Any exception thrown by the invoked method reaches the caller wrapped in a
    /// TargetInvocationException. A name with several overloads throws AmbiguousMatchException.
    /// </summary>
    static void Call(object o, string name, params object[] args) =>
        o.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

    /// <summary>
    /// Reads a private static field of the simulator, so tests can see what the application wrote
    /// to the device, such as trigger settings and DAC buffers.
    /// </summary>
    internal static T Sim<T>(string name) => (T)typeof(M2kSimulator).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

    /// <summary>
    /// Runs the message loop on the test thread so that timers, invokes and handlers can fire. It
    /// returns silently on timeout, so a later assert is what reports a wait that never finished.
    /// </summary>
    internal static void Pump(Func<bool> done, int ms = 10000)
    {
        var watch = Stopwatch.StartNew();
        // An already-true condition returns without pumping at all. With done always false, as at
        // the first test's 1.5 s wait, this is a plain timed wait.
        while (!done() && watch.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Matches the row by its first cell and returns the second cell as text. Single throws if no
    /// row, or more than one row, has that name.
    /// </summary>
    static string Row(fmScope scope, string name) => Get<DataGridView>(scope, "dgSample").Rows.Cast<DataGridViewRow>()
        .Single(r => (string)r.Cells[0].Value == name).Cells[1].Value.ToString();

    /// <summary>Opens the main window on the simulated instrument and waits for the connection poll.</summary>
    static fmScope Open(out frmSupplyAnalyzerDock main)
    {
        // Set before the window exists so that its first poll already sees a plugged instrument. A
        // DUT gain of 0.5 is what later yields 20·log10(0.5) ≈ -6.02 dB in the gain row.
        M2kSimulator.Plugged = true;
        M2kSimulator.DutGain = 0.5;
        M2kSimulator.Vout = 5.0;
        main = new frmSupplyAnalyzerDock();
        main.Show();
        main.Controls.OfType<TabControl>().Single().SelectedTab = Get<TabPage>(main, "tpScope");
        var scope = Get<fmScope>(main, "scope");
        // Uses Pump's default 10 s limit; a window that never connects returns here with the
        // button still disabled.
        Pump(() => Get<Button>(scope, "btRunStop").Enabled);
        return scope;
    }

    /// <summary>
    /// Clicks a run button with the signal on, stops after `stopAfter` ticks of 0.5 s (0: Single)
    /// or at the first tick for which `tick`, called on each, says it is done.
    /// </summary>
    static void Run(fmScope scope, string button, int stopAfter = 0, Func<int, bool> tick = null)
    {
        Get<CheckBox>(scope, "cbSignalEnabled").Checked = true;
        // A WinForms timer ticks on the UI thread and only while messages are pumped, which the
        // Pump call below does.
        var timer = new System.Windows.Forms.Timer { Interval = 500 };
        int ticks = 0;
        timer.Tick += (s, e) =>
        {
            ticks++;
            // The tick callback is checked first, so it can end a run before stopAfter is reached.
            if (tick?.Invoke(ticks) == true || ticks == stopAfter)
            {
                timer.Stop();
                // A second click on the same button stops the run.
                Get<Button>(scope, button).PerformClick();
            }
        };
        // With stopAfter 0 (Single), the timer never starts and the tick callback is never called,
        // because the single pass ends on its own.
        if (stopAfter > 0)
            timer.Start();
        Get<Button>(scope, button).PerformClick();
        // The limit grows with the planned stop: stopAfter 60 gives 10000 + 60·500 = 40000 ms.
        Pump(() => !scope.ScopeInProgress && Get<Button>(scope, button).Text != "Stop", 10000 + stopAfter * 500);
        // Disposing the timer keeps it from ticking into later tests.
        timer.Dispose();
    }

    [Fact]
    public void ScopeOpensInMainWindowAndIsEnabledOnConnect()
    {
        // Unplugged first, so the window starts without an instrument.
        M2kSimulator.Plugged = false;
        var main = new frmSupplyAnalyzerDock();
        main.Show();
        var scope = Get<fmScope>(main, "scope");
        var tabs = main.Controls.OfType<TabControl>().Single();
        Assert.Contains(scope, tabs.TabPages[0].Controls.Cast<Control>());
        // Lets 1.5 s of polls run to show that the button stays disabled while nothing is plugged
        // in.
        Pump(() => false, 1500);
        Assert.False(Get<Button>(scope, "btRunStop").Enabled);
        M2kSimulator.Plugged = true;
        Pump(() => Get<Button>(scope, "btRunStop").Enabled);
        Assert.True(Get<Button>(scope, "btSingle").Enabled);
        main.Close();
    }

    [Fact]
    public void BodeSingleAndRunFillWaveformsFftsAndTableAndStopEnds()
    {
        var scope = Open(out var main);
        var chart = Get<RLChart>(scope, "rlChart2");
        Run(scope, "btSingle");
        // Series 2 to 5 must each hold more than 10 points after one pass.
        Assert.All(new[] { 2, 3, 4, 5 }, i => Assert.True(chart.Series[i].Points.Count > 10));
        // The number before the unit is compared to -6.02 dB (the gain of 0.5) to one decimal
        // place.
        Assert.Equal(-6.02, double.Parse(Row(scope, "Gain (OUT/IN)").Split(' ')[0]), 1);
        Assert.EndsWith("V", Row(scope, "FFT OUT (pk-pk)"));
        Assert.NotEqual("-", Row(scope, "Phase (IN-OUT)"));
        // Run mode is stopped after 3 ticks, about 1.5 s.
        Run(scope, "btRunStop", 3);
        Assert.False(scope.ScopeInProgress);
        Assert.Equal("Run", Get<Button>(scope, "btRunStop").Text);
        main.Close();
    }

    [Fact]
    public void ImpedanceModeWithCurrentProbeShowsImpedanceAndPhase()
    {
        var scope = Open(out var main);
        // Changed after Open but before the pass, so the impedance pass uses this gain.
        M2kSimulator.DutGain = 0.2;
        Get<RadioButton>(scope, "rbImpedance").Checked = true;
        Run(scope, "btSingle");
        Assert.EndsWith("Ω", Row(scope, "Zout"));
        Assert.InRange(double.Parse(Row(scope, "Zout").Split(' ')[0]), 180, 220);
        Assert.NotEqual("-", Row(scope, "Zphase"));
        main.Close();
    }

    [Fact]
    public void ScopeControlsReachTheNextPass()
    {
        var scope = Open(out var main);
        var chart = Get<RLChart>(scope, "rlChart2");
        var analyzer = Get<DalneRel>(main, "Analyzer");
        // Stays 0 until the injection frequency is first seen within 500 Hz of 10 kHz, so the
        // trackbar is moved only once.
        double edited = 0;
        Tuple<double, int, int> trigger = null;
        // Each change waits, within 30 s, for the pass that applies it.
        Run(scope, "btRunStop", 60, tick =>
        {
            // The callback applies every edit on tick 1 (the code below the branch). From tick 2
            // on, it waits for each edit to reach the analyzer. The run ends once the frequency,
            // moved by the trackbar, goes past 30 kHz.
            if (edited == 0 && tick > 1 && Math.Abs(analyzer.AcInjectionFrequency - 10e3) < 500)
            {
                edited = analyzer.AcInjectionFrequency;
                Get<RLTrackBar>(scope, "tbSignalFrequency").Value = 36;
            }
            if (tick > 1)
            {
                // Read during the run: a connection poll that began just before it puts back its
                // own trigger once the run ends.
                trigger = Tuple.Create(Sim<double[]>("TrigLevel")[1], Sim<int[]>("TrigCondition")[1], Sim<int>("TrigChannel"));
                // Returning true stops the run, and Run then waits for the pass to end.
                return analyzer.AcInjectionFrequency > 30e3;
            }
            // The text is typed into the inner numeric edit and validated, as user input would be.
            var edit = (RLNumEdit)Get<RLEngineeringEdit>(scope, "edSignalFrequency").Controls["NumEdit1"];
            edit.Text = "10";
            edit.ValidateValue();
            Get<CheckBox>(scope, "cbBodeScopeTimeBaseAutoscale").Checked = false;
            Get<RLNumberComboBox>(scope, "cbBodeScopeTimeBaseRange").Value = 0.0001;
            Get<CheckBox>(scope, "cbBodeScopeChannelAAutoscale").Checked = false;
            Get<RLNumberComboBox>(scope, "cbBodeScopeChannelARange").Value = 0.1;
            Get<CheckBox>(scope, "cbBodeScopeFFTAAutoscale").Checked = false;
            Get<RLNumberComboBox>(scope, "cbBodeScopeFFTARange").Value = 20;
            Get<CheckBox>(scope, "cbFilterEnabled").Checked = true;
            Get<RLTitleComboBox>(scope, "cbFFTAverage").SelectedIndex = 3;
            Get<RLNumberComboBox>(scope, "cbSignalAmplitude").Value = 0.1;
            Get<RLTitleComboBox>(scope, "cbBodeScopeTriggerChannel").SelectedIndex = 1;
            Get<RLTitleComboBox>(scope, "cbBodeScopeTriggerEdge").SelectedIndex = 1;
            // Calls the chart's trigger handler directly with a Y value of 0.02, the value later
            // read back from the trigger level box.
            Call(scope, "rlChart2_YTriggerChanged", null, new GraphEventArgs { YValue = 0.02 });
            Get<RadioButton>(scope, "rbBodeScopeChannelB").Checked = true;
            // Returning false keeps the run going until a later tick.
            return false;
        });
        Assert.Equal(5e-4, chart.ChartAreas[0].AxisX2.Maximum, 6);
        Assert.Equal(0.5 - 0.2, chart.ChartAreas[0].AxisY.Maximum, 6);
        Assert.True(analyzer.AcFilterEnabled);
        Assert.InRange(edited, 9.5e3, 10.5e3);
        Assert.InRange(analyzer.AcInjectionFrequency, 30e3, 33e3);
        Assert.Equal(0.05, analyzer.AcInjectionAmplitude, 3);
        Assert.Equal(0.02, Get<RLNumberComboBox>(scope, "cbBodeScopeTriggerLevel").Value, 3);
        Assert.True(trigger.Item1 > 0.1);
        Assert.Equal(Tuple.Create(1, 1), Tuple.Create(trigger.Item2, trigger.Item3));
        // The meter is a private field of the analyzer, and its average count is read through
        // reflection.
        var meter = Get(analyzer, "AcMeter");
        Assert.Equal(16, meter.GetType().GetProperty("FFTAverageCount").GetValue(meter));
        Assert.Equal(1, chart.ScopeChartArea);
        // The first analysis menu item puts the sample table on the clipboard, where the gain row
        // label must appear.
        Get<ContextMenuStrip>(scope, "cmScopeAnalysis").Items[0].PerformClick();
        Assert.Contains("Gain (OUT/IN)", Clipboard.GetText());
        main.Close();
    }

    [Fact]
    public void DcCurrentProbeUnlocksAboveThreeTenthsVoltAndSetpointReachesProbe()
    {
        var scope = Open(out var main);
        var analyzer = Get<DalneRel>(main, "Analyzer");
        var dc = scope.fmDcCurrentControl;
        var enabled = Get<CheckBox>(dc, "cbDcCurrentEnabled");
        // A setpoint of 1 is set before the status check, so the probe has a value to apply once
        // it is enabled.
        Get<RLNumberComboBox>(dc, "cbDcCurrent").Value = 1;
        M2kSimulator.Vout = 0.1;
        // Runs the status check directly instead of waiting for the connection poll. With Vout 0.1
        // the enable box must stay disabled.
        scope.InvokeCheckSystemStatus();
        Assert.False(enabled.Enabled);
        M2kSimulator.Vout = 5.0;
        Get<RLNumberComboBox>(dc, "cbDcCurrent").Value = 1;
        scope.InvokeCheckSystemStatus();
        Assert.True(enabled.Enabled);
        // While the box is unchecked, DAC channel 1 holds only zeros (its maximum is 0).
        Assert.Equal(0, Sim<double[][]>("Dac")[1].Max());
        enabled.Checked = true;
        scope.InvokeCheckSystemStatus();
        Assert.True(dc.CurrentEnabled);
        Assert.Equal(1, analyzer.AcCurrentProbeDCCurrent, 2);
        // After enabling, every sample of DAC channel 1 is positive, so the setpoint reached the
        // simulated output.
        Assert.True(Sim<double[][]>("Dac")[1].Min() > 0);
        main.Close();
    }

    [Fact]
    public void ScopeUndocksAndDocksBackOnClose()
    {
        var scope = Open(out var main);
        var tabs = main.Controls.OfType<TabControl>().Single();
        var menu = Get<ContextMenuStrip>(main, "tabContextMenu");
        // Opens the tab menu at a point of the tab control, as a right-click there does, and clicks Undock.
        void Undock(System.Drawing.Point at)
        {
            Cursor.Position = tabs.PointToScreen(at);
            menu.Show(tabs, at);
            ((ToolStripMenuItem)Get(main, "undockToolStripMenuItem")).PerformClick();
            menu.Close();
        }
        // Kept so the test can check that undocking creates a new window handle.
        IntPtr docked = scope.Handle;
        // The centre of the tab control lies over the body of the selected page, which is the
        // scope.
        Undock(new System.Drawing.Point(tabs.Width / 2, tabs.Height / 2));
        Assert.True(scope.TopLevel);
        Assert.NotEqual(docked, scope.Handle); // a new top-level window, not the hidden child one
        Assert.True(tabs.SelectedTab.Visible);
        Assert.DoesNotContain(Get<TabPage>(main, "tpScope"), tabs.TabPages.Cast<TabPage>());
        // Closing the undocked scope docks it back instead of destroying it: it is no longer
        // top-level and tpScope is at index 0 again.
        scope.Close();
        Assert.False(scope.TopLevel);
        Assert.Same(tabs.TabPages[0], Get<TabPage>(main, "tpScope"));
        // Docked back while the page now at its place was selected, the scope is the page shown.
        Assert.True(tabs.TabPages[0].Visible && !tabs.TabPages[1].Visible);
        // Undock from the Transient header, the scope still selected.
        var header = tabs.GetTabRect(1);
        // The centre of the header at index 1 is the Transient tab. It is the page undocked, even
        // though the scope is the selected page.
        Undock(new System.Drawing.Point(header.X + header.Width / 2, header.Y + header.Height / 2));
        var transient = Get<fmTransient>(main, "transient");
        Assert.True(transient.TopLevel && !scope.TopLevel);
        transient.Close();
        main.Close();
    }
}
