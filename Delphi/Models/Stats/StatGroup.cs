/*
 * Stores a named group of stat definitions and keeps their order in GroupStat link rows.
 * IncludedStats loads the group's definitions sorted by SortOrder the first time it is read, and
 * assigning it replaces that list. Save stores the group row first. It then rewrites the links
 * from the list only when the list was loaded or assigned.
 */
using System;
using Delphi.Models.Campuses;
using Delphi.Models.Collections;
using Delphi.Models.External;
using Delphi.Models.People;

namespace Delphi.Models.Stats {
    /// <summary>
    /// A named, ordered set of stats: private to its maker, shared with its campus, or with the
    /// whole network.
    /// </summary>
    public class StatGroup : ModelBase {
        /// <summary>
        /// Null until IncludedStats is first read or set; Save uses null to leave the stored links
        /// alone.
        /// </summary>
        private CollectionBase<NewStatDefinition> _includedStats;

        internal override string TableName { get { return "StatGroup"; } }
        internal override string[] Columns {
            get { return new string[] { "StatGroupID", "GroupName", "IsCompanyWide", "AppliesToNetwork", "CampusID", "PersonID" }; }
        }

        public Guid StatGroupID { get; set; }
        public string GroupName { get; set; }
        public bool IsCompanyWide { get; set; }
        public bool AppliesToNetwork { get; set; }
        public Guid CampusID { get; set; }
        public Guid PersonID { get; set; }

        /// <summary>
        /// The group's stats in their order; once set, Save stores them in that order.
        /// </summary>
        public CollectionBase<NewStatDefinition> IncludedStats {
            get {
                if (null == _includedStats) {
                    _includedStats = Query<NewStatDefinition>("SELECT s.* FROM NewStatDefinition s JOIN GroupStat g ON g.StatDefinitionID = s.StatDefinitionID " +
                        "WHERE g.StatGroupID = @0 ORDER BY g.SortOrder", StatGroupID);
                }
                return _includedStats;
            }
            set { _includedStats = value; }
        }

        /// <summary>
        /// The group's stats, in order, that the campus has.
        /// </summary>
        public CollectionBase<NewStatDefinition> StatsByCampus(Campus campus) {
            CollectionBase<NewStatDefinition> campusStats = campus.StatDefinitions;
            CollectionBase<NewStatDefinition> stats = new CollectionBase<NewStatDefinition>();
            foreach (NewStatDefinition s in IncludedStats) {
                // The group's order is kept, and a stat missing from the campus's own or
                // network-wide definitions is dropped; stats.Add also skips a stat already added.
                if (campusStats.Contains(s)) stats.Add(s);
            }
            return stats;
        }

        public CollectionBase<GroupStat> GroupStatConnectors {
            get { return Select<GroupStat>("StatGroupID = @0 ORDER BY SortOrder", StatGroupID); }
        }

        public override bool Save(DelphiAssociate user) {
            if (!base.Save(user)) return false;
            // Merely reading IncludedStats loads the list, so a later Save rewrites the links even
            // if nothing changed.
            if (null == _includedStats) return true;
            // The existing links are deleted first, so stats removed from the list lose their
            // links instead of staying alongside the new ones.
            SQLiteAPI.Execute("DELETE FROM GroupStat WHERE StatGroupID = @0", StatGroupID);
            CollectionBase<GroupStat> links = new CollectionBase<GroupStat>();
            for (int i = 0; i < _includedStats.Count; i++) {
                GroupStat link = new GroupStat();
                link.StatGroupID = StatGroupID;
                link.StatDefinitionID = _includedStats[i].StatDefinitionID;
                // The position becomes the sort key: for stats [A, B, C], A gets 0, B 1 and C 2,
                // and IncludedStats reads them back in that order.
                link.SortOrder = i;
                // This bypasses Add's duplicate check, so every position in the list gets its own
                // link.
                links.AddRegardlessOfDupe(link);
            }
            // True only when every link saved; the group row and the delete are already stored
            // either way.
            return links.Save(user);
        }
    }
}
