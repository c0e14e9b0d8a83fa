/*
 * Drives the main window through its menu items and checks the effects on the analyzer, the status
 * strip and the dialogs. The helpers find menu items by their text, dialogs through
 * Application.OpenForms and private state by reflection. Work that runs in the background is
 * waited for by pumping Application.DoEvents until a condition holds. CheckForUpdates serves one
 * HTTP reply on a free loopback port, points the update setting at it and returns the update
 * dialog's labels.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrineLix;
using FenreTo;
using RenleRo;
using SupplyAnalyzer;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Searches only one level below the top menus, and Single throws if no item, or more than one,
    /// has this text, ampersand included.
    /// </summary>
    static ToolStripMenuItem Item(Form main, string text) =>
        main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == text);

    /// <summary>
    /// The analyzer is a private field of the main window, so it is read by reflection.
    /// </summary>
    static DalneRel Analyzer(frmSupplyAnalyzerDock main) =>
        (DalneRel)typeof(frmSupplyAnalyzerDock).GetField("Analyzer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

    /// <summary>
    /// The first item of the window's only StatusStrip holds the status message.
    /// </summary>
    static string Status(Form main) => main.Controls.OfType<StatusStrip>().Single().Items[0].Text;

    /// <summary>
    /// Searches nested controls too and takes the first match.
    /// </summary>
    static string Text(Control form, string name) => form.Controls.Find(name, true)[0].Text;

    /// <summary>Help > Check for Updates against stubs/update-server's file served on 127.0.0.1 with the given VERSION (null: no server).</summary>
    static string CheckForUpdates(Version version)
    {
        // Binding port 0 lets the system choose a free loopback port; the listener is stopped at
        // once so that HttpListener can take the same port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        var server = new HttpListener();
        server.Prefixes.Add(url);
        // With a null version nothing listens on the URL, so the dialog's request fails.
        if (version != null)
        {
            // The path climbs four levels from the test output directory to reach the repository's
            // file.
            string file = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/update-server/LatestVersion.txt"));
            // Only the text inside the VERSION element is replaced. The rest of the file,
            // including its description, is served unchanged.
            byte[] body = Encoding.UTF8.GetBytes(Regex.Replace(file, "<VERSION>.*</VERSION>", "<VERSION>" + version + "</VERSION>"));
            server.Start();
            // Answers exactly one request and then closes the response; a second check would find
            // no reply.
            Task.Run(() => { var c = server.GetContext(); c.Response.OutputStream.Write(body, 0, body.Length); c.Response.Close(); });
        }
        // The settings class is looked up by name and its static Default read with a null target,
        // so the dialog fetches from this URL.
        var settings = (SettingsBase)typeof(frmSupplyAnalyzerDock).Assembly.GetType("SupplyAnalyzer.Properties.Settings").GetProperty("Default").GetValue(null);
        settings["LatestVersionInfoLocation"] = url + "LatestVersion.txt";
        var main = new frmSupplyAnalyzerDock();
        main.Show();
        Item(main, "Check for &Updates").PerformClick();
        var box = Application.OpenForms.OfType<UpdateWindowBox>().Single();
        // The dialog leaves this status once the server has answered or failed, so the loop pumps
        // messages until then.
        while (Text(box, "lbServerStatus") == "Contacting Server ...")
            Application.DoEvents();
        // Four texts joined by "|", in the order the assertions below expect.
        string result = string.Join("|", new[] { "lbServerVersion", "lbLocalStatus", "lbServerStatus", "tbVersionDescription" }.Select(n => Text(box, n)));
        server.Close();
        box.Dispose();
        main.Dispose();
        return result;
    }

    [Fact]
    public void CheckForUpdatesReadsTheServersVersion()
    {
        Version local = typeof(frmSupplyAnalyzerDock).Assembly.GetName().Version;
        var newer = new Version(local.Major, local.Minor + 1, 0, 0);
        Assert.Equal(newer + "|Out Of Date|Idle|Stand-in release served from stubs/update-server.", CheckForUpdates(newer));
        Assert.StartsWith(local + "|Up To Date|Idle", CheckForUpdates(local));
        // With no server, both version labels show "-" and the description stays empty.
        Assert.Equal("-|-|Unable to connect to server.|", CheckForUpdates(null));
    }

    [Fact]
    public void SetupReachesTheAnalyzer()
    {
        var main = new frmSupplyAnalyzerDock();
        Item(main, "&Setup").PerformClick();
        var setup = Application.OpenForms.OfType<SetupDialog>().Single();
        var count = (RLTitleComboBox)setup.Controls.Find("cbSampleCount", true)[0];
        // Changing the selection is enough for the analyzer to take the new setup; no OK button is
        // pressed.
        count.SelectedIndex = 3;
        ((RLTitleComboBox)setup.Controls.Find("cbSampleWindow", true)[0]).SelectedIndex = 4;
        ((RLTitleComboBox)setup.Controls.Find("cbAverageCount", true)[0]).SelectedIndex = 3;
        DalneRel analyzer = Analyzer(main);
        // The expected value is worked out as 1024 / 16 / 100.0 = 0.64.
        Assert.Equal(1024 / 16 / 100.0, analyzer.AcMaximumAquisitionTime);
        Assert.Equal(RLFFT.WindowType.Flattop, analyzer.AcFFTWindow);
        Assert.Equal(16, analyzer.AcGainAverageCount);
        // A Bode run starts at 16.384 k samples: lowered to 512, raised to 8.192 k, then File > Exit.
        main.Show();
        var run = (Button)main.Controls.Find("btRunStop", true).Single();
        ScopeTests.Pump(() => run.Enabled);
        ((CheckBox)main.Controls.Find("cbSignalEnabled", true).Single()).Checked = true;
        // Each size waits, within 30 s, for the pass that applies it.
        var timer = new Timer { Interval = 500 };
        // The value of sizes is the step reached: 0 raises the count, 1 waits for a 512-sample
        // pass and then lowers it, and 2 waits for 8192. The ticks count stops the run after 60
        // half-second ticks if a size never shows.
        int ticks = 0, sizes = 0;
        timer.Tick += (s, e) =>
        {
            // The frequency data holds half as many points as there are samples, so 256 points
            // mean 512 samples.
            int size = analyzer.AcFFTFrequencyData.Count * 2;
            if (sizes == 0 || sizes == 1 && size == 512)
                count.SelectedIndex = sizes++ == 0 ? 4 : 0;
            else if (sizes == 2 && size == 8192 || ++ticks == 60)
            {
                timer.Stop();
                Item(main, "E&xit").PerformClick();
            }
        };
        timer.Start();
        run.PerformClick();
        // Pumps for up to 40000 ms, until the Exit item has disposed the window.
        ScopeTests.Pump(() => main.IsDisposed, 40000);
        Assert.True(main.IsDisposed);
        // Passes only if the run reached 8192 samples before Exit, rather than stopping when the
        // ticks ran out.
        Assert.Equal(8192 / 2, analyzer.AcFFTFrequencyData.Count);
        setup.Dispose();
    }

    [Fact]
    public void CalibrateWritesTheFileTheNextConnectionReads()
    {
        // Writes the calibration file before the window opens.
        TestCalibration.Write();
        var main = new frmSupplyAnalyzerDock();
        DalneRel analyzer = Analyzer(main);
        analyzer.CheckConnections();
        Item(main, "&Calibrate").PerformClick();
        // With the default simulator output voltage the calibration is expected to fail; at 0 V it
        // succeeds.
        Assert.StartsWith("Calibration failed", Status(main));
        M2kSimulator.Vout = 0;
        Item(main, "&Calibrate").PerformClick();
        // Restore the output voltage that the other tests expect.
        M2kSimulator.Vout = 5.0;
        Assert.Equal("Calibration complete", Status(main));
        // The in-memory data is cleared, and then the board is unplugged and plugged in again. The
        // reconnection must therefore reload the file that Calibrate wrote, which gives
        // dacOffset[0] = 2048.
        analyzer.AcSetCalibrationData(new CalibrationDataClass());
        M2kSimulator.Plugged = false;
        analyzer.CheckConnections();
        M2kSimulator.Plugged = true;
        analyzer.CheckConnections();
        Assert.Equal(2048, analyzer.AcGetCalibrationData().dacOffset[0]);
        main.Dispose();
    }

    [Fact]
    public void SaveThenOpenSetupRestoresControlValues()
    {
        // The file goes in the temp folder under a fixed name, so each run overwrites the last.
        string file = Path.Combine(Path.GetTempPath(), "MenuTestsSetup.xml");
        var main = new frmSupplyAnalyzerDock();
        main.Show();
        T Find<T>(string name) where T : Control => (T)main.Controls.Find(name, true).Single();
        Find<RLNumberComboBox>("cbSignalAmplitude").Value = 0.05;
        Find<RLNumberComboBox>("cbTransientCurrent2").SelectedIndex = 17; // 2 A
        Find<RLEngineeringEdit>("edSignalFrequency").Value = 5000;
        Find<RLNumberComboBox>("cbBodeScopeChannelARange").Value = 0.03; // not in the list, as the autoscale sets it
        main.SaveSetup(file);
        main.Dispose();
        main = new frmSupplyAnalyzerDock();
        main.Show();
        // On a fresh start, then again after the frequency and range were changed.
        for (int i = 0; i < 2; i++)
        {
            Task open = main.OpenSetup(file);
            // OpenSetup runs asynchronously, so messages are pumped until its task has finished.
            while (!open.IsCompleted)
                Application.DoEvents();
            Assert.Equal(0.05, Find<RLNumberComboBox>("cbSignalAmplitude").Value);
            Assert.Equal(2.0, Find<RLNumberComboBox>("cbTransientCurrent2").Value);
            Assert.Equal(5000, Find<RLEngineeringEdit>("edSignalFrequency").Value);
            // A range that is not in the list still loads, and it shows as formatted text.
            Assert.Equal("30 mV/div", Find<RLNumberComboBox>("cbBodeScopeChannelARange").Text);
            Find<RLEngineeringEdit>("edSignalFrequency").Value = 20000;
            Find<RLNumberComboBox>("cbBodeScopeChannelARange").Value = 0.05;
        }
        main.Dispose();
    }
}
