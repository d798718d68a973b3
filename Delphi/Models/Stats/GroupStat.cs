using System;

namespace Delphi.Models.Stats {
    /// <summary>
    /// A group's link to one of its stats, at its place in the group.
    /// </summary>
    public class GroupStat : ModelBase {
        internal override string TableName { get { return "GroupStat"; } }
        internal override string[] Columns { get { return new string[] { "GroupStatID", "StatGroupID", "StatDefinitionID", "SortOrder" }; } }

        public Guid GroupStatID { get; set; }
        public Guid StatGroupID { get; set; }
        public Guid StatDefinitionID { get; set; }
        public int SortOrder { get; set; }
    }
}
