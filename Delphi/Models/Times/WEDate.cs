using System;

namespace Delphi.Models.Times {
    /// <summary>
    /// One week-ending date and time of a campus.
    /// </summary>
    public class WEDate : ModelBase {
        internal override string TableName { get { return "WEDate"; } }
        internal override string[] Columns { get { return new string[] { "WEDateID", "CampusID", "WeekEndingDate" }; } }

        public Guid WEDateID { get; set; }
        public Guid CampusID { get; set; }
        public DateTime WeekEndingDate { get; set; }
    }
}
