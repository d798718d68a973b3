/*
 * Tests for the program's main form and process: one drives the update check and download against
 * a local HttpListener that serves a manifest, the other starts a copy of the program under mono
 * with an unreadable settings file and checks that a critical bug report gets logged. FreePort is
 * also used by SyncTests to pick loopback ports.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Samples.AppUpdater;
using Xunit;

namespace StatProgram.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Binding port 0 makes the system pick an unused loopback port; the listener is stopped
        /// before returning so the caller can bind that port itself.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void UpdatesAreDetectedAndDownloadedFromTheManifest()
        {
            Store.NewStatFile();
            string prefix = "http://127.0.0.1:" + FreePort() + "/updates/";
            HttpListener server = new HttpListener();
            server.Prefixes.Add(prefix);
            server.Start();
            // Background thread serving requests until the listener stops; Stop makes GetContext
            // throw HttpListenerException, which ends the loop.
            new Thread(() =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext c;
                    try { c = server.GetContext(); } catch (HttpListenerException) { return; }
                    string body = c.Request.Url.AbsolutePath.EndsWith("updates.xml")
                        ? "<UpdateManifest version=\"99.0.0.0\"><File url=\"notes.txt\" /></UpdateManifest>" : "new version";
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
            // The download is expected in a folder named after the manifest version, beside the
            // test binaries; it is removed in the finally block.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "99.0.0.0");
            try
            {
                Ui.Run(() =>
                {
                    MainForm main = new MainForm();
                    main.Show();
                    AppUpdater updater = Ui.Get<AppUpdater>(main, "appUpdater1");
                    // The first check reads a body that is not a manifest, so the update label
                    // must stay hidden.
                    updater.UpdateUrl = prefix + "missing/none.xml";
                    Ui.Click(main, "checkForUpdatesToolStripMenuItem_Click");
                    Assert.False(Ui.Get<Label>(main, "UpdateLbl").Visible);
                    updater.UpdateUrl = prefix + "updates.xml";
                    Ui.Click(main, "checkForUpdatesToolStripMenuItem_Click");
                    Assert.True(Ui.Get<Label>(main, "UpdateLbl").Visible);
                    ToolStripMenuItem install = Ui.Get<ToolStripMenuItem>(main, "installUpdatesToolStripMenuItem");
                    Ui.Click(main, "installUpdatesToolStripMenuItem_Click");
                    // The download runs in the background and the menu item is enabled again only
                    // when it ends, so the assertions wait for that.
                    Ui.WaitFor(() => install.Enabled);
                    Assert.Equal("Download Updates", install.Text);
                    Assert.False(Ui.Get<Label>(main, "UpdateLbl").Visible);
                });
                // Exactly one message box is expected for the whole run: the success notice.
                Assert.Equal(new[] { "Update Complete: The update was successful. Restart the application to use the new version." }, Ui.Messages);
                Assert.Equal("new version", File.ReadAllText(Path.Combine(folder, "notes.txt")));
            }
            finally
            {
                // Stopping the listener also ends the serving thread; deleting the version folder
                // keeps later runs from starting with an old download.
                server.Stop();
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AnUnexpectedErrorIsFiledBeforeTheProgramStops()
        {
            // A copy of the program whose settings file can't be read fails while its main window loads.
            string home = Path.GetDirectoryName(Store.NewPath("x")), bin = Path.Combine(home, "bin");
            // The program's binaries are copied to a fresh bin folder so that the broken config
            // below affects only this copy.
            string source = Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
            Directory.CreateDirectory(bin);
            foreach (string file in Directory.GetFiles(source)) File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            // Unterminated XML, so reading the app settings throws an XmlException.
            File.WriteAllText(Path.Combine(bin, "StatProgram.exe.config"), "<configuration><appSettings>");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "StatProgram.exe") + "\"") { UseShellExecute = false };
            // The program is given the temp home as its config root, and bugs.log is expected
            // under that home's ExpansionStats folder.
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
            string log = Path.Combine(home, "ExpansionStats", "bugs.log");
            using (Process program = Process.Start(start))
            {
                // Polls up to 300 × 100 ms (30 s) for the log, then waits another 500 ms so
                // writing can finish, and kills the program if it is still running.
                for (int i = 0; i < 300 && !File.Exists(log); i++) Thread.Sleep(100);
                Thread.Sleep(500);
                if (!program.HasExited) program.Kill();
            }
            string report = File.ReadAllText(log);
            Assert.Contains("[Critical] Stat Program Bug", report);
            Assert.Contains("System.Xml.XmlException", report);
        }
    }
}
