/*
 * Syncs stat values with a server. On Sync it reads when the current stat file last synced, then
 * for each network campus of the user uploads the values entered since then and downloads the
 * server's values since then, saving them locally. A ProgressForm advances by half a campus's
 * share at each step. The start time is stored as the new last-sync time, and SyncFinished raised,
 * only when every step succeeds, so a failed sync leaves the stored time alone and the next try
 * covers the same range.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using Delphi.Configuration;
using Delphi.Models.Campuses;
using Delphi.Models.Collections;
using Delphi.Models.External;
using Delphi.Models.Stats;
namespace StatProgram {
    /// <summary>
    /// Sends the values entered since the last sync to the sync server and saves the values the
    /// server has had entered since then.
    /// </summary>
    public class SyncForm : Form {
        private Label label1;
        private TextBox sfServerTB;
        private Label label2;
        private TextBox sfUsernameTB;
        private Label label3;
        private TextBox sfPasswordTB;
        private Button sfSyncBtn;
        private Button sfCancelBtn;
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.sfServerTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sfUsernameTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.sfPasswordTB = new System.Windows.Forms.TextBox();
            this.sfSyncBtn = new System.Windows.Forms.Button();
            this.sfCancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Server Address (https://)";
            this.sfServerTB.Location = new System.Drawing.Point(11, 26);
            this.sfServerTB.Name = "sfServerTB";
            this.sfServerTB.ReadOnly = true;
            this.sfServerTB.Size = new System.Drawing.Size(339, 20);
            this.sfServerTB.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Username";
            this.sfUsernameTB.Location = new System.Drawing.Point(74, 55);
            this.sfUsernameTB.Name = "sfUsernameTB";
            this.sfUsernameTB.Size = new System.Drawing.Size(95, 20);
            this.sfUsernameTB.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 58);
            this.label3.Name = "label3";
            this.label3.Text = "Password";
            this.sfPasswordTB.Location = new System.Drawing.Point(255, 55);
            this.sfPasswordTB.Name = "sfPasswordTB";
            this.sfPasswordTB.PasswordChar = '*';
            this.sfPasswordTB.Size = new System.Drawing.Size(95, 20);
            this.sfPasswordTB.TabIndex = 3;
            this.sfPasswordTB.UseSystemPasswordChar = true;
            this.sfSyncBtn.Location = new System.Drawing.Point(275, 88);
            this.sfSyncBtn.Name = "sfSyncBtn";
            this.sfSyncBtn.Size = new System.Drawing.Size(75, 23);
            this.sfSyncBtn.TabIndex = 4;
            this.sfSyncBtn.Text = "Sync";
            this.sfSyncBtn.Click += new EventHandler(this.sfSyncBtn_Click);
            this.sfCancelBtn.Location = new System.Drawing.Point(11, 88);
            this.sfCancelBtn.Name = "sfCancelBtn";
            this.sfCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.sfCancelBtn.TabIndex = 5;
            this.sfCancelBtn.Text = "Cancel";
            this.sfCancelBtn.Click += new EventHandler(this.sfCancelBtn_Click);
            this.AcceptButton = this.sfSyncBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 120);
            this.Controls.AddRange(new Control[] { this.label1, this.sfServerTB, this.label2, this.sfUsernameTB, this.label3, this.sfPasswordTB,
                this.sfSyncBtn, this.sfCancelBtn });
            this.Name = "SyncForm";
            this.ShowInTaskbar = false;
            this.Text = "Sync Stat Values";
            this.Load += new EventHandler(this.SyncForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private IContainer components = null;
        public SyncForm() {
            this.InitializeComponent();
        }
        public event EventHandler SyncFinished;
        /// <summary>
        /// The setting that keeps when the current stat file last synced.
        /// </summary>
        private static string LastSyncSetting {
            // Keyed by the SLDB setting, so each of its values keeps its own last-sync time.
            get { return "LastSync:" + Constants.GetSetting("SLDB"); }
        }
        private void SyncForm_Load(object sender, EventArgs e) {
            // Only shown: requests read the SyncServer setting directly.
            this.sfServerTB.Text = Constants.GetSetting("SyncServer");
            // The user name is prefilled but can be changed; the password must always be typed.
            this.sfUsernameTB.Text = CurrentUser.User.UserName;
        }
        private void sfCancelBtn_Click(object sender, EventArgs e) {
            this.Close();
        }
        private void sfSyncBtn_Click(object sender, EventArgs e) {
            // Trim is used only for this check; Sync sends the text as typed.
            if (string.IsNullOrEmpty(this.sfUsernameTB.Text.Trim()) || string.IsNullOrEmpty(this.sfPasswordTB.Text.Trim())) {
                MessageBox.Show("Please enter a user name and password", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string last = Constants.GetSetting(LastSyncSetting);
            // Without a stored time, DateTime.MinValue makes the first sync cover every value. The
            // time is written in the round-trip "o" format and read back culture-independently.
            DateTime since = string.IsNullOrEmpty(last) ? DateTime.MinValue : DateTime.Parse(last, CultureInfo.InvariantCulture);
            // Taken before syncing, so values entered while the sync runs fall after the next
            // start point and go out on the next sync.
            DateTime started = DateTime.Now;
            ProgressForm pf = new ProgressForm();
            pf.SetValue(0, "Syncing...");
            pf.Show();
            bool synced;
            try {
                synced = this.Sync(since, pf);
            } catch (WebException) {
                synced = false;
            }
            // The progress window closes before any message box, so it does not stay on top of it.
            pf.Close();
            if (!synced) {
                MessageBox.Show("The sync failed. Please check the user name and password and that the server can be reached.", "Sync Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Constants.SetSetting(LastSyncSetting, started.ToString("o", CultureInfo.InvariantCulture));
            if (null != this.SyncFinished) {
                this.SyncFinished(this, new EventArgs());
            }
            this.Close();
        }
        /// <summary>
        /// Uploads and downloads the values of each of the user's campuses; false when the
        /// server refuses a step.
        /// </summary>
        private bool Sync(DateTime since, ProgressForm pf) {
            string user = this.sfUsernameTB.Text, password = this.sfPasswordTB.Text;
            CollectionBase<Campus> campuses = CurrentUser.User.NetworkCampuses;
            // Each campus takes two steps. With 4 campuses the step is 100 / 8 = 12.5. Max keeps
            // the divisor above zero when there are no campuses; the loop then does nothing and
            // the sync counts as successful.
            decimal step = 100m / (2 * Math.Max(1, campuses.Count));
            foreach (Campus campus in campuses) {
                // The bar moves forward before each step starts, so it reads 100 as the last
                // download begins.
                pf.AddValue(step, "Uploading values of " + campus.CampusName + "...");
                CollectionBase<NewStatHistory> entered = NewStatHistory.EnteredSince(campus, since);
                // An empty reply means the server refused, and the loop stops at this campus.
                // Values already downloaded for earlier campuses stay saved.
                if (string.IsNullOrEmpty(SyncServerAPI.UploadDataToWebService(user, password, since, campus.CampusID,
                        SQLiteAPI.CompressDataTableToString(entered.ToDataTable()), "UploadStatValues"))) {
                    return false;
                }
                pf.AddValue(step, "Downloading values of " + campus.CampusName + "...");
                string reply = SyncServerAPI.GetDataFromWebService(user, password, since, campus.CampusID, Guid.Empty, "DownloadStatValuesSince");
                if (string.IsNullOrEmpty(reply)) {
                    return false;
                }
                // The reply is decompressed into a table, wrapped as stat history and saved under
                // the current user.
                new CollectionBase<NewStatHistory>(SQLiteAPI.DecompressDataSetToTable(reply)).Save(CurrentUser.User);
            }
            return true;
        }
    }
}
