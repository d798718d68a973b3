-- One schema for stat files and the company database. Guids are kept as text.
CREATE TABLE IF NOT EXISTS DelphiAssociate (DelphiAssociateID TEXT PRIMARY KEY, UserName TEXT, First TEXT, PasswordHash TEXT, PasswordSalt TEXT, CampusID TEXT);
CREATE TABLE IF NOT EXISTS AssociateRole (DelphiAssociateID TEXT, RoleName TEXT);
CREATE TABLE IF NOT EXISTS Campus (CampusID TEXT PRIMARY KEY, CampusName TEXT, NetworkID TEXT);
CREATE TABLE IF NOT EXISTS WEDate (WEDateID TEXT PRIMARY KEY, CampusID TEXT, WeekEndingDate DATETIME);
CREATE TABLE IF NOT EXISTS NewStatDefinition (StatDefinitionID TEXT PRIMARY KEY, StatName TEXT, Definition TEXT, AggregateTypeID INTEGER, TimePeriodID INTEGER, LevelStatCountsAsUp INTEGER, DefaultViewingPeriod INTEGER, AppliesToSubCompanies INTEGER, CampusID TEXT);
CREATE TABLE IF NOT EXISTS NewStatHistory (StatHistoryID TEXT PRIMARY KEY, StatID TEXT, CampusID TEXT, DateApplies DATETIME, DateEntered DATETIME, EnteredValue NUMERIC, WhoEnteredID TEXT, StatStatus INTEGER, IsTarget INTEGER);
CREATE TABLE IF NOT EXISTS StatGroup (StatGroupID TEXT PRIMARY KEY, GroupName TEXT, IsCompanyWide INTEGER, AppliesToNetwork INTEGER, CampusID TEXT, PersonID TEXT);
CREATE TABLE IF NOT EXISTS GroupStat (GroupStatID TEXT PRIMARY KEY, StatGroupID TEXT, StatDefinitionID TEXT, SortOrder INTEGER);
CREATE TABLE IF NOT EXISTS CustomViewingPeriod (CustomViewingPeriodID TEXT PRIMARY KEY, PeriodName TEXT, StartDate DATETIME, EndDate DATETIME, CampusID TEXT);
