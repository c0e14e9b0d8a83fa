/*
 * Tests the RL2000 window opened from the main window's Windows menu, with the RL2000Driver read
 * from the main window. The window's 1 s timer is replaced by Tick, which calls its handler by
 * reflection and pumps messages until the handler's completion task ends. Tests change the number
 * of attached meters, type values as a user would, and then check both the driver's meters and the
 * window's text. Each test gets a new main window, which the Dispose method closes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrineLix;
using RL2000;
using SupplyAnalyzer;
using Xunit;

public class RL2000Tests : IDisposable
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly frmSupplyAnalyzerDock main;
    readonly fmRL2000Control window;
    readonly RL2000Driver driver;

    /// <summary>
    /// The main window, with the RL2000 window opened from its Windows menu.
    /// </summary>
    public RL2000Tests()
    {
        // Async continuations from the windows are posted to this thread, so they run only when
        // Application.DoEvents pumps.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        main = new frmSupplyAnalyzerDock();
        main.Show();
        var windows = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Windows");
        windows.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "&RL2000").PerformClick();
        window = Application.OpenForms.OfType<fmRL2000Control>().Single(f => f.Owner == main);
        // The driver is a private field of the main window and is read by reflection.
        driver = (RL2000Driver)typeof(frmSupplyAnalyzerDock).GetField("rl2000Driver", Private).GetValue(main);
    }

    public void Dispose()
    {
        main.Close();
        // Processes the close, which runs the window's shutdown handling before the next test
        // starts.
        Application.DoEvents();
    }

    /// <summary>
    /// The cast goes through object so that T may be any type, including one that is not a Control.
    /// </summary>
    T Find<T>(string name) => (T)(object)window.Controls.Find(name, true).Single();

    /// <summary>
    /// One tick of the window's 1 s timer, run to its end.
    /// </summary>
    void Tick()
    {
        // The null sender and empty arguments stand for a timer event.
        typeof(fmRL2000Control).GetMethod("OnTimerEvent", Private).Invoke(window, new object[] { null, EventArgs.Empty });
        // The completion source is read after the handler has been called, so the task awaited
        // belongs to this tick.
        var done = ((TaskCompletionSource<bool>)typeof(fmRL2000Control).GetField("_timerCompletionSource", Private).GetValue(window)).Task;
        while (!done.IsCompleted)
            Application.DoEvents();
        // One more pump runs continuations posted when the task completed.
        Application.DoEvents();
    }

    /// <summary>
    /// Connects the meters: the first tick finds them, the second connects the window.
    /// </summary>
    void Connect(int meters = 1)
    {
        driver.MetersAttached = meters;
        Tick();
        Tick();
    }

    void Type(string edit, string text)
    {
        // The value is typed into the inner NumEdit1 and then validated, which commits it as user
        // input would.
        var numEdit = (RLNumEdit)Find<RLEngineeringEdit>(edit).Controls["NumEdit1"];
        numEdit.Text = text;
        numEdit.ValidateValue();
    }

    [Fact]
    public void TheWindowEnablesWhenTheMetersConnect()
    {
        Assert.False(Find<Control>("cpMeters").Enabled);
        Connect();
        Assert.True(Find<Control>("cpMeters").Enabled);
        Assert.Equal(new object[] { "Meter 1" }, Find<RLTitleComboBox>("cbMeterIndex").Items.Cast<object>());
    }

    [Fact]
    public void ALoadCurrentIsSentOnceOnTheNextTick()
    {
        Connect();
        Type("eeMeterLoadCurrent", "5");
        // Typing alone sends nothing; the value reaches the driver only on a tick.
        Assert.Equal(0.0, driver.Meters[0].LoadCurrent);
        Tick();
        Assert.Equal(5.0, driver.Meters[0].LoadCurrent);
        // A value changed on the driver is not overwritten by the next tick, so the typed value
        // was sent only once.
        driver.Meters[0].LoadCurrent = 1.0;
        Tick();
        Assert.Equal(1.0, driver.Meters[0].LoadCurrent);
    }

    [Fact]
    public void EveryTickShowsTheReadingsTotalsErrorAndTemperatures()
    {
        Connect();
        Type("eeMeterLoadCurrent", "7.5");
        Tick();
        Assert.Equal("7.5 A", Find<TextBox>("tbMeterOutputCurrent").Text);
        // The figures fit together: 36.9 W out of 41 W in is 90 % efficiency, and the loss is 41 −
        // 36.9 = 4.1 W.
        Assert.Equal("36.9 W", Find<TextBox>("tbSystemOutputPower").Text);
        Assert.Equal("41 W", Find<TextBox>("tbSystemInputPower").Text);
        Assert.Equal("90 %", Find<TextBox>("tbSystemEfficiency").Text);
        Assert.Equal("4.1 W", Find<TextBox>("tbSystemPowerLoss").Text);
        var strip = window.Controls.OfType<StatusStrip>().Single().Items;
        // The window's status items, in order: the state, a separator, two temperatures and a
        // separator between them.
        Assert.Equal(new[] { "RL2000 OK", "|", "25.1°C", "|", "43.5°C" }, strip.Cast<ToolStripItem>().Select(i => i.Text));
        Assert.Equal("RL2000 OK", main.Controls.OfType<StatusStrip>().Single().Items[0].Text);
    }

    [Fact]
    public void SelectingAMeterShowsItsSettingsAndReadings()
    {
        Connect(2);
        Type("eeMeterLoadCurrent", "5");
        Tick();
        Find<RLTitleComboBox>("cbMeterIndex").SelectedIndex = 1;
        Application.DoEvents();
        // The edit shows the selected meter's own setting, so meter 2 shows 0 after meter 1 was
        // set to 5.
        Assert.Equal(0.0, Find<RLEngineeringEdit>("eeMeterLoadCurrent").Value);
        Tick();
        Assert.Equal("0 A", Find<TextBox>("tbMeterOutputCurrent").Text);
        Find<RLTitleComboBox>("cbMeterIndex").SelectedIndex = 0;
        Application.DoEvents();
        Assert.Equal(5.0, Find<RLEngineeringEdit>("eeMeterLoadCurrent").Value);
    }

    [Fact]
    public void ZeroSetsTheLoadToZero()
    {
        Connect();
        Type("eeMeterLoadCurrent", "5");
        Tick();
        Find<Button>("btMeterLoadCurrentZero").PerformClick();
        Tick();
        Assert.Equal(0.0, driver.Meters[0].LoadCurrent);
        Assert.Equal(0.0, Find<RLEngineeringEdit>("eeMeterLoadCurrent").Value);
    }

    [Fact]
    public void SharingSplitsTheLoadOverTheMetersAndTurningItOffResetsThem()
    {
        Connect(2);
        // With two meters attached, the load limit is 60 A.
        Assert.Equal(60.0, Find<RLEngineeringEdit>("eeMeterLoadCurrent").MaxValue);
        Find<CheckBox>("cbShareCurrent").Checked = true;
        Type("eeMeterLoadCurrent", "40");
        Tick();
        // When sharing, 40 A is split evenly, giving 20 A on each of the two meters.
        Assert.All(driver.Meters, m => Assert.Equal(20.0, m.LoadCurrent));
        Assert.Equal("40 A", Find<TextBox>("tbSystemOutputCurrent").Text);
        Assert.Equal("20 A", Find<TextBox>("tbMeterOutputCurrent").Text);
        Find<CheckBox>("cbShareCurrent").Checked = false;
        // Unchecking sharing resets the meters at once, without a tick.
        Assert.All(driver.Meters, m => Assert.Equal(0.0, m.LoadCurrent));
    }

    [Fact]
    public void TheServoHoldsTheInputAtTheServoVoltageUntilDisabled()
    {
        Connect();
        Find<CheckBox>("cbServoEnable").Checked = true;
        Assert.True(Find<RLEngineeringEdit>("eeServoVoltage").Enabled);
        Type("eeServoVoltage", "10");
        Tick();
        Assert.Equal("10 V", Find<TextBox>("tbMeterInputVoltage").Text);
        Find<CheckBox>("cbServoEnable").Checked = false;
        Tick();
        // Once the servo is off, the meter voltage goes back to 0 and the input reads 12 V again.
        Assert.Equal(0.0, driver.Meters[0].MeterVoltage);
        Assert.Equal("12 V", Find<TextBox>("tbMeterInputVoltage").Text);
    }

    [Fact]
    public void ResetZeroesTheMeters()
    {
        Connect();
        Type("eeMeterLoadCurrent", "5");
        Tick();
        Find<Button>("btnReset").PerformClick();
        Assert.Equal(0.0, driver.Meters[0].LoadCurrent);
        Assert.Equal(0.0, Find<RLEngineeringEdit>("eeMeterLoadCurrent").Value);
    }

    [Fact]
    public void BlinkLedBlinksTheSelectedMeterOnTheNextTick()
    {
        Connect(2);
        Find<RLTitleComboBox>("cbMeterIndex").SelectedIndex = 1;
        Application.DoEvents();
        Find<Button>("btnBlinkLed").PerformClick();
        Tick();
        // Only meter 2, the one selected, counts a blink.
        Assert.Equal(new[] { 0, 1 }, driver.Meters.Select(m => m.LedBlinks));
    }

    [Fact]
    public void InfoShowsTheSelectedMetersInformation()
    {
        Connect(2);
        Find<RLTitleComboBox>("cbMeterIndex").SelectedIndex = 1;
        Application.DoEvents();
        string meter = null, info = null;
        // The click returns only after the dialog closes, and the asserts run right after it. So
        // this timer, which ticks inside the dialog's message loop, reads the dialog's texts and
        // closes it.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            timer.Stop();
            var dialog = Application.OpenForms.OfType<fmRL2000Device>().Single(f => f.Visible);
            meter = dialog.Controls["lbMeter"].Text;
            info = dialog.Controls["tbInformation"].Text;
            dialog.Close();
        };
        timer.Start();
        Find<Button>("btnInfo").PerformClick();
        Assert.Equal("Meter 2", meter);
        Assert.Contains("SIM-0002", info);
    }

    [Fact]
    public void DisconnectingTheLastMeterDisablesTheWindow()
    {
        Connect();
        Assert.True(Find<Control>("cpMeters").Enabled);
        driver.MetersAttached = 0;
        // The window is expected to be disabled only after six ticks without meters, not after the
        // first.
        for (int i = 0; i < 6; i++)
            Tick();
        Assert.False(Find<Control>("cpMeters").Enabled);
    }

    [Fact]
    public void TheDcControlTabEnablesOnConnectAndItsDisableResetsAllMeters()
    {
        var tabs = main.Controls.OfType<TabControl>().Single();
        var dc = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == "Dc Control").Controls.OfType<fmDcControl>().Single();
        Assert.False(dc.Controls["cpSystem"].Enabled);
        Connect(2);
        Assert.True(dc.Controls["cpSystem"].Enabled);
        // The load is set on the driver directly, so Disable must reset meters that the window
        // never touched.
        driver.SetCurrentLoad(5.0, 1);
        dc.Disable();
        Assert.All(driver.Meters, m => Assert.Equal(0.0, m.LoadCurrent));
        Assert.False(dc.Controls["cpSystem"].Enabled);
    }

    [Fact]
    public void ClosingTheProgramResetsTheMeters()
    {
        Connect();
        Type("eeMeterLoadCurrent", "5");
        Tick();
        // Closing the main window alone must reset the meters, without any tick.
        main.Close();
        Application.DoEvents();
        Assert.Equal(0.0, driver.Meters[0].LoadCurrent);
    }
}
