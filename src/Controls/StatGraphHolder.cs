/*
 * Holds the settings for drawing one statistic on a graph: which stat definition, which campus or
 * the whole network, the date range, the line color and optional fixed scale limits. It does no
 * work itself; callers set the properties and read them back later. Each custom scale limit has
 * its own flag, so a limit of zero can be told apart from no limit at all.
 */
using System;
using Delphi.Models.Campuses;
using Delphi.Models.Stats;
namespace StatProgram.Controls {
    public class StatGraphHolder {
        private Campus _campus;
        private DateTime _startDate;
        private DateTime _endDate;
        public NewStatDefinition StatDefinition {
            get {
                return this._statDefinition;
            }
            set {
                this._statDefinition = value;
            }
        }
        /// <summary>
        /// True only once CustomScaleBottom has been assigned; nothing here sets it back to false,
        /// so a holder cannot return to an automatic bottom.
        /// </summary>
        public bool CustomScaleBottomSet {
            get {
                return this._customScaleBottomSet;
            }
        }
        public decimal CustomScaleBottom {
            get {
                return this._customScaleBottom;
            }
            set {
                // Any assignment, including 0, marks the bottom as custom; the field's default of
                // 0 alone does not.
                this._customScaleBottom = value;
                this._customScaleBottomSet = true;
            }
        }
        public bool CustomScaleTopSet {
            get {
                return this._customScaleTopSet;
            }
        }
        public decimal CustomScaleTop {
            get {
                return this._customScaleTop;
            }
            // Works like the bottom: assigning sets CustomScaleTopSet, so the default 0 without
            // the flag means no custom top.
            set {
                this._customScaleTop = value;
                this._customScaleTopSet = true;
            }
        }
        public System.Drawing.Color Color {
            get {
                return this._color;
            }
            set {
                this._color = value;
            }
        }
        public Campus Campus {
            get {
                return this._campus;
            }
            set {
                this._campus = value;
            }
        }
        public bool AllNetwork {
            get {
                return this._allNetwork;
            }
            set {
                this._allNetwork = value;
            }
        }
        public DateTime StartDate {
            get {
                return this._startDate;
            }
            set {
                this._startDate = value;
            }
        }
        public DateTime EndDate {
            get {
                return this._endDate;
            }
            set {
                this._endDate = value;
            }
        }
        private NewStatDefinition _statDefinition = null;
        private bool _customScaleBottomSet = false;
        private decimal _customScaleBottom = 0m;
        private bool _customScaleTopSet = false;
        private decimal _customScaleTop = 0m;
        private System.Drawing.Color _color = System.Drawing.Color.Black;
        private bool _allNetwork = false;
        public StatGraphHolder() {
        }
    }
}
