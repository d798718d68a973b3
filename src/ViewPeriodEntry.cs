/*
 * Lets the user pick a custom date range of the selected campus, or the "<new>" placeholder, fills
 * the name and dates from it, and saves it. ResetForm rebuilds the list with the placeholder at
 * index 0 on load and after each save. A save checks the name, copies the fields into a new or the
 * chosen range, saves it, raises PeriodAdded and resets the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Delphi.Models.Collections;
using Delphi.Models.Stats;
namespace StatProgram {
    /// <summary>
    /// Creates and edits the custom date ranges of the selected campus.
    /// </summary>
    public class ViewPeriodEntry : Form {
        private ComboBox vpPeriodDDL;
        private Label label1;
        private Label label2;
        private TextBox vpNameTB;
        private Label label3;
        private DateTimePicker vpStartDP;
        private Label label4;
        private DateTimePicker vpEndDP;
        private Button vpSaveBtn;
        private Button vpCloseBtn;
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.vpPeriodDDL = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.vpNameTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.vpStartDP = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.vpEndDP = new System.Windows.Forms.DateTimePicker();
            this.vpSaveBtn = new System.Windows.Forms.Button();
            this.vpCloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.vpPeriodDDL.DisplayMember = "PeriodName";
            this.vpPeriodDDL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vpPeriodDDL.Location = new System.Drawing.Point(80, 7);
            this.vpPeriodDDL.Name = "vpPeriodDDL";
            this.vpPeriodDDL.Size = new System.Drawing.Size(250, 21);
            this.vpPeriodDDL.TabIndex = 1;
            this.vpPeriodDDL.SelectedIndexChanged += new EventHandler(this.vpPeriodDDL_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Date Range";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 39);
            this.label2.Name = "label2";
            this.label2.Text = "Name";
            this.vpNameTB.Location = new System.Drawing.Point(80, 36);
            this.vpNameTB.Name = "vpNameTB";
            this.vpNameTB.Size = new System.Drawing.Size(250, 20);
            this.vpNameTB.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Start";
            this.vpStartDP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.vpStartDP.Location = new System.Drawing.Point(80, 64);
            this.vpStartDP.Name = "vpStartDP";
            this.vpStartDP.Size = new System.Drawing.Size(100, 20);
            this.vpStartDP.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(190, 67);
            this.label4.Name = "label4";
            this.label4.Text = "End";
            this.vpEndDP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.vpEndDP.Location = new System.Drawing.Point(230, 64);
            this.vpEndDP.Name = "vpEndDP";
            this.vpEndDP.Size = new System.Drawing.Size(100, 20);
            this.vpEndDP.TabIndex = 4;
            this.vpSaveBtn.Location = new System.Drawing.Point(255, 96);
            this.vpSaveBtn.Name = "vpSaveBtn";
            this.vpSaveBtn.Size = new System.Drawing.Size(75, 23);
            this.vpSaveBtn.TabIndex = 5;
            this.vpSaveBtn.Text = "Save";
            this.vpSaveBtn.Click += new EventHandler(this.vpSaveBtn_Click);
            this.vpCloseBtn.Location = new System.Drawing.Point(9, 96);
            this.vpCloseBtn.Name = "vpCloseBtn";
            this.vpCloseBtn.Size = new System.Drawing.Size(75, 23);
            this.vpCloseBtn.TabIndex = 6;
            this.vpCloseBtn.Text = "Close";
            this.vpCloseBtn.Click += new EventHandler(this.vpCloseBtn_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 128);
            this.Controls.AddRange(new Control[] { this.vpPeriodDDL, this.label1, this.label2, this.vpNameTB, this.label3, this.vpStartDP,
                this.label4, this.vpEndDP, this.vpSaveBtn, this.vpCloseBtn });
            this.Name = "ViewPeriodEntry";
            this.ShowInTaskbar = false;
            this.Text = "Custom Date Ranges";
            this.Load += new EventHandler(this.ViewPeriodEntry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private IContainer components = null;
        public ViewPeriodEntry() {
            this.InitializeComponent();
        }
        public event EventHandler PeriodAdded;
        private void vpCloseBtn_Click(object sender, EventArgs e) {
            this.Close();
        }
        private void ViewPeriodEntry_Load(object sender, EventArgs e) {
            this.ResetForm();
        }
        private void ResetForm() {
            CollectionBase<CustomViewingPeriod> periods = CurrentUser.User.AvailableStatViewingPeriods(CurrentUser.SelectedCampus);
            // The placeholder sits at index 0, ahead of the available ranges.
            periods.Insert(0, new CustomViewingPeriod { PeriodName = "<new>" });
            this.vpPeriodDDL.DataSource = periods;
            this.vpPeriodDDL.SelectedIndex = 0;
            // Called directly because the event does not fire when the index is already 0.
            this.vpPeriodDDL_SelectedIndexChanged(this, EventArgs.Empty);
        }
        private void vpPeriodDDL_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.vpPeriodDDL.SelectedIndex > 0) {
                CustomViewingPeriod period = (CustomViewingPeriod)this.vpPeriodDDL.SelectedItem;
                this.vpNameTB.Text = period.PeriodName;
                this.vpStartDP.Value = period.StartDate;
                this.vpEndDP.Value = period.EndDate;
            } else {
                // Only the name is cleared. The pickers keep the last dates shown, so a new range
                // starts from them.
                this.vpNameTB.Text = string.Empty;
            }
        }
        private void vpSaveBtn_Click(object sender, EventArgs e) {
            // Not trimmed, so a name of spaces is accepted.
            if (string.IsNullOrEmpty(this.vpNameTB.Text)) {
                MessageBox.Show("Date Range Name is Required", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            CustomViewingPeriod period = new CustomViewingPeriod();
            // Index 0 is "<new>"; a higher index edits that period.
            if (this.vpPeriodDDL.SelectedIndex > 0) {
                period = (CustomViewingPeriod)this.vpPeriodDDL.SelectedItem;
            }
            period.PeriodName = this.vpNameTB.Text;
            // Date drops the time of day that the pickers carry.
            period.StartDate = this.vpStartDP.Value.Date;
            period.EndDate = this.vpEndDP.Value.Date;
            // Set for edits too, so an edited range is stored under the campus now selected.
            period.CampusID = CurrentUser.SelectedCampus.CampusID;
            // On failure the form keeps its values for a retry and is not reset.
            if (!period.Save(CurrentUser.User)) {
                MessageBox.Show("There was a problem saving the date range.\nPlease try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (null != this.PeriodAdded) {
                this.PeriodAdded(this, new EventArgs());
            }
            // Returns to "<new>" with a rebuilt list.
            this.ResetForm();
        }
    }
}
