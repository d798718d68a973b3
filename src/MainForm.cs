/*
 * Runs the main statistics window: it loads the signed-in user and campus, handles entry of single
 * values, targets and whole groups, imports tab-separated definitions and values, and draws single
 * and overlay graphs with ZedGraph. Control starts at MainForm_Load, which reaches LoadNewUser
 * directly or through a NewFile or LoginForm callback. LoadNewUser binds setCampusDDL, and that
 * combo box's selection change runs NewCampusSelected, which reloads the viewing periods, the stat
 * lists and the group date. The code shares state through the static CurrentUser (User and
 * SelectedCampus) and the mgStatCol overlay list. Both graph tabs build their points with
 * StatPoints and must call AxisChange before AddValueLabels, because the labels are placed from
 * the computed scale.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.Drawing.Printing;
using System.Drawing;

using Delphi.Models.Stats;
using Delphi.Models.Collections;
using Delphi.Models.Campuses;
using StatProgram.Controls;

namespace StatProgram {
	public partial class MainForm : Form {
		/// <summary>
		/// The overlays drawn on the overlay tab, in the order they were added. An overlay's
		/// position in this list is also its mgStatRpt item index, which mgRemoveBtn_Click and
		/// mgStatRpt_DrawItem rely on. The first overlay always sits on the shared value axis.
		/// </summary>
		private List<StatGraphHolder> mgStatCol = new List<StatGraphHolder>();

		public MainForm() {
			// Every event handler below is wired here, so no handler can run before this call.
			InitializeComponent();
		}

		#region Network & File
		private void MainForm_Load(object sender, EventArgs e) {
            // Only the designer's two columns are shown. Stat binds to StatName, and Value is
            // unbound, so the numbers typed there live only in the grid cells that
            // datGroupSaveBtn_Click reads.
            datGroupDG.AutoGenerateColumns = false;

			// This handler is wired here rather than in the designer. It moves the selection to
			// the Value cell of each row the user reaches.
			this.datGroupDG.SelectionChanged += new EventHandler(datGroupDG_SelectionChanged);

            // If the file is local, but we don't know what DB we're connected to
            if (isLocalFile && string.IsNullOrEmpty(Delphi.Configuration.Constants.GetSetting("SLDB"))) {
                // A local file with no "SLDB" setting first needs a file to be created.
                // LoadNewUser runs only when NewFile raises FileCreated.
                NewFile f = new NewFile();
                f.FileCreated += new EventHandler(LoadNewUser);
                f.ShowDialog();
            } else {
                // LoadNewUser itself falls back to the login dialog when no user is loaded.
                LoadNewUser(sender, e);
            }
		}

        private bool isLocalFile {
            get {
                // True only when the "SL" setting is exactly "1".
                return Delphi.Configuration.Constants.GetSetting("SL").Equals("1");
            }
        }

        private void openStatisticFileToolStripMenuItem_Click(object sender, EventArgs e) {
			LoginForm f = new LoginForm();
			// Logging in loads the new user into the form through the same LoadNewUser path.
			f.UserLoggedIn += new EventHandler(LoadNewUser);
			f.ShowDialog();
        }

		/// <summary>
		/// Loads a new user into the main form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void LoadNewUser(object sender, EventArgs e) {
            // With no user loaded, the else branch opens the login dialog, and a successful login
            // comes back here.
            if (null != CurrentUser.User) {
                // The current campus is kept before binding setCampusDDL. Binding can change the
                // selection, which runs NewCampusSelected and overwrites
                // CurrentUser.SelectedCampus, so the kept value is used to restore the selection.
                Campus lastCampus = CurrentUser.SelectedCampus;
                CollectionBase<Campus> campusList = CurrentUser.User.NetworkCampuses;

                // Create the chart interval options
                sgIntervalDDL.DataSource = Delphi.Models.Types.TypeTimePeriod.GetTypes();
                // Weekly is the default graph interval. GraphSingleGraph also falls back to Weekly
                // when nothing is selected.
                sgIntervalDDL.SelectedItem = Delphi.Models.Types.TypeTimePeriod.Weekly;

                // The default graph window runs from two months before the campus's own today up
                // to today. For example, a today of the 15th gives a start on the 15th two months
                // earlier.
                DateTime now = CurrentUser.SelectedCampus.Today;
                sgStartDP.Value = now.AddMonths(-2);
                sgFinishDP.Value = now;

                setCampusDDL.DataSource = campusList;
                setCampusDDL.SelectedItem = lastCampus;
                // The campus picker and its label are shown only when the user can pick from more
                // than one campus.
                setCampusDDL.Visible = setCampusLbl.Visible = (setCampusDDL.Items.Count > 1);

                // The overlay picker gets its own copy of the list. If it were bound to the same
                // list as setCampusDDL, the two would share one binding position, and choosing a
                // campus for an overlay would change the working campus.
                mgCampusDDL.DataSource = new List<Campus>(campusList);
                mgCampusDDL.SelectedItem = CurrentUser.SelectedCampus;
            } else {
                // Having no user at this point means the login dialog is required before anything
                // can be shown.
                openStatisticFileToolStripMenuItem_Click(sender, e);
            }
        }

		private void NewCampusSelected(object sender, EventArgs e) {
			// If we have a campus selected, it's good to go.
			if (null != setCampusDDL.SelectedItem) {
				// Everything after this reads CurrentUser.SelectedCampus, so it is set first.
				// SyncFinished also calls this method to reload after a sync.
				CurrentUser.SelectedCampus = (Campus)setCampusDDL.SelectedItem;
				this.Text = "Expansion Stats--" + CurrentUser.SelectedCampus.CampusName;
				// Order matters here. Periods and stat lists are rebuilt for the new campus first,
				// and then the group date is snapped to that campus's week-ending date.
				LoadViewingPeriods(sender, e);
				LoadStatLists(sender, e);
				datGroupDP_ValueChanged(sender, e);
			}
        }

        private void LoadStatLists(object sender, EventArgs e) {
            // The draw handlers and save handlers cast the items of this list to
            // NewStatDefinition.
            datStatDDL.DataSource = CurrentUser.SelectedCampus.StatDefinitions;

            // Load the available stat groups for this user
            CollectionBase<StatGroup> groups = CurrentUser.User.AvailableStatGroups(CurrentUser.SelectedCampus);
            // Binding a new list resets the group grid through datGroupDDL_SelectedIndexChanged.
            datGroupDDL.DataSource = groups;

            // sgGroupDDL is filled item by item, not bound, so that a pseudo-group can be put in
            // front of the campus's groups.
            sgGroupDDL.Items.Clear();
            foreach (StatGroup g in groups) {
                sgGroupDDL.Items.Add(g);
            }
            // The unsaved "All" group is matched with the IsPrimaryKeyEmpty branch of
            // sgGroupDDL_SelectedIndexChanged, which lists every stat of the campus.
            StatGroup show_all = new StatGroup();
            show_all.GroupName = "All";
            sgGroupDDL.Items.Insert(0, show_all);
            // Selecting index 0 refills sgStatDDL, and that in turn redraws the single graph.
            sgGroupDDL.SelectedIndex = 0;
		}

		private void LoadViewingPeriods(object sender, EventArgs e) {
			CollectionBase<CustomViewingPeriod> ct = CurrentUser.User.AvailableStatViewingPeriods(CurrentUser.SelectedCampus);

			// Add an "empty" option at the first value
			CustomViewingPeriod temp = new CustomViewingPeriod();
			// The blank entry at index 0 means "keep the typed dates". Both period handlers act
			// only when SelectedIndex is greater than 0.
			temp.PeriodName = "";
			ct.Insert(0, temp);

			// Both period pickers are bound to the same list object, so within this form they
			// share one current position.
			sgPeriodDDL.DataSource = ct;
			mgPeriodDDL.DataSource = ct;
        }
        #endregion

        #region App Updates
        private void appUpdater1_OnUpdateDetected(object sender, EventArgs e) {
            // This only shows the notice. Downloading waits for the Install Updates menu item.
            UpdateLbl.Visible = true;
        }

        private void appUpdater1_OnUpdateComplete(object sender, Microsoft.Samples.AppUpdater.UpdateCompleteEventArgs e) {
            string infoMessage;
            // After a successful update, a restart is needed, so the notice and both update menu
            // items are hidden.
            if (e.UpdateSucceeded) {
                infoMessage = "The update was successful. Restart the application to use the new version.";
                MessageBox.Show(infoMessage, "Update Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                UpdateLbl.Visible = false;
                this.checkForUpdatesToolStripMenuItem.Visible = false;
                this.installUpdatesToolStripMenuItem.Visible = false;
            } else {
                infoMessage = "An attempt to update this application failed. Please try again later.";
                MessageBox.Show(infoMessage);
            }
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e) {
            appUpdater1.CheckForUpdates();
        }

        private void installUpdatesToolStripMenuItem_Click(object sender, EventArgs e) {
            // The item is disabled while downloading, which stops a second click from starting
            // another download.
            installUpdatesToolStripMenuItem.Text = "Downloading...";
            installUpdatesToolStripMenuItem.Enabled = false;
            appUpdater1.DownloadUpdate();
            // UpdateComplete puts the menu item back into a clickable state once the updater
            // reports a result.
            appUpdater1.OnUpdateComplete += new Microsoft.Samples.AppUpdater.AppUpdater.UpdateCompleteEventHandler(UpdateComplete);
        }

        void UpdateComplete(object sender, Microsoft.Samples.AppUpdater.UpdateCompleteEventArgs e) {
            // This runs alongside appUpdater1_OnUpdateComplete for the same event, whether the
            // update succeeded or failed.
            installUpdatesToolStripMenuItem.Text = "Download Updates";
            installUpdatesToolStripMenuItem.Enabled = true;
        }
        #endregion

        #region Menu Handlers
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }

		private void exportCampusToNewStatFileToolStripMenuItem_Click(object sender, EventArgs e) {
			// This follows the same flow as a new file, but NewFile is built with true. The form
			// reloads through FileCreated.
			NewFile f = new NewFile(true);
			f.FileCreated += new EventHandler(LoadNewUser);
			f.ShowDialog();
		}

		private void createEditStatisticDefinitionsToolStripMenuItem_Click(object sender, EventArgs e) {
			StatDefEntry s = new StatDefEntry();
			// When the dialog adds a statistic, all stat pickers are refilled while it is still
			// open.
			s.StatAdded += new EventHandler(LoadStatLists);
			s.ShowDialog();
		}

		private void statisticGroupsToolStripMenuItem_Click(object sender, EventArgs e) {
			StatGroupEntry s = new StatGroupEntry();
			// When the dialog adds a group, the group pickers are refilled.
			s.GroupAdded += new EventHandler(LoadStatLists);
			s.ShowDialog();
		}

		private void createEditCustomDateRangesToolStripMenuItem_Click(object sender, EventArgs e) {
			ViewPeriodEntry v = new ViewPeriodEntry();
			v.PeriodAdded += new EventHandler(LoadViewingPeriods);
			// This window is opened modelessly with Show, so the main form stays usable. A new
			// period refreshes both period pickers.
			v.Show();
		}

		private void newStatisticFileToolStripMenuItem_Click(object sender, EventArgs e) {
			NewFile f = new NewFile();
			f.FileCreated += new EventHandler(LoadNewUser);
			f.ShowDialog();
		}
		#endregion

		#region Data Entry
		private void dpResetToRange(DateTimePicker dp) {
			// Snaps the picker to the selected campus's week-ending date.
			dpResetToRange(dp, CurrentUser.SelectedCampus);
		}

		private void dpResetToRange(DateTimePicker dp, Campus tempCampus) {
			// Writing Value raises the picker's ValueChanged event again, and that handler calls
			// back into this method. The loop ends once GetWEDate returns the value the picker
			// already holds, because DateTimePicker raises ValueChanged only when the value
			// changes.
			dp.Value = tempCampus.GetWEDate(dp.Value);
		}

		private void datSingleSaveBtn_Click(object sender, EventArgs e) {
			// There are three checks in order: a stat is selected, a value is entered, and the
			// date is within range. Each failure shows its own message and saves nothing.
			if (null == datStatDDL.SelectedItem) {
				MessageBox.Show("Please select a stat", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (datSingleValTB.IsEmpty) {
				MessageBox.Show("Please enter a value", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (!Delphi.Tools.DateTools.ValidateDateTime(datSingleDP.Value)) {
				MessageBox.Show("Date is out of acceptable range", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			NewStatHistory newHistory = new NewStatHistory();
			Campus tempCampus = CurrentUser.SelectedCampus;
			newHistory.CampusID = tempCampus.CampusID;
			// The value is filed under the campus's week-ending date, not the raw date that was
			// picked.
			newHistory.DateApplies = tempCampus.GetWEDate(datSingleDP.Value);
			newHistory.DateEntered = tempCampus.Now;
			newHistory.EnteredValue = datSingleValTB.DecimalValue;
			newHistory.StatID = ((NewStatDefinition)datStatDDL.SelectedItem).StatDefinitionID;
			newHistory.WhoEnteredID = CurrentUser.User.DelphiAssociateID;
			newHistory.StatStatus = Delphi.Models.Types.TypeStatStatus.Reported.ID;
			// A reported value and not a target. The target handler differs from this one only in
			// this flag and in the controls it reads.
			newHistory.IsTarget = false;
			if (newHistory.Save(CurrentUser.User)) {
				// Reset historical page
				datSingleValTB.Text = string.Empty;
				// Rebinding the selected stat refreshes the history and target lists, so the new
				// value appears. When Save returns false, the typed value is kept and nothing is
				// shown.
				datStatDDL_SelectedIndexChanged(sender, e);
			}
		}

		private void datSingleEntryReset(object sender, EventArgs e) {
			// Clears the typed value. It then selects the first stat and refreshes its lists, or
			// empties both repeaters when the campus has no stats.
			datSingleValTB.Text = string.Empty;

			if (datStatDDL.Items.Count > 0) {
				datStatDDL.SelectedIndex = 0;
				datStatDDL_SelectedIndexChanged(sender, e);
			} else {
				datTargetRpt.DataSource = null;
				datSingleHistoryRpt.DataSource = null;
			}
		}

		private void datStatDDL_SelectedIndexChanged(object sender, EventArgs e) {
			if (null != datStatDDL.SelectedItem) {
				NewStatDefinition tempStat = (NewStatDefinition)datStatDDL.SelectedItem;
                // mgStatRpt aside, the two repeaters' draw handlers cast their DataSource to
                // CollectionBase<NewStatHistory>, so both calls here must return that type.
                datSingleHistoryRpt.DataSource = tempStat.HistoryForCampus(CurrentUser.SelectedCampus);
				// Re-snapping both date pickers is needed because the snap is skipped while no
				// stat is selected.
				datSingleDP_ValueChanged(sender, e);

                datTargetRpt.DataSource = tempStat.TargetsForCampus(CurrentUser.SelectedCampus);
				datTargetDP_ValueChanged(sender, e);
			}
		}

		private void datSingleHistoryRpt_DrawItem(object sender, Microsoft.VisualBasic.PowerPacks.DataRepeaterItemEventArgs e) {
			int itemIndex = e.DataRepeaterItem.ItemIndex;

			// Odd items are shaded grey to give striped rows.
			if (itemIndex % 2 == 1) {
				e.DataRepeaterItem.BackColor = Color.LightGray;
			}

			CollectionBase<NewStatHistory> dataSource = (CollectionBase<NewStatHistory>)(datSingleHistoryRpt.DataSource);
			// The record is read by item index from the bound collection. The labels are then
			// found by their designer Name, so renaming those controls breaks the lookup.
			NewStatHistory tempObj = dataSource[itemIndex];
			((Label)e.DataRepeaterItem.Controls["datSingleRptDate"]).Text = tempObj.DateApplies.ToShortDateString();
			((Label)e.DataRepeaterItem.Controls["datSingleRptValLbl"]).Text = tempObj.EnteredValue.ToString();
		}

		private void datSingleDP_ValueChanged(object sender, EventArgs e) {
			if (null != datStatDDL.SelectedItem) {
				// Nothing is snapped until a stat is selected, so the picker is left as typed.
				dpResetToRange(datSingleDP);
			}
		}

		private void datGroupDP_ValueChanged(object sender, EventArgs e) {
			// Unlike the single and target pickers, the group date is always snapped, since it
			// does not depend on a selected stat.
			dpResetToRange(datGroupDP);
		}

		private void datTargetSaveBtn_Click(object sender, EventArgs e) {
			// These checks mirror datSingleSaveBtn_Click but read the target box and the target
			// date.
			if (null == datStatDDL.SelectedItem) {
				MessageBox.Show("Please select a stat", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (datTargetTB.IsEmpty) {
				MessageBox.Show("Please enter a target value", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (!Delphi.Tools.DateTools.ValidateDateTime(datTargetDP.Value)) {
				MessageBox.Show("Date is out of acceptable range", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			NewStatHistory newHistory = new NewStatHistory();
			Campus tempCampus = CurrentUser.SelectedCampus;
			newHistory.CampusID = tempCampus.CampusID;
			newHistory.DateApplies = tempCampus.GetWEDate(datTargetDP.Value);
			newHistory.DateEntered = tempCampus.Now;
			newHistory.EnteredValue = datTargetTB.DecimalValue;
			newHistory.StatID = ((NewStatDefinition)datStatDDL.SelectedItem).StatDefinitionID;
			newHistory.WhoEnteredID = CurrentUser.User.DelphiAssociateID;
			newHistory.StatStatus = Delphi.Models.Types.TypeStatStatus.Reported.ID;
			// The record is saved as a target. TargetsForCampus and the target graph curve show
			// these records.
			newHistory.IsTarget = true;
			if (newHistory.Save(CurrentUser.User)) {
				// Reset historical page
				datTargetTB.Text = string.Empty;
				// Rebinding refreshes the target list with the new entry.
				datStatDDL_SelectedIndexChanged(sender, e);
			}
		}

		private void datTargetDP_ValueChanged(object sender, EventArgs e) {
			if (null != datStatDDL.SelectedItem) {
				dpResetToRange(datTargetDP);
			}
		}

		private void datTargetRpt_DrawItem(object sender, Microsoft.VisualBasic.PowerPacks.DataRepeaterItemEventArgs e) {
			int itemIndex = e.DataRepeaterItem.ItemIndex;
			if (itemIndex % 2 == 1) {
				e.DataRepeaterItem.BackColor = Color.LightGray;
			}
			CollectionBase<NewStatHistory> dataSource = (CollectionBase<NewStatHistory>)(datTargetRpt.DataSource);
			NewStatHistory tempObj = dataSource[itemIndex];
			((Label)e.DataRepeaterItem.Controls["datSingleTgtDateRptLbl"]).Text = tempObj.DateApplies.ToShortDateString();
			((Label)e.DataRepeaterItem.Controls["datSingleTgtRptLbl"]).Text = tempObj.EnteredValue.ToString();
		}

		private void datGroupDDL_SelectedIndexChanged(object sender, EventArgs e) {
			if (null != datGroupDDL.SelectedItem) {
                StatGroup tempGroup = (StatGroup)datGroupDDL.SelectedItem;

				// The grid is set to null before rebinding, which forces it to rebuild its rows.
				// This also clears any values typed into the unbound Value column.
				datGroupDG.DataSource = null;
                datGroupDG.DataSource = tempGroup.StatsByCampus(CurrentUser.SelectedCampus);
			}
		}

		private void datGroupDG_SelectionChanged(object sender, EventArgs e) {
			// Select the value cell if possible.
			if (null != datGroupDG.CurrentRow) {
				// Cell 1 is the Value column. Selecting it puts the user's next edit into the
				// number rather than the read-only name.
				datGroupDG.CurrentRow.Cells[1].Selected = true;
			}
		}

		/// <summary>
		/// Saves every grid row that has a typed value, all for one week-ending date, as one set.
		/// </summary>
		private void datGroupSaveBtn_Click(object sender, EventArgs e) {
			if (null == datGroupDDL.SelectedItem) {
				MessageBox.Show("Please select a group", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (!Delphi.Tools.DateTools.ValidateDateTime(datGroupDP.Value)) {
				MessageBox.Show("Date is out of acceptable range", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			CollectionBase<NewStatHistory> valueSet = new CollectionBase<NewStatHistory>();
			Campus tempCampus = CurrentUser.SelectedCampus;
			DateTime tempDate = tempCampus.GetWEDate(datGroupDP.Value);
			foreach (DataGridViewRow row in datGroupDG.Rows) {
				// Only rows with a value are saved
                if (null != row.Cells[1].Value && !string.IsNullOrEmpty(row.Cells[1].Value.ToString())) {
					// Each grid row is bound to the NewStatDefinition it shows, so the row's stat
					// comes from DataBoundItem.
					NewStatDefinition tempStat = (NewStatDefinition)row.DataBoundItem;
					NewStatHistory tempHistory = new NewStatHistory();
					tempHistory.CampusID = tempCampus.CampusID;
					tempHistory.DateApplies = tempDate;
					tempHistory.DateEntered = tempCampus.Now;
					// Text that Convert.ToDecimal cannot parse raises FormatException here, before
					// anything in the set is saved.
					tempHistory.EnteredValue = Convert.ToDecimal(row.Cells[1].Value.ToString());
					tempHistory.StatID = tempStat.StatDefinitionID;
					tempHistory.WhoEnteredID = CurrentUser.User.DelphiAssociateID;
					tempHistory.StatStatus = Delphi.Models.Types.TypeStatStatus.Reported.ID;
					tempHistory.IsTarget = false;
					// Each record is added with AddRegardlessOfDupe.
					valueSet.AddRegardlessOfDupe(tempHistory);
				}
			}

            // The whole set is saved in one call. The result decides between refreshing the page
            // and showing the error message.
            if (valueSet.Save(CurrentUser.User)) {
				// Reset group page
				datStatDDL_SelectedIndexChanged(sender, e);
				// Rebinding the group also empties the values that were just typed into the grid.
				datGroupDDL_SelectedIndexChanged(sender, e);
			} else {
				MessageBox.Show("There was an error saving this group. Please try again.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}
		#endregion


        #region Single Graphing
		private void sgGroupDDL_SelectedIndexChanged(object sender, EventArgs e) {
			// The "All" entry lists all of the campus's stats, and any other group lists its own
			// stats for the campus. Binding a new list selects a stat, and that redraws the graph.
			StatGroup tempGroup = (StatGroup)sgGroupDDL.SelectedItem;
            if (tempGroup.IsPrimaryKeyEmpty) {
                sgStatDDL.DataSource = CurrentUser.SelectedCampus.StatDefinitions;
            } else {
                sgStatDDL.DataSource = tempGroup.StatsByCampus(CurrentUser.SelectedCampus);
            }
        }

		private void sgStatDDL_SelectedIndexChanged(object sender, EventArgs e) {
			// Every change of stat redraws the graph at once.
			GraphSingleGraph(sender, e);
        }

		private void sgPeriodDDL_SelectedIndexChanged(object sender, EventArgs e) {
			// Index 0 is the blank period, which leaves the typed dates alone.
			if (sgPeriodDDL.SelectedIndex > 0) {
                CustomViewingPeriod period = (CustomViewingPeriod)sgPeriodDDL.SelectedItem;
				// The date pickers have no change handlers, so dates typed by hand are only used
				// on the next redraw. A chosen period redraws straight away.
				sgStartDP.Value = period.StartDate;
				sgFinishDP.Value = period.EndDate;

				GraphSingleGraph(sender, e);
			}
		}
		private void sgPrintAllBtn_Click(object sender, EventArgs e) {
			// More than ten graphs asks for confirmation first, and No is the default button.
			if (sgStatDDL.Items.Count > 10) {
				DialogResult choice = MessageBox.Show("There are more than 10 graphs, do you wish to print them all?", 
					"Print Verification", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
				if (DialogResult.No.Equals(choice)) {
					return;
				}
			}

			foreach (NewStatDefinition s in sgStatDDL.Items) {
				// Each stat is drawn into the visible control and printed from it, one after
				// another.
				GraphSingleGraph(s);
				sgZedGraph.PrintDocument.Print();
			}
			// Redraws the stat that is currently selected, so the display matches the picker again
			// after printing.
			GraphSingleGraph(sender, e);
		}

		private void GraphSingleGraph(object sender, EventArgs e) {
			// With no stat selected there is nothing to draw, and the graph is left as it is.
			if (null != sgStatDDL.SelectedItem) {
				NewStatDefinition tempStat = (NewStatDefinition)sgStatDDL.SelectedItem;
				GraphSingleGraph(tempStat);
			}
		}

		/// <summary>
		/// Draws the stat's value for each interval from sgStartDP to sgFinishDP, for the selected
		/// campus or the whole network, with its targets, labels and falls in red as chosen.
		/// </summary>
		private void GraphSingleGraph(NewStatDefinition stat) {
			GraphPane pane = sgZedGraph.GraphPane;
			// Clears curves and text objects, which include the value labels from the previous
			// drawing.
			pane.CurveList.Clear();
			pane.GraphObjList.Clear();
			pane.Title.Text = stat.StatName;
			pane.XAxis.Type = AxisType.Date;
			pane.XAxis.Title.Text = "Week Ending";
			pane.YAxis.Title.Text = "Value";

			// Weekly is used when nothing is selected, for example before the interval list is
			// bound.
			Delphi.Models.Types.TypeTimePeriod interval = (Delphi.Models.Types.TypeTimePeriod)sgIntervalDDL.SelectedItem ?? Delphi.Models.Types.TypeTimePeriod.Weekly;
			List<Campus> campuses = GraphCampuses(sgNetworkCB.Checked, CurrentUser.SelectedCampus);
			PointPairList points = StatPoints(stat, campuses, sgStartDP.Value, sgFinishDP.Value, interval, false, DateTime.MinValue);
			// The main line is kept in line so that only its points get value labels.
			LineItem line = pane.AddCurve(stat.StatName, points, Color.Black, SymbolType.Circle);

			if (sgDownRedCB.Checked) {
				// A fall is drawn over in red; a level week counts as a fall unless the stat counts it as up.
				for (int i = 1; i < points.Count; i++) {
					// For example, with values 5, 5, 3 and LevelStatCountsAsUp false, both steps
					// are falls and both segments turn red. With it true, only the step from 5 to
					// 3 is red.
					bool down = stat.LevelStatCountsAsUp ? points[i].Y < points[i - 1].Y : points[i].Y <= points[i - 1].Y;
					if (down) {
						// ZedGraph draws the first curves on top.
						LineItem fall = new LineItem(string.Empty, new double[] { points[i - 1].X, points[i].X },
							new double[] { points[i - 1].Y, points[i].Y }, Color.Red, SymbolType.None);
						// A hidden label keeps the red segments out of the legend.
						fall.Label.IsVisible = false;
						// The red segment is put at the front of the curve list so it is drawn
						// over the black line.
						pane.CurveList.Insert(0, fall);
					}
				}
			}
			if (sgTargetCB.Checked) {
				// Targets are built over the same campuses, dates and interval as the values, so
				// the two lines line up.
				LineItem targets = pane.AddCurve("Target", StatPoints(stat, campuses, sgStartDP.Value, sgFinishDP.Value, interval, true, DateTime.MinValue),
					Color.Blue, SymbolType.Diamond);
				targets.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
			}

			// An empty scale box leaves that end of the axis on automatic scaling. A number fixes
			// that end.
			pane.YAxis.Scale.MinAuto = sgScaleBotTB.IsEmpty;
			if (!sgScaleBotTB.IsEmpty) pane.YAxis.Scale.Min = (double)sgScaleBotTB.DecimalValue;
			pane.YAxis.Scale.MaxAuto = sgScaleTopTB.IsEmpty;
			if (!sgScaleTopTB.IsEmpty) pane.YAxis.Scale.Max = (double)sgScaleTopTB.DecimalValue;
			// AxisChange must run before the labels, because AddValueLabels reads the scale's
			// final Min and Max.
			sgZedGraph.AxisChange();
			if (sgShowLblCB.Checked) AddValueLabels(pane, line, pane.YAxis);
			sgZedGraph.Invalidate();
		}

		private static List<Campus> GraphCampuses(bool wholeNetwork, Campus campus) {
			// Network mode copies all of the user's network campuses. Otherwise only the given
			// campus is used.
			return wholeNetwork ? new List<Campus>(CurrentUser.User.NetworkCampuses) : new List<Campus> { campus };
		}

		/// <summary>
		/// One point per interval that has values: the most valid weekly values (or the targets)
		/// of the campuses joined by the stat's aggregate type, at the interval's date, or with
		/// an origin at the number of weeks since it.
		/// </summary>
		private static PointPairList StatPoints(NewStatDefinition stat, List<Campus> campuses, DateTime start, DateTime end,
				Delphi.Models.Types.TypeTimePeriod interval, bool targets, DateTime origin) {
			// Sums are kept sorted by date, so the points come out in date order. ZedGraph joins
			// the points of a line in list order.
			SortedDictionary<DateTime, decimal> sums = new SortedDictionary<DateTime, decimal>();
			Dictionary<DateTime, int> counts = new Dictionary<DateTime, int>();
			foreach (Campus c in campuses) {
				// Each campus snaps the range to its own week-ending dates. Only the weeks from
				// first to last, inclusive, are used.
				DateTime first = c.GetWEDate(start), last = c.GetWEDate(end);
				CollectionBase<NewStatHistory> campusTargets = targets ? stat.TargetsForCampus(c) : null;
				foreach (Delphi.Models.Times.WEDate we in c.AllWeDates) {
					DateTime week = we.WeekEndingDate;
					if (week < first || week > last) continue;
					// For targets, the first target whose date equals the week is taken. For
					// values, the history chosen by GetMostValidHistoryForDate is taken. Weeks
					// without either are skipped.
					NewStatHistory h = targets ? campusTargets.Find(t => t.DateApplies == week) : stat.GetMostValidHistoryForDate(c, week);
					if (null == h) continue;
					// PeriodOf maps the week to its interval's date, so every week in one interval
					// adds to the same key.
					DateTime key = interval.PeriodOf(week);
					decimal sum;
					// On a miss, TryGetValue leaves sum at zero, so the first value starts the
					// total.
					sums.TryGetValue(key, out sum);
					sums[key] = sum + h.EnteredValue;
					counts[key] = (counts.ContainsKey(key) ? counts[key] : 0) + 1;
				}
			}
			PointPairList points = new PointPairList();
			foreach (KeyValuePair<DateTime, decimal> pair in sums) {
				// For an Average stat, the sum is divided by the count of values, and the count
				// runs across campuses as well as weeks. For example, two campuses reporting 4 and
				// 6 give 5; otherwise the point is 10. Intervals with no values have no point, and
				// the line bridges the gap.
				decimal value = Delphi.Models.Types.TypeStatAggregate.Average.TypeID == stat.AggregateTypeID ? pair.Value / counts[pair.Key] : pair.Value;
				// With no origin, x is a ZedGraph date. Otherwise x is weeks after the origin, so
				// a key 21 days later gives x = 3.
				double x = DateTime.MinValue == origin ? XDate.DateTimeToXLDate(pair.Key) : (pair.Key - origin).TotalDays / 7;
				points.Add(x, (double)value);
			}
			return points;
		}

		/// <summary>
		/// Writes each point's value above it, placed by the curve's own value axis and clipped to the chart.
		/// </summary>
		private static void AddValueLabels(GraphPane pane, CurveItem curve, Axis axis) {
			for (int i = 0; i < curve.Points.Count; i++) {
				PointPair p = curve.Points[i];
				// This is the fraction down from the top of the chart. With Min 0 and Max 100, a
				// value of 25 gives 0.75, which is three quarters of the way down.
				double fraction = (axis.Scale.Max - p.Y) / (axis.Scale.Max - axis.Scale.Min);
				// Bottom alignment puts the text just above its point, and x stays in the curve's
				// own scale units.
				TextObj label = new TextObj(p.Y.ToString(), p.X, fraction, CoordType.XScaleYChartFraction, AlignH.Center, AlignV.Bottom);
				label.FontSpec.Border.IsVisible = false;
				label.FontSpec.Fill.IsVisible = false;
				label.FontSpec.FontColor = curve.Color;
				// Labels for points outside a fixed scale are clipped and not drawn over the axes.
				label.IsClippedToChartRect = true;
				pane.GraphObjList.Add(label);
			}
		}

		private void sgTargetCB_CheckedChanged(object sender, EventArgs e) {
			// Turning targets on or off redraws the graph at once.
			GraphSingleGraph(sender, e);
		}

		private void sgNextBtn_Click(object sender, EventArgs e) {
			// Next stops at the last stat. Changing the index redraws through
			// sgStatDDL_SelectedIndexChanged.
			if (sgStatDDL.SelectedIndex < sgStatDDL.Items.Count - 1) {
				sgStatDDL.SelectedIndex++;
			}
		}

		private void sgPrevBtn_Click(object sender, EventArgs e) {
			// Prev stops at the first stat.
			if (sgStatDDL.SelectedIndex > 0) {
				sgStatDDL.SelectedIndex--;
			}
		}

		private void sgReGraphBtn_Click(object sender, EventArgs e) {
			// Redraws with the dates and scale as typed. Those controls have no change handlers of
			// their own.
			GraphSingleGraph(sender, e);
		}

		private void sgShowLblCB_CheckedChanged(object sender, EventArgs e) {
			GraphSingleGraph(sender, e);
		}

		private void sgDownRedCB_CheckedChanged(object sender, EventArgs e) {
            GraphSingleGraph(sender, e);
        }

		private void sgSaveBtn_Click(object sender, EventArgs e) {
			// The title with its spaces removed becomes the proposed file name, so "Weekly Sales"
			// becomes "WeeklySales.jpg".
			sgZedGraph.SaveAs(sgZedGraph.GraphPane.Title.Text.Replace(" ", string.Empty) + ".jpg");
        }

		private void sgPrintBtn_Click(object sender, EventArgs e) {
			sgZedGraph.PrintDocument.Print();
        }

        private void importStatDefinitionsFromFileToolStripMenuItem_Click(object sender, EventArgs e) {
            // Each tab-separated line with at least two fields gives a name and a definition. The
            // new stat is made for the selected campus, with the fixed defaults below.
            if (DialogResult.OK.Equals(statDefOpenDialog.ShowDialog())) {
                string theline;
                string[] parsed;
                char[] sep = { '\t' };
                System.IO.Stream selected;
                try {
                    // A file that cannot be opened stops the import before the progress window
                    // appears.
                    selected = statDefOpenDialog.OpenFile();
				} catch (Exception) {
                    MessageBox.Show("Failed to open selected file. It may be in use by another program.", "Failed to open file", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					return;
				}

				ProgressForm pf = new ProgressForm();
				pf.SetValue(0, "Importing Definitions...");
				pf.Show();

                System.IO.StreamReader sr = new System.IO.StreamReader(selected);
                theline = sr.ReadLine();
                int success = 0, failed = 0;
                pf.SetValue(100, "Saving Definitions...");
                while (null != theline) {
                    // Lines with fewer than two fields are skipped without being counted.
                    parsed = theline.Split(sep);
                    if (parsed.Length > 1) {
                        try {
                            NewStatDefinition t = new NewStatDefinition();
                            // The name is trimmed and each double space is replaced once. Four
                            // spaces become two, not one.
                            string tName = parsed[0].Trim().Replace("  ", " ");
                            // A blank name or the marker "statend", in any case, is skipped and
                            // counted neither as a success nor as a failure.
                            if (!string.IsNullOrEmpty(tName) && !tName.ToLower().Equals("statend")) {
                                t.StatName = tName;
                                t.AggregateTypeID = Delphi.Models.Types.TypeStatAggregate.AddTogether.TypeID;
                                t.TimePeriodID = Delphi.Models.Types.TypeTimePeriod.Weekly.TypeTimePeriodID;
                                t.LevelStatCountsAsUp = false;
                                t.Definition = parsed[1];
                                t.DefaultViewingPeriod = 6;
                                t.AppliesToSubCompanies = true;
                                t.CampusID = CurrentUser.SelectedCampus.CampusID;
                                // A false return from Save and a thrown exception both count as
                                // failed, and the import moves on to the next line.
                                if (t.Save(CurrentUser.User)) {
                                    success++;
                                } else {
                                    failed++;
                                }
                            }
                        } catch (Exception) {
                            failed++;
                        }
                    }
                    theline = sr.ReadLine();
                }
                sr.Close();

				pf.SetValue(100, "Completed");
				pf.Close();
				// The pickers are refilled so the imported stats appear at once.
				LoadStatLists(sender, e);
                MessageBox.Show("Stat Definitions Imported.\nSuccess: " + success.ToString() + " Failed: " + failed.ToString(), "Import Completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void importStatValuesFromFileToolStripMenuItem_Click(object sender, EventArgs e) {
            if (DialogResult.OK.Equals(statDefOpenDialog.ShowDialog())) {
                string theline;
                string[] parsed;
                char[] sep = { '\t' };
                System.IO.Stream selected;
                try {
                    selected = statDefOpenDialog.OpenFile();
				} catch (Exception) {
                    MessageBox.Show("Failed to open selected file. It may be in use by another program.", "Failed to open file", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					return;
				}

				ProgressForm pf = new ProgressForm();
				pf.SetValue(0, "Importing Values...");
				pf.Show();

                System.Data.DataSet values = new System.Data.DataSet();
                System.Data.DataTable dataTable = values.Tables.Add("TheData");
                System.IO.StreamReader sr = new System.IO.StreamReader(selected);
				theline = sr.ReadLine();
				// The first line gives the column names. A blank header cell gets DataTable's
				// default "ColumnN" name, and a name repeated in any case makes Columns.Add throw.
				parsed = (theline ?? string.Empty).Split(sep);

				for (int i = 0; i <= parsed.GetUpperBound(0); i++) {
                    string newColumn = parsed[i].Trim().Replace("  ", " ");
                    dataTable.Columns.Add(newColumn);
                }

				// The header line is added as row 0 as well, because the loop starts from the line
				// already read. ImportDataTable reads the stat names from that row.
				while (null != theline) {
					parsed = theline.Split(sep);

					System.Data.DataRow newRow = dataTable.NewRow();

                    // Fields beyond the header's width are dropped, and missing fields stay
                    // DBNull.
                    int maxLength = newRow.ItemArray.Length > parsed.Length ? parsed.Length : newRow.ItemArray.Length;

					for (int i = 0; i < maxLength; i++) {
						newRow[i] = parsed[i].Trim();
					}

					dataTable.Rows.Add(newRow);

					theline = sr.ReadLine();
				}
				sr.Close();

				pf.SetValue(50, "Saving Values...\n(Depending on your computer, this may take a few minutes)");
				// Column 0 holds the dates and each later column is one stat.
				ImportDataTable(dataTable);


				pf.SetValue(100, "Completed");
				pf.Close();
				LoadStatLists(sender, e);
            }
        }

        private void ImportDataTable(System.Data.DataTable values) {
            int success = 0, failed = 0;
            // Match columns to stats
            List<NewStatDefinition> listOfStats = new List<NewStatDefinition>();
            // Entry j-1 of listOfStats belongs to column j. A null entry marks a blank or "not
            // used" column, so the value loop skips it.
            for (int i = 1; i < values.Columns.Count; i++) {
                // Find the stat for this column or add it
                string statName = values.Rows[0][i].ToString().Trim().Replace("  ", " ");
                // The header name is cleaned the same way as stat definitions are on import.
                if (!string.Empty.Equals(statName) && !statName.ToLower().Equals("not used")) {
                    // An unknown name creates a stat with the same defaults as the definition
                    // import. The result of that Save is not checked.
                    NewStatDefinition s = NewStatDefinition.GetByNameAndCampus(statName, CurrentUser.SelectedCampus);
                    if (null == s) {
                        s = new NewStatDefinition();
                        s.StatName = statName;
                        s.AggregateTypeID = Delphi.Models.Types.TypeStatAggregate.AddTogether.TypeID;
                        s.TimePeriodID = Delphi.Models.Types.TypeTimePeriod.Weekly.TypeTimePeriodID;
                        s.LevelStatCountsAsUp = false;
                        s.Definition = string.Empty;
                        s.DefaultViewingPeriod = 6;
                        s.AppliesToSubCompanies = true;
                        s.CampusID = CurrentUser.SelectedCampus.CampusID;
                        s.Save(CurrentUser.User);
                    }
                    listOfStats.Add(s);
                } else {
                    // Keep the list aligned with the columns
                    listOfStats.Add(null);
                }
            }

            // Save any values; row 0 is the header line that names the stats
            for (int i = 1; i < values.Rows.Count; i++) {
				// Row 0 is the header, so values start at row 1. A row with an empty date is
				// skipped.
				System.Data.DataRow currentRow = values.Rows[i];
				// If we have a real date
				if (!System.DBNull.Value.Equals(currentRow[0]) && !string.Empty.Equals(currentRow[0].ToString())) {
					// The text is parsed with Convert.ToDateTime, which uses the current culture's
					// date format.
					DateTime d = Convert.ToDateTime(currentRow[0].ToString());

					Campus c = CurrentUser.SelectedCampus;
					// The campus's week-ending dates are extended to a week before this date, so a
					// week exists for it to snap to.
					c.ExtendWeDatesBack(d.AddDays(-7));
					// The date is moved two days earlier and then snapped. A date falling on a
					// week-ending day is therefore filed under the week-ending date GetWEDate
					// gives for that earlier day.
					d = c.GetWEDate(d.AddDays(-2));

					for (int j = 1; j < values.Columns.Count; j++) {
						string statName = values.Columns[j].ColumnName;
                        if (!string.Empty.Equals(statName) && !statName.ToLower().Equals("not used")) {
                            if (null != listOfStats[j - 1] && !string.IsNullOrEmpty(currentRow[j].ToString())) {
                                try {
                                    NewStatHistory save = new NewStatHistory();
                                    save.CampusID = c.CampusID;
                                    // Adjust the date since these values come from actual net program that calculated the week incorrectly
                                    save.DateApplies = d;
                                    // The entered date is the same snapped date, not the time of
                                    // import.
                                    save.DateEntered = d;
                                    // Commas, double quotes and percent signs are removed before
                                    // parsing. "1,234" becomes 1234 and "12.5%" becomes 12.5, not
                                    // 0.125.
                                    save.EnteredValue = Convert.ToDecimal(currentRow[j].ToString().Replace(",", string.Empty).Replace("\"", string.Empty).Replace("%", string.Empty));
                                    save.StatID = listOfStats[j - 1].StatDefinitionID;
                                    save.WhoEnteredID = CurrentUser.User.DelphiAssociateID;
                                    // Imported values are marked Verified, while values typed on
                                    // the entry tab are Reported.
                                    save.StatStatus = Delphi.Models.Types.TypeStatStatus.Verified.ID;
                                    if (save.Save(CurrentUser.User)) {
                                        success++;
										// Update display
										System.Windows.Forms.Application.DoEvents();
									} else {
                                        // Each failed record shows its own message and the import
                                        // continues, so a file with many bad cells means many
                                        // dialogs.
                                        MessageBox.Show("Failed to import the stat record for " + statName + " for " + d.ToShortDateString() + ".\nImport will continue.", "Failed to import", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                        failed++;
                                    }
                                } catch (System.Exception) {
                                    failed++;
                                    MessageBox.Show("Failed to import the stat record for " + statName + " for " + d.ToShortDateString() + ".\nImport will continue.", "Failed to import", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                }
            }

            MessageBox.Show("Stat Values Imported.\nSuccess: " + success.ToString() + " Failed: " + failed.ToString(), "Import Completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

		private void sgIntervalDDL_SelectedIndexChanged(object sender, EventArgs e) {
			// A new interval regroups the weeks and redraws.
			GraphSingleGraph(sender, e);
		}
        #endregion


        #region Multi Graphing
		private void mgPeriodDDL_SelectedIndexChanged(object sender, EventArgs e) {
			// A chosen period only fills the dates. They are used by the next Add, and nothing is
			// redrawn.
			if (mgPeriodDDL.SelectedIndex > 0) {
                CustomViewingPeriod period = (CustomViewingPeriod)mgPeriodDDL.SelectedItem;
				mgStartDP.Value = period.StartDate;
				mgFinishDP.Value = period.EndDate;
			}
        }

        private void mgCampusDDL_SelectedIndexChanged(object sender, EventArgs e) {
            if (null != mgCampusDDL.SelectedItem) {
                // Only the stats of the campus picked for overlays are offered, whichever campus
                // is the working one.
                mgStatDDL.DataSource = ((Campus)(mgCampusDDL.SelectedItem)).StatDefinitions;
            }
        }

        private void mgAddBtn_Click(object sender, EventArgs e) {
			if (null == mgStatDDL.SelectedItem) {
				MessageBox.Show("Please select stat", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The holder keeps a copy of the current settings, so later changes to the controls do
			// not affect overlays already added.
			StatGraphHolder sgh = new StatGraphHolder();
			sgh.AllNetwork = mgNetworkCB.Checked;
			sgh.Campus = (Campus)mgCampusDDL.SelectedItem;
			sgh.Color = mgColorPicker.Color;
			sgh.StartDate = mgStartDP.Value;
			sgh.EndDate = mgFinishDP.Value;
			sgh.StatDefinition = (NewStatDefinition)mgStatDDL.SelectedItem;
			// Add scale if present
			if (!mgScaleStart.IsEmpty) {
				sgh.CustomScaleBottom = mgScaleStart.DecimalValue;
			}
			if (!mgScaleTop.IsEmpty) {
				sgh.CustomScaleTop = mgScaleTop.DecimalValue;
			}

			mgStatCol.Add(sgh);

			// Adding an overlay redraws all of them and refreshes the list.
			GraphMultiGraph(sender, e);
		}

		/// <summary>
		/// Draws one line per overlay in its colour, for its dates and campus or network, on one
		/// value scale or one each, on one date scale or each from its own start; then lists
		/// the overlays in mgStatRpt.
		/// </summary>
		private void GraphMultiGraph(object sender, EventArgs e) {
			GraphPane pane = mgZedGraph.GraphPane;
			pane.CurveList.Clear();
			pane.GraphObjList.Clear();
			// The y axes are rebuilt on each drawing, so index 0 is always the shared "Value"
			// axis.
			pane.YAxisList.Clear();
			pane.AddYAxis("Value");
			pane.Title.Text = "Overlay";
			// With the same date scale, x is a date. Otherwise x counts weeks from each overlay's
			// own start, so a week 14 days after the start sits at 2.
			pane.XAxis.Type = mgSameDateScaleCB.Checked ? AxisType.Date : AxisType.Linear;
			pane.XAxis.Title.Text = mgSameDateScaleCB.Checked ? "Week Ending" : "Weeks From Start";

			foreach (StatGraphHolder holder in mgStatCol) {
				PointPairList points = StatPoints(holder.StatDefinition, GraphCampuses(holder.AllNetwork, holder.Campus), holder.StartDate, holder.EndDate,
					Delphi.Models.Types.TypeTimePeriod.Weekly, false, mgSameDateScaleCB.Checked ? DateTime.MinValue : holder.StartDate);
				LineItem line = pane.AddCurve(holder.StatDefinition.StatName, points, holder.Color, SymbolType.Circle);
				// With separate scales, the first line stays on axis 0 and each later line gets a
				// new axis. AddYAxis returns the index of that new axis.
				if (!mgSameAxisCB.Checked && pane.CurveList.Count > 1) {
					line.YAxisIndex = pane.AddYAxis(holder.StatDefinition.StatName);
				}
				Axis axis = pane.YAxisList[line.YAxisIndex];
				// Added axes take their line's colour, and the shared axis stays black.
				axis.Color = axis.Scale.FontSpec.FontColor = line.YAxisIndex > 0 ? holder.Color : Color.Black;
				// An overlay's own scale belongs to its own axis; the shared axis takes all lines.
				if (mgSameAxisCB.Checked) continue;
				// In ZedGraph, setting Min or Max turns off auto-scaling for that end, so
				// AxisChange keeps the typed limits.
				if (holder.CustomScaleBottomSet) axis.Scale.Min = (double)holder.CustomScaleBottom;
				if (holder.CustomScaleTopSet) axis.Scale.Max = (double)holder.CustomScaleTop;
			}
			mgZedGraph.AxisChange();
			if (mgShowLblCB.Checked) {
				// Each curve's labels are placed against its own axis, because axes can differ in
				// range.
				foreach (CurveItem curve in pane.CurveList) AddValueLabels(pane, curve, pane.YAxisList[curve.YAxisIndex]);
			}
			mgZedGraph.Invalidate();

			// Setting the source to null first forces the repeater to redraw its items, even
			// though the list object is the same.
			mgStatRpt.DataSource = null;
			mgStatRpt.DataSource = mgStatCol;
		}

		private void mgRemoveBtn_Click(object sender, EventArgs e){
			// The button sits in a repeater item. The item's index is the overlay's position in
			// mgStatCol because the repeater is bound to that list.
			Microsoft.VisualBasic.PowerPacks.DataRepeaterItem parent = (Microsoft.VisualBasic.PowerPacks.DataRepeaterItem)(((Button)sender).Parent);
			mgStatCol.RemoveAt(parent.ItemIndex);

			// The redraw rebinds the repeater, so later items move up one index.
			GraphMultiGraph(sender, e);
		}

		private void mgStatRpt_DrawItem(object sender, Microsoft.VisualBasic.PowerPacks.DataRepeaterItemEventArgs e) {
			int itemIndex = e.DataRepeaterItem.ItemIndex;
			if (itemIndex % 2 == 1) {
			    e.DataRepeaterItem.BackColor = Color.LightGray;
			}

			// The overlay is read straight from mgStatCol by item index. Its name and dates are
			// shown in its line colour.
			StatGraphHolder tempObj = mgStatCol[itemIndex];
			((Label)e.DataRepeaterItem.Controls["mgStatRptLbl"]).Text = tempObj.StatDefinition.StatName;
			((Label)e.DataRepeaterItem.Controls["mgStatRptLbl"]).ForeColor = tempObj.Color;
			((Label)e.DataRepeaterItem.Controls["mgStatRptDateLbl"]).Text = tempObj.StartDate.ToShortDateString() + "-" + tempObj.EndDate.ToShortDateString();
			((Label)e.DataRepeaterItem.Controls["mgStatRptDateLbl"]).ForeColor = tempObj.Color;
		}

		private void mgSameAxisCB_CheckedChanged(object sender, EventArgs e) {
			// Changing the scale mode redraws every overlay from the kept holders.
			GraphMultiGraph(sender, e);
		}

		private void mgSameDateScaleCB_CheckedChanged(object sender, EventArgs e) {
			// Switching between dates and weeks-from-start redraws every overlay.
			GraphMultiGraph(sender, e);
		}

		private void mgShowLblCB_CheckedChanged(object sender, EventArgs e) {
			// Turning labels on or off redraws every overlay.
			GraphMultiGraph(sender, e);
        }
        #endregion

        private void syncStatChangesToolStripMenuItem_Click(object sender, EventArgs e) {
			SyncForm s = new SyncForm();
			// After a sync, the lists are reloaded for the campus still selected in setCampusDDL.
			s.SyncFinished += new EventHandler(NewCampusSelected);
			s.ShowDialog();
		}

		private void mgNetworkCB_CheckedChanged(object sender, EventArgs e) {
			// Network overlays use every network campus, so the campus picker is disabled. It
			// still decides which stats are offered.
			mgCampusDDL.Enabled = !mgNetworkCB.Checked;
		}

		private void datGroupExportBtn_Click(object sender, EventArgs e){
			// These checks mirror datGroupSaveBtn_Click. The export reads the saved values, not
			// the ones typed in the grid.
			if (null == datGroupDDL.SelectedItem) {
				MessageBox.Show("Please select a group", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (!Delphi.Tools.DateTools.ValidateDateTime(datGroupDP.Value)) {
				MessageBox.Show("Date is out of acceptable range", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			CollectionBase<NewStatDefinition> groupValues = ((StatGroup)datGroupDDL.SelectedItem).StatsByCampus(CurrentUser.SelectedCampus);
			// The export uses the same snapped week-ending date that a group save would use.
			DateTime tempDate = CurrentUser.SelectedCampus.GetWEDate(datGroupDP.Value);
			StringBuilder toWrite = new StringBuilder();
			toWrite.AppendLine("Statistic Export For " + tempDate.ToShortDateString());
			foreach (NewStatDefinition s in groupValues) {
				// A stat with no value for the week is written as "Not Entered". Each line is the
				// name, a tab, then the value.
				NewStatHistory h = s.GetMostValidHistoryForDate(CurrentUser.SelectedCampus, tempDate);

				toWrite.Append(s.StatName + "\t");
				toWrite.AppendLine(null == h ? "Not Entered" : h.EnteredValue.ToString());
			}

			// The suggested name is built from the short date with its slashes removed. The dialog
			// starts in the user's documents folder.
			datGroupSaveDlg.FileName = "StatExport" + tempDate.ToShortDateString().Replace("/", string.Empty) + ".csv";
			datGroupSaveDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// Any result other than Cancel writes the text to the chosen file.
			if (!DialogResult.Cancel.Equals(datGroupSaveDlg.ShowDialog())) {
				System.IO.StreamWriter sw = new System.IO.StreamWriter(datGroupSaveDlg.OpenFile());
				sw.Write(toWrite.ToString());
				sw.Flush();
				sw.Close();
			}
		}
    }
}
