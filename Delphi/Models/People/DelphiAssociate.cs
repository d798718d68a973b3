using System;
using System.Security.Cryptography;
using System.Text;
using Delphi.Models.Campuses;
using Delphi.Models.Campuses.Collections;
using Delphi.Models.Collections;
using Delphi.Models.External;
using Delphi.Models.Stats;

namespace Delphi.Models.People {
    /// <summary>
    /// A user: a person of a campus, with roles in the company database.
    /// </summary>
    public class DelphiAssociate : ModelBase {
        internal override string TableName { get { return "DelphiAssociate"; } }
        internal override string[] Columns { get { return new string[] { "DelphiAssociateID", "UserName", "First", "PasswordHash", "PasswordSalt", "CampusID" }; } }

        public DelphiAssociate() {
            PasswordSalt = Guid.NewGuid().ToString();
        }

        public Guid DelphiAssociateID { get; set; }
        public string UserName { get; set; }
        public string First { get; set; }
        public string PasswordHash { get; set; }
        public string PasswordSalt { get; set; }
        public Guid CampusID { get; set; }

        /// <summary>
        /// Set with the plain password, which is kept salted with PasswordSalt and hashed; read
        /// as that hash.
        /// </summary>
        public string Password {
            get { return PasswordHash; }
            set { PasswordHash = Hash(PasswordSalt, value); }
        }

        internal static string Hash(string salt, string password) {
            using (SHA256 sha = SHA256.Create()) {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password)));
            }
        }

        /// <summary>
        /// The user of that name (in any case) in the current store, or null.
        /// </summary>
        public static DelphiAssociate GetByUserName(string userName) {
            return SelectOne<DelphiAssociate>("lower(UserName) = lower(@0)", userName);
        }

        /// <summary>
        /// The user of that name in the company database, or null; throws when the database
        /// can't be reached.
        /// </summary>
        public static DelphiAssociate ValidateUserName(string userName) {
            return GetByUserName(userName);
        }

        public Campus ViewingCampus {
            get { return Campus.GetByID(CampusID); }
            set { CampusID = value.CampusID; }
        }

        public Campus CurrentCampus {
            get { return ViewingCampus; }
        }

        public int RoleCount {
            get { return Convert.ToInt32(SQLiteAPI.Scalar("SELECT COUNT(*) FROM AssociateRole WHERE DelphiAssociateID = @0", DelphiAssociateID)); }
        }

        /// <summary>
        /// The campuses of the user's network, by name.
        /// </summary>
        public CampusCollection NetworkCampuses {
            get {
                CampusCollection campuses = new CampusCollection();
                Campus own = CurrentCampus;
                if (null != own) {
                    campuses.AddCollection(Select<Campus>("NetworkID = @0 ORDER BY CampusName", own.NetworkID));
                }
                return campuses;
            }
        }

        /// <summary>
        /// The user's own groups of the campus, the campus's company-wide groups and the groups
        /// any campus of its network shares with the network.
        /// </summary>
        public CollectionBase<StatGroup> AvailableStatGroups(Campus campus) {
            return Select<StatGroup>("(CampusID = @0 AND (PersonID = @1 OR IsCompanyWide = 1)) OR " +
                "(AppliesToNetwork = 1 AND CampusID IN (SELECT CampusID FROM Campus WHERE NetworkID = @2)) ORDER BY GroupName",
                campus.CampusID, DelphiAssociateID, campus.NetworkID);
        }

        /// <summary>
        /// The groups of the campus that the user made.
        /// </summary>
        public CollectionBase<StatGroup> EditableStatGroups(Campus campus) {
            return Select<StatGroup>("CampusID = @0 AND PersonID = @1", campus.CampusID, DelphiAssociateID);
        }

        public CollectionBase<CustomViewingPeriod> AvailableStatViewingPeriods(Campus campus) {
            return Select<CustomViewingPeriod>("CampusID = @0 ORDER BY StartDate", campus.CampusID);
        }

        /// <summary>
        /// Adds the user to the current store with the ID it has, without roles.
        /// </summary>
        public bool DefiniteAddWithoutRoles(DelphiAssociate user) {
            return Save(user, true);
        }
    }
}
