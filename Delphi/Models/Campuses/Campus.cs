using System;
using Delphi.Models.Collections;
using Delphi.Models.External;
using Delphi.Models.People;
using Delphi.Models.Stats;
using Delphi.Models.Times;

namespace Delphi.Models.Campuses {
    /// <summary>
    /// A company (campus) of a network; its week endings close its weeks.
    /// </summary>
    public class Campus : ModelBase {
        internal override string TableName { get { return "Campus"; } }
        internal override string[] Columns { get { return new string[] { "CampusID", "CampusName", "NetworkID" }; } }

        public Guid CampusID { get; set; }
        public string CampusName { get; set; }
        /// <summary>
        /// The head campus of the network; a campus saved without one heads its own.
        /// </summary>
        public Guid NetworkID { get; set; }

        public DateTime Now { get { return DateTime.Now; } }
        public DateTime Today { get { return DateTime.Today; } }

        public override bool Save(DelphiAssociate user) {
            if (IsPrimaryKeyEmpty) CampusID = Guid.NewGuid();
            if (Guid.Empty.Equals(NetworkID)) NetworkID = CampusID;
            return base.Save(user);
        }

        internal static Campus GetByID(Guid campusID) {
            return SelectOne<Campus>("CampusID = @0", campusID);
        }

        /// <summary>
        /// The week-ending date that closes the week holding the date: the first week ending at
        /// or after it. Week endings are added after the last one as far as needed.
        /// </summary>
        public DateTime GetWEDate(DateTime date) {
            WEDate next = SelectOne<WEDate>("CampusID = @0 AND WeekEndingDate >= @1 ORDER BY WeekEndingDate LIMIT 1", CampusID, date);
            if (null != next) return next.WeekEndingDate;
            WEDate last = SelectOne<WEDate>("CampusID = @0 ORDER BY WeekEndingDate DESC LIMIT 1", CampusID);
            if (null == last) throw new InvalidOperationException("The campus has no week endings");
            DateTime we = last.WeekEndingDate;
            while (we < date) {
                we = we.AddDays(7);
                AddWeDate(we);
            }
            return we;
        }

        /// <summary>
        /// Adds the date and a week ending every seven days after it, up to the first one that
        /// closes the current week.
        /// </summary>
        public void AddWeDatesAfterDate(DateTime date) {
            AddWeDate(date);
            while (date < Now) {
                date = date.AddDays(7);
                AddWeDate(date);
            }
        }

        /// <summary>
        /// Adds week endings before the first one, seven days apart, until one is at or before the date.
        /// </summary>
        public void ExtendWeDatesBack(DateTime date) {
            WEDate first = SelectOne<WEDate>("CampusID = @0 ORDER BY WeekEndingDate LIMIT 1", CampusID);
            if (null == first) return;
            DateTime we = first.WeekEndingDate;
            while (we > date) {
                we = we.AddDays(-7);
                AddWeDate(we);
            }
        }

        private void AddWeDate(DateTime date) {
            WEDate we = new WEDate();
            we.CampusID = CampusID;
            we.WeekEndingDate = date;
            we.Save(null);
        }

        public CollectionBase<WEDate> AllWeDates {
            get { return Select<WEDate>("CampusID = @0 ORDER BY WeekEndingDate", CampusID); }
        }

        /// <summary>
        /// The campus's own stat definitions and those its network's head campus gives to its
        /// sub companies.
        /// </summary>
        public CollectionBase<NewStatDefinition> StatDefinitions {
            get {
                return Select<NewStatDefinition>("CampusID = @0 OR (AppliesToSubCompanies = 1 AND CampusID = @1) ORDER BY StatName", CampusID, NetworkID);
            }
        }

        /// <summary>
        /// True when the password, salted with the user's salt, hashes to the user's stored password.
        /// </summary>
        public bool CheckPassword(DelphiAssociate user, string password) {
            return null != user.Password && user.Password.Equals(DelphiAssociate.Hash(user.PasswordSalt, password));
        }
    }
}
