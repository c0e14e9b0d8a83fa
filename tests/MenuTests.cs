using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using SupplyAnalyzer;
using Xunit;

public class MenuTests
{
    static ToolStripMenuItem Item(Form main, string text) =>
        main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == text);

    static string Text(Control form, string name) => form.Controls.Find(name, true)[0].Text;

    /// <summary>Help > Check for Updates against stubs/update-server's file served on 127.0.0.1 with the given VERSION (null: no server).</summary>
    static string CheckForUpdates(Version version)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        var server = new HttpListener();
        server.Prefixes.Add(url);
        if (version != null)
        {
            string file = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/update-server/LatestVersion.txt"));
            byte[] body = Encoding.UTF8.GetBytes(Regex.Replace(file, "<VERSION>.*</VERSION>", "<VERSION>" + version + "</VERSION>"));
            server.Start();
            Task.Run(() => { var c = server.GetContext(); c.Response.OutputStream.Write(body, 0, body.Length); c.Response.Close(); });
        }
        var settings = (SettingsBase)typeof(frmSupplyAnalyzerDock).Assembly.GetType("SupplyAnalyzer.Properties.Settings").GetProperty("Default").GetValue(null);
        settings["LatestVersionInfoLocation"] = url + "LatestVersion.txt";
        var main = new frmSupplyAnalyzerDock();
        main.Show();
        Item(main, "Check for &Updates").PerformClick();
        var box = Application.OpenForms.OfType<UpdateWindowBox>().Single();
        while (Text(box, "lbServerStatus") == "Contacting Server ...")
            Application.DoEvents();
        string result = string.Join("|", new[] { "lbServerVersion", "lbLocalStatus", "lbServerStatus", "tbVersionDescription" }.Select(n => Text(box, n)));
        server.Close();
        box.Dispose();
        main.Close();
        return result;
    }

    [Fact]
    public void CheckForUpdatesReadsTheServersVersion()
    {
        Version local = typeof(frmSupplyAnalyzerDock).Assembly.GetName().Version;
        var newer = new Version(local.Major, local.Minor + 1, 0, 0);
        Assert.Equal(newer + "|Out Of Date|Idle|Stand-in release served from stubs/update-server.", CheckForUpdates(newer));
        Assert.StartsWith(local + "|Up To Date|Idle", CheckForUpdates(local));
        Assert.Equal("-|-|Unable to connect to server.|", CheckForUpdates(null));
    }
}
