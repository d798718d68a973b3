/*
 * Checks the data layer against fresh stat files: how dates map to week-ending dates, which of
 * several values for one week counts, who may see and edit stat groups, how saves insert, update
 * or copy rows with their ids, and whether a table survives compression to a string and back. Each
 * test starts from Store.NewStatFile and works on the campus it returns.
 */
using System;
using Delphi.Models.Campuses;
using Delphi.Models.Collections;
using Delphi.Models.External;
using Delphi.Models.People;
using Delphi.Models.Stats;
using Delphi.Models.Types;
using Xunit;

namespace StatProgram.Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// GetWEDate returns the end of the week that holds its date, and that end counts as inside
        /// the week. A morning within week 1 and Week(1) itself both give Week(1), while one minute
        /// after Week(1) gives Week(2).
        /// </summary>
        [Fact]
        public void WeekEndingClosesTheWeekHoldingTheDateAndIsExtendedBothWays()
        {
            Campus campus = Store.NewStatFile();
            Assert.Equal(Store.Week(1), campus.GetWEDate(new DateTime(2026, 1, 7, 10, 0, 0)));
            Assert.Equal(Store.Week(1), campus.GetWEDate(Store.Week(1)));
            Assert.Equal(Store.Week(2), campus.GetWEDate(Store.Week(1).AddMinutes(1)));

            // Extending back from 20 days before FirstWeek makes Week(-3) the first stored week,
            // and a date 10 days before FirstWeek then falls in Week(-1).
            campus.ExtendWeDatesBack(Store.FirstWeek.AddDays(-20));
            Assert.Equal(Store.Week(-1), campus.GetWEDate(Store.FirstWeek.AddDays(-10)));
            Assert.Equal(Store.Week(-3), campus.AllWeDates[0].WeekEndingDate);

            // A date 60 days ahead gives a Friday at most seven days later, and the date a week
            // before that result is a week end as well.
            DateTime later = campus.GetWEDate(campus.Now.AddDays(60));
            Assert.Equal(DayOfWeek.Friday, later.DayOfWeek);
            Assert.InRange((later - campus.Now.AddDays(60)).TotalDays, 0, 7);
            Assert.Equal(later.AddDays(-7), campus.GetWEDate(later.AddDays(-7)));
        }

        [Fact]
        public void MostValidValueIsVerifiedBeforeReportedThenLatestEntered()
        {
            Campus campus = Store.NewStatFile();
            NewStatDefinition stat = Store.NewStat(campus, "Sales");
            DateTime week = Store.Week(3);
            // Three values for one week: 10 reported two days before its end, 12 one day before,
            // and 99 flagged as a target. The target is left out and the later reported entry
            // wins, giving 12.
            Store.NewValue(stat, campus, week, 10, TypeStatStatus.Reported, week.AddDays(-2));
            Store.NewValue(stat, campus, week, 12, TypeStatStatus.Reported, week.AddDays(-1));
            Store.NewValue(stat, campus, week, 99, TypeStatStatus.Reported, week, true);
            Assert.Equal(12m, stat.GetMostValidHistoryForDate(campus, week).EnteredValue);

            // A verified value beats reported ones even though it was entered earliest. A week
            // with no values gives null, and the target stays apart from the history, which holds
            // 3.
            Store.NewValue(stat, campus, week, 8, TypeStatStatus.Verified, week.AddDays(-3));
            Assert.Equal(8m, stat.GetMostValidHistoryForDate(campus, week).EnteredValue);
            Assert.Null(stat.GetMostValidHistoryForDate(campus, Store.Week(4)));
            Assert.Equal(3, stat.HistoryForCampus(campus).Count);
            Assert.Equal(99m, stat.TargetsForCampus(campus)[0].EnteredValue);
        }

        /// <summary>
        /// Ann sees her own private group, Bob's company-wide group on Acme, and the network group
        /// on Beta, which shares Acme's network id. She sees neither Bob's private group nor the
        /// network group on Other. Other's network id is Guid.Empty and it is not among her network
        /// campuses. She may edit only the group she made, and Bob cannot see her private one.
        /// </summary>
        [Fact]
        public void GroupsAreUsedByTheirSharingAndEditedByTheirMaker()
        {
            Campus acme = Store.NewStatFile();
            DelphiAssociate ann = CurrentUser.User;
            Campus beta = Store.NewCampus("Beta", acme.NetworkID, ann);
            Campus other = Store.NewCampus("Other", Guid.Empty, ann);
            DelphiAssociate bob = new DelphiAssociate { UserName = "bob", CampusID = acme.CampusID };
            bob.Save(bob);

            StatGroup annPrivate = NewGroup("Ann's", acme, ann, false, false);
            StatGroup bobCompany = NewGroup("Bob's company", acme, bob, true, false);
            NewGroup("Bob's private", acme, bob, false, false);
            StatGroup betaNetwork = NewGroup("Beta network", beta, bob, true, true);
            NewGroup("Other network", other, bob, true, true);

            Assert.Equal(new[] { annPrivate, betaNetwork, bobCompany }, ann.AvailableStatGroups(acme).Sort("GroupName"));
            Assert.Equal(new[] { annPrivate }, ann.EditableStatGroups(acme));
            Assert.DoesNotContain(annPrivate, bob.AvailableStatGroups(acme));
            Assert.Equal(new[] { acme, beta }, ann.NetworkCampuses);
        }

        /// <summary>
        /// The maker becomes the group's PersonID and is also the user the group is saved as.
        /// </summary>
        private static StatGroup NewGroup(string name, Campus campus, DelphiAssociate maker, bool companyWide, bool network)
        {
            StatGroup g = new StatGroup { GroupName = name, CampusID = campus.CampusID, PersonID = maker.DelphiAssociateID, IsCompanyWide = companyWide, AppliesToNetwork = network };
            g.Save(maker);
            return g;
        }

        /// <summary>
        /// Renaming a saved definition and saving again updates the row, so the campus still holds
        /// one definition. The definitions and the campus are then read before CreateStatFile makes
        /// copy.stt, and saved with the second argument true. The definition keeps its id, and
        /// repeating that save returns false.
        /// </summary>
        [Fact]
        public void SaveInsertsOrUpdatesAndSaveWithIdsAddsRowsAsTheyAre()
        {
            Campus campus = Store.NewStatFile();
            NewStatDefinition stat = Store.NewStat(campus, "Sales");
            Assert.False(stat.IsPrimaryKeyEmpty);
            stat.StatName = "Gross Sales";
            Assert.True(stat.Save(CurrentUser.User));
            Assert.Equal(new[] { "Gross Sales" }, campus.StatDefinitions.ConvertAll(s => s.StatName));

            CollectionBase<NewStatDefinition> copy = campus.StatDefinitions;
            Campus copiedCampus = CurrentUser.SelectedCampus;
            SQLiteAPI.CreateStatFile(string.Empty, Store.NewPath("copy.stt"));
            Assert.True(new CollectionBase<Campus> { copiedCampus }.Save(CurrentUser.User, true));
            Assert.True(copy.Save(CurrentUser.User, true));
            Assert.Equal(stat.StatDefinitionID, copiedCampus.StatDefinitions[0].StatDefinitionID);
            Assert.False(copy.Save(CurrentUser.User, true));
        }

        /// <summary>
        /// A target value is passed through CompressDataTableToString and DecompressDataSetToTable.
        /// It comes back as a single row whose id, decimal 12.75, week date, target flag and status
        /// id are unchanged.
        /// </summary>
        [Fact]
        public void CompressedDataSetComesBackWithItsRowsAndTypes()
        {
            Campus campus = Store.NewStatFile();
            NewStatDefinition stat = Store.NewStat(campus, "Sales");
            NewStatHistory sent = Store.NewValue(stat, campus, Store.Week(2), 12.75m, TypeStatStatus.Verified, Store.Week(2), true);

            string payload = SQLiteAPI.CompressDataTableToString(stat.TargetsForCampus(campus).ToDataTable());
            CollectionBase<NewStatHistory> back = new CollectionBase<NewStatHistory>(SQLiteAPI.DecompressDataSetToTable(payload));

            NewStatHistory got = Assert.Single(back);
            Assert.Equal(sent.StatHistoryID, got.StatHistoryID);
            Assert.Equal(12.75m, got.EnteredValue);
            Assert.Equal(Store.Week(2), got.DateApplies);
            Assert.True(got.IsTarget);
            Assert.Equal(TypeStatStatus.Verified.ID, got.StatStatus);
        }
    }
}
