/*
 * Lets the user build or edit a named group of statistic definitions for the selected campus and
 * save it. The combo box lists the user's editable groups after a "<new>" entry at index 0.
 * Picking a real group loads its name, sharing and stats, while picking "<new>" blanks the form
 * through ResetForm. Stats move between the left list of available definitions and the right list
 * of chosen ones, where Up and Down set their order. SaveGroup validates, writes the fields, saves
 * and raises GroupAdded, and the two save buttons then either close or reset the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Delphi.Models.Collections;
using Delphi.Models.Stats;
namespace StatProgram {
    public class StatGroupEntry : Form {
        private ListBox groupSelectedLB;
        private ComboBox groupNameDDL;
        private Label label1;
        private Label label2;
        private TextBox groupNameTB;
        private Button groupSaveBtn;
        private Button groupSaveDoneBtn;
        private Button groupCancelBtn;
        private ListBox groupAllLB;
        private Button groupAddBtn;
        private Button groupRemoveBtn;
        private Label label3;
        private RadioButton groupPrivateRB;
        private RadioButton groupShareRB;
        private RadioButton groupShareAllRB;
        private Panel panel1;
        private Button groupUpBtn;
        private Button groupDownBtn;
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The left list is sorted but the right one is not, so the order built with Up and Down is
        /// the order SaveGroup keeps. The three sharing radio buttons sit together in panel1, so
        /// checking one unchecks the others, and Private starts checked.
        /// </summary>
        private void InitializeComponent() {
            this.groupSelectedLB = new System.Windows.Forms.ListBox();
            this.groupNameDDL = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupNameTB = new System.Windows.Forms.TextBox();
            this.groupSaveBtn = new System.Windows.Forms.Button();
            this.groupSaveDoneBtn = new System.Windows.Forms.Button();
            this.groupCancelBtn = new System.Windows.Forms.Button();
            this.groupAllLB = new System.Windows.Forms.ListBox();
            this.groupAddBtn = new System.Windows.Forms.Button();
            this.groupRemoveBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupPrivateRB = new System.Windows.Forms.RadioButton();
            this.groupShareRB = new System.Windows.Forms.RadioButton();
            this.groupShareAllRB = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupUpBtn = new System.Windows.Forms.Button();
            this.groupDownBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.groupSelectedLB.DisplayMember = "StatName";
            this.groupSelectedLB.FormattingEnabled = true;
            this.groupSelectedLB.Location = new System.Drawing.Point(308, 98);
            this.groupSelectedLB.Name = "groupSelectedLB";
            this.groupSelectedLB.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.groupSelectedLB.Size = new System.Drawing.Size(192, 251);
            this.groupSelectedLB.TabIndex = 0;
            this.groupNameDDL.DisplayMember = "GroupName";
            this.groupNameDDL.FormattingEnabled = true;
            this.groupNameDDL.Location = new System.Drawing.Point(60, 7);
            this.groupNameDDL.Name = "groupNameDDL";
            this.groupNameDDL.Size = new System.Drawing.Size(493, 21);
            this.groupNameDDL.TabIndex = 1;
            this.groupNameDDL.SelectedIndexChanged += new EventHandler(this.groupNameDDL_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Group";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(6, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Name";
            this.groupNameTB.Location = new System.Drawing.Point(60, 36);
            this.groupNameTB.Name = "groupNameTB";
            this.groupNameTB.Size = new System.Drawing.Size(316, 20);
            this.groupNameTB.TabIndex = 4;
            this.groupSaveBtn.Location = new System.Drawing.Point(447, 366);
            this.groupSaveBtn.Name = "groupSaveBtn";
            this.groupSaveBtn.Size = new System.Drawing.Size(106, 23);
            this.groupSaveBtn.TabIndex = 5;
            this.groupSaveBtn.Text = "Save and New";
            this.groupSaveBtn.UseVisualStyleBackColor = true;
            this.groupSaveBtn.Click += new EventHandler(this.groupSaveBtn_Click);
            this.groupSaveDoneBtn.Location = new System.Drawing.Point(285, 366);
            this.groupSaveDoneBtn.Name = "groupSaveDoneBtn";
            this.groupSaveDoneBtn.Size = new System.Drawing.Size(106, 23);
            this.groupSaveDoneBtn.TabIndex = 6;
            this.groupSaveDoneBtn.Text = "Save and Done";
            this.groupSaveDoneBtn.UseVisualStyleBackColor = true;
            this.groupSaveDoneBtn.Click += new EventHandler(this.groupSaveDoneBtn_Click);
            this.groupCancelBtn.Location = new System.Drawing.Point(9, 366);
            this.groupCancelBtn.Name = "groupCancelBtn";
            this.groupCancelBtn.Size = new System.Drawing.Size(106, 23);
            this.groupCancelBtn.TabIndex = 7;
            this.groupCancelBtn.Text = "Cancel";
            this.groupCancelBtn.UseVisualStyleBackColor = true;
            this.groupCancelBtn.Click += new EventHandler(this.groupCancelBtn_Click);
            this.groupAllLB.DisplayMember = "StatName";
            this.groupAllLB.FormattingEnabled = true;
            this.groupAllLB.Location = new System.Drawing.Point(9, 98);
            this.groupAllLB.Name = "groupAllLB";
            this.groupAllLB.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.groupAllLB.Size = new System.Drawing.Size(192, 251);
            this.groupAllLB.Sorted = true;
            this.groupAllLB.TabIndex = 8;
            this.groupAddBtn.Location = new System.Drawing.Point(218, 166);
            this.groupAddBtn.Name = "groupAddBtn";
            this.groupAddBtn.Size = new System.Drawing.Size(75, 23);
            this.groupAddBtn.TabIndex = 9;
            this.groupAddBtn.Text = "Add>>";
            this.groupAddBtn.UseVisualStyleBackColor = true;
            this.groupAddBtn.Click += new EventHandler(this.groupAddBtn_Click);
            this.groupRemoveBtn.Location = new System.Drawing.Point(218, 229);
            this.groupRemoveBtn.Name = "groupRemoveBtn";
            this.groupRemoveBtn.Size = new System.Drawing.Size(75, 23);
            this.groupRemoveBtn.TabIndex = 10;
            this.groupRemoveBtn.Text = "<<Remove";
            this.groupRemoveBtn.UseVisualStyleBackColor = true;
            this.groupRemoveBtn.Click += new EventHandler(this.groupRemoveBtn_Click);
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(3, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "Sharing";
            this.groupPrivateRB.AutoSize = true;
            this.groupPrivateRB.Checked = true;
            this.groupPrivateRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupPrivateRB.Location = new System.Drawing.Point(66, 3);
            this.groupPrivateRB.Name = "groupPrivateRB";
            this.groupPrivateRB.Size = new System.Drawing.Size(114, 21);
            this.groupPrivateRB.TabIndex = 12;
            this.groupPrivateRB.TabStop = true;
            this.groupPrivateRB.Text = "Private Group";
            this.groupPrivateRB.UseVisualStyleBackColor = true;
            this.groupShareRB.AutoSize = true;
            this.groupShareRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupShareRB.Location = new System.Drawing.Point(186, 3);
            this.groupShareRB.Name = "groupShareRB";
            this.groupShareRB.Size = new System.Drawing.Size(153, 21);
            this.groupShareRB.TabIndex = 13;
            this.groupShareRB.TabStop = true;
            this.groupShareRB.Text = "Share with company";
            this.groupShareRB.UseVisualStyleBackColor = true;
            this.groupShareAllRB.AutoSize = true;
            this.groupShareAllRB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupShareAllRB.Location = new System.Drawing.Point(345, 3);
            this.groupShareAllRB.Name = "groupShareAllRB";
            this.groupShareAllRB.Size = new System.Drawing.Size(185, 21);
            this.groupShareAllRB.TabIndex = 14;
            this.groupShareAllRB.TabStop = true;
            this.groupShareAllRB.Text = "Share with All Companies";
            this.groupShareAllRB.UseVisualStyleBackColor = true;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.groupPrivateRB);
            this.panel1.Controls.Add(this.groupShareRB);
            this.panel1.Controls.Add(this.groupShareAllRB);
            this.panel1.Location = new System.Drawing.Point(9, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(544, 28);
            this.panel1.TabIndex = 15;
            this.groupUpBtn.Location = new System.Drawing.Point(506, 166);
            this.groupUpBtn.Name = "groupUpBtn";
            this.groupUpBtn.Size = new System.Drawing.Size(47, 23);
            this.groupUpBtn.TabIndex = 16;
            this.groupUpBtn.Text = "Up";
            this.groupUpBtn.UseVisualStyleBackColor = true;
            this.groupUpBtn.Click += new EventHandler(this.groupUpBtn_Click);
            this.groupDownBtn.Location = new System.Drawing.Point(506, 229);
            this.groupDownBtn.Name = "groupDownBtn";
            this.groupDownBtn.Size = new System.Drawing.Size(47, 23);
            this.groupDownBtn.TabIndex = 17;
            this.groupDownBtn.Text = "Down";
            this.groupDownBtn.UseVisualStyleBackColor = true;
            this.groupDownBtn.Click += new EventHandler(this.groupDownBtn_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 398);
            this.Controls.Add(this.groupDownBtn);
            this.Controls.Add(this.groupUpBtn);
            this.Controls.Add(this.groupRemoveBtn);
            this.Controls.Add(this.groupAddBtn);
            this.Controls.Add(this.groupAllLB);
            this.Controls.Add(this.groupCancelBtn);
            this.Controls.Add(this.groupSaveDoneBtn);
            this.Controls.Add(this.groupSaveBtn);
            this.Controls.Add(this.groupNameTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupNameDDL);
            this.Controls.Add(this.groupSelectedLB);
            this.Controls.Add(this.panel1);
            this.Name = "StatGroupEntry";
            this.ShowInTaskbar = false;
            this.Text = "StatGroupEntry";
            this.Load += new EventHandler(this.StatGroupEntry_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private IContainer components = null;
        public StatGroupEntry() {
            this.InitializeComponent();
        }
        public event EventHandler GroupAdded;
        private void groupCancelBtn_Click(object sender, EventArgs e) {
            this.Close();
        }
        private void groupAddBtn_Click(object sender, EventArgs e) {
            // Selected items are copied out before any move, because removing from Items changes
            // the SelectedItems collection that is being walked.
            CollectionBase<NewStatDefinition> selected = new CollectionBase<NewStatDefinition>();
            foreach (NewStatDefinition stat in this.groupAllLB.SelectedItems) {
                selected.Add(stat);
            }
            foreach (NewStatDefinition stat in selected) {
                this.groupSelectedLB.Items.Add(stat);
                this.groupAllLB.Items.Remove(stat);
            }
        }
        private void StatGroupEntry_Load(object sender, EventArgs e) {
            this.ResetForm();
        }
        // Mono raises SelectedIndexChanged when the DataSource is replaced, which would call
        // ResetForm again from within itself.
        private bool resetting = false;
        private void ResetForm() {
            if (this.resetting) return;
            this.resetting = true;
            // The list is sorted by name before the placeholder goes in at index 0, so every
            // handler treats index 0 as a new group and any higher index as an existing one.
            CollectionBase<StatGroup> groups = CurrentUser.User.EditableStatGroups(CurrentUser.SelectedCampus).Sort("GroupName");
            StatGroup newGroup = new StatGroup {
                GroupName = "<new>"
            };
            groups.Insert(0, newGroup);
            this.groupAllLB.Items.Clear();
            foreach (NewStatDefinition stat in CurrentUser.SelectedCampus.StatDefinitions) {
                this.groupAllLB.Items.Add(stat);
            }
            this.groupNameDDL.DataSource = groups;
            // These clears come after the DataSource assignment, so the form ends up blank
            // whatever that assignment's selection event filled in.
            this.groupSelectedLB.Items.Clear();
            this.groupNameTB.Text = string.Empty;
            this.resetting = false;
        }
        private void groupRemoveBtn_Click(object sender, EventArgs e) {
            // Uses the same copy-then-move as Add; because the left list is sorted, returned stats
            // drop back into name order rather than onto the end.
            CollectionBase<NewStatDefinition> selected = new CollectionBase<NewStatDefinition>();
            foreach (NewStatDefinition stat in this.groupSelectedLB.SelectedItems) {
                selected.Add(stat);
            }
            foreach (NewStatDefinition stat in selected) {
                this.groupAllLB.Items.Add(stat);
                this.groupSelectedLB.Items.Remove(stat);
            }
        }
        private void groupSaveDoneBtn_Click(object sender, EventArgs e) {
            if (this.SaveGroup()) {
                this.Close();
            }
        }
        private bool SaveGroup() {
            // The name is checked before the stats; the first failure shows a message and returns
            // false, and the form stays open with its entries.
            if (string.IsNullOrEmpty(this.groupNameTB.Text)) {
                MessageBox.Show("Group Name is Required", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (this.groupSelectedLB.Items.Count < 1) {
                MessageBox.Show("No Stats Selected", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            StatGroup statGroup = new StatGroup();
            // An existing group is edited in place as the object the combo box holds, while index
            // 0 gets a fresh group, so the placeholder itself is never saved.
            if (this.groupNameDDL.SelectedIndex > 0) {
                statGroup = (StatGroup)this.groupNameDDL.SelectedItem;
            }
            statGroup.GroupName = this.groupNameTB.Text;
            // Both share options set IsCompanyWide, and only the all-companies option adds
            // AppliesToNetwork: Private gives false/false, company gives true/false, and all gives
            // true/true.
            statGroup.IsCompanyWide = !this.groupPrivateRB.Checked;
            statGroup.AppliesToNetwork = this.groupShareAllRB.Checked;
            statGroup.CampusID = CurrentUser.SelectedCampus.CampusID;
            statGroup.PersonID = CurrentUser.User.DelphiAssociateID;
            CollectionBase<NewStatDefinition> includedStats = new CollectionBase<NewStatDefinition>();
            // Stats are taken in the right list's displayed order, so moves made with Up and Down
            // carry into IncludedStats.
            foreach (NewStatDefinition stat in this.groupSelectedLB.Items) {
                includedStats.Add(stat);
            }
            statGroup.IncludedStats = includedStats;
            // On a failed save the form keeps its entries and GroupAdded is not raised.
            if (!statGroup.Save(CurrentUser.User)) {
                MessageBox.Show("There was a problem saving statistic group.\nPlease try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (null != this.GroupAdded) {
                this.GroupAdded(this, new EventArgs());
            }
            return true;
        }
        private void groupSaveBtn_Click(object sender, EventArgs e) {
            if (this.SaveGroup()) {
                this.ResetForm();
            }
        }
        private void groupNameDDL_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 is the placeholder and -1 means no selection; both fall through to
            // ResetForm.
            if (this.groupNameDDL.SelectedIndex > 0) {
                StatGroup statGroup = (StatGroup)this.groupNameDDL.SelectedItem;
                this.groupNameTB.Text = statGroup.GroupName;
                // For a true/true group, Private is unchecked, company is checked and then all
                // companies is checked, which unchecks company, so the form matches what SaveGroup
                // wrote.
                this.groupPrivateRB.Checked = (!statGroup.IsCompanyWide && !statGroup.AppliesToNetwork);
                this.groupShareRB.Checked = statGroup.IsCompanyWide;
                this.groupShareAllRB.Checked = statGroup.AppliesToNetwork;
                this.groupSelectedLB.Items.Clear();
                foreach (NewStatDefinition stat in statGroup.IncludedStats) {
                    this.groupSelectedLB.Items.Add(stat);
                }
                // The group's stats leave the list on the left, so none can be added twice.
                this.groupAllLB.Items.Clear();
                foreach (NewStatDefinition stat in CurrentUser.SelectedCampus.StatDefinitions) {
                    if (!statGroup.IncludedStats.Contains(stat)) this.groupAllLB.Items.Add(stat);
                }
                return;
            }
            this.ResetForm();
        }
        private void groupUpBtn_Click(object sender, EventArgs e) {
            List<int> indices = new List<int>();
            foreach (int index in this.groupSelectedLB.SelectedIndices) {
                indices.Add(index);
            }
            // Indices are copied first and walked in ascending order, so a moved item never lands
            // on an index still to be handled. Selected items that already stand together at the
            // top stay put, in their order, while the ones below them still move.
            int top = 0;
            // For example, with 0, 1 and 3 selected, 0 and 1 are at the top and raise top to 2,
            // then 3 moves to 2, leaving 0, 1 and 2 selected.
            foreach (int index in indices) {
                if (index > top) {
                    NewStatDefinition item = (NewStatDefinition)this.groupSelectedLB.Items[index];
                    this.groupSelectedLB.Items.Remove(item);
                    this.groupSelectedLB.Items.Insert(index - 1, item);
                    // Removing the item also drops its selection, so it is selected again at its
                    // new index.
                    this.groupSelectedLB.SetSelected(index - 1, true);
                } else {
                    top++;
                }
            }
        }
        private void groupDownBtn_Click(object sender, EventArgs e) {
            List<int> indices = new List<int>();
            foreach (int index in this.groupSelectedLB.SelectedIndices) {
                indices.Add(index);
            }
            // Indices are copied first and walked from last to first, so moving an item down never
            // shifts an index still to be handled. Selected items that already stand together at
            // the bottom stay put.
            int bottom = this.groupSelectedLB.Items.Count - 1;
            // For example, with five items and 1, 3 and 4 selected, 4 and 3 sit at the bottom and
            // lower it to 2, then 1 moves to 2, leaving 2, 3 and 4 selected.
            for (int i = indices.Count - 1; i >= 0; i--) {
                int index = indices[i];
                if (index < bottom) {
                    NewStatDefinition item = (NewStatDefinition)this.groupSelectedLB.Items[index];
                    this.groupSelectedLB.Items.Remove(item);
                    this.groupSelectedLB.Items.Insert(index + 1, item);
                    this.groupSelectedLB.SetSelected(index + 1, true);
                } else {
                    bottom--;
                }
            }
        }
    }
}
