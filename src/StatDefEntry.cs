/*
 * Lets the user pick a stat definition of the selected campus, or the "<new>" placeholder, loads
 * its fields into the controls and saves them back. ResetForm puts the placeholder at index 0 and
 * binds the list, so index 0 means a new definition everywhere in this form. Both save buttons go
 * through SaveStat, which checks the name, copies the fields, saves and raises StatAdded. After
 * that, Save and New reloads the form and Save and Done closes it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Delphi.Models.Collections;
using Delphi.Models.Stats;
using Delphi.Models.Types;
namespace StatProgram {
    /// <summary>
    /// Creates and edits the stat definitions of the selected campus.
    /// </summary>
    public class StatDefEntry : Form {
        private ComboBox sdStatDDL;
        private Label label1;
        private Label label2;
        private TextBox sdNameTB;
        private Label label3;
        private TextBox sdDefinitionTB;
        private Label label4;
        private ComboBox sdAggregateDDL;
        private Label label5;
        private ComboBox sdIntervalDDL;
        private CheckBox sdLevelUpCB;
        private Label label6;
        private NumericUpDown sdViewingPeriodNUD;
        private CheckBox sdSubCompaniesCB;
        private Button sdSaveBtn;
        private Button sdSaveDoneBtn;
        private Button sdCancelBtn;
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.sdStatDDL = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.sdNameTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.sdDefinitionTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sdAggregateDDL = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.sdIntervalDDL = new System.Windows.Forms.ComboBox();
            this.sdLevelUpCB = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.sdViewingPeriodNUD = new System.Windows.Forms.NumericUpDown();
            this.sdSubCompaniesCB = new System.Windows.Forms.CheckBox();
            this.sdSaveBtn = new System.Windows.Forms.Button();
            this.sdSaveDoneBtn = new System.Windows.Forms.Button();
            this.sdCancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sdViewingPeriodNUD)).BeginInit();
            this.SuspendLayout();
            this.sdStatDDL.DisplayMember = "StatName";
            this.sdStatDDL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sdStatDDL.Location = new System.Drawing.Point(90, 7);
            this.sdStatDDL.Name = "sdStatDDL";
            this.sdStatDDL.Size = new System.Drawing.Size(320, 21);
            this.sdStatDDL.TabIndex = 1;
            this.sdStatDDL.SelectedIndexChanged += new EventHandler(this.sdStatDDL_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Statistic";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 39);
            this.label2.Name = "label2";
            this.label2.Text = "Name";
            this.sdNameTB.Location = new System.Drawing.Point(90, 36);
            this.sdNameTB.Name = "sdNameTB";
            this.sdNameTB.Size = new System.Drawing.Size(320, 20);
            this.sdNameTB.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 65);
            this.label3.Name = "label3";
            this.label3.Text = "Definition";
            this.sdDefinitionTB.Location = new System.Drawing.Point(90, 62);
            this.sdDefinitionTB.Multiline = true;
            this.sdDefinitionTB.Name = "sdDefinitionTB";
            this.sdDefinitionTB.Size = new System.Drawing.Size(320, 60);
            this.sdDefinitionTB.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 131);
            this.label4.Name = "label4";
            this.label4.Text = "Aggregate";
            this.sdAggregateDDL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sdAggregateDDL.Items.AddRange(new object[] { "Added Together", "Averaged" });
            this.sdAggregateDDL.Location = new System.Drawing.Point(90, 128);
            this.sdAggregateDDL.Name = "sdAggregateDDL";
            this.sdAggregateDDL.Size = new System.Drawing.Size(130, 21);
            this.sdAggregateDDL.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(230, 131);
            this.label5.Name = "label5";
            this.label5.Text = "Interval";
            this.sdIntervalDDL.DisplayMember = "PeriodName";
            this.sdIntervalDDL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sdIntervalDDL.Location = new System.Drawing.Point(290, 128);
            this.sdIntervalDDL.Name = "sdIntervalDDL";
            this.sdIntervalDDL.Size = new System.Drawing.Size(120, 21);
            this.sdIntervalDDL.TabIndex = 5;
            this.sdLevelUpCB.AutoSize = true;
            this.sdLevelUpCB.Location = new System.Drawing.Point(90, 157);
            this.sdLevelUpCB.Name = "sdLevelUpCB";
            this.sdLevelUpCB.TabIndex = 6;
            this.sdLevelUpCB.Text = "Level counts as up";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 186);
            this.label6.Name = "label6";
            this.label6.Text = "Default viewing period";
            this.sdViewingPeriodNUD.Location = new System.Drawing.Point(130, 183);
            this.sdViewingPeriodNUD.Name = "sdViewingPeriodNUD";
            this.sdViewingPeriodNUD.Size = new System.Drawing.Size(60, 20);
            this.sdViewingPeriodNUD.TabIndex = 7;
            this.sdViewingPeriodNUD.Value = 6;
            this.sdSubCompaniesCB.AutoSize = true;
            this.sdSubCompaniesCB.Checked = true;
            this.sdSubCompaniesCB.Location = new System.Drawing.Point(230, 184);
            this.sdSubCompaniesCB.Name = "sdSubCompaniesCB";
            this.sdSubCompaniesCB.TabIndex = 8;
            this.sdSubCompaniesCB.Text = "Applies to sub companies";
            this.sdSaveBtn.Location = new System.Drawing.Point(304, 218);
            this.sdSaveBtn.Name = "sdSaveBtn";
            this.sdSaveBtn.Size = new System.Drawing.Size(106, 23);
            this.sdSaveBtn.TabIndex = 9;
            this.sdSaveBtn.Text = "Save and New";
            this.sdSaveBtn.Click += new EventHandler(this.sdSaveBtn_Click);
            this.sdSaveDoneBtn.Location = new System.Drawing.Point(192, 218);
            this.sdSaveDoneBtn.Name = "sdSaveDoneBtn";
            this.sdSaveDoneBtn.Size = new System.Drawing.Size(106, 23);
            this.sdSaveDoneBtn.TabIndex = 10;
            this.sdSaveDoneBtn.Text = "Save and Done";
            this.sdSaveDoneBtn.Click += new EventHandler(this.sdSaveDoneBtn_Click);
            this.sdCancelBtn.Location = new System.Drawing.Point(9, 218);
            this.sdCancelBtn.Name = "sdCancelBtn";
            this.sdCancelBtn.Size = new System.Drawing.Size(106, 23);
            this.sdCancelBtn.TabIndex = 11;
            this.sdCancelBtn.Text = "Cancel";
            this.sdCancelBtn.Click += new EventHandler(this.sdCancelBtn_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 250);
            this.Controls.AddRange(new Control[] { this.sdStatDDL, this.label1, this.label2, this.sdNameTB, this.label3, this.sdDefinitionTB,
                this.label4, this.sdAggregateDDL, this.label5, this.sdIntervalDDL, this.sdLevelUpCB, this.label6, this.sdViewingPeriodNUD,
                this.sdSubCompaniesCB, this.sdSaveBtn, this.sdSaveDoneBtn, this.sdCancelBtn });
            this.Name = "StatDefEntry";
            this.ShowInTaskbar = false;
            this.Text = "Statistic Definitions";
            this.Load += new EventHandler(this.StatDefEntry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sdViewingPeriodNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private IContainer components = null;
        public StatDefEntry() {
            this.InitializeComponent();
            this.sdIntervalDDL.DataSource = TypeTimePeriod.GetTypes();
        }
        /// <summary>
        /// Raised after each successful save, for a new definition or an edited one.
        /// </summary>
        public event EventHandler StatAdded;
        private void sdCancelBtn_Click(object sender, EventArgs e) {
            this.Close();
        }
        private void StatDefEntry_Load(object sender, EventArgs e) {
            this.ResetForm();
        }
        private void ResetForm() {
            // "<new>" stays at index 0, ahead of the campus's definitions.
            CollectionBase<NewStatDefinition> stats = CurrentUser.SelectedCampus.StatDefinitions;
            stats.Insert(0, new NewStatDefinition { StatName = "<new>" });
            this.sdStatDDL.DataSource = stats;
            this.sdStatDDL.SelectedIndex = 0;
            // Called directly because SelectedIndexChanged does not fire when the index is already
            // 0, and the fields must still be cleared.
            this.sdStatDDL_SelectedIndexChanged(this, EventArgs.Empty);
        }
        private void sdStatDDL_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 yields null, and each field then falls back to its default: empty text,
            // Added Together, Weekly, unchecked level, 6, and sub companies checked.
            NewStatDefinition stat = this.sdStatDDL.SelectedIndex > 0 ? (NewStatDefinition)this.sdStatDDL.SelectedItem : null;
            this.sdNameTB.Text = null == stat ? string.Empty : stat.StatName;
            this.sdDefinitionTB.Text = null == stat ? string.Empty : stat.Definition;
            // Index 1 is "Averaged"; any other aggregate ID shows index 0, "Added Together".
            this.sdAggregateDDL.SelectedIndex = null != stat && TypeStatAggregate.Average.TypeID == stat.AggregateTypeID ? 1 : 0;
            // With a null stat, or a TimePeriodID that is not in the list, Find matches nothing
            // and Weekly is shown.
            this.sdIntervalDDL.SelectedItem = TypeTimePeriod.GetTypes().Find(t => null != stat && t.TypeTimePeriodID == stat.TimePeriodID) ?? TypeTimePeriod.Weekly;
            this.sdLevelUpCB.Checked = null != stat && stat.LevelStatCountsAsUp;
            // The stored period must lie within the control's Minimum and Maximum, or setting
            // Value throws.
            this.sdViewingPeriodNUD.Value = null == stat ? 6 : stat.DefaultViewingPeriod;
            this.sdSubCompaniesCB.Checked = null == stat || stat.AppliesToSubCompanies;
        }
        private bool SaveStat() {
            // The name is not trimmed, so a name of spaces passes.
            if (string.IsNullOrEmpty(this.sdNameTB.Text)) {
                MessageBox.Show("Stat Name is Required", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            NewStatDefinition stat = new NewStatDefinition();
            stat.CampusID = CurrentUser.SelectedCampus.CampusID;
            // Index 0 is "<new>"; an existing definition keeps the campus it belongs to.
            if (this.sdStatDDL.SelectedIndex > 0) {
                // An existing definition is the bound list item itself, so its fields change in
                // place before Save runs.
                stat = (NewStatDefinition)this.sdStatDDL.SelectedItem;
            }
            stat.StatName = this.sdNameTB.Text;
            stat.Definition = this.sdDefinitionTB.Text;
            // Mirrors the load: index 1 stores Average, index 0 stores AddTogether.
            stat.AggregateTypeID = 1 == this.sdAggregateDDL.SelectedIndex ? TypeStatAggregate.Average.TypeID : TypeStatAggregate.AddTogether.TypeID;
            stat.TimePeriodID = ((TypeTimePeriod)this.sdIntervalDDL.SelectedItem).TypeTimePeriodID;
            stat.LevelStatCountsAsUp = this.sdLevelUpCB.Checked;
            // The decimal is cast to int, dropping any fraction.
            stat.DefaultViewingPeriod = (int)this.sdViewingPeriodNUD.Value;
            stat.AppliesToSubCompanies = this.sdSubCompaniesCB.Checked;
            // On failure neither button resets or closes the form, so the entered values stay for
            // a retry.
            if (!stat.Save(CurrentUser.User)) {
                MessageBox.Show("There was a problem saving the statistic.\nPlease try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (null != this.StatAdded) {
                this.StatAdded(this, new EventArgs());
            }
            return true;
        }
        private void sdSaveBtn_Click(object sender, EventArgs e) {
            // Going back to "<new>" readies the form for the next entry.
            if (this.SaveStat()) {
                this.ResetForm();
            }
        }
        private void sdSaveDoneBtn_Click(object sender, EventArgs e) {
            if (this.SaveStat()) {
                this.Close();
            }
        }
    }
}
