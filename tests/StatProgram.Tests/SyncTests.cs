/*
 * Tests of Import Data From Server and Sync Stat Values against a separate SyncServer.exe process.
 * Each test gets a new instance, so the constructor builds a fresh company database with user ann
 * holding the Stats role: a Sales stat with 10 at week 1, a company-wide group and a Spring
 * viewing period. It then starts the server on a free loopback port over that database and stores
 * its URL as the SyncServer setting. Dispose kills that process after the test. Download and Sync
 * drive their forms through Ui and report whether the form signalled success.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Delphi.Configuration;
using Delphi.Models.Campuses;
using Delphi.Models.Collections;
using Delphi.Models.Stats;
using Delphi.Models.Types;
using Xunit;

namespace StatProgram.Tests
{
    /// <summary>
    /// Import Data From Server and Sync Stat Values against the sync server stand-in, started on
    /// a loopback port over a company database.
    /// </summary>
    public class SyncTests : IDisposable
    {
        private readonly Process server;
        private readonly string company;
        private readonly NewStatDefinition sales;

        public SyncTests()
        {
            // Makes the company database the current store; its connection string is read back for
            // the server and for direct queries.
            Campus acme = Store.NewCompanyDatabase(true);
            company = Constants.GetSetting("Conn");
            sales = Store.NewStat(acme, "Sales");
            Store.NewValue(sales, acme, Store.Week(1), 10, TypeStatStatus.Reported, Store.Week(1));
            StatGroup group = new StatGroup { GroupName = "Main", CampusID = acme.CampusID, PersonID = CurrentUser.User.DelphiAssociateID, IsCompanyWide = true };
            group.IncludedStats = new CollectionBase<NewStatDefinition> { sales };
            group.Save(CurrentUser.User);
            new CustomViewingPeriod { PeriodName = "Spring", CampusID = acme.CampusID, StartDate = Store.Week(1), EndDate = Store.Week(5) }.Save(CurrentUser.User);

            string prefix = "http://127.0.0.1:" + ProgramTests.FreePort() + "/sync/";
            // SyncServer.exe is looked up in the folder holding the SyncServer.Program assembly.
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SyncServer.Program).Assembly.CodeBase).LocalPath), "SyncServer.exe");
            // Arguments are the URL prefix and the quoted connection string; standard output is
            // redirected so startup can be awaited.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + prefix + " \"" + company + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.GetDirectoryName(Store.NewPath("x"));
            server = Process.Start(start);
            // Blocks until the server writes its first line, which is taken as the sign that it is
            // ready for requests.
            server.StandardOutput.ReadLine();
            Constants.SetSetting("SyncServer", prefix.TrimEnd('/'));
        }

        public void Dispose()
        {
            server.Kill();
            server.Dispose();
        }

        /// <summary>
        /// Fills in DownloadFile and clicks create. It returns true only if FileCreated fired, and
        /// checks that no ProgressForm is left open. It also checks that exactly the failure
        /// message was shown on failure and no message on success.
        /// </summary>
        private static bool Download(string path, string password)
        {
            bool created = false;
            Ui.Run(() =>
            {
                DownloadFile f = new DownloadFile();
                f.FileCreated += (s, e) => created = true;
                f.Show();
                Ui.Get<TextBox>(f, "nfLocationTB").Text = path;
                Ui.Get<TextBox>(f, "nfUsernameTB").Text = "ann";
                Ui.Get<TextBox>(f, "nfPasswordTB").Text = password;
                Ui.Click(f, "nfCreateBtn_Click");
                Assert.Null(Application.OpenForms["ProgressForm"]);
            });
            Assert.Equal(created ? new string[0] : new[] { "Download Failed: The download failed. Please check the user name and password and that the server can be reached." }, Ui.Messages);
            return created;
        }

        [Fact]
        public void ImportDataFromServerWritesTheUsersDataToANewStatFile()
        {
            string path = Store.NewPath("download.stt");
            // A wrong password must neither report success nor leave a file at the path.
            Assert.False(Download(path, "wrong"));
            Assert.False(File.Exists(path));

            Assert.True(Download(path, "secret"));
            // A successful download makes the new file the current store through the SLDB setting.
            Assert.Equal(path, Constants.GetSetting("SLDB"));
            Campus campus = CurrentUser.SelectedCampus;
            Assert.Equal("Acme", campus.CampusName);
            Assert.Equal("ann", Delphi.Models.People.DelphiAssociate.GetByUserName("ann").UserName);
            Assert.True(campus.AllWeDates.Count > 40);
            Assert.Equal(10m, sales.GetMostValidHistoryForDate(campus, Store.Week(1)).EnteredValue);
            Assert.Equal(new[] { "Sales" }, Assert.Single(CurrentUser.User.AvailableStatGroups(campus)).IncludedStats.ConvertAll(s => s.StatName));
            Assert.Equal("Spring", Assert.Single(CurrentUser.User.AvailableStatViewingPeriods(campus)).PeriodName);
        }

        /// <summary>
        /// Shows SyncForm under the given culture (empty means the invariant culture), restores the
        /// culture after the click, and returns how many times SyncFinished fired.
        /// </summary>
        private static int Sync(string password, string culture = "")
        {
            int finished = 0;
            Ui.Run(() =>
            {
                CultureInfo before = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                SyncForm f = new SyncForm();
                f.SyncFinished += (s, e) => finished++;
                f.Show();
                Ui.Get<TextBox>(f, "sfPasswordTB").Text = password;
                Ui.Click(f, "sfSyncBtn_Click");
                Thread.CurrentThread.CurrentCulture = before;
            });
            return finished;
        }

        [Fact]
        public void SyncSendsTheFilesNewValuesAndSavesTheServersNewValues()
        {
            Assert.True(Download(Store.NewPath("sync.stt"), "secret"));
            Campus campus = CurrentUser.SelectedCampus;
            // Syncing right after the download succeeds once.
            Assert.Equal(1, Sync("secret"));
            // Entered times are one second in the future so both values count as new since the
            // last sync. SL 0 writes the week-3 value straight to the company database, and SL 1
            // returns to the downloaded file. So week 2 exists only in the file and week 3 only on
            // the server.
            Store.NewValue(sales, campus, Store.Week(2), 20, TypeStatStatus.Reported, DateTime.Now.AddSeconds(1));
            Constants.SetSetting("SL", "0");
            Store.NewValue(sales, campus, Store.Week(3), 30, TypeStatStatus.Reported, DateTime.Now.AddSeconds(1));
            Constants.SetSetting("SL", "1");
            // Waits until the clock has passed those entry times.
            System.Threading.Thread.Sleep(1500);

            // A wrong password fires no SyncFinished event, shows one failure message and pulls
            // nothing into the file.
            Assert.Equal(0, Sync("wrong"));
            Assert.Equal(new[] { "Sync Failed: The sync failed. Please check the user name and password and that the server can be reached." }, Ui.Messages);
            Assert.Null(sales.GetMostValidHistoryForDate(campus, Store.Week(3)));

            // A machine whose dates are written in another calendar still syncs since the last time.
            Assert.Equal(1, Sync("secret", "th-TH"));
            // After a successful sync, the file holds the server's week-3 value and the company
            // database holds the file's week-2 value.
            Assert.Equal(30m, sales.GetMostValidHistoryForDate(campus, Store.Week(3)).EnteredValue);
            Assert.Equal(20.0, Convert.ToDouble(Store.Scalar(company, "SELECT EnteredValue FROM NewStatHistory WHERE DateApplies = @0", Store.Week(2))));
        }
    }
}
