using System;
using Delphi.Models.Campuses;
using Delphi.Models.Collections;

namespace Delphi.Models.Stats {
    /// <summary>
    /// The definition of a weekly statistic of a campus.
    /// </summary>
    public class NewStatDefinition : ModelBase {
        internal override string TableName { get { return "NewStatDefinition"; } }
        internal override string[] Columns {
            get { return new string[] { "StatDefinitionID", "StatName", "Definition", "AggregateTypeID", "TimePeriodID", "LevelStatCountsAsUp", "DefaultViewingPeriod", "AppliesToSubCompanies", "CampusID" }; }
        }

        public Guid StatDefinitionID { get; set; }
        public string StatName { get; set; }
        public string Definition { get; set; }
        public int AggregateTypeID { get; set; }
        public int TimePeriodID { get; set; }
        public bool LevelStatCountsAsUp { get; set; }
        public int DefaultViewingPeriod { get; set; }
        public bool AppliesToSubCompanies { get; set; }
        public Guid CampusID { get; set; }

        /// <summary>
        /// The stat of that name (in any case) among the campus's definitions, or null.
        /// </summary>
        public static NewStatDefinition GetByNameAndCampus(string statName, Campus campus) {
            foreach (NewStatDefinition s in campus.StatDefinitions) {
                if (string.Equals(s.StatName, statName, StringComparison.OrdinalIgnoreCase)) return s;
            }
            return null;
        }

        /// <summary>
        /// The values entered for the campus, newest week first.
        /// </summary>
        public CollectionBase<NewStatHistory> HistoryForCampus(Campus campus) {
            return Select<NewStatHistory>("StatID = @0 AND CampusID = @1 AND IsTarget = 0 ORDER BY DateApplies DESC, DateEntered DESC", StatDefinitionID, campus.CampusID);
        }

        public CollectionBase<NewStatHistory> TargetsForCampus(Campus campus) {
            return Select<NewStatHistory>("StatID = @0 AND CampusID = @1 AND IsTarget = 1 ORDER BY DateApplies DESC, DateEntered DESC", StatDefinitionID, campus.CampusID);
        }

        /// <summary>
        /// The value that counts for the campus's week: a verified value before a reported one,
        /// the latest entered among equals; null when none was entered.
        /// </summary>
        public NewStatHistory GetMostValidHistoryForDate(Campus campus, DateTime weDate) {
            return SelectOne<NewStatHistory>("StatID = @0 AND CampusID = @1 AND IsTarget = 0 AND DateApplies = @2 ORDER BY StatStatus DESC, DateEntered DESC LIMIT 1",
                StatDefinitionID, campus.CampusID, weDate);
        }
    }
}
