/*
 * A dialog that creates a new password-protected stat file, either from a username, company name
 * and week-ending day and time typed in, or by copying everything the signed-in user can reach.
 * Setup fills the week-ending day list and, in export mode, fills and locks the identity and
 * week-ending fields from CurrentUser. The Create button checks the destination and a chosen day,
 * then either builds a fresh user and campus or runs ExportCurrentToStatFile. Both paths and the
 * import path end by raising FileCreated and closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace StatProgram
{
    public class NewFile : Form
    {
        public NewFile()
        {
            this.Setup();
        }
        /// <summary>
        /// Sets loadFromCurrent to true before Setup runs, so the form opens in export mode
        /// whatever argument is passed.
        /// </summary>
        public NewFile(bool loadFromCurrentConnection)
        {
            this.loadFromCurrent = true;
            this.Setup();
        }

        /// <summary>
        /// InitializeComponent must run first because the lines after it use the controls it
        /// creates.
        /// </summary>
        private void Setup()
        {
            this.InitializeComponent();
            // The items are DayOfWeek values rather than strings, so SelectedItem can be set from
            // a DateTime's DayOfWeek and compared against one later.
            weDayDDL.Items.Add(DayOfWeek.Sunday);
            weDayDDL.Items.Add(DayOfWeek.Monday);
            weDayDDL.Items.Add(DayOfWeek.Tuesday);
            weDayDDL.Items.Add(DayOfWeek.Wednesday);
            weDayDDL.Items.Add(DayOfWeek.Thursday);
            weDayDDL.Items.Add(DayOfWeek.Friday);
            weDayDDL.Items.Add(DayOfWeek.Saturday);

            if(this.loadFromCurrent)
            {
                nfImportBtn.Visible = false;
                nfUsernameTB.Text = CurrentUser.User.UserName;
                nfUsernameTB.Enabled = false;
                nfCompanyTB.Text = CurrentUser.SelectedCampus.CampusName;
                nfCompanyTB.Enabled = false;
                // The current campus's week-ending date picks the day and time shown. Filling
                // weDayDDL here also lets the null-selection check in nfCreateBtn_Click pass for
                // export.
                DateTime wetime = CurrentUser.SelectedCampus.GetWEDate(CurrentUser.SelectedCampus.Now);
                weDayDDL.SelectedItem = wetime.DayOfWeek;
                weDayDDL.Enabled = false;
                weTimeDP.Value = wetime;
                weTimeDP.Enabled = false;
            }
        }

        private void nfCreateBtn_Click(object sender, EventArgs e)
        {
            // Refuses any path that already exists, even if the save dialog's overwrite prompt was
            // accepted.
            if (System.IO.File.Exists(nfLocationTB.Text))
                MessageBox.Show("File already exists. Please choose a different destination.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (null == weDayDDL.SelectedItem)
                MessageBox.Show("Please choose the day the week ends", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                if (this.loadFromCurrent)
                {
                    this.ExportCurrentToStatFile();
                }
                else
                {
                    // The file is created before the user and campus are saved.
                    Delphi.Models.External.SQLiteAPI.CreateStatFile(nfPasswordTB.Text, nfLocationTB.Text);
                    Delphi.Models.People.DelphiAssociate user = new Delphi.Models.People.DelphiAssociate();
                    user.First = nfUsernameTB.Text;
                    user.Password = nfPasswordTB.Text;
                    user.UserName = nfUsernameTB.Text;
                    // The user is saved first because campus.Save below receives it.
                    user.Save(user);

                    Delphi.Models.Campuses.Campus campus = new Delphi.Models.Campuses.Campus();
                    campus.CampusName = nfCompanyTB.Text;
                    DateTime wetime = campus.Now;
                    // Steps back one day at a time from the campus's current time to the latest
                    // day matching the chosen weekday. For example, a Wednesday with Sunday chosen
                    // steps back three days, and a day that already matches stays unchanged.
                    while (!wetime.DayOfWeek.Equals(weDayDDL.SelectedItem))
                        wetime = wetime.AddDays(-1);

                    campus.Save(user);
                    // Combines that date with the time picked in weTimeDP to form the first
                    // week-ending date.
                    campus.AddWeDatesAfterDate(Delphi.Tools.DateTools.CombineDateTimes(wetime, weTimeDP.Value));

                    // The user is saved a second time so that it records the campus just saved.
                    user.ViewingCampus = campus;
                    user.Save(user);
                }
                // The event is raised before Close, while handlers can still read this form.
                this.FireFileCreatedEvent(sender, e);
                this.Close();
            }
        }

        /// <summary>
        /// Collects every related record for all of the user's network campuses into flat
        /// collections, then creates the file and saves them into it. A ProgressForm reports each
        /// step.
        /// </summary>
        private void ExportCurrentToStatFile()
        {
            ProgressForm pf = new ProgressForm();
            pf.SetValue(0, "Collecting Campus Information...");
            pf.Show();
            Delphi.Models.Campuses.Collections.CampusCollection userCampuses = CurrentUser.User.NetworkCampuses;

            Delphi.Models.Collections.CollectionBase<Delphi.Models.Times.WEDate> allWEDates = new Delphi.Models.Collections.CollectionBase<Delphi.Models.Times.WEDate>();
            Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.StatGroup> allStatGroups = new Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.StatGroup>();
            Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.GroupStat> allGroupStats = new Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.GroupStat>();
            Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.CustomViewingPeriod> allCViewers = new Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.CustomViewingPeriod>();
            Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.NewStatDefinition> allStatDefs = new Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.NewStatDefinition>();
            Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.NewStatHistory> allStatHist = new Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.NewStatHistory>();

            // This is integer division done before the result is stored as a decimal. For example,
            // 4 campuses give 2, and each campus moves the bar forward five times.
            decimal chunk = 10 / userCampuses.Count;
            foreach (Delphi.Models.Campuses.Campus c in userCampuses)
            {
                pf.AddValue(chunk, "Collecting Week Endings...");
                allWEDates.AddCollection(c.AllWeDates);

                pf.AddValue(chunk, "Collecting Viewing Periods...");
                allCViewers.AddCollection(CurrentUser.User.AvailableStatViewingPeriods(c));

                pf.AddValue(chunk, "Collecting Stat Definitions...");
                Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.NewStatDefinition> statdefs = c.StatDefinitions;
                allStatDefs.AddCollection(statdefs);

                pf.AddValue(chunk, "Collecting Entered Values...");
                // Entered values are gathered one stat definition at a time, for this campus only.
                foreach (Delphi.Models.Stats.NewStatDefinition nsd in statdefs)
                    allStatHist.AddCollection(nsd.HistoryForCampus(c));

                pf.AddValue(chunk, "Collecting Stat Groups...");
                Delphi.Models.Collections.CollectionBase<Delphi.Models.Stats.StatGroup> sgroups = CurrentUser.User.AvailableStatGroups(c);
                allStatGroups.AddCollection(sgroups);
                foreach (Delphi.Models.Stats.StatGroup sg in sgroups)
                    allGroupStats.AddCollection(sg.GroupStatConnectors);
            }
            // The file is created only after all collection has finished.
            Delphi.Models.External.SQLiteAPI.CreateStatFile(nfPasswordTB.Text, nfLocationTB.Text);
            // A new salt is assigned before the password from the form is set on the current user.
            CurrentUser.User.PasswordSalt = Guid.NewGuid().ToString();
            CurrentUser.User.Password = nfPasswordTB.Text;
            CurrentUser.User.DefiniteAddWithoutRoles(CurrentUser.User);

            // Each save below receives the current user and true, in a fixed order from campuses
            // through to stat values.
            pf.AddValue(10, "Saving Campus Data...");
            userCampuses.Save(CurrentUser.User, true);

            pf.AddValue(10, "Saving Week-ending Data...");
            allWEDates.Save(CurrentUser.User, true);

            pf.AddValue(10, "Saving Stat Definitions...");
            allStatDefs.Save(CurrentUser.User, true);

            pf.AddValue(10, "Saving Custom Time Periods...");
            allCViewers.Save(CurrentUser.User, true);

            pf.AddValue(10, "Saving Stat Groups...");
            allStatGroups.Save(CurrentUser.User, true);
            allGroupStats.Save(CurrentUser.User, true);

            pf.AddValue(10, "Saving Stat Values...");
            allStatHist.Save(CurrentUser.User, true);

            pf.SetValue(100, "Complete");
            pf.Close();
        }

        private void nfSaveDlgBtn_Click(object sender, EventArgs e)
        {
            // With AddExtension on, .stt is appended when the typed name has no extension.
            // Whatever FileName holds after the dialog closes is copied into the location box.
            nfSaveDialog.OverwritePrompt = true;
            nfSaveDialog.CheckPathExists = true;
            nfSaveDialog.AddExtension = true;
            nfSaveDialog.AutoUpgradeEnabled = true;
            nfSaveDialog.DefaultExt = ".stt";
            nfSaveDialog.ShowDialog();
            nfLocationTB.Text = nfSaveDialog.FileName;
        }

        /// <summary>
        /// Hides this form while a DownloadFile dialog runs modally. That dialog's FileCreated is
        /// forwarded to this form's own event, and this form closes afterwards.
        /// </summary>
        private void nfImportBtn_Click(object sender, EventArgs e)
        {
            this.Hide();
            DownloadFile df = new DownloadFile();
            df.FileCreated += new EventHandler(this.FireFileCreatedEvent);
            df.ShowDialog();
            this.Close();
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. The Create button is the AcceptButton, and the window stays on
        /// top.
        /// </summary>
        private void InitializeComponent()
        {
            this.nfSaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.nfLocationTB = new System.Windows.Forms.TextBox();
            this.nfSaveDlgBtn = new System.Windows.Forms.Button();
            this.nfCreateBtn = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nfPasswordTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nfUsernameTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nfCompanyTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.weDayDDL = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.weTimeDP = new System.Windows.Forms.DateTimePicker();
            this.nfImportBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nfLocationTB
            // 
            this.nfLocationTB.Location = new System.Drawing.Point(64, 12);
            this.nfLocationTB.Name = "nfLocationTB";
            this.nfLocationTB.Size = new System.Drawing.Size(240, 20);
            this.nfLocationTB.TabIndex = 4;
            // 
            // nfSaveDlgBtn
            // 
            this.nfSaveDlgBtn.Location = new System.Drawing.Point(310, 10);
            this.nfSaveDlgBtn.Name = "nfSaveDlgBtn";
            this.nfSaveDlgBtn.Size = new System.Drawing.Size(37, 23);
            this.nfSaveDlgBtn.TabIndex = 5;
            this.nfSaveDlgBtn.Text = "...";
            this.nfSaveDlgBtn.UseVisualStyleBackColor = true;
            this.nfSaveDlgBtn.Click += new System.EventHandler(this.nfSaveDlgBtn_Click);
            // 
            // nfCreateBtn
            // 
            this.nfCreateBtn.Location = new System.Drawing.Point(272, 137);
            this.nfCreateBtn.Name = "nfCreateBtn";
            this.nfCreateBtn.Size = new System.Drawing.Size(75, 23);
            this.nfCreateBtn.TabIndex = 6;
            this.nfCreateBtn.Text = "Create File";
            this.nfCreateBtn.UseVisualStyleBackColor = true;
            this.nfCreateBtn.Click += new System.EventHandler(this.nfCreateBtn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Stat File";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Password";
            // 
            // nfPasswordTB
            // 
            this.nfPasswordTB.Enabled = false;
            this.nfPasswordTB.Location = new System.Drawing.Point(252, 92);
            this.nfPasswordTB.Name = "nfPasswordTB";
            this.nfPasswordTB.PasswordChar = '*';
            this.nfPasswordTB.Size = new System.Drawing.Size(95, 20);
            this.nfPasswordTB.TabIndex = 12;
            this.nfPasswordTB.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Username";
            // 
            // nfUsernameTB
            // 
            this.nfUsernameTB.Location = new System.Drawing.Point(74, 92);
            this.nfUsernameTB.Name = "nfUsernameTB";
            this.nfUsernameTB.Size = new System.Drawing.Size(95, 20);
            this.nfUsernameTB.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Company Name";
            // 
            // nfCompanyTB
            // 
            this.nfCompanyTB.Location = new System.Drawing.Point(87, 38);
            this.nfCompanyTB.Name = "nfCompanyTB";
            this.nfCompanyTB.Size = new System.Drawing.Size(260, 20);
            this.nfCompanyTB.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Week Ending";
            // 
            // weDayDDL
            // 
            this.weDayDDL.FormattingEnabled = true;
            this.weDayDDL.Location = new System.Drawing.Point(87, 66);
            this.weDayDDL.Name = "weDayDDL";
            this.weDayDDL.Size = new System.Drawing.Size(121, 21);
            this.weDayDDL.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(214, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Time";
            // 
            // weTimeDP
            // 
            this.weTimeDP.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.weTimeDP.Location = new System.Drawing.Point(252, 66);
            this.weTimeDP.Name = "weTimeDP";
            this.weTimeDP.Size = new System.Drawing.Size(95, 20);
            this.weTimeDP.TabIndex = 19;
            // 
            // nfImportBtn
            // 
            this.nfImportBtn.Location = new System.Drawing.Point(11, 137);
            this.nfImportBtn.Name = "nfImportBtn";
            this.nfImportBtn.Size = new System.Drawing.Size(156, 23);
            this.nfImportBtn.TabIndex = 20;
            this.nfImportBtn.Text = "Import Data From Server";
            this.nfImportBtn.UseVisualStyleBackColor = true;
            this.nfImportBtn.Click += new System.EventHandler(this.nfImportBtn_Click);
            // 
            // NewFile
            // 
            this.AcceptButton = this.nfCreateBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 172);
            this.Controls.Add(this.nfImportBtn);
            this.Controls.Add(this.weTimeDP);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.weDayDDL);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nfCompanyTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nfPasswordTB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nfUsernameTB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nfCreateBtn);
            this.Controls.Add(this.nfSaveDlgBtn);
            this.Controls.Add(this.nfLocationTB);
            this.MaximizeBox = false;
            this.Name = "NewFile";
            this.Text = "Create New Stat File";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public event EventHandler FileCreated;

        /// <summary>
        /// Raises FileCreated only when it has subscribers. It always passes this form and new
        /// EventArgs rather than the incoming sender and arguments.
        /// </summary>
        private void FireFileCreatedEvent(object sender, EventArgs e)
        {
            if (null != this.FileCreated)
                this.FileCreated(this, new EventArgs());
        }

        private IContainer components = null;

        private SaveFileDialog nfSaveDialog;
        private TextBox nfLocationTB;
        private Button nfSaveDlgBtn;
        private Button nfCreateBtn;
        /// <summary>
        /// Chooses between exporting the current account and creating a file from the typed fields.
        /// Only the bool constructor sets it.
        /// </summary>
        private bool loadFromCurrent = false;
        private Label label4;
        private Label label2;
        private TextBox nfPasswordTB;
        private Label label1;
        private TextBox nfUsernameTB;
        private Label label3;
        private TextBox nfCompanyTB;
        private Label label5;
        private ComboBox weDayDDL;
        private Label label6;
        private DateTimePicker weTimeDP;
        private Button nfImportBtn;
    }
}
