/*
 * Works the program's forms by setting their named controls and naming their click handlers. It
 * then checks the stored data, settings, graphs and files the forms leave behind. Most tests start
 * from Store.NewStatFile, open MainForm or an entry form inside Ui.Run, and assert on CurrentUser,
 * the models and Ui.Messages afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Delphi.Configuration;
using Delphi.Models.Campuses;
using Delphi.Models.Collections;
using Delphi.Models.Stats;
using Delphi.Models.Types;
using StatProgram.Controls;
using Xunit;
using ZedGraph;

namespace StatProgram.Tests
{
    /// <summary>
    /// The program's jobs, driven through its own windows.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Show raises MainForm's Load event and creates its handle before any of its controls are
        /// read.
        /// </summary>
        private static MainForm ShowMain()
        {
            MainForm main = new MainForm();
            main.Show();
            return main;
        }

        private static T Control<T>(object form, string name)
        {
            return Ui.Get<T>(form, name);
        }

        /// <summary>
        /// SL set to 1, an empty SLDB and no current user give a start with no stat file and nobody
        /// logged in.
        /// </summary>
        [Fact]
        public void FirstStartCreatesAStatFileAndLogsInOnIt()
        {
            string path = Store.NewPath("first.stt");
            Constants.SetSetting("SL", "1");
            Constants.SetSetting("SLDB", string.Empty);
            CurrentUser.User = null;
            string loginFile = null;
            Ui.Run(() =>
            {
                NewFile noDay = new NewFile();
                noDay.Show();
                Control<TextBox>(noDay, "nfLocationTB").Text = path;
                // Only a location is filled, so this create must fail with the week-day
                // validation, the single message asserted after the run.
                Ui.Click(noDay, "nfCreateBtn_Click");
                noDay.Close();
                // Fills a whole new file: company Acme, weeks ending on Friday at 17:00 today, and
                // user Ann.
                Ui.OnDialog(f =>
                {
                    Control<TextBox>(f, "nfLocationTB").Text = path;
                    Control<TextBox>(f, "nfCompanyTB").Text = "Acme";
                    Control<ComboBox>(f, "weDayDDL").SelectedItem = DayOfWeek.Friday;
                    Control<DateTimePicker>(f, "weTimeDP").Value = DateTime.Today.AddHours(17);
                    Control<TextBox>(f, "nfUsernameTB").Text = "Ann";
                    Ui.Click(f, "nfCreateBtn_Click");
                });
                // The login form must offer the new file's path, and logging in as lowercase ann
                // must still give the user spelled Ann.
                Ui.OnDialog(f =>
                {
                    loginFile = Control<TextBox>(f, "lfStatFileTB").Text;
                    Control<TextBox>(f, "lfUsernameTB").Text = "ann";
                    Ui.Click(f, "loginBtn_Click");
                });
                MainForm main = ShowMain();
                // The title is Expansion Stats-- followed by the name of the selected campus, here
                // the company just created.
                Assert.Equal("Expansion Stats--Acme", main.Text);
            });
            Assert.Equal(new[] { "Validation: Please choose the day the week ends" }, Ui.Messages);
            Assert.Equal(path, loginFile);
            Assert.Equal("Ann", CurrentUser.User.UserName);
            CollectionBase<Delphi.Models.Times.WEDate> weeks = CurrentUser.SelectedCampus.AllWeDates;
            // Every stored week end must fall on the chosen Friday at the chosen hour, and the
            // weeks must reach at least to now.
            Assert.All(weeks, w => Assert.Equal(DayOfWeek.Friday, w.WeekEndingDate.DayOfWeek));
            Assert.All(weeks, w => Assert.Equal(17, w.WeekEndingDate.Hour));
            Assert.True(weeks[weeks.Count - 1].WeekEndingDate >= DateTime.Now);
        }

        /// <summary>
        /// Fills the login form for a database login and returns whether its UserLoggedIn event
        /// fired during the click. A refused login leaves the captured flag false.
        /// </summary>
        private static bool DatabaseLogin(string connection, string user, string password)
        {
            bool loggedIn = false;
            Ui.Run(() =>
            {
                LoginForm f = new LoginForm();
                f.UserLoggedIn += (s, e) => loggedIn = true;
                f.Show();
                Control<CheckBox>(f, "lfDBCB").Checked = true;
                Control<TextBox>(f, "lfDBTB").Text = connection;
                Control<TextBox>(f, "lfUsernameTB").Text = user;
                Control<TextBox>(f, "lfPasswordTB").Text = password;
                Ui.Click(f, "loginBtn_Click");
            });
            return loggedIn;
        }

        [Fact]
        public void DatabaseLoginNeedsTheUsersPasswordAndARole()
        {
            Store.NewCompanyDatabase(true);
            string company = Constants.GetSetting("Conn");
            Assert.False(DatabaseLogin(company, "ann", "wrong"));
            Assert.Equal(new[] { "Login Error: Invalid Username and Password" }, Ui.Messages);
            // A leading space and a capital letter in the user name are accepted, and a successful
            // database login sets SL to 0.
            Assert.True(DatabaseLogin(company, " Ann", "Secret"));
            Assert.Equal("0", Constants.GetSetting("SL"));

            // After the company database is rebuilt with false, the same kind of login fails with
            // the username-only message.
            Store.NewCompanyDatabase(false);
            Assert.False(DatabaseLogin(Constants.GetSetting("Conn"), "ann", "secret"));
            Assert.Equal(new[] { "Login Error: Invalid Username" }, Ui.Messages);

            // A database path that cannot be opened gives a message starting with Connection Error
            // instead of a login message.
            Assert.False(DatabaseLogin("Data Source=/nonexistent/company.db", "ann", "secret"));
            Assert.StartsWith("Connection Error", Ui.Messages[0]);
        }

        [Fact]
        public void MainWindowSwitchesBetweenTheNetworksCampuses()
        {
            Campus acme = Store.NewStatFile();
            Campus beta = Store.NewCampus("Beta", acme.NetworkID, CurrentUser.User);
            Store.NewStat(beta, "Beta Sales");
            Ui.Run(() =>
            {
                MainForm main = ShowMain();
                ComboBox campuses = Control<ComboBox>(main, "setCampusDDL");
                Assert.True(campuses.Visible);
                Assert.Equal("Expansion Stats--Acme", main.Text);
                // Choosing Beta in the overlay graph's campus list must leave the title on Acme.
                Control<ComboBox>(main, "mgCampusDDL").SelectedItem = beta;
                Assert.Equal("Expansion Stats--Acme", main.Text);
                // Choosing Beta in setCampusDDL switches the title and CurrentUser.SelectedCampus,
                // and refills the stat list with Beta's only stat.
                campuses.SelectedItem = beta;
                Assert.Equal("Expansion Stats--Beta", main.Text);
                Assert.Equal(beta, CurrentUser.SelectedCampus);
                Assert.Equal("Beta Sales", ((NewStatDefinition)Control<ComboBox>(main, "datStatDDL").SelectedItem).StatName);
            });
        }

        [Fact]
        public void StatDefinitionEntrySavesANamedDefinition()
        {
            Campus campus = Store.NewStatFile();
            int added = 0;
            Ui.Run(() =>
            {
                StatDefEntry f = new StatDefEntry();
                f.StatAdded += (s, e) => added++;
                f.Show();
                // Saving with no name must give the name-required validation and must not raise
                // StatAdded.
                Ui.Click(f, "sdSaveBtn_Click");
                Control<TextBox>(f, "sdNameTB").Text = "Calls";
                Control<TextBox>(f, "sdDefinitionTB").Text = "Calls made";
                // Index 1 of the aggregate list is Average, as the assert on AggregateTypeID
                // expects.
                Control<ComboBox>(f, "sdAggregateDDL").SelectedIndex = 1;
                Control<ComboBox>(f, "sdIntervalDDL").SelectedItem = TypeTimePeriod.Monthly;
                Control<CheckBox>(f, "sdLevelUpCB").Checked = true;
                Ui.Click(f, "sdSaveBtn_Click");
                // Reselecting the saved stat at index 1 and saving it under a new name raises
                // StatAdded again. Yet only one definition remains, named Phone Calls, with its
                // other fields kept.
                Control<ComboBox>(f, "sdStatDDL").SelectedIndex = 1;
                Control<TextBox>(f, "sdNameTB").Text = "Phone Calls";
                Ui.Click(f, "sdSaveDoneBtn_Click");
            });
            Assert.Equal(new[] { "Validation: Stat Name is Required" }, Ui.Messages);
            Assert.Equal(2, added);
            NewStatDefinition stat = Assert.Single(campus.StatDefinitions);
            Assert.Equal("Phone Calls", stat.StatName);
            Assert.Equal("Calls made", stat.Definition);
            Assert.Equal(TypeStatAggregate.Average.TypeID, stat.AggregateTypeID);
            Assert.Equal(TypeTimePeriod.Monthly.TypeTimePeriodID, stat.TimePeriodID);
            Assert.True(stat.LevelStatCountsAsUp);
        }

        [Fact]
        public void StatGroupEntrySavesTheGroupsStatsInTheirOrder()
        {
            Campus campus = Store.NewStatFile();
            Store.NewStat(campus, "Calls");
            Store.NewStat(campus, "Sales");
            Store.NewStat(campus, "Visits");
            string[] reopened = null;
            Ui.Run(() =>
            {
                StatGroupEntry f = new StatGroupEntry();
                f.Show();
                ListBox all = Control<ListBox>(f, "groupAllLB"), selected = Control<ListBox>(f, "groupSelectedLB");
                // Indices 0 and 2 must be Calls and Visits, the stats the group ends up holding.
                all.SetSelected(0, true);
                all.SetSelected(2, true);
                Ui.Click(f, "groupAddBtn_Click");
                selected.SetSelected(0, true);
                Ui.Click(f, "groupDownBtn_Click");
                // Visits, Calls: Up moves Calls, still selected, back above Visits.
                Ui.Click(f, "groupUpBtn_Click");
                Control<TextBox>(f, "groupNameTB").Text = "Weekly";
                // The share choice is stored as IsCompanyWide.
                Control<RadioButton>(f, "groupShareRB").Checked = true;
                Ui.Click(f, "groupSaveBtn_Click");
                // Reselecting the saved group at index 1 must reload its stats into the selected
                // list in their saved order; reopened copies them.
                Control<ComboBox>(f, "groupNameDDL").SelectedIndex = 1;
                reopened = new string[selected.Items.Count];
                for (int i = 0; i < reopened.Length; i++) reopened[i] = ((NewStatDefinition)selected.Items[i]).StatName;
            });
            StatGroup group = Assert.Single(CurrentUser.User.EditableStatGroups(campus));
            Assert.True(group.IsCompanyWide);
            Assert.Equal(new[] { "Calls", "Visits" }, group.IncludedStats.ConvertAll(s => s.StatName));
            Assert.Equal(new[] { "Calls", "Visits" }, reopened);
        }

        [Fact]
        public void CustomDateRangesFillThePeriodDropDowns()
        {
            Store.NewStatFile();
            Ui.Run(() =>
            {
                MainForm main = ShowMain();
                Ui.Click(main, "createEditCustomDateRangesToolStripMenuItem_Click");
                // The menu click opens ViewPeriodEntry, found in Application.OpenForms by its form
                // name.
                ViewPeriodEntry f = (ViewPeriodEntry)Application.OpenForms["ViewPeriodEntry"];
                Control<TextBox>(f, "vpNameTB").Text = "Spring";
                Control<DateTimePicker>(f, "vpStartDP").Value = new DateTime(2026, 3, 1);
                Control<DateTimePicker>(f, "vpEndDP").Value = new DateTime(2026, 5, 31);
                Ui.Click(f, "vpSaveBtn_Click");
                ComboBox periods = Control<ComboBox>(main, "sgPeriodDDL");
                // Each period list holds one entry plus Spring, and picking Spring sets the single
                // graph's start to the first of March.
                Assert.Equal(2, periods.Items.Count);
                periods.SelectedIndex = 1;
                Assert.Equal(new DateTime(2026, 3, 1), Control<DateTimePicker>(main, "sgStartDP").Value);
                Assert.Equal(2, Control<ComboBox>(main, "mgPeriodDDL").Items.Count);
            });
        }

        [Fact]
        public void ImportsCreateDefinitionsAndWeeklyValuesFromTabSeparatedFiles()
        {
            Campus campus = Store.NewStatFile();
            string definitions = Store.NewPath("defs.txt"), values = Store.NewPath("values.txt");
            // Each definition line is name, tab, definition. The statend line adds nothing, so two
            // definitions are imported.
            File.WriteAllText(definitions, "Calls\tCalls made\nVisits\tVisits made\nstatend\t\n");
            // Values have a Week column and one column per stat. Sales is not defined yet and the
            // import creates it. 1,200 is read as 1200, and the empty Sales cell is skipped, so 5,
            // 1200 and 6 are the three successes.
            File.WriteAllText(values, "Week\tCalls\tSales\n2026-01-09\t5\t1,200\n2026-01-16\t6\t\n");
            Ui.Run(() =>
            {
                MainForm main = ShowMain();
                OpenFileDialog dialog = Control<OpenFileDialog>(main, "statDefOpenDialog");
                dialog.FileName = definitions;
                Ui.Click(main, "importStatDefinitionsFromFileToolStripMenuItem_Click");
                dialog.FileName = values;
                Ui.Click(main, "importStatValuesFromFileToolStripMenuItem_Click");
                // Both stat lists on the main window are refilled with the three definitions after
                // the imports.
                Assert.Equal(3, Control<ComboBox>(main, "datStatDDL").Items.Count);
                Assert.Equal(3, Control<ComboBox>(main, "sgStatDDL").Items.Count);
            });
            Assert.Equal(new[] { "Import Completed: Stat Definitions Imported.\nSuccess: 2 Failed: 0", "Import Completed: Stat Values Imported.\nSuccess: 3 Failed: 0" }, Ui.Messages);
            Assert.Equal(new[] { "Calls", "Sales", "Visits" }, campus.StatDefinitions.ConvertAll(s => s.StatName));
            // The lookup by lowercase sales finds Sales. The first and second value rows land on
            // Week(1) and Week(2).
            NewStatDefinition sales = NewStatDefinition.GetByNameAndCampus("sales", campus);
            Assert.Equal(1200m, sales.GetMostValidHistoryForDate(campus, Store.Week(1)).EnteredValue);
            NewStatDefinition calls = NewStatDefinition.GetByNameAndCampus("Calls", campus);
            Assert.Equal(6m, calls.GetMostValidHistoryForDate(campus, Store.Week(2)).EnteredValue);
        }

        [Fact]
        public void DataEntrySavesValuesTargetsAndGroupsAndExportsAGroup()
        {
            Campus campus = Store.NewStatFile();
            NewStatDefinition sales = Store.NewStat(campus, "Sales"), visits = Store.NewStat(campus, "Visits");
            StatGroup group = new StatGroup { GroupName = "Main", CampusID = campus.CampusID, PersonID = CurrentUser.User.DelphiAssociateID };
            group.IncludedStats = new CollectionBase<NewStatDefinition> { visits, sales };
            group.Save(CurrentUser.User);
            // The export goes to the Personal folder under a name holding Week(4)'s short date
            // with slashes removed. It is deleted first, so the file read at the end comes from
            // this run.
            string export = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "StatExport" + Store.Week(4).ToShortDateString().Replace("/", string.Empty) + ".csv");
            File.Delete(export);
            Ui.Run(() =>
            {
                MainForm main = ShowMain();
                Control<ComboBox>(main, "datStatDDL").SelectedItem = sales;
                // A date three days before Week(2) is saved as applying to Week(2), and the
                // history list must show the new 42 in its first item.
                Control<DateTimePicker>(main, "datSingleDP").Value = Store.Week(2).AddDays(-3);
                Control<NumericTextBox>(main, "datSingleValTB").Text = "42";
                Ui.Click(main, "datSingleSaveBtn_Click");
                Panel item = (Panel)Control<Panel>(main, "datSingleHistoryRpt").Controls[0];
                Assert.Equal("42", item.Controls["datSingleRptValLbl"].Text);

                Control<DateTimePicker>(main, "datTargetDP").Value = Store.Week(3);
                Control<NumericTextBox>(main, "datTargetTB").Text = "50";
                Ui.Click(main, "datTargetSaveBtn_Click");
                Assert.Single(Control<Panel>(main, "datTargetRpt").Controls);

                DataGridView grid = Control<DataGridView>(main, "datGroupDG");
                Control<DateTimePicker>(main, "datGroupDP").Value = Store.Week(4);
                // Rows follow the group's stat order, Visits then Sales, so row 1 is Sales and
                // cell 1 holds its value. Visits is left empty.
                grid.Rows[1].Cells[1].Value = "7";
                Ui.Click(main, "datGroupSaveBtn_Click");
                Ui.Click(main, "datGroupExportBtn_Click");
            });
            // The group save adds a Week(4) sales value that comes first in the history, so the
            // single-entry value is at index 1.
            Assert.Equal(Store.Week(2), sales.HistoryForCampus(campus)[1].DateApplies);
            Assert.Equal(50m, sales.TargetsForCampus(campus)[0].EnteredValue);
            Assert.Equal(7m, sales.GetMostValidHistoryForDate(campus, Store.Week(4)).EnteredValue);
            Assert.Null(visits.GetMostValidHistoryForDate(campus, Store.Week(4)));
            string[] lines = File.ReadAllLines(export);
            File.Delete(export);
            // The second and third lines of the export list the group's stats in its order,
            // tab-separated, with Not Entered where no value exists.
            Assert.Equal(new[] { "Visits\tNot Entered", "Sales\t7" }, new[] { lines[1], lines[2] });
        }

        [Fact]
        public void NumericTextBoxRefusesWhatIsNotANumber()
        {
            Ui.Run(() =>
            {
                NumericTextBox box = new NumericTextBox();
                box.Text = "12.5";
                // Assigned text that is not a number, such as 12a, 1.2.3 or 1-2, is refused and
                // leaves 12.5 in place.
                box.Text = "12a";
                box.Text = "1.2.3";
                box.Text = "1-2";
                Assert.Equal("12.5", box.Text);
                KeyPressEventArgs letter = new KeyPressEventArgs('x'), digit = new KeyPressEventArgs('7'), back = new KeyPressEventArgs('\b');
                // A letter key press must be marked handled, so it is dropped, while a digit and
                // backspace pass through.
                Ui.Call(box, "OnKeyPress", letter);
                Ui.Call(box, "OnKeyPress", digit);
                Ui.Call(box, "OnKeyPress", back);
                Assert.True(letter.Handled);
                Assert.False(digit.Handled || back.Handled);
                Assert.Equal(12.5m, box.DecimalValue);
                // A lone minus is taken as text but counts as empty.
                box.Text = "-";
                Assert.True(box.IsEmpty);
            });
        }

        /// <summary>
        /// Looks up a curve of the single graph by its label, as ZedGraph's CurveList indexer does,
        /// and returns that curve's points.
        /// </summary>
        private static PointPairList Points(MainForm main, string curve)
        {
            return (PointPairList)Control<ZedGraphControl>(main, "sgZedGraph").GraphPane.CurveList[curve].Points;
        }

        [Fact]
        public void SingleGraphDrawsEachWeeksMostValidValue()
        {
            Campus acme = Store.NewStatFile();
            Campus beta = Store.NewCampus("Beta", acme.NetworkID, CurrentUser.User);
            NewStatDefinition sales = Store.NewStat(acme, "Sales");
            // Acme gets sales of 10, 15 and 12 for weeks 1 to 3. Beta gets a 5 for week 2, Acme a
            // target of 20 for week 2, and Acme an 8 for the week ten days ago.
            Store.NewValue(sales, acme, Store.Week(1), 10, TypeStatStatus.Reported, Store.Week(1));
            Store.NewValue(sales, acme, Store.Week(2), 15, TypeStatStatus.Reported, Store.Week(2));
            Store.NewValue(sales, acme, Store.Week(3), 12, TypeStatStatus.Reported, Store.Week(3));
            Store.NewValue(sales, beta, Store.Week(2), 5, TypeStatStatus.Reported, Store.Week(2));
            Store.NewValue(sales, acme, Store.Week(2), 20, TypeStatStatus.Reported, Store.Week(2), true);
            Store.NewValue(sales, acme, acme.GetWEDate(DateTime.Today.AddDays(-10)), 8, TypeStatStatus.Reported, DateTime.Now);
            Store.NewStat(acme, "Visits");
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            int printed = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs).Length : 0;
            Ui.Run(() =>
            {
                MainForm main = ShowMain();
                // On opening, the graph shows only the recent 8, so the default range leaves out
                // weeks 1 to 3.
                Assert.Equal(new[] { 8.0 }, Points(main, "Sales").ConvertAll(p => p.Y));
                Control<DateTimePicker>(main, "sgStartDP").Value = Store.Week(1).AddDays(-2);
                Control<DateTimePicker>(main, "sgFinishDP").Value = Store.Week(3);
                Ui.Click(main, "sgReGraphBtn_Click");
                // Each week in range draws its one most valid value. Week 2 shows 15, not the
                // target 20 or Beta's 5, and each x is the XDate number of a week end.
                Assert.Equal(new[] { 10.0, 15, 12 }, Points(main, "Sales").ConvertAll(p => p.Y));
                Assert.Equal(XDate.DateTimeToXLDate(Store.Week(1)), Points(main, "Sales")[0].X);

                // With drops in red turned on, the pane holds two curves, and the red one is the
                // fall from 15 to 12.
                Control<CheckBox>(main, "sgDownRedCB").Checked = true;
                GraphPane pane = Control<ZedGraphControl>(main, "sgZedGraph").GraphPane;
                Assert.Equal(2, pane.CurveList.Count);
                Assert.Equal(System.Drawing.Color.Red, pane.CurveList[0].Color);
                Assert.Equal(new[] { 15.0, 12 }, ((PointPairList)pane.CurveList[0].Points).ConvertAll(p => p.Y));

                Control<CheckBox>(main, "sgTargetCB").Checked = true;
                Assert.Equal(20, Points(main, "Target")[0].Y);

                Control<CheckBox>(main, "sgNetworkCB").Checked = true;
                Control<NumericTextBox>(main, "sgScaleTopTB").Text = "100";
                Control<ComboBox>(main, "sgIntervalDDL").SelectedItem = TypeTimePeriod.Monthly;
                // Adding the network's campuses and grouping by month gives one point: 10 + 15 +
                // 12 + 5 = 42, with the 8 outside the range. The scale top fixes the y axis at
                // 100.
                Assert.Equal(new[] { 42.0 }, Points(main, "Sales").ConvertAll(p => p.Y));
                Assert.Equal(100, pane.YAxis.Scale.Max);

                Control<CheckBox>(main, "sgShowLblCB").Checked = true;
                // Value labels are text objects clipped to the chart area, here the single 42.
                Assert.Equal("42", ((TextObj)pane.GraphObjList[0]).Text);
                Assert.True(((TextObj)pane.GraphObjList[0]).IsClippedToChartRect);
                Ui.Click(main, "sgSaveBtn_Click");
                // The save must write a non-empty file at the name held by sgSaveDialog, which is
                // then removed.
                string saved = Control<SaveFileDialog>(main, "sgSaveDialog").FileName;
                Assert.True(new FileInfo(saved).Length > 0);
                File.Delete(saved);

                // The default printer (.ci/run's PDF printer) writes each printed page to ~/PDF.
                Ui.Click(main, "sgPrintBtn_Click");
                // Print all must leave the on-screen graph as it was. Together with the single
                // print, it must add three files to the PDF folder, counted against those there
                // before the test.
                Ui.Click(main, "sgPrintAllBtn_Click");
                Assert.Equal(new[] { 42.0 }, Points(main, "Sales").ConvertAll(p => p.Y));
            });
            Ui.WaitFor(() => Directory.Exists(pdfs) && Directory.GetFiles(pdfs).Length >= printed + 3);
            Assert.Equal(printed + 3, Directory.GetFiles(pdfs).Length);
        }

        [Fact]
        public void OverlayGraphDrawsAndRemovesLinesInTheirColours()
        {
            Campus campus = Store.NewStatFile();
            NewStatDefinition sales = Store.NewStat(campus, "Sales"), visits = Store.NewStat(campus, "Visits");
            Store.NewValue(sales, campus, Store.Week(1), 10, TypeStatStatus.Reported, Store.Week(1));
            Store.NewValue(visits, campus, Store.Week(2), 3, TypeStatStatus.Reported, Store.Week(2));
            Ui.Run(() =>
            {
                MainForm main = ShowMain();
                GraphPane pane = Control<ZedGraphControl>(main, "mgZedGraph").GraphPane;
                // Sales over weeks 1 to 2 is added in green, then Visits over week 2 alone with
                // its own scale top of 5.
                Control<DateTimePicker>(main, "mgStartDP").Value = Store.Week(1);
                Control<DateTimePicker>(main, "mgFinishDP").Value = Store.Week(2);
                Control<ComboBox>(main, "mgStatDDL").SelectedItem = sales;
                Control<Owf.Controls.Office2007ColorPicker>(main, "mgColorPicker").Color = System.Drawing.Color.Green;
                Ui.Click(main, "mgAddBtn_Click");
                Control<DateTimePicker>(main, "mgStartDP").Value = Store.Week(2);
                Control<ComboBox>(main, "mgStatDDL").SelectedItem = visits;
                Control<NumericTextBox>(main, "mgScaleTop").Text = "5";
                Ui.Click(main, "mgAddBtn_Click");

                // With separate axes and date scales, Visits gets a second y axis ending at 5. Its
                // x is measured from its own start, so its week 2 value sits at 0.
                Assert.Equal(System.Drawing.Color.Green, pane.CurveList[0].Color);
                Assert.Equal(1, pane.CurveList[1].YAxisIndex);
                Assert.Equal(5, pane.YAxisList[1].Scale.Max);
                Assert.Equal(0, pane.CurveList[1].Points[0].X);

                // Sharing one axis and one date scale puts Visits on the first axis, which must
                // reach Sales' 10, and plots Visits at week 2's XDate.
                Control<CheckBox>(main, "mgSameAxisCB").Checked = true;
                Control<CheckBox>(main, "mgSameDateScaleCB").Checked = true;
                Assert.Equal(0, pane.CurveList[1].YAxisIndex);
                Assert.True(pane.YAxisList[0].Scale.Max >= 10);
                Assert.Equal(XDate.DateTimeToXLDate(Store.Week(2)), pane.CurveList[1].Points[0].X);

                Panel list = Control<Panel>(main, "mgStatRpt");
                Assert.Equal(2, list.Controls.Count);
                // Raising OnClick on the first row's remove button drops the Sales curve at once.
                // The row itself is checked only after DoEvents lets posted messages run.
                Ui.Call(list.Controls[0].Controls["mgRemoveBtn"], "OnClick", EventArgs.Empty);
                Assert.Equal("Visits", Assert.Single(pane.CurveList).Label.Text);
                Application.DoEvents();
                Assert.Equal("Visits", ((Control)Assert.Single(list.Controls)).Controls["mgStatRptLbl"].Text);
            });
        }

        [Fact]
        public void ExportCopiesTheUsersCompanyDataToANewStatFile()
        {
            Campus campus = Store.NewStatFile();
            NewStatDefinition sales = Store.NewStat(campus, "Sales");
            Store.NewValue(sales, campus, Store.Week(1), 10, TypeStatStatus.Reported, Store.Week(1));
            StatGroup group = new StatGroup { GroupName = "Main", CampusID = campus.CampusID, PersonID = CurrentUser.User.DelphiAssociateID };
            group.IncludedStats = new CollectionBase<NewStatDefinition> { sales };
            group.Save(CurrentUser.User);
            // Data for the export: a week 1 sales value of 10, a group holding Sales, and a custom
            // period named Spring.
            new CustomViewingPeriod { PeriodName = "Spring", CampusID = campus.CampusID, StartDate = Store.Week(1), EndDate = Store.Week(5) }.Save(CurrentUser.User);
            string path = Store.NewPath("export.stt");
            bool created = false;
            Ui.Run(() =>
            {
                // Built with true, NewFile needs only a location to create the file and raise
                // FileCreated.
                NewFile f = new NewFile(true);
                f.FileCreated += (s, e) => created = true;
                f.Show();
                Control<TextBox>(f, "nfLocationTB").Text = path;
                Ui.Click(f, "nfCreateBtn_Click");
            });
            Assert.True(created);
            // After the export, SLDB names the new file, user ann exists, and the week count,
            // value, group and period match the source campus.
            Assert.Equal(path, Constants.GetSetting("SLDB"));
            Assert.NotNull(Delphi.Models.People.DelphiAssociate.GetByUserName("ann"));
            Assert.Equal(campus.AllWeDates.Count, CurrentUser.SelectedCampus.AllWeDates.Count);
            Assert.Equal(10m, sales.GetMostValidHistoryForDate(campus, Store.Week(1)).EnteredValue);
            Assert.Equal(new[] { "Sales" }, Assert.Single(CurrentUser.User.AvailableStatGroups(campus)).IncludedStats.ConvertAll(s => s.StatName));
            Assert.Equal("Spring", Assert.Single(CurrentUser.User.AvailableStatViewingPeriods(campus)).PeriodName);
        }
    }
}
