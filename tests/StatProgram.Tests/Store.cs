using System;
using System.IO;
using Delphi.Configuration;
using Delphi.Models.Campuses;
using Delphi.Models.External;
using Delphi.Models.People;
using Delphi.Models.Stats;
using Delphi.Models.Types;
using Mono.Data.Sqlite;

namespace StatProgram.Tests
{
    /// <summary>
    /// Stores for the tests: stat files and company databases in a folder of their own.
    /// </summary>
    public static class Store
    {
        /// <summary>
        /// The first week ending of a campus made here: Friday, 2 January 2026, 17:00.
        /// </summary>
        public static readonly DateTime FirstWeek = new DateTime(2026, 1, 2, 17, 0, 0);

        public static DateTime Week(int n)
        {
            return FirstWeek.AddDays(7 * n);
        }

        public static string NewPath(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "stat-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// A new stat file (the current store) with user "ann" (password "secret") at campus
        /// "Acme", made the current user and campus.
        /// </summary>
        public static Campus NewStatFile()
        {
            SQLiteAPI.CreateStatFile(string.Empty, NewPath("test.stt"));
            return NewUserAndCampus("ann", "Acme", Guid.Empty);
        }

        /// <summary>
        /// A new company database (the current store, reached by its connection string), with
        /// user "ann" (password "secret") at campus "Acme"; with a role when asked.
        /// </summary>
        public static Campus NewCompanyDatabase(bool withRole)
        {
            string path = NewPath("company.db");
            SQLiteAPI.CreateStatFile(string.Empty, path);
            Constants.SetSetting("SL", "0");
            Constants.SetSetting("Conn", "Data Source=" + path);
            Campus campus = NewUserAndCampus("ann", "Acme", Guid.Empty);
            if (withRole) Scalar("Data Source=" + path, "INSERT INTO AssociateRole (DelphiAssociateID, RoleName) VALUES (@0, 'Stats')", CurrentUser.User.DelphiAssociateID);
            return campus;
        }

        /// <summary>
        /// Runs SQL (values @0, @1, ...) on a store, as a reader of its rows would.
        /// </summary>
        public static object Scalar(string connection, string sql, params object[] args)
        {
            using (SqliteConnection conn = new SqliteConnection(connection))
            {
                conn.Open();
                SqliteCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@" + i, args[i] is Guid ? args[i].ToString() : args[i]);
                return cmd.ExecuteScalar();
            }
        }

        public static Campus NewUserAndCampus(string userName, string campusName, Guid networkID)
        {
            DelphiAssociate user = new DelphiAssociate { UserName = userName, First = userName };
            user.Password = "secret";
            Campus campus = NewCampus(campusName, networkID, user);
            user.ViewingCampus = campus;
            user.Save(user);
            CurrentUser.User = user;
            CurrentUser.SelectedCampus = campus;
            return campus;
        }

        public static Campus NewCampus(string name, Guid networkID, DelphiAssociate user)
        {
            Campus campus = new Campus { CampusName = name, NetworkID = networkID };
            campus.Save(user);
            campus.AddWeDatesAfterDate(FirstWeek);
            return campus;
        }

        public static NewStatDefinition NewStat(Campus campus, string name)
        {
            NewStatDefinition stat = new NewStatDefinition
            {
                StatName = name,
                CampusID = campus.CampusID,
                AggregateTypeID = TypeStatAggregate.AddTogether.TypeID,
                TimePeriodID = TypeTimePeriod.Weekly.TypeTimePeriodID,
                AppliesToSubCompanies = true
            };
            stat.Save(CurrentUser.User);
            return stat;
        }

        public static NewStatHistory NewValue(NewStatDefinition stat, Campus campus, DateTime week, decimal value, TypeStatStatus status, DateTime entered, bool target = false)
        {
            NewStatHistory h = new NewStatHistory
            {
                StatID = stat.StatDefinitionID,
                CampusID = campus.CampusID,
                DateApplies = week,
                DateEntered = entered,
                EnteredValue = value,
                StatStatus = status.ID,
                IsTarget = target,
                WhoEnteredID = CurrentUser.User.DelphiAssociateID
            };
            h.Save(CurrentUser.User);
            return h;
        }
    }
}
