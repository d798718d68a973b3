using System;
using Delphi.Models.Campuses;
using Delphi.Models.Collections;

namespace Delphi.Models.Stats {
    /// <summary>
    /// A value (or target) entered for a stat, a campus and a week.
    /// </summary>
    public class NewStatHistory : ModelBase {
        internal override string TableName { get { return "NewStatHistory"; } }
        internal override string[] Columns {
            get { return new string[] { "StatHistoryID", "StatID", "CampusID", "DateApplies", "DateEntered", "EnteredValue", "WhoEnteredID", "StatStatus", "IsTarget" }; }
        }

        public Guid StatHistoryID { get; set; }
        public Guid StatID { get; set; }
        public Guid CampusID { get; set; }
        public DateTime DateApplies { get; set; }
        public DateTime DateEntered { get; set; }
        public decimal EnteredValue { get; set; }
        public Guid WhoEnteredID { get; set; }
        public int StatStatus { get; set; }
        public bool IsTarget { get; set; }

        /// <summary>
        /// The values and targets of the campus entered after the date.
        /// </summary>
        public static CollectionBase<NewStatHistory> EnteredSince(Campus campus, DateTime since) {
            return Select<NewStatHistory>("CampusID = @0 AND DateEntered > @1", campus.CampusID, since);
        }
    }
}
