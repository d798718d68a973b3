/*
 * Collects a destination path, user name and password, then builds a new stat file from the sync
 * server. The create handler validates the fields, fetches the person data, creates the file
 * through SQLiteAPI, makes the first downloaded person the current user, and then saves campuses
 * followed, for each campus, by week endings, viewing periods, stat definitions, per-stat values,
 * groups and group stats. Every reply is a string decompressed into a DataTable; an empty reply,
 * which SyncServerAPI returns when reading or parsing the response fails, skips that step. A
 * ProgressForm tracks the steps, and success raises FileCreated and closes the form.
 */
namespace StatProgram
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Delphi.Configuration;
    using Delphi.Models.Campuses;
    using Delphi.Models.External;
    using Delphi.Models.People;
    using Delphi.Models.Stats;
    using Delphi.Models.Times;
    using Delphi.Models.Collections;

    /// <summary>
    /// Allows user to download a stat file from the server.
    /// </summary>
    public class DownloadFile : Form
    {
        /// <summary>
        /// Configured each time the browse button is clicked; its chosen FileName becomes the
        /// destination path.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog nfSaveDialog;
        /// <summary>
        /// Destination path of the new stat file; the create handler requires it to be non-blank
        /// and not yet present on disk.
        /// </summary>
        private System.Windows.Forms.TextBox nfLocationTB;
        private System.Windows.Forms.Button nfCreateBtn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Sent with every server request and also passed to SQLiteAPI.CreateStatFile when the file
        /// is made.
        /// </summary>
        private System.Windows.Forms.TextBox nfPasswordTB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nfUsernameTB;
        private System.Windows.Forms.TextBox nfServerTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button nfSaveDlgBtn;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        IContainer components = null;

        /// <summary>
        /// Builds the controls only; the stat file is created once the download button is clicked.
        /// </summary>
        public DownloadFile()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fires when a new stat file has been created successfully.
        /// </summary>
        public event EventHandler FileCreated;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True to dispose of any managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // base.Dispose disposes the child controls added to Controls, so they need no separate
            // release here.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer generated method.
        /// </summary>
        private void InitializeComponent()
        {
            this.nfSaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.nfLocationTB = new System.Windows.Forms.TextBox();
            this.nfCreateBtn = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nfPasswordTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nfUsernameTB = new System.Windows.Forms.TextBox();
            this.nfServerTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nfSaveDlgBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nfLocationTB
            // 
            this.nfLocationTB.Location = new System.Drawing.Point(64, 12);
            this.nfLocationTB.Name = "nfLocationTB";
            this.nfLocationTB.Size = new System.Drawing.Size(234, 20);
            this.nfLocationTB.TabIndex = 4;
            // 
            // nfCreateBtn
            // 
            this.nfCreateBtn.Location = new System.Drawing.Point(272, 133);
            this.nfCreateBtn.Name = "nfCreateBtn";
            this.nfCreateBtn.Size = new System.Drawing.Size(75, 23);
            this.nfCreateBtn.TabIndex = 6;
            this.nfCreateBtn.Text = "Download File";
            this.nfCreateBtn.UseVisualStyleBackColor = true;
            this.nfCreateBtn.Click += new System.EventHandler(this.nfCreateBtn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Stat File";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(196, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Password";
            // 
            // nfPasswordTB
            // 
            this.nfPasswordTB.Location = new System.Drawing.Point(258, 84);
            this.nfPasswordTB.Name = "nfPasswordTB";
            this.nfPasswordTB.PasswordChar = '*';
            this.nfPasswordTB.Size = new System.Drawing.Size(95, 20);
            this.nfPasswordTB.TabIndex = 12;
            this.nfPasswordTB.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Username";
            // 
            // nfUsernameTB
            // 
            this.nfUsernameTB.Location = new System.Drawing.Point(80, 84);
            this.nfUsernameTB.Name = "nfUsernameTB";
            this.nfUsernameTB.Size = new System.Drawing.Size(95, 20);
            this.nfUsernameTB.TabIndex = 10;
            // 
            // nfServerTB
            // 
            this.nfServerTB.Location = new System.Drawing.Point(13, 58);
            this.nfServerTB.Name = "nfServerTB";
            this.nfServerTB.Size = new System.Drawing.Size(339, 20);
            this.nfServerTB.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Server Address (https://)";
            // 
            // nfSaveDlgBtn
            // 
            this.nfSaveDlgBtn.Location = new System.Drawing.Point(312, 10);
            this.nfSaveDlgBtn.Name = "nfSaveDlgBtn";
            this.nfSaveDlgBtn.Size = new System.Drawing.Size(37, 23);
            this.nfSaveDlgBtn.TabIndex = 16;
            this.nfSaveDlgBtn.Text = "...";
            this.nfSaveDlgBtn.UseVisualStyleBackColor = true;
            this.nfSaveDlgBtn.Click += new System.EventHandler(this.nfSaveDlgBtn_Click);
            // 
            // DownloadFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 168);
            this.Controls.Add(this.nfServerTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nfSaveDlgBtn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nfPasswordTB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nfUsernameTB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nfCreateBtn);
            this.Controls.Add(this.nfLocationTB);
            this.Name = "DownloadFile";
            this.Text = "Create New Stat File";
            this.Load += new System.EventHandler(this.DownloadFile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// This function occurs where a user has pressed the create button
        /// to create a new database file. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nfCreateBtn_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure: location, user name, password,
            // then existing file. Blank means empty after trimming, so spaces alone fail, though
            // the password is still sent untrimmed.
            if (this.nfLocationTB.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Please choose a file location", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.nfUsernameTB.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Please enter a user name", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.nfPasswordTB.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Please enter a password", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (File.Exists(this.nfLocationTB.Text))
            {
                // An existing file is refused rather than overwritten, even if the save dialog
                // already asked whether to overwrite it.
                MessageBox.Show("File already exists. Please choose a different destination.", 
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The progress form is shown modelessly, so this handler keeps running on the UI
                // thread while it is visible.
                ProgressForm pf = new ProgressForm();

                pf.SetValue(0, "Downloading User Information...");
                pf.Show();

                // The person data is fetched before any file is created, so an empty reply, which
                // is what the call returns when reading or parsing the response fails, leaves
                // nothing on disk and ends in the failure message.
                string tmp = DownloadData("DownloadPerson");

                // Set only on the path that raises FileCreated; every other outcome ends in the
                // error message after the progress form closes.
                bool created = false;
                if (!string.IsNullOrEmpty(tmp))
                {
                    // First load the associates
                    CollectionBase<DelphiAssociate> associates =
                        new CollectionBase<DelphiAssociate>(SQLiteAPI.DecompressDataSetToTable(tmp));

                    // Verify that we have data
                    if (associates.Count > 0)
                    {
                        // Create the database, keeping the store and user it replaces
                        string lastFile = Constants.GetSetting("SLDB"), lastMode = Constants.GetSetting("SL");
                        DelphiAssociate lastUser = CurrentUser.User;
                        // After this point the file exists; only an empty campus reply deletes it
                        // again and restores the values kept above.
                        SQLiteAPI.CreateStatFile(this.nfPasswordTB.Text, this.nfLocationTB.Text);

                        // The first row of the person reply becomes the current user, and every
                        // later Save call passes this user.
                        CurrentUser.User = associates[0];

                        // First save the current user
                        CurrentUser.User.DefiniteAddWithoutRoles(CurrentUser.User);

                        pf.AddValue(10, "Downloading Company Information...");
                        // The campus request calls SyncServerAPI directly with Guid.Empty, so no
                        // campusid field is sent.
                        tmp = SyncServerAPI.GetDataFromWebService(this.nfUsernameTB.Text, this.nfPasswordTB.Text, Guid.Empty, "DownloadCampuses");

                        // Verify that we have data
                        if (!string.IsNullOrEmpty(tmp))
                        {
                            DataTable tempTable = SQLiteAPI.DecompressDataSetToTable(tmp);

                            // A null table skips every campus step, including the selected-campus
                            // assignment, yet the file still counts as created.
                            if (null != tempTable)
                            {
                                CollectionBase<Campus> campuses = new CollectionBase<Campus>(tempTable);

                                // If saving the campuses fails, no per-campus data is fetched, yet
                                // the selected campus is still set and the file still counts as
                                // created.
                                if (campuses.Save(CurrentUser.User, true))
                                {
                                    // Each campus advances the bar by five steps: week endings,
                                    // viewing periods, stat definitions, entered values and
                                    // groups. Together they share the 90 points left after the
                                    // first 10. The division is on integers, so 3 campuses give
                                    // 90 / 15 = 6 per step, and 7 campuses give 90 / 35 = 2.
                                    decimal inc = 90 / (5 * campuses.Count);

                                    // Next get the dates
                                    foreach (Campus tempCampus in campuses)
                                    {
                                        // Download week dates
                                        pf.AddValue(inc, "Downloading Week Endings...");
                                        // Each campus request carries that campus's CampusID as
                                        // the campusid field; empty replies are skipped and the
                                        // loop moves on to the next step.
                                        tmp = DownloadData("DownloadWeDatesForCampus", tempCampus);

                                        // Verify that we have data
                                        if (!string.IsNullOrEmpty(tmp))
                                        {
                                            tempTable = SQLiteAPI.DecompressDataSetToTable(tmp);

                                            if (null != tempTable)
                                            {
                                                CollectionBase<WEDate> weDates = new CollectionBase<WEDate>(tempTable);
                                                // The result of saving the week endings is ignored,
                                                // unlike the campus, stat and group saves, which
                                                // gate later steps.
                                                weDates.Save(CurrentUser.User, true);
                                            }
                                        }

                                        // Download viewing periods
                                        pf.AddValue(inc, "Downloading Viewing Periods...");
                                        tmp = DownloadData("DownloadViewingPeriods", tempCampus);

                                        // Verify we have data
                                        if (!string.IsNullOrEmpty(tmp))
                                        {
                                            tempTable = SQLiteAPI.DecompressDataSetToTable(tmp);

                                            if (null != tempTable)
                                            {
                                                CollectionBase<CustomViewingPeriod> cvp = new CollectionBase<CustomViewingPeriod>(tempTable);
                                                cvp.Save(CurrentUser.User, true);
                                            }
                                        }

                                        // Download stats
                                        pf.AddValue(inc, "Downloading Stat Definitions...");
                                        tmp = DownloadData("DownloadStatDefs", tempCampus);

                                        // Verify that we have data
                                        if (!string.IsNullOrEmpty(tmp))
                                        {
                                            tempTable = SQLiteAPI.DecompressDataSetToTable(tmp);

                                            if (null != tempTable)
                                            {
                                                CollectionBase<NewStatDefinition> stats = new CollectionBase<NewStatDefinition>(tempTable);

                                                // A failed stat save skips both the value downloads
                                                // and the group steps for this campus, along with
                                                // their two progress increments.
                                                if (stats.Save(CurrentUser.User))
                                                {
                                                    // Download our History
                                                    pf.AddValue(inc, "Downloading Entered Values...");

                                                    // One request per stat definition, sending both
                                                    // campus and stat IDs; the bar does not move inside
                                                    // this loop, so a campus with many stats holds the
                                                    // bar in one place until the groups step.
                                                    foreach (NewStatDefinition tempStat in stats)
                                                    {
                                                        tmp = DownloadData("DownloadStatValuesForStat", tempCampus, tempStat);

                                                        // Verify that we have data
                                                        if (!string.IsNullOrEmpty(tmp))
                                                        {
                                                            tempTable = SQLiteAPI.DecompressDataSetToTable(tmp);

                                                            if (null != tempTable)
                                                            {
                                                                CollectionBase<NewStatHistory> histories = new CollectionBase<NewStatHistory>(tempTable);
                                                                histories.Save(CurrentUser.User, true);
                                                            }
                                                        }
                                                    }

                                                    // This is the fifth increment for the campus;
                                                    // because inc comes from integer division the bar
                                                    // can end short of 100, e.g. 7 campuses add 35 × 2 =
                                                    // 70 to the first 10, ending at 80.
                                                    pf.AddValue(inc, "Downloading Stat Groups...");
                                                    tmp = DownloadData("DownloadGroups", tempCampus);
                                                    // Verify that we have data
                                                    if (!string.IsNullOrEmpty(tmp))
                                                    {
                                                        tempTable = SQLiteAPI.DecompressDataSetToTable(tmp);

                                                        if (null != tempTable)
                                                        {
                                                            CollectionBase<StatGroup> groups = new CollectionBase<StatGroup>(tempTable);

                                                            if (groups.Save(CurrentUser.User))
                                                            {
                                                                // Group-stat rows are requested only after the
                                                                // groups saved; the Save result for the group stats
                                                                // is not checked.
                                                                tmp = DownloadData("DownloadGroupStats", tempCampus);

                                                                // Verify that we have data
                                                                if (!string.IsNullOrEmpty(tmp))
                                                                {
                                                                    tempTable = SQLiteAPI.DecompressDataSetToTable(tmp);

                                                                    if (null != tempTable)
                                                                    {
                                                                        CollectionBase<GroupStat> groupStats = new CollectionBase<GroupStat>(tempTable);
                                                                        groupStats.Save(CurrentUser.User);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Set the selected campus on the current user
                                CurrentUser.SelectedCampus = CurrentUser.User.ViewingCampus;
                            }

                            // The event is raised and the form closed whenever the campus reply
                            // held data, even if it could not be read.
                            created = true;
                            // Listeners run before Close, while the form and its text boxes are
                            // still available.
                            if (null != this.FileCreated)
                            {
                                this.FileCreated.Invoke(this, new EventArgs());
                            }

                            // The progress form is not closed here; the close below follows this
                            // whole branch, so it still runs after the download form closes.
                            this.Close();
                        }
                        else
                        {
                            // A file without its company is of no use: it goes, and the store and user
                            // before it come back, so that the download can be tried again.
                            File.Delete(this.nfLocationTB.Text);
                            Constants.SetSetting("SLDB", lastFile);
                            Constants.SetSetting("SL", lastMode);
                            CurrentUser.User = lastUser;
                        }
                    }
                }

                // Reached on every path, including after the download form itself has closed.
                pf.Close();
                // Any path that did not raise FileCreated reaches here: an empty person reply, no
                // associates, or an empty campus reply.
                if (!created)
                {
                    MessageBox.Show("The download failed. Please check the user name and password and that the server can be reached.",
                        "Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Attempts to download data from the sync server using the supplied username, 
        /// password, and function name.
        /// </summary>
        /// <param name="functionName"></param>
        /// <returns></returns>
        private string DownloadData(string functionName)
        {
            // Sends only the credentials, so the server receives u and p with no campusid, statID
            // or sdate fields.
            return SyncServerAPI.GetDataFromWebService(this.nfUsernameTB.Text,
                this.nfPasswordTB.Text, functionName);
        }

        /// <summary>
        /// Attempts to download data from the sync server using the supplied username, 
        /// password, campus and function name.
        /// </summary>
        /// <param name="tempCampus"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        private string DownloadData(string functionName, Campus tempCampus)
        {
            // Adds the campus's CampusID; GetDataFromWebService would leave out an empty Guid
            // rather than send it.
            return SyncServerAPI.GetDataFromWebService(this.nfUsernameTB.Text,
                this.nfPasswordTB.Text, tempCampus.CampusID, functionName);
        }

        /// <summary>
        /// Attempts to download data from the sync server using the supplied username, 
        /// password, campus, stat and function name.
        /// </summary>
        /// <param name="tempCampus"></param>
        /// <param name="tempStat"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        private string DownloadData(string functionName, Campus tempCampus, NewStatDefinition tempStat)
        {
            // Used for the per-stat value requests; the two IDs go as the statID and campusid
            // fields.
            return SyncServerAPI.GetDataFromWebService(this.nfUsernameTB.Text, 
                this.nfPasswordTB.Text, tempCampus.CampusID, tempStat.StatDefinitionID, 
                functionName);
        }

        private void DownloadFile_Load(object sender, EventArgs e)
        {
            // Shows the SyncServer setting, which CommunicateWithWebService also reads to build
            // each request URL from the function name.
            this.nfServerTB.Text = Constants.GetSetting("SyncServer");
        }

        private void nfSaveDlgBtn_Click(object sender, EventArgs e)
        {
            this.nfSaveDialog.OverwritePrompt = true;
            this.nfSaveDialog.CheckPathExists = true;
            this.nfSaveDialog.AddExtension = true;
            this.nfSaveDialog.AutoUpgradeEnabled = true;
            // Names typed without an extension get .stt appended because AddExtension is on.
            this.nfSaveDialog.DefaultExt = ".stt";
            // Cancelling still copies FileName into the box; on a first cancel that is empty,
            // which the create handler rejects as blank.
            this.nfSaveDialog.ShowDialog();
            this.nfLocationTB.Text = this.nfSaveDialog.FileName;
        }
    }
}
