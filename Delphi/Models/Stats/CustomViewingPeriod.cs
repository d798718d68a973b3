using System;

namespace Delphi.Models.Stats {
    /// <summary>
    /// A named date range of a campus for graphs.
    /// </summary>
    public class CustomViewingPeriod : ModelBase {
        internal override string TableName { get { return "CustomViewingPeriod"; } }
        internal override string[] Columns { get { return new string[] { "CustomViewingPeriodID", "PeriodName", "StartDate", "EndDate", "CampusID" }; } }

        public Guid CustomViewingPeriodID { get; set; }
        public string PeriodName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Guid CampusID { get; set; }

        /// <summary>
        /// The name and dates for the drop-downs; blank for a period without a name.
        /// </summary>
        public string PeriodFullDisplay {
            get {
                if (string.IsNullOrEmpty(PeriodName)) return string.Empty;
                return PeriodName + " (" + StartDate.ToShortDateString() + " - " + EndDate.ToShortDateString() + ")";
            }
        }
    }
}
