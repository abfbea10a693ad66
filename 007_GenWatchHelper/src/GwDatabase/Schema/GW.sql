-- The GenWatch database ("GW") in its plainest working form: the tables and views that the statements of
-- GwDatabase name, as plain tables with the columns the queries read, so that rows can be held and read.
-- A view of the real database (the *_Full and *_ReportView names) stands here as a table of the same name.
-- Stored procedures (EXEC dbo.[...]) are not part of it, apart from the plain bodies below; the reports' scalar functions are.

CREATE TABLE RES_Locations (Uniq int, Location varchar(200));
CREATE TABLE RES_Agencies (Uniq int, LocationUniq int, Agency varchar(200));
CREATE TABLE RES_Systems (Uniq int, WacnUniq int, ID varchar(4), Alias varchar(200), IdFormatOption int);
CREATE TABLE RES_WACNs (Uniq int, ID varchar(5), Alias varchar(200), AddChildSystems bit);
CREATE TABLE RES_Systems_Full (Uniq int, WacnUniq int, WacnId varchar(5), ID varchar(4), Alias varchar(200), IdFormatOption int, SystemType int, Band int, AddChildZones bit, AddChildTalkgroups bit, AddChildIds bit, HasControlSlots bit, Group_ModulationType int, Group_Band int, Group_SecurityType int, Group_StatusMessageAckByType int, Group_EmergencyAckByType int, Radio_ModulationType int, Radio_Band int, Radio_SecurityType int);
CREATE TABLE RES_Zones (Uniq int, SystemUniq int, ID int, Alias varchar(200));
CREATE TABLE RES_Zones_Full (Uniq int, SystemUniq int, WacnId varchar(5), SystemId varchar(4), ID int, Alias varchar(200), AddChildSites bit, SystemGroup bigint);
CREATE TABLE RES_Sites (Uniq int, ZoneUniq int, ID int, Alias varchar(200));
CREATE TABLE RES_Sites_Full (Uniq int, SystemUniq int, ZoneUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, ID int, Alias varchar(200), AddChildChannels bit, Latitude float, Longitude float, CoverageRadius float, ChannelKeyType int);
CREATE TABLE RES_Subsites (Uniq int, SiteUniq int, ID int, Alias varchar(200));
CREATE TABLE RES_Subsites_Full (Uniq int, SiteUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, ID int, Alias varchar(200));
CREATE TABLE RES_Channels (Uniq int, SiteUniq int, ChannelKey int, Number int, Frequency float, Voice bit, ControlChannel bit, Offline bit);
CREATE TABLE RES_Channels_Full (Uniq int, ChannelUniq int, SystemUniq int, ZoneUniq int, SiteUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, SiteAlias varchar(200), ChannelKey int, Number int, Alias varchar(200), Frequency float, RxFrequency float, DataRevert bit, ControlChannel bit, Voice bit, Data bit, VOC bit, Offline bit, Failsoft bit, RIBTIB int, TRIB int, SlotCount int);
CREATE TABLE RES_ChannelSlots_Full (Uniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, SiteAlias varchar(200), ChannelKey int, Number int, Slot int, Alias varchar(200), Frequency float, Voice bit, Data bit, DataRevert bit);
CREATE TABLE RES_Tags (Uniq int, Tag varchar(200), PlayWaveFile bit, WaveFilePath varchar(260));
CREATE TABLE RES_MessageSets (Uniq int, Name varchar(200));
CREATE TABLE RES_MessageSetValues (Uniq int, MessageSetUniq int, Position int, Description varchar(200));
CREATE TABLE RES_StatusSets (Uniq int, Name varchar(200));
CREATE TABLE RES_StatusSetValues (Uniq int, StatusSetUniq int, Position int, Description varchar(200));
CREATE TABLE RES_StormPlanCommands_Full (Uniq int, StormPlanUniq int, Type int, Description varchar(200), Priority int, TalkgroupUniq int, WacnId varchar(5), SystemId varchar(4), TalkgroupId bigint, FailsoftChannelUniq int, ZoneId int, SiteId int, ChannelKey int);
CREATE TABLE RES_StormPlanCommandIds_Full (CommandUniq int, IdUniq int, UnitId bigint);
CREATE TABLE RES_Talkgroups (Uniq int, SystemUniq int, ID bigint, DisplayId varchar(50), Alias varchar(200), MultigroupUniq int);
CREATE TABLE RES_Talkgroups_Full (Uniq int, SystemUniq int, WacnId varchar(5), SystemId varchar(4), ID bigint, DisplayId varchar(50), Alias varchar(200), CADIAlias varchar(200), AgencyUniq int, Location varchar(200), Agency varchar(200), ModulationType int, Band int, SecurityType int, IsMultigroup bit, MultigroupUniq int);
CREATE TABLE RES_Talkgroup_Aliases (RES_TalkgroupsUniq int, Alias varchar(200), DT datetime);
CREATE TABLE RES_IDs_Full (Uniq int, SystemUniq int, WacnId varchar(5), SystemId varchar(4), ID bigint, DisplayID varchar(50), Alias varchar(200), CADIAlias varchar(200), Address varchar(50), SerialNumber varchar(50), AgencyUniq int, Location varchar(200), Agency varchar(200), ModulationType int, Band int, SecurityType int, DefaultGroup bigint, DefaultGroup_Alias varchar(200));
CREATE TABLE RES_ID_Aliases (RES_IDsUniq int, Alias varchar(200), DT datetime);
CREATE TABLE ARC_Calls (SystemUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, Unit bigint, Talkgroup bigint, [Group] bit, Private bit, Interconnect bit, Emergency bit, StartDT datetime, EndDT datetime);
CREATE TABLE ARC_Calls_ReportView (SystemUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, Frequency float, ChannelUniq int, IDUniq int, Unit bigint, ID_DisplayID varchar(50), ID_Alias varchar(200), ID_SerialNumber varchar(50), ID_DefaultGroup bigint, TargetUnit bigint, Talkgroup bigint, TG_DisplayID varchar(50), GroupUniq int, GroupDisplayID varchar(50), GroupAlias varchar(200), GroupLocation varchar(200), GroupAgency varchar(200), ActivityType varchar(50), [Group] bit, Private bit, Interconnect bit, Emergency bit, [FDMA Multiplier] int, StartDT datetime, EndDT datetime);
CREATE TABLE ARC_Calls_ReportViewResources (WacnID varchar(5), SystemID varchar(4), ZoneID int, SiteID int, Channel int, ChannelKey int, Slot int, Frequency float, FDMA bit, [Group] bit, Private bit, Interconnect bit, RadioData bit, StartDT datetime, EndDT datetime);
CREATE TABLE ARC_Busies (SessionGUID varchar(40), WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, StartDT datetime, EndDT datetime);
CREATE TABLE ARC_Busies_ReportView (SystemUniq int, SystemId varchar(4), ZoneId int, SiteId int, Site_Alias varchar(200), Unit bigint, ID_DisplayID varchar(50), ID_Alias varchar(200), ID_DefaultGroup bigint, TargetUnit bigint, TargetUnit_Alias varchar(200), TargetUnit_DislapyID varchar(50), Talkgroup bigint, GroupDisplayID varchar(50), GroupAlias varchar(200), [Group] bit, Private bit, Interconnect bit, Emergency bit, Coded bit, DataType int, Multigroup bit, Multiselect bit, Patch bit, RadioData bit, StartDT datetime, EndDT datetime);
CREATE TABLE ARC_Messages (SystemId varchar(4), ID bigint, DT datetime);
CREATE TABLE ARC_Statuses (SystemId varchar(4), ID bigint, DT datetime);
CREATE TABLE ARC_CallAlerts (SystemId varchar(4), ID bigint, DT datetime);
CREATE TABLE ARC_EmergencyAlerts (SystemId varchar(4), ID bigint, DT datetime);
CREATE TABLE ARC_APMUdpTrafficPackets_ReportView (WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, Site_Alias varchar(200), SubsiteId int, Frequency float, TxSignalPresent bit);
CREATE TABLE ARC_SystemDiagnostics_ReportView (WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, DT datetime);
CREATE TABLE RPT_ReportParameters (Source varchar(100), Type int, ID int);
CREATE TABLE RPT_TempTimeRanges (Source varchar(100), Type int, sdt datetime, edt datetime);
CREATE TABLE [Modules.Security.Users] (UserName varchar(128), Role varchar(50), UnixPass varchar(512), CreateDate datetime);
CREATE TABLE [Modules.Security.UserAgencies] (UserName varchar(128), AgencyUniq int);
CREATE TABLE [Modules.Security.UserSites] (UserName varchar(128), SiteUniq int);
CREATE TABLE [Core.Modules] (ID int, Path varchar(260));
CREATE TABLE [Core.ModulesTypes] (ID int, ModuleName varchar(100));
CREATE TABLE [Core.ModuleSettings] (ID int, ModuleID varchar(50), Parent int, FieldName varchar(200), FieldValue varchar(4000));
CREATE TABLE [Core.Purge] (ID int, GWModuleID int, TableName varchar(128), ByAge bit, DataAgeDays int, ByRows bit, MaxRows int);
CREATE TABLE [SkyView.ConnectPlus.Calls] (SessionGuid varchar(40), WacnId varchar(5), SystemId varchar(4), SiteId int, ChannelKey int, Slot int, [Group] bit, MultiGroup bit, Private bit, Emergency bit, RadioData bit, Ended bit, StartDT datetime, EndDT datetime);
CREATE TABLE [Modules.SystemSummary.StatisticsChannelsHour] (SystemId varchar(4), ZoneId int, SiteId int, ChannelKey int, timeStamp datetime, PrivateVoiceSecs int, PrivateDataSecs int, GroupVoiceSecs int, GroupDataSecs int, InterconnectSecs int, PrivateVoiceCount int, PrivateDataCount int, GroupVoiceCount int, GroupDataCount int, InterconnectCount int, BusySecs int, BusyCount int, PrivateDataRevertSecs int, GroupDataRevertSecs int, PrivateDataRevertCount int, GroupDataRevertCount int, PercentUsage float);
CREATE TABLE [Modules.SystemSummary.StatisticsChannelsDay] (SystemId varchar(4), ZoneId int, SiteId int, ChannelKey int, timeStamp datetime, PrivateVoiceSecs int, PrivateDataSecs int, GroupVoiceSecs int, GroupDataSecs int, InterconnectSecs int, PrivateVoiceCount int, PrivateDataCount int, GroupVoiceCount int, GroupDataCount int, InterconnectCount int, BusySecs int, BusyCount int, PrivateDataRevertSecs int, GroupDataRevertSecs int, PrivateDataRevertCount int, GroupDataRevertCount int, PercentUsage float);
CREATE TABLE [Modules.SystemSummary.StatisticsChannelsMonth] (SystemId varchar(4), ZoneId int, SiteId int, ChannelKey int, timeStamp datetime, PrivateVoiceSecs int, PrivateDataSecs int, GroupVoiceSecs int, GroupDataSecs int, InterconnectSecs int, PrivateVoiceCount int, PrivateDataCount int, GroupVoiceCount int, GroupDataCount int, InterconnectCount int, BusySecs int, BusyCount int, PrivateDataRevertSecs int, GroupDataRevertSecs int, PrivateDataRevertCount int, GroupDataRevertCount int, PercentUsage float);
CREATE TABLE [Modules.SystemSummary.StatisticsChannelsYear] (SystemId varchar(4), ZoneId int, SiteId int, ChannelKey int, timeStamp datetime, PrivateVoiceSecs int, PrivateDataSecs int, GroupVoiceSecs int, GroupDataSecs int, InterconnectSecs int, PrivateVoiceCount int, PrivateDataCount int, GroupVoiceCount int, GroupDataCount int, InterconnectCount int, BusySecs int, BusyCount int, PrivateDataRevertSecs int, GroupDataRevertSecs int, PrivateDataRevertCount int, GroupDataRevertCount int, PercentUsage float);
-- The scalar functions that the reports call, each the expression it returns, in plain SQLite SQL over its
-- parameters: hex text to its number, the milliseconds from one date to another, the earlier and the later of two dates.
GO
CREATE FUNCTION dbo.HexToInt (@hex varchar(16)) RETURNS bigint AS BEGIN RETURN (WITH RECURSIVE d(i, v) AS (SELECT 0, 0 UNION ALL SELECT i + 1, v * 16 + instr('0123456789ABCDEF', upper(substr(@hex, i + 1, 1))) - 1 FROM d WHERE i < length(@hex)) SELECT v FROM d WHERE i = length(@hex)) END
GO
CREATE FUNCTION dbo.MillisecondsInDateRange (@startDate datetime, @endDate datetime) RETURNS bigint AS BEGIN RETURN CAST(round((julianday(@endDate) - julianday(@startDate)) * 86400000) AS INTEGER) END
GO
CREATE FUNCTION dbo.InlineMinDate (@date1 datetime, @date2 datetime) RETURNS datetime AS BEGIN RETURN CASE WHEN julianday(@date1) <= julianday(@date2) THEN @date1 ELSE @date2 END END
GO
CREATE FUNCTION dbo.InlineMaxDate (@date1 datetime, @date2 datetime) RETURNS datetime AS BEGIN RETURN CASE WHEN julianday(@date1) >= julianday(@date2) THEN @date1 ELSE @date2 END END
GO
CREATE PROCEDURE dbo.[Modules.Security.Users.User.RoleByName] @userName varchar(128) AS
SELECT Role FROM [Modules.Security.Users] WHERE UserName = @userName;
