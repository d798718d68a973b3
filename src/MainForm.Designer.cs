namespace StatProgram {
	partial class MainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Button datSingleSaveBtn;
			System.Windows.Forms.Button datTargetSaveBtn;
			System.Windows.Forms.Button datGroupExportBtn;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.sgSaveDialog = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newStatisticFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openStatisticFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportCampusToNewStatFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.syncStatChangesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createEditStatisticDefinitionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statisticGroupsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createEditCustomDateRangesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importStatDefinitionsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importStatValuesFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutLorviBexStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.installUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UpdateLbl = new System.Windows.Forms.Label();
			this.dataEntryTab = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.datGroupDG = new System.Windows.Forms.DataGridView();
			this.Stat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.datGroupSaveBtn = new System.Windows.Forms.Button();
			this.datGroupDP = new System.Windows.Forms.DateTimePicker();
			this.label12 = new System.Windows.Forms.Label();
			this.datGroupDDL = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.datSingleHistoryRpt = new Microsoft.VisualBasic.PowerPacks.DataRepeater();
			this.datSingleRptValLbl = new System.Windows.Forms.Label();
			this.datSingleRptDate = new System.Windows.Forms.Label();
			this.datSingleDP = new System.Windows.Forms.DateTimePicker();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.datStatDDL = new System.Windows.Forms.ComboBox();
			this.Targets = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.datTargetRpt = new Microsoft.VisualBasic.PowerPacks.DataRepeater();
			this.datSingleTgtRptLbl = new System.Windows.Forms.Label();
			this.datSingleTgtDateRptLbl = new System.Windows.Forms.Label();
			this.datTargetDP = new System.Windows.Forms.DateTimePicker();
			this.label24 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label19 = new System.Windows.Forms.Label();
			this.sgPeriodDDL = new System.Windows.Forms.ComboBox();
			this.sgTimeLineCB = new System.Windows.Forms.CheckBox();
			this.sgTargetCB = new System.Windows.Forms.CheckBox();
			this.sgStartDP = new System.Windows.Forms.DateTimePicker();
			this.sgNetworkCB = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.sgDownRedCB = new System.Windows.Forms.CheckBox();
			this.sgFinishDP = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.sgShowLblCB = new System.Windows.Forms.CheckBox();
			this.sgReGraphBtn = new System.Windows.Forms.Button();
			this.sgGroupDDL = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.sgStatDDL = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.sgIntervalDDL = new System.Windows.Forms.ComboBox();
			this.button5 = new System.Windows.Forms.Button();
			this.sgPrintAllBtn = new System.Windows.Forms.Button();
			this.sgPrintBtn = new System.Windows.Forms.Button();
			this.sgPrevBtn = new System.Windows.Forms.Button();
			this.sgNextBtn = new System.Windows.Forms.Button();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.mgSameDateScaleCB = new System.Windows.Forms.CheckBox();
			this.mgSameAxisCB = new System.Windows.Forms.CheckBox();
			this.mgShowLblCB = new System.Windows.Forms.CheckBox();
			this.mgStatRpt = new Microsoft.VisualBasic.PowerPacks.DataRepeater();
			this.mgStatRptDateLbl = new System.Windows.Forms.Label();
			this.mgStatRptLbl = new System.Windows.Forms.Label();
			this.mgRemoveBtn = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.mgNetworkCB = new System.Windows.Forms.CheckBox();
			this.mgPeriodDDL = new System.Windows.Forms.ComboBox();
			this.mgCampusDDL = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.mgStatDDL = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.mgAddBtn = new System.Windows.Forms.Button();
			this.mgFinishDP = new System.Windows.Forms.DateTimePicker();
			this.label18 = new System.Windows.Forms.Label();
			this.mgStartDP = new System.Windows.Forms.DateTimePicker();
			this.setCampusDDL = new System.Windows.Forms.ComboBox();
			this.setCampusLbl = new System.Windows.Forms.Label();
			this.sgPrintDoc = new System.Drawing.Printing.PrintDocument();
			this.statDefOpenDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.datGroupSaveDlg = new System.Windows.Forms.SaveFileDialog();
			this.sgZedGraph = new ZedGraph.ZedGraphControl();
			this.mgZedGraph = new ZedGraph.ZedGraphControl();
			this.mgColorPicker = new Owf.Controls.Office2007ColorPicker(this.components);
			this.appUpdater1 = new Microsoft.Samples.AppUpdater.AppUpdater(this.components);
			this.datSingleValTB = new StatProgram.Controls.NumericTextBox();
			this.datTargetTB = new StatProgram.Controls.NumericTextBox();
			this.sgScaleTopTB = new StatProgram.Controls.NumericTextBox();
			this.sgScaleBotTB = new StatProgram.Controls.NumericTextBox();
			this.mgScaleTop = new StatProgram.Controls.NumericTextBox();
			this.mgScaleStart = new StatProgram.Controls.NumericTextBox();
			datSingleSaveBtn = new System.Windows.Forms.Button();
			datTargetSaveBtn = new System.Windows.Forms.Button();
			datGroupExportBtn = new System.Windows.Forms.Button();
			this.menuStrip1.SuspendLayout();
			this.dataEntryTab.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.datGroupDG)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.datSingleHistoryRpt.ItemTemplate.SuspendLayout();
			this.datSingleHistoryRpt.SuspendLayout();
			this.Targets.SuspendLayout();
			this.datTargetRpt.ItemTemplate.SuspendLayout();
			this.datTargetRpt.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.mgStatRpt.ItemTemplate.SuspendLayout();
			this.mgStatRpt.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.appUpdater1)).BeginInit();
			this.SuspendLayout();
			// 
			// datSingleSaveBtn
			// 
			datSingleSaveBtn.Location = new System.Drawing.Point(319, 46);
			datSingleSaveBtn.Name = "datSingleSaveBtn";
			datSingleSaveBtn.Size = new System.Drawing.Size(75, 25);
			datSingleSaveBtn.TabIndex = 6;
			datSingleSaveBtn.Text = "Save";
			datSingleSaveBtn.UseVisualStyleBackColor = true;
			datSingleSaveBtn.Click += new System.EventHandler(this.datSingleSaveBtn_Click);
			// 
			// datTargetSaveBtn
			// 
			datTargetSaveBtn.Location = new System.Drawing.Point(307, 14);
			datTargetSaveBtn.Name = "datTargetSaveBtn";
			datTargetSaveBtn.Size = new System.Drawing.Size(75, 25);
			datTargetSaveBtn.TabIndex = 12;
			datTargetSaveBtn.Text = "Save";
			datTargetSaveBtn.UseVisualStyleBackColor = true;
			datTargetSaveBtn.Click += new System.EventHandler(this.datTargetSaveBtn_Click);
			// 
			// datGroupExportBtn
			// 
			datGroupExportBtn.Location = new System.Drawing.Point(300, 45);
			datGroupExportBtn.Name = "datGroupExportBtn";
			datGroupExportBtn.Size = new System.Drawing.Size(75, 25);
			datGroupExportBtn.TabIndex = 15;
			datGroupExportBtn.Text = "Export";
			datGroupExportBtn.UseVisualStyleBackColor = true;
			datGroupExportBtn.Click += new System.EventHandler(this.datGroupExportBtn_Click);
			// 
			// sgSaveDialog
			// 
			this.sgSaveDialog.DefaultExt = "jpg";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.statisticsToolStripMenuItem,
			this.aboutToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(162, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.newStatisticFileToolStripMenuItem,
			this.openStatisticFileToolStripMenuItem,
			this.exportCampusToNewStatFileToolStripMenuItem,
			this.syncStatChangesToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// newStatisticFileToolStripMenuItem
			// 
			this.newStatisticFileToolStripMenuItem.Name = "newStatisticFileToolStripMenuItem";
			this.newStatisticFileToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.newStatisticFileToolStripMenuItem.Text = "New Statistic File";
			this.newStatisticFileToolStripMenuItem.Click += new System.EventHandler(this.newStatisticFileToolStripMenuItem_Click);
			// 
			// openStatisticFileToolStripMenuItem
			// 
			this.openStatisticFileToolStripMenuItem.Name = "openStatisticFileToolStripMenuItem";
			this.openStatisticFileToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.openStatisticFileToolStripMenuItem.Text = "Open Statistic File";
			this.openStatisticFileToolStripMenuItem.Click += new System.EventHandler(this.openStatisticFileToolStripMenuItem_Click);
			// 
			// exportCampusToNewStatFileToolStripMenuItem
			// 
			this.exportCampusToNewStatFileToolStripMenuItem.Name = "exportCampusToNewStatFileToolStripMenuItem";
			this.exportCampusToNewStatFileToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.exportCampusToNewStatFileToolStripMenuItem.Text = "Export to New Stat File";
			this.exportCampusToNewStatFileToolStripMenuItem.Click += new System.EventHandler(this.exportCampusToNewStatFileToolStripMenuItem_Click);
			// 
			// syncStatChangesToolStripMenuItem
			// 
			this.syncStatChangesToolStripMenuItem.Name = "syncStatChangesToolStripMenuItem";
			this.syncStatChangesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.syncStatChangesToolStripMenuItem.Text = "Sync Stat Values";
			this.syncStatChangesToolStripMenuItem.Click += new System.EventHandler(this.syncStatChangesToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// statisticsToolStripMenuItem
			// 
			this.statisticsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.createEditStatisticDefinitionsToolStripMenuItem,
			this.statisticGroupsToolStripMenuItem,
			this.createEditCustomDateRangesToolStripMenuItem,
			this.importStatDefinitionsFromFileToolStripMenuItem,
			this.importStatValuesFromFileToolStripMenuItem});
			this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
			this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.statisticsToolStripMenuItem.Text = "Statistics";
			// 
			// createEditStatisticDefinitionsToolStripMenuItem
			// 
			this.createEditStatisticDefinitionsToolStripMenuItem.Name = "createEditStatisticDefinitionsToolStripMenuItem";
			this.createEditStatisticDefinitionsToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
			this.createEditStatisticDefinitionsToolStripMenuItem.Text = "Create/Edit Statistic Definitions";
			this.createEditStatisticDefinitionsToolStripMenuItem.Click += new System.EventHandler(this.createEditStatisticDefinitionsToolStripMenuItem_Click);
			// 
			// statisticGroupsToolStripMenuItem
			// 
			this.statisticGroupsToolStripMenuItem.Name = "statisticGroupsToolStripMenuItem";
			this.statisticGroupsToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
			this.statisticGroupsToolStripMenuItem.Text = "Create/Edit Statistic Groups";
			this.statisticGroupsToolStripMenuItem.Click += new System.EventHandler(this.statisticGroupsToolStripMenuItem_Click);
			// 
			// createEditCustomDateRangesToolStripMenuItem
			// 
			this.createEditCustomDateRangesToolStripMenuItem.Name = "createEditCustomDateRangesToolStripMenuItem";
			this.createEditCustomDateRangesToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
			this.createEditCustomDateRangesToolStripMenuItem.Text = "Create/Edit Custom Date Ranges";
			this.createEditCustomDateRangesToolStripMenuItem.Click += new System.EventHandler(this.createEditCustomDateRangesToolStripMenuItem_Click);
			// 
			// importStatDefinitionsFromFileToolStripMenuItem
			// 
			this.importStatDefinitionsFromFileToolStripMenuItem.Name = "importStatDefinitionsFromFileToolStripMenuItem";
			this.importStatDefinitionsFromFileToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
			this.importStatDefinitionsFromFileToolStripMenuItem.Text = "Import Stat Definitions From File";
			this.importStatDefinitionsFromFileToolStripMenuItem.Click += new System.EventHandler(this.importStatDefinitionsFromFileToolStripMenuItem_Click);
			// 
			// importStatValuesFromFileToolStripMenuItem
			// 
			this.importStatValuesFromFileToolStripMenuItem.Name = "importStatValuesFromFileToolStripMenuItem";
			this.importStatValuesFromFileToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
			this.importStatValuesFromFileToolStripMenuItem.Text = "Import Stat Values From File";
			this.importStatValuesFromFileToolStripMenuItem.Click += new System.EventHandler(this.importStatValuesFromFileToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutLorviBexStatsToolStripMenuItem,
			this.checkForUpdatesToolStripMenuItem,
			this.installUpdatesToolStripMenuItem});
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
			this.aboutToolStripMenuItem.Text = "About";
			// 
			// aboutLorviBexStatsToolStripMenuItem
			// 
			this.aboutLorviBexStatsToolStripMenuItem.Name = "aboutLorviBexStatsToolStripMenuItem";
			this.aboutLorviBexStatsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.aboutLorviBexStatsToolStripMenuItem.Text = "About Expansion Stats";
			// 
			// checkForUpdatesToolStripMenuItem
			// 
			this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
			this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
			this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
			// 
			// installUpdatesToolStripMenuItem
			// 
			this.installUpdatesToolStripMenuItem.Name = "installUpdatesToolStripMenuItem";
			this.installUpdatesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.installUpdatesToolStripMenuItem.Text = "Install Updates";
			this.installUpdatesToolStripMenuItem.Click += new System.EventHandler(this.installUpdatesToolStripMenuItem_Click);
			// 
			// UpdateLbl
			// 
			this.UpdateLbl.AutoSize = true;
			this.UpdateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UpdateLbl.Location = new System.Drawing.Point(333, 6);
			this.UpdateLbl.Name = "UpdateLbl";
			this.UpdateLbl.Size = new System.Drawing.Size(183, 13);
			this.UpdateLbl.TabIndex = 3;
			this.UpdateLbl.Text = "Program Updates Are Available";
			this.UpdateLbl.Visible = false;
			// 
			// dataEntryTab
			// 
			this.dataEntryTab.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.dataEntryTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dataEntryTab.Controls.Add(this.tabPage1);
			this.dataEntryTab.Controls.Add(this.tabPage2);
			this.dataEntryTab.Controls.Add(this.tabPage4);
			this.dataEntryTab.Location = new System.Drawing.Point(0, 25);
			this.dataEntryTab.Name = "dataEntryTab";
			this.dataEntryTab.SelectedIndex = 0;
			this.dataEntryTab.Size = new System.Drawing.Size(816, 551);
			this.dataEntryTab.TabIndex = 6;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Location = new System.Drawing.Point(4, 4);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(808, 525);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Data Entry";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(datGroupExportBtn);
			this.groupBox3.Controls.Add(this.datGroupDG);
			this.groupBox3.Controls.Add(this.datGroupSaveBtn);
			this.groupBox3.Controls.Add(this.datGroupDP);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.datGroupDDL);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Location = new System.Drawing.Point(418, 7);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(381, 512);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Statistic Entry by Group";
			// 
			// datGroupDG
			// 
			this.datGroupDG.AllowUserToAddRows = false;
			this.datGroupDG.AllowUserToDeleteRows = false;
			this.datGroupDG.AllowUserToOrderColumns = true;
			this.datGroupDG.AllowUserToResizeColumns = false;
			this.datGroupDG.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
			this.datGroupDG.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.datGroupDG.BackgroundColor = System.Drawing.Color.White;
			this.datGroupDG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.datGroupDG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Stat,
			this.Value});
			this.datGroupDG.Location = new System.Drawing.Point(6, 74);
			this.datGroupDG.MultiSelect = false;
			this.datGroupDG.Name = "datGroupDG";
			this.datGroupDG.RowHeadersVisible = false;
			this.datGroupDG.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.datGroupDG.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.datGroupDG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.datGroupDG.Size = new System.Drawing.Size(369, 392);
			this.datGroupDG.TabIndex = 9;
			// 
			// Stat
			// 
			this.Stat.DataPropertyName = "StatName";
			this.Stat.HeaderText = "Stat";
			this.Stat.Name = "Stat";
			this.Stat.ReadOnly = true;
			this.Stat.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Stat.Width = 269;
			// 
			// Value
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Value.DefaultCellStyle = dataGridViewCellStyle2;
			this.Value.HeaderText = "Value";
			this.Value.Name = "Value";
			// 
			// datGroupSaveBtn
			// 
			this.datGroupSaveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.datGroupSaveBtn.Location = new System.Drawing.Point(153, 472);
			this.datGroupSaveBtn.Name = "datGroupSaveBtn";
			this.datGroupSaveBtn.Size = new System.Drawing.Size(75, 25);
			this.datGroupSaveBtn.TabIndex = 7;
			this.datGroupSaveBtn.Text = "Save";
			this.datGroupSaveBtn.UseVisualStyleBackColor = true;
			this.datGroupSaveBtn.Click += new System.EventHandler(this.datGroupSaveBtn_Click);
			// 
			// datGroupDP
			// 
			this.datGroupDP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datGroupDP.Location = new System.Drawing.Point(50, 48);
			this.datGroupDP.Name = "datGroupDP";
			this.datGroupDP.Size = new System.Drawing.Size(100, 20);
			this.datGroupDP.TabIndex = 8;
			this.datGroupDP.ValueChanged += new System.EventHandler(this.datGroupDP_ValueChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.Location = new System.Drawing.Point(6, 50);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(38, 17);
			this.label12.TabIndex = 7;
			this.label12.Text = "Date";
			// 
			// datGroupDDL
			// 
			this.datGroupDDL.DisplayMember = "GroupName";
			this.datGroupDDL.FormattingEnabled = true;
			this.datGroupDDL.Location = new System.Drawing.Point(60, 18);
			this.datGroupDDL.Name = "datGroupDDL";
			this.datGroupDDL.Size = new System.Drawing.Size(315, 21);
			this.datGroupDDL.TabIndex = 8;
			this.datGroupDDL.SelectedIndexChanged += new System.EventHandler(this.datGroupDDL_SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(6, 19);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(48, 17);
			this.label11.TabIndex = 7;
			this.label11.Text = "Group";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.datSingleHistoryRpt);
			this.groupBox2.Controls.Add(datSingleSaveBtn);
			this.groupBox2.Controls.Add(this.datSingleDP);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.datSingleValTB);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.datStatDDL);
			this.groupBox2.Controls.Add(this.Targets);
			this.groupBox2.Location = new System.Drawing.Point(7, 7);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(404, 512);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Single Statistic Entry";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(11, 81);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(52, 17);
			this.label17.TabIndex = 7;
			this.label17.Text = "History";
			// 
			// datSingleHistoryRpt
			// 
			this.datSingleHistoryRpt.BackColor = System.Drawing.Color.White;
			this.datSingleHistoryRpt.ItemHeaderVisible = false;
			// 
			// datSingleHistoryRpt.ItemTemplate
			// 
			this.datSingleHistoryRpt.ItemTemplate.Controls.Add(this.datSingleRptValLbl);
			this.datSingleHistoryRpt.ItemTemplate.Controls.Add(this.datSingleRptDate);
			this.datSingleHistoryRpt.ItemTemplate.Size = new System.Drawing.Size(380, 24);
			this.datSingleHistoryRpt.Location = new System.Drawing.Point(10, 101);
			this.datSingleHistoryRpt.Name = "datSingleHistoryRpt";
			this.datSingleHistoryRpt.Size = new System.Drawing.Size(388, 199);
			this.datSingleHistoryRpt.TabIndex = 2;
			this.datSingleHistoryRpt.Text = "dataRepeater3";
			this.datSingleHistoryRpt.DrawItem += new Microsoft.VisualBasic.PowerPacks.DataRepeaterItemEventHandler(this.datSingleHistoryRpt_DrawItem);
			// 
			// datSingleRptValLbl
			// 
			this.datSingleRptValLbl.AutoSize = true;
			this.datSingleRptValLbl.Location = new System.Drawing.Point(250, 4);
			this.datSingleRptValLbl.Name = "datSingleRptValLbl";
			this.datSingleRptValLbl.Size = new System.Drawing.Size(41, 13);
			this.datSingleRptValLbl.TabIndex = 1;
			this.datSingleRptValLbl.Text = "label21";
			// 
			// datSingleRptDate
			// 
			this.datSingleRptDate.AutoSize = true;
			this.datSingleRptDate.Location = new System.Drawing.Point(41, 4);
			this.datSingleRptDate.Name = "datSingleRptDate";
			this.datSingleRptDate.Size = new System.Drawing.Size(41, 13);
			this.datSingleRptDate.TabIndex = 0;
			this.datSingleRptDate.Text = "label20";
			// 
			// datSingleDP
			// 
			this.datSingleDP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datSingleDP.Location = new System.Drawing.Point(184, 50);
			this.datSingleDP.Name = "datSingleDP";
			this.datSingleDP.Size = new System.Drawing.Size(100, 20);
			this.datSingleDP.TabIndex = 5;
			this.datSingleDP.ValueChanged += new System.EventHandler(this.datSingleDP_ValueChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(140, 52);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(38, 17);
			this.label10.TabIndex = 4;
			this.label10.Text = "Date";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(6, 52);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(44, 17);
			this.label9.TabIndex = 3;
			this.label9.Text = "Value";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(7, 19);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(57, 17);
			this.label8.TabIndex = 1;
			this.label8.Text = "Statistic";
			// 
			// datStatDDL
			// 
			this.datStatDDL.DisplayMember = "StatName";
			this.datStatDDL.FormattingEnabled = true;
			this.datStatDDL.Location = new System.Drawing.Point(70, 19);
			this.datStatDDL.Name = "datStatDDL";
			this.datStatDDL.Size = new System.Drawing.Size(328, 21);
			this.datStatDDL.TabIndex = 0;
			this.datStatDDL.ValueMember = "StatDefinitionID";
			this.datStatDDL.SelectedIndexChanged += new System.EventHandler(this.datStatDDL_SelectedIndexChanged);
			// 
			// Targets
			// 
			this.Targets.Controls.Add(this.label13);
			this.Targets.Controls.Add(datTargetSaveBtn);
			this.Targets.Controls.Add(this.datTargetRpt);
			this.Targets.Controls.Add(this.datTargetDP);
			this.Targets.Controls.Add(this.label24);
			this.Targets.Controls.Add(this.datTargetTB);
			this.Targets.Location = new System.Drawing.Point(10, 306);
			this.Targets.Name = "Targets";
			this.Targets.Size = new System.Drawing.Size(388, 200);
			this.Targets.TabIndex = 14;
			this.Targets.TabStop = false;
			this.Targets.Text = "Target Entry";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(133, 19);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(38, 17);
			this.label13.TabIndex = 15;
			this.label13.Text = "Date";
			// 
			// datTargetRpt
			// 
			this.datTargetRpt.BackColor = System.Drawing.Color.White;
			this.datTargetRpt.ItemHeaderVisible = false;
			// 
			// datTargetRpt.ItemTemplate
			// 
			this.datTargetRpt.ItemTemplate.Controls.Add(this.datSingleTgtRptLbl);
			this.datTargetRpt.ItemTemplate.Controls.Add(this.datSingleTgtDateRptLbl);
			this.datTargetRpt.ItemTemplate.Size = new System.Drawing.Size(368, 24);
			this.datTargetRpt.Location = new System.Drawing.Point(6, 45);
			this.datTargetRpt.Name = "datTargetRpt";
			this.datTargetRpt.Size = new System.Drawing.Size(376, 149);
			this.datTargetRpt.TabIndex = 8;
			this.datTargetRpt.Text = "dataRepeater3";
			this.datTargetRpt.DrawItem += new Microsoft.VisualBasic.PowerPacks.DataRepeaterItemEventHandler(this.datTargetRpt_DrawItem);
			// 
			// datSingleTgtRptLbl
			// 
			this.datSingleTgtRptLbl.AutoSize = true;
			this.datSingleTgtRptLbl.Location = new System.Drawing.Point(250, 4);
			this.datSingleTgtRptLbl.Name = "datSingleTgtRptLbl";
			this.datSingleTgtRptLbl.Size = new System.Drawing.Size(41, 13);
			this.datSingleTgtRptLbl.TabIndex = 1;
			this.datSingleTgtRptLbl.Text = "label21";
			// 
			// datSingleTgtDateRptLbl
			// 
			this.datSingleTgtDateRptLbl.AutoSize = true;
			this.datSingleTgtDateRptLbl.Location = new System.Drawing.Point(41, 4);
			this.datSingleTgtDateRptLbl.Name = "datSingleTgtDateRptLbl";
			this.datSingleTgtDateRptLbl.Size = new System.Drawing.Size(41, 13);
			this.datSingleTgtDateRptLbl.TabIndex = 0;
			this.datSingleTgtDateRptLbl.Text = "label20";
			// 
			// datTargetDP
			// 
			this.datTargetDP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datTargetDP.Location = new System.Drawing.Point(175, 17);
			this.datTargetDP.Name = "datTargetDP";
			this.datTargetDP.Size = new System.Drawing.Size(98, 20);
			this.datTargetDP.TabIndex = 11;
			this.datTargetDP.ValueChanged += new System.EventHandler(this.datTargetDP_ValueChanged);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label24.Location = new System.Drawing.Point(6, 19);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(50, 17);
			this.label24.TabIndex = 10;
			this.label24.Text = "Target";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Controls.Add(this.sgZedGraph);
			this.tabPage2.Location = new System.Drawing.Point(4, 4);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(808, 525);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Single Graphs";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.sgPeriodDDL);
			this.groupBox1.Controls.Add(this.sgTimeLineCB);
			this.groupBox1.Controls.Add(this.sgTargetCB);
			this.groupBox1.Controls.Add(this.sgStartDP);
			this.groupBox1.Controls.Add(this.sgNetworkCB);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.sgDownRedCB);
			this.groupBox1.Controls.Add(this.sgFinishDP);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.sgShowLblCB);
			this.groupBox1.Controls.Add(this.sgReGraphBtn);
			this.groupBox1.Controls.Add(this.sgGroupDDL);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.sgScaleTopTB);
			this.groupBox1.Controls.Add(this.sgStatDDL);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.sgScaleBotTB);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.sgIntervalDDL);
			this.groupBox1.Controls.Add(this.button5);
			this.groupBox1.Controls.Add(this.sgPrintAllBtn);
			this.groupBox1.Controls.Add(this.sgPrintBtn);
			this.groupBox1.Controls.Add(this.sgPrevBtn);
			this.groupBox1.Controls.Add(this.sgNextBtn);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(161, 516);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Graph Controls";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.Location = new System.Drawing.Point(6, 135);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(152, 17);
			this.label19.TabIndex = 26;
			this.label19.Text = "Custom Viewing Period";
			// 
			// sgPeriodDDL
			// 
			this.sgPeriodDDL.DisplayMember = "PeriodFullDisplay";
			this.sgPeriodDDL.FormattingEnabled = true;
			this.sgPeriodDDL.Location = new System.Drawing.Point(6, 155);
			this.sgPeriodDDL.Name = "sgPeriodDDL";
			this.sgPeriodDDL.Size = new System.Drawing.Size(143, 21);
			this.sgPeriodDDL.TabIndex = 25;
			this.sgPeriodDDL.SelectedIndexChanged += new System.EventHandler(this.sgPeriodDDL_SelectedIndexChanged);
			// 
			// sgTimeLineCB
			// 
			this.sgTimeLineCB.AutoSize = true;
			this.sgTimeLineCB.Enabled = false;
			this.sgTimeLineCB.Location = new System.Drawing.Point(6, 367);
			this.sgTimeLineCB.Name = "sgTimeLineCB";
			this.sgTimeLineCB.Size = new System.Drawing.Size(131, 17);
			this.sgTimeLineCB.TabIndex = 24;
			this.sgTimeLineCB.Text = "Show Timeline Events";
			this.sgTimeLineCB.UseVisualStyleBackColor = true;
			// 
			// sgTargetCB
			// 
			this.sgTargetCB.AutoSize = true;
			this.sgTargetCB.Location = new System.Drawing.Point(6, 344);
			this.sgTargetCB.Name = "sgTargetCB";
			this.sgTargetCB.Size = new System.Drawing.Size(92, 17);
			this.sgTargetCB.TabIndex = 23;
			this.sgTargetCB.Text = "Show Targets";
			this.sgTargetCB.UseVisualStyleBackColor = true;
			this.sgTargetCB.CheckedChanged += new System.EventHandler(this.sgTargetCB_CheckedChanged);
			// 
			// sgStartDP
			// 
			this.sgStartDP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.sgStartDP.Location = new System.Drawing.Point(49, 182);
			this.sgStartDP.Name = "sgStartDP";
			this.sgStartDP.Size = new System.Drawing.Size(100, 20);
			this.sgStartDP.TabIndex = 0;
			// 
			// sgNetworkCB
			// 
			this.sgNetworkCB.AutoSize = true;
			this.sgNetworkCB.Location = new System.Drawing.Point(6, 321);
			this.sgNetworkCB.Name = "sgNetworkCB";
			this.sgNetworkCB.Size = new System.Drawing.Size(100, 17);
			this.sgNetworkCB.TabIndex = 22;
			this.sgNetworkCB.Text = "Whole Network";
			this.sgNetworkCB.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(6, 184);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Start";
			// 
			// sgDownRedCB
			// 
			this.sgDownRedCB.AutoSize = true;
			this.sgDownRedCB.Checked = true;
			this.sgDownRedCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sgDownRedCB.Location = new System.Drawing.Point(6, 298);
			this.sgDownRedCB.Name = "sgDownRedCB";
			this.sgDownRedCB.Size = new System.Drawing.Size(117, 17);
			this.sgDownRedCB.TabIndex = 21;
			this.sgDownRedCB.Text = "Use Red For Down";
			this.sgDownRedCB.UseVisualStyleBackColor = true;
			this.sgDownRedCB.CheckedChanged += new System.EventHandler(this.sgDownRedCB_CheckedChanged);
			// 
			// sgFinishDP
			// 
			this.sgFinishDP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.sgFinishDP.Location = new System.Drawing.Point(49, 203);
			this.sgFinishDP.Name = "sgFinishDP";
			this.sgFinishDP.Size = new System.Drawing.Size(100, 20);
			this.sgFinishDP.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(6, 205);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "Finish";
			// 
			// sgShowLblCB
			// 
			this.sgShowLblCB.AutoSize = true;
			this.sgShowLblCB.Checked = true;
			this.sgShowLblCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sgShowLblCB.Location = new System.Drawing.Point(6, 275);
			this.sgShowLblCB.Name = "sgShowLblCB";
			this.sgShowLblCB.Size = new System.Drawing.Size(87, 17);
			this.sgShowLblCB.TabIndex = 20;
			this.sgShowLblCB.Text = "Show Labels";
			this.sgShowLblCB.UseVisualStyleBackColor = true;
			this.sgShowLblCB.CheckedChanged += new System.EventHandler(this.sgShowLblCB_CheckedChanged);
			// 
			// sgReGraphBtn
			// 
			this.sgReGraphBtn.Location = new System.Drawing.Point(6, 390);
			this.sgReGraphBtn.Name = "sgReGraphBtn";
			this.sgReGraphBtn.Size = new System.Drawing.Size(143, 25);
			this.sgReGraphBtn.TabIndex = 19;
			this.sgReGraphBtn.Text = "Re-Graph Stat";
			this.sgReGraphBtn.UseVisualStyleBackColor = true;
			this.sgReGraphBtn.Click += new System.EventHandler(this.sgReGraphBtn_Click);
			// 
			// sgGroupDDL
			// 
			this.sgGroupDDL.DisplayMember = "GroupName";
			this.sgGroupDDL.FormattingEnabled = true;
			this.sgGroupDDL.Location = new System.Drawing.Point(6, 33);
			this.sgGroupDDL.Name = "sgGroupDDL";
			this.sgGroupDDL.Size = new System.Drawing.Size(143, 21);
			this.sgGroupDDL.TabIndex = 4;
			this.sgGroupDDL.SelectedIndexChanged += new System.EventHandler(this.sgGroupDDL_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(6, 14);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 17);
			this.label3.TabIndex = 5;
			this.label3.Text = "Group";
			// 
			// sgStatDDL
			// 
			this.sgStatDDL.DisplayMember = "StatName";
			this.sgStatDDL.FormattingEnabled = true;
			this.sgStatDDL.Location = new System.Drawing.Point(6, 73);
			this.sgStatDDL.Name = "sgStatDDL";
			this.sgStatDDL.Size = new System.Drawing.Size(143, 21);
			this.sgStatDDL.TabIndex = 6;
			this.sgStatDDL.SelectedIndexChanged += new System.EventHandler(this.sgStatDDL_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(6, 57);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(33, 17);
			this.label4.TabIndex = 7;
			this.label4.Text = "Stat";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(61, 249);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(20, 17);
			this.label7.TabIndex = 17;
			this.label7.Text = "to";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(3, 228);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(43, 17);
			this.label6.TabIndex = 15;
			this.label6.Text = "Scale";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(6, 93);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(54, 17);
			this.label5.TabIndex = 14;
			this.label5.Text = "Interval";
			// 
			// sgIntervalDDL
			// 
			this.sgIntervalDDL.DisplayMember = "PeriodName";
			this.sgIntervalDDL.FormattingEnabled = true;
			this.sgIntervalDDL.Location = new System.Drawing.Point(6, 111);
			this.sgIntervalDDL.Name = "sgIntervalDDL";
			this.sgIntervalDDL.Size = new System.Drawing.Size(143, 21);
			this.sgIntervalDDL.TabIndex = 13;
			this.sgIntervalDDL.SelectedIndexChanged += new System.EventHandler(this.sgIntervalDDL_SelectedIndexChanged);
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(88, 448);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(61, 27);
			this.button5.TabIndex = 12;
			this.button5.Text = "Save...";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.sgSaveBtn_Click);
			// 
			// sgPrintAllBtn
			// 
			this.sgPrintAllBtn.Location = new System.Drawing.Point(6, 483);
			this.sgPrintAllBtn.Name = "sgPrintAllBtn";
			this.sgPrintAllBtn.Size = new System.Drawing.Size(143, 25);
			this.sgPrintAllBtn.TabIndex = 11;
			this.sgPrintAllBtn.Text = "Print Whole Group";
			this.sgPrintAllBtn.UseVisualStyleBackColor = true;
			this.sgPrintAllBtn.Click += new System.EventHandler(this.sgPrintAllBtn_Click);
			// 
			// sgPrintBtn
			// 
			this.sgPrintBtn.Location = new System.Drawing.Point(6, 448);
			this.sgPrintBtn.Name = "sgPrintBtn";
			this.sgPrintBtn.Size = new System.Drawing.Size(63, 27);
			this.sgPrintBtn.TabIndex = 10;
			this.sgPrintBtn.Text = "Print";
			this.sgPrintBtn.UseVisualStyleBackColor = true;
			this.sgPrintBtn.Click += new System.EventHandler(this.sgPrintBtn_Click);
			// 
			// sgPrevBtn
			// 
			this.sgPrevBtn.Location = new System.Drawing.Point(6, 421);
			this.sgPrevBtn.Name = "sgPrevBtn";
			this.sgPrevBtn.Size = new System.Drawing.Size(63, 21);
			this.sgPrevBtn.TabIndex = 9;
			this.sgPrevBtn.Text = "Prev";
			this.sgPrevBtn.UseVisualStyleBackColor = true;
			this.sgPrevBtn.Click += new System.EventHandler(this.sgPrevBtn_Click);
			// 
			// sgNextBtn
			// 
			this.sgNextBtn.Location = new System.Drawing.Point(92, 421);
			this.sgNextBtn.Name = "sgNextBtn";
			this.sgNextBtn.Size = new System.Drawing.Size(57, 21);
			this.sgNextBtn.TabIndex = 8;
			this.sgNextBtn.Text = "Next";
			this.sgNextBtn.UseVisualStyleBackColor = true;
			this.sgNextBtn.Click += new System.EventHandler(this.sgNextBtn_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.mgSameDateScaleCB);
			this.tabPage4.Controls.Add(this.mgSameAxisCB);
			this.tabPage4.Controls.Add(this.mgShowLblCB);
			this.tabPage4.Controls.Add(this.mgZedGraph);
			this.tabPage4.Controls.Add(this.mgStatRpt);
			this.tabPage4.Controls.Add(this.groupBox5);
			this.tabPage4.Location = new System.Drawing.Point(4, 4);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(808, 525);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Overlay Graphs";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// mgSameDateScaleCB
			// 
			this.mgSameDateScaleCB.AutoSize = true;
			this.mgSameDateScaleCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mgSameDateScaleCB.Location = new System.Drawing.Point(6, 131);
			this.mgSameDateScaleCB.Name = "mgSameDateScaleCB";
			this.mgSameDateScaleCB.Size = new System.Drawing.Size(165, 21);
			this.mgSameDateScaleCB.TabIndex = 33;
			this.mgSameDateScaleCB.Text = "Use Same Date Scale";
			this.mgSameDateScaleCB.UseVisualStyleBackColor = true;
			this.mgSameDateScaleCB.CheckedChanged += new System.EventHandler(this.mgSameDateScaleCB_CheckedChanged);
			// 
			// mgSameAxisCB
			// 
			this.mgSameAxisCB.AutoSize = true;
			this.mgSameAxisCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mgSameAxisCB.Location = new System.Drawing.Point(6, 104);
			this.mgSameAxisCB.Name = "mgSameAxisCB";
			this.mgSameAxisCB.Size = new System.Drawing.Size(171, 21);
			this.mgSameAxisCB.TabIndex = 32;
			this.mgSameAxisCB.Text = "Use Same Value Scale";
			this.mgSameAxisCB.UseVisualStyleBackColor = true;
			this.mgSameAxisCB.CheckedChanged += new System.EventHandler(this.mgSameAxisCB_CheckedChanged);
			// 
			// mgShowLblCB
			// 
			this.mgShowLblCB.AutoSize = true;
			this.mgShowLblCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mgShowLblCB.Location = new System.Drawing.Point(6, 77);
			this.mgShowLblCB.Name = "mgShowLblCB";
			this.mgShowLblCB.Size = new System.Drawing.Size(107, 21);
			this.mgShowLblCB.TabIndex = 31;
			this.mgShowLblCB.Text = "Show Labels";
			this.mgShowLblCB.UseVisualStyleBackColor = true;
			this.mgShowLblCB.CheckedChanged += new System.EventHandler(this.mgShowLblCB_CheckedChanged);
			// 
			// mgStatRpt
			// 
			this.mgStatRpt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.mgStatRpt.BackColor = System.Drawing.Color.White;
			this.mgStatRpt.ItemHeaderVisible = false;
			// 
			// mgStatRpt.ItemTemplate
			// 
			this.mgStatRpt.ItemTemplate.Controls.Add(this.mgStatRptDateLbl);
			this.mgStatRpt.ItemTemplate.Controls.Add(this.mgStatRptLbl);
			this.mgStatRpt.ItemTemplate.Controls.Add(this.mgRemoveBtn);
			this.mgStatRpt.ItemTemplate.Size = new System.Drawing.Size(192, 35);
			this.mgStatRpt.Location = new System.Drawing.Point(3, 158);
			this.mgStatRpt.Name = "mgStatRpt";
			this.mgStatRpt.Size = new System.Drawing.Size(200, 361);
			this.mgStatRpt.TabIndex = 0;
			this.mgStatRpt.Text = "dataRepeater2";
			this.mgStatRpt.DrawItem += new Microsoft.VisualBasic.PowerPacks.DataRepeaterItemEventHandler(this.mgStatRpt_DrawItem);
			// 
			// mgStatRptDateLbl
			// 
			this.mgStatRptDateLbl.AutoSize = true;
			this.mgStatRptDateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mgStatRptDateLbl.Location = new System.Drawing.Point(3, 17);
			this.mgStatRptDateLbl.Name = "mgStatRptDateLbl";
			this.mgStatRptDateLbl.Size = new System.Drawing.Size(33, 13);
			this.mgStatRptDateLbl.TabIndex = 34;
			this.mgStatRptDateLbl.Text = "dates";
			// 
			// mgStatRptLbl
			// 
			this.mgStatRptLbl.AutoSize = true;
			this.mgStatRptLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mgStatRptLbl.Location = new System.Drawing.Point(3, 0);
			this.mgStatRptLbl.Name = "mgStatRptLbl";
			this.mgStatRptLbl.Size = new System.Drawing.Size(24, 13);
			this.mgStatRptLbl.TabIndex = 33;
			this.mgStatRptLbl.Text = "stat";
			// 
			// mgRemoveBtn
			// 
			this.mgRemoveBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.mgRemoveBtn.FlatAppearance.BorderSize = 0;
			this.mgRemoveBtn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			this.mgRemoveBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
			this.mgRemoveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.mgRemoveBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mgRemoveBtn.ForeColor = System.Drawing.Color.Red;
			this.mgRemoveBtn.Location = new System.Drawing.Point(148, 3);
			this.mgRemoveBtn.Name = "mgRemoveBtn";
			this.mgRemoveBtn.Size = new System.Drawing.Size(29, 25);
			this.mgRemoveBtn.TabIndex = 33;
			this.mgRemoveBtn.Text = "X";
			this.mgRemoveBtn.UseVisualStyleBackColor = true;
			this.mgRemoveBtn.Click += new System.EventHandler(this.mgRemoveBtn_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.mgNetworkCB);
			this.groupBox5.Controls.Add(this.mgColorPicker);
			this.groupBox5.Controls.Add(this.mgPeriodDDL);
			this.groupBox5.Controls.Add(this.mgCampusDDL);
			this.groupBox5.Controls.Add(this.mgScaleTop);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Controls.Add(this.label16);
			this.groupBox5.Controls.Add(this.mgScaleStart);
			this.groupBox5.Controls.Add(this.mgStatDDL);
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Controls.Add(this.mgAddBtn);
			this.groupBox5.Controls.Add(this.mgFinishDP);
			this.groupBox5.Controls.Add(this.label18);
			this.groupBox5.Controls.Add(this.mgStartDP);
			this.groupBox5.Location = new System.Drawing.Point(3, 4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(799, 67);
			this.groupBox5.TabIndex = 29;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Statistic";
			// 
			// mgNetworkCB
			// 
			this.mgNetworkCB.AutoSize = true;
			this.mgNetworkCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mgNetworkCB.Location = new System.Drawing.Point(5, 14);
			this.mgNetworkCB.Name = "mgNetworkCB";
			this.mgNetworkCB.Size = new System.Drawing.Size(122, 21);
			this.mgNetworkCB.TabIndex = 33;
			this.mgNetworkCB.Text = "Whole Network";
			this.mgNetworkCB.UseVisualStyleBackColor = true;
			this.mgNetworkCB.CheckedChanged += new System.EventHandler(this.mgNetworkCB_CheckedChanged);
			// 
			// mgPeriodDDL
			// 
			this.mgPeriodDDL.DisplayMember = "PeriodFullDisplay";
			this.mgPeriodDDL.FormattingEnabled = true;
			this.mgPeriodDDL.Location = new System.Drawing.Point(159, 40);
			this.mgPeriodDDL.Name = "mgPeriodDDL";
			this.mgPeriodDDL.Size = new System.Drawing.Size(161, 21);
			this.mgPeriodDDL.TabIndex = 29;
			this.mgPeriodDDL.SelectedIndexChanged += new System.EventHandler(this.mgPeriodDDL_SelectedIndexChanged);
			// 
			// mgCampusDDL
			// 
			this.mgCampusDDL.DisplayMember = "CampusName";
			this.mgCampusDDL.FormattingEnabled = true;
			this.mgCampusDDL.Location = new System.Drawing.Point(135, 12);
			this.mgCampusDDL.Name = "mgCampusDDL";
			this.mgCampusDDL.Size = new System.Drawing.Size(161, 21);
			this.mgCampusDDL.TabIndex = 23;
			this.mgCampusDDL.SelectedIndexChanged += new System.EventHandler(this.mgCampusDDL_SelectedIndexChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.Location = new System.Drawing.Point(620, 14);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(20, 17);
			this.label14.TabIndex = 31;
			this.label14.Text = "to";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.Location = new System.Drawing.Point(2, 42);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(152, 17);
			this.label16.TabIndex = 28;
			this.label16.Text = "Custom Viewing Period";
			// 
			// mgStatDDL
			// 
			this.mgStatDDL.DisplayMember = "StatName";
			this.mgStatDDL.FormattingEnabled = true;
			this.mgStatDDL.Location = new System.Drawing.Point(302, 12);
			this.mgStatDDL.Name = "mgStatDDL";
			this.mgStatDDL.Size = new System.Drawing.Size(207, 21);
			this.mgStatDDL.TabIndex = 27;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.Location = new System.Drawing.Point(515, 14);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(43, 17);
			this.label15.TabIndex = 29;
			this.label15.Text = "Scale";
			// 
			// mgAddBtn
			// 
			this.mgAddBtn.Location = new System.Drawing.Point(743, 14);
			this.mgAddBtn.Name = "mgAddBtn";
			this.mgAddBtn.Size = new System.Drawing.Size(50, 40);
			this.mgAddBtn.TabIndex = 25;
			this.mgAddBtn.Text = "Add";
			this.mgAddBtn.UseVisualStyleBackColor = true;
			this.mgAddBtn.Click += new System.EventHandler(this.mgAddBtn_Click);
			// 
			// mgFinishDP
			// 
			this.mgFinishDP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.mgFinishDP.Location = new System.Drawing.Point(476, 40);
			this.mgFinishDP.Name = "mgFinishDP";
			this.mgFinishDP.Size = new System.Drawing.Size(105, 20);
			this.mgFinishDP.TabIndex = 21;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(450, 42);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(20, 17);
			this.label18.TabIndex = 22;
			this.label18.Text = "to";
			// 
			// mgStartDP
			// 
			this.mgStartDP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.mgStartDP.Location = new System.Drawing.Point(339, 40);
			this.mgStartDP.Name = "mgStartDP";
			this.mgStartDP.Size = new System.Drawing.Size(105, 20);
			this.mgStartDP.TabIndex = 19;
			// 
			// setCampusDDL
			// 
			this.setCampusDDL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.setCampusDDL.DisplayMember = "CampusName";
			this.setCampusDDL.FormattingEnabled = true;
			this.setCampusDDL.Location = new System.Drawing.Point(591, 2);
			this.setCampusDDL.Name = "setCampusDDL";
			this.setCampusDDL.Size = new System.Drawing.Size(221, 21);
			this.setCampusDDL.TabIndex = 4;
			this.setCampusDDL.SelectedIndexChanged += new System.EventHandler(this.NewCampusSelected);
			// 
			// setCampusLbl
			// 
			this.setCampusLbl.AutoSize = true;
			this.setCampusLbl.Location = new System.Drawing.Point(534, 6);
			this.setCampusLbl.Name = "setCampusLbl";
			this.setCampusLbl.Size = new System.Drawing.Size(51, 13);
			this.setCampusLbl.TabIndex = 3;
			this.setCampusLbl.Text = "Company";
			// 
			// statDefOpenDialog
			// 
			this.statDefOpenDialog.DefaultExt = "csv";
			// 
			// datGroupSaveDlg
			// 
			this.datGroupSaveDlg.CheckFileExists = false;
			this.datGroupSaveDlg.DefaultExt = "csv";
			// 
			// sgZedGraph
			// 
			this.sgZedGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.sgZedGraph.Location = new System.Drawing.Point(170, 7);
			this.sgZedGraph.Name = "sgZedGraph";
			this.sgZedGraph.SaveFileDialog = this.sgSaveDialog;
			this.sgZedGraph.ScrollGrace = 0D;
			this.sgZedGraph.ScrollMaxX = 0D;
			this.sgZedGraph.ScrollMaxY = 0D;
			this.sgZedGraph.ScrollMaxY2 = 0D;
			this.sgZedGraph.ScrollMinX = 0D;
			this.sgZedGraph.ScrollMinY = 0D;
			this.sgZedGraph.ScrollMinY2 = 0D;
			this.sgZedGraph.Size = new System.Drawing.Size(626, 512);
			this.sgZedGraph.TabIndex = 1;
			// 
			// mgZedGraph
			// 
			this.mgZedGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mgZedGraph.Location = new System.Drawing.Point(209, 77);
			this.mgZedGraph.Name = "mgZedGraph";
			this.mgZedGraph.ScrollGrace = 0D;
			this.mgZedGraph.ScrollMaxX = 0D;
			this.mgZedGraph.ScrollMaxY = 0D;
			this.mgZedGraph.ScrollMaxY2 = 0D;
			this.mgZedGraph.ScrollMinX = 0D;
			this.mgZedGraph.ScrollMinY = 0D;
			this.mgZedGraph.ScrollMinY2 = 0D;
			this.mgZedGraph.Size = new System.Drawing.Size(593, 442);
			this.mgZedGraph.TabIndex = 30;
			// 
			// mgColorPicker
			// 
			this.mgColorPicker.Color = System.Drawing.Color.Black;
			this.mgColorPicker.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.mgColorPicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mgColorPicker.FormattingEnabled = true;
			this.mgColorPicker.Items.AddRange(new object[] {
			"Color"});
			this.mgColorPicker.Location = new System.Drawing.Point(601, 40);
			this.mgColorPicker.Name = "mgColorPicker";
			this.mgColorPicker.Size = new System.Drawing.Size(57, 21);
			this.mgColorPicker.TabIndex = 29;
			// 
			// appUpdater1
			// 
			this.appUpdater1.AutoFileLoad = true;
			this.appUpdater1.ChangeDetectionMode = Microsoft.Samples.AppUpdater.ChangeDetectionModes.ServerManifestCheck;
			this.appUpdater1.Poller.DownloadOnDetection = false;
			this.appUpdater1.Poller.PollInterval = 3600;
			this.appUpdater1.UpdateUrl = "https://updates.example/updates.xml";
			this.appUpdater1.OnUpdateComplete += new Microsoft.Samples.AppUpdater.AppUpdater.UpdateCompleteEventHandler(this.appUpdater1_OnUpdateComplete);
			this.appUpdater1.OnUpdateDetected += new Microsoft.Samples.AppUpdater.AppUpdater.UpdateDetectedEventHandler(this.appUpdater1_OnUpdateDetected);
			// 
			// datSingleValTB
			// 
			this.datSingleValTB.Location = new System.Drawing.Point(69, 50);
			this.datSingleValTB.Name = "datSingleValTB";
			this.datSingleValTB.Size = new System.Drawing.Size(65, 20);
			this.datSingleValTB.TabIndex = 2;
			// 
			// datTargetTB
			// 
			this.datTargetTB.Location = new System.Drawing.Point(62, 17);
			this.datTargetTB.Name = "datTargetTB";
			this.datTargetTB.Size = new System.Drawing.Size(65, 20);
			this.datTargetTB.TabIndex = 9;
			// 
			// sgScaleTopTB
			// 
			this.sgScaleTopTB.Location = new System.Drawing.Point(90, 247);
			this.sgScaleTopTB.Name = "sgScaleTopTB";
			this.sgScaleTopTB.Size = new System.Drawing.Size(59, 20);
			this.sgScaleTopTB.TabIndex = 18;
			// 
			// sgScaleBotTB
			// 
			this.sgScaleBotTB.Location = new System.Drawing.Point(6, 247);
			this.sgScaleBotTB.Name = "sgScaleBotTB";
			this.sgScaleBotTB.Size = new System.Drawing.Size(49, 20);
			this.sgScaleBotTB.TabIndex = 16;
			// 
			// mgScaleTop
			// 
			this.mgScaleTop.Location = new System.Drawing.Point(646, 12);
			this.mgScaleTop.Name = "mgScaleTop";
			this.mgScaleTop.Size = new System.Drawing.Size(60, 20);
			this.mgScaleTop.TabIndex = 32;
			// 
			// mgScaleStart
			// 
			this.mgScaleStart.Location = new System.Drawing.Point(564, 12);
			this.mgScaleStart.Name = "mgScaleStart";
			this.mgScaleStart.Size = new System.Drawing.Size(50, 20);
			this.mgScaleStart.TabIndex = 30;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(815, 576);
			this.Controls.Add(this.setCampusDDL);
			this.Controls.Add(this.dataEntryTab);
			this.Controls.Add(this.UpdateLbl);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.setCampusLbl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(825, 500);
			this.Name = "MainForm";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.dataEntryTab.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.datGroupDG)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.datSingleHistoryRpt.ItemTemplate.ResumeLayout(false);
			this.datSingleHistoryRpt.ItemTemplate.PerformLayout();
			this.datSingleHistoryRpt.ResumeLayout(false);
			this.Targets.ResumeLayout(false);
			this.Targets.PerformLayout();
			this.datTargetRpt.ItemTemplate.ResumeLayout(false);
			this.datTargetRpt.ItemTemplate.PerformLayout();
			this.datTargetRpt.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.mgStatRpt.ItemTemplate.ResumeLayout(false);
			this.mgStatRpt.ItemTemplate.PerformLayout();
			this.mgStatRpt.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.appUpdater1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.SaveFileDialog sgSaveDialog;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newStatisticFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openStatisticFileToolStripMenuItem;
		private Microsoft.Samples.AppUpdater.AppUpdater appUpdater1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutLorviBexStatsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem installUpdatesToolStripMenuItem;
		private System.Windows.Forms.Label UpdateLbl;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem statisticsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createEditStatisticDefinitionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem statisticGroupsToolStripMenuItem;
		private System.Windows.Forms.TabControl dataEntryTab;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private ZedGraph.ZedGraphControl sgZedGraph;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox sgGroupDDL;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker sgFinishDP;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker sgStartDP;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox sgIntervalDDL;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button sgPrintAllBtn;
		private System.Windows.Forms.Button sgPrintBtn;
		private System.Windows.Forms.Button sgPrevBtn;
		private System.Windows.Forms.Button sgNextBtn;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox sgStatDDL;
		private System.Windows.Forms.Label label7;
		private StatProgram.Controls.NumericTextBox sgScaleBotTB;
		private System.Windows.Forms.Label label6;
		private StatProgram.Controls.NumericTextBox sgScaleTopTB;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private StatProgram.Controls.NumericTextBox datSingleValTB;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox datStatDDL;
		private System.Windows.Forms.DateTimePicker datGroupDP;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox datGroupDDL;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.DateTimePicker datSingleDP;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button datGroupSaveBtn;
		private Microsoft.VisualBasic.PowerPacks.DataRepeater mgStatRpt;
		private StatProgram.Controls.NumericTextBox mgScaleTop;
		private System.Windows.Forms.Label label14;
		private StatProgram.Controls.NumericTextBox mgScaleStart;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox mgStatDDL;
		private System.Windows.Forms.Button mgAddBtn;
		private System.Windows.Forms.ComboBox mgCampusDDL;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.DateTimePicker mgFinishDP;
		private System.Windows.Forms.DateTimePicker mgStartDP;
		private System.Windows.Forms.Button mgRemoveBtn;
		private System.Windows.Forms.Label label17;
		private Microsoft.VisualBasic.PowerPacks.DataRepeater datSingleHistoryRpt;
		private System.Windows.Forms.Label datSingleRptValLbl;
		private System.Windows.Forms.Label datSingleRptDate;
		private System.Windows.Forms.ComboBox setCampusDDL;
		private System.Windows.Forms.Label setCampusLbl;
		private System.Windows.Forms.Button sgReGraphBtn;
		private System.Windows.Forms.CheckBox sgShowLblCB;
		private System.Windows.Forms.CheckBox sgDownRedCB;
		private System.Drawing.Printing.PrintDocument sgPrintDoc;
		private System.Windows.Forms.OpenFileDialog statDefOpenDialog;
		private System.Windows.Forms.ToolStripMenuItem importStatDefinitionsFromFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importStatValuesFromFileToolStripMenuItem;
		private System.Windows.Forms.CheckBox sgNetworkCB;
		private Microsoft.VisualBasic.PowerPacks.DataRepeater datTargetRpt;
		private System.Windows.Forms.Label datSingleTgtRptLbl;
		private System.Windows.Forms.Label datSingleTgtDateRptLbl;
		private System.Windows.Forms.DateTimePicker datTargetDP;
		private System.Windows.Forms.Label label24;
		private StatProgram.Controls.NumericTextBox datTargetTB;
		private System.Windows.Forms.GroupBox Targets;
		private System.Windows.Forms.CheckBox sgTargetCB;
		private System.Windows.Forms.DataGridView datGroupDG;
		private System.Windows.Forms.DataGridViewTextBoxColumn Stat;
		private System.Windows.Forms.DataGridViewTextBoxColumn Value;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private Owf.Controls.Office2007ColorPicker mgColorPicker;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label mgStatRptLbl;
		private System.Windows.Forms.ComboBox mgPeriodDDL;
		private System.Windows.Forms.Label mgStatRptDateLbl;
		private ZedGraph.ZedGraphControl mgZedGraph;
		private System.Windows.Forms.CheckBox mgSameDateScaleCB;
		private System.Windows.Forms.CheckBox mgSameAxisCB;
		private System.Windows.Forms.CheckBox mgShowLblCB;
		private System.Windows.Forms.CheckBox mgNetworkCB;
		private System.Windows.Forms.ToolStripMenuItem createEditCustomDateRangesToolStripMenuItem;
		private System.Windows.Forms.CheckBox sgTimeLineCB;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox sgPeriodDDL;
		private System.Windows.Forms.ToolStripMenuItem exportCampusToNewStatFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem syncStatChangesToolStripMenuItem;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.SaveFileDialog datGroupSaveDlg;
	}
}
