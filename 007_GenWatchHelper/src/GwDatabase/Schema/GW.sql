-- The GenWatch database ("GW") in its plainest working form: the tables and views that the statements of
-- GwDatabase name, as plain tables with the columns the queries read, so that rows can be held and read.
-- The *_Full names of the tables that the Resources procedures write (systems, zones, sites, channels, talkgroups) are
-- plain views over them, joined to their parents for the WACN, system, zone and site ids and to agencies and locations;
-- another view of the real database (the other *_Full and the *_ReportView names) stands here as a table of the same name.
-- A zone, site and channel has the key of the real database: its parent and its ID (a channel: its channel key).
-- A WACN's, system's, zone's and site's flags, types and numbers that an insert does not give are 0 (unknown, none, off)
-- until an update sets them. [Resources.Zones], where a zone's standing key is looked up, is a plain view over RES_Zones.
-- Stored procedures (EXEC dbo.[...]) are not part of it, apart from the plain bodies below; the reports' functions are.

CREATE TABLE RES_Locations (Uniq int, Location varchar(200));
CREATE TABLE RES_Agencies (Uniq int, LocationUniq int, Agency varchar(200));
CREATE TABLE RES_Systems (Uniq int, WacnUniq int, ID varchar(4), Alias varchar(200), IdFormatOption int DEFAULT 0, SystemType int DEFAULT 0, Band int DEFAULT 0, AddChildZones bit DEFAULT 0, AddChildTalkgroups bit DEFAULT 0, AddChildIds bit DEFAULT 0, HasControlSlots bit DEFAULT 0, Group_ModulationType int DEFAULT 0, Group_Band int DEFAULT 0, Group_SecurityType int DEFAULT 0, Group_StatusMessageAckByType int DEFAULT 0, Group_EmergencyAckByType int DEFAULT 0, Radio_ModulationType int DEFAULT 0, Radio_Band int DEFAULT 0, Radio_SecurityType int DEFAULT 0);
CREATE TABLE RES_WACNs (Uniq int, ID varchar(5), Alias varchar(200), AddChildSystems bit DEFAULT 0);
CREATE VIEW RES_Systems_Full AS SELECT s.Uniq, s.WacnUniq, w.ID AS WacnId, s.ID, s.Alias, s.IdFormatOption, s.SystemType, s.Band, s.AddChildZones, s.AddChildTalkgroups, s.AddChildIds, s.HasControlSlots, s.Group_ModulationType, s.Group_Band, s.Group_SecurityType, s.Group_StatusMessageAckByType, s.Group_EmergencyAckByType, s.Radio_ModulationType, s.Radio_Band, s.Radio_SecurityType
  FROM RES_Systems s LEFT JOIN RES_WACNs w ON w.Uniq = s.WacnUniq;
CREATE TABLE RES_Zones (Uniq int, SystemUniq int, ID int, Alias varchar(200), AddChildSites bit DEFAULT 0, SystemGroup bigint DEFAULT 0, PRIMARY KEY (SystemUniq, ID));
CREATE VIEW [Resources.Zones] AS SELECT * FROM RES_Zones;
CREATE VIEW RES_Zones_Full AS SELECT z.Uniq, z.SystemUniq, w.ID AS WacnId, s.ID AS SystemId, z.ID, z.Alias, z.AddChildSites, z.SystemGroup
  FROM RES_Zones z LEFT JOIN RES_Systems s ON s.Uniq = z.SystemUniq LEFT JOIN RES_WACNs w ON w.Uniq = s.WacnUniq;
CREATE TABLE RES_Sites (Uniq int, ZoneUniq int, ID int, Alias varchar(200), AddChildChannels bit DEFAULT 0, Latitude float DEFAULT 0, Longitude float DEFAULT 0, CoverageRadius float DEFAULT 0, ChannelKeyType int DEFAULT 0, PRIMARY KEY (ZoneUniq, ID));
CREATE VIEW RES_Sites_Full AS SELECT t.Uniq, z.SystemUniq, t.ZoneUniq, w.ID AS WacnId, s.ID AS SystemId, z.ID AS ZoneId, t.ID, t.Alias, t.AddChildChannels, t.Latitude, t.Longitude, t.CoverageRadius, t.ChannelKeyType, t.Uniq AS SiteUniq
  FROM RES_Sites t LEFT JOIN RES_Zones z ON z.Uniq = t.ZoneUniq LEFT JOIN RES_Systems s ON s.Uniq = z.SystemUniq LEFT JOIN RES_WACNs w ON w.Uniq = s.WacnUniq;
CREATE TABLE RES_Subsites (Uniq int, SiteUniq int, ID int, Alias varchar(200));
CREATE TABLE RES_Subsites_Full (Uniq int, SiteUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, ID int, Alias varchar(200));
CREATE TABLE RES_Channels (Uniq int, SiteUniq int, ChannelKey int, Number int, Alias varchar(200), Frequency float, RxFrequency float, DataRevert bit, ControlChannel bit, Voice bit, Data bit, VOC bit, Offline bit, Failsoft bit, RIBTIB int, TRIB int, SlotCount int, PRIMARY KEY (SiteUniq, ChannelKey));
CREATE VIEW RES_Channels_Full AS SELECT c.Uniq, c.Uniq AS ChannelUniq, z.SystemUniq, t.ZoneUniq, c.SiteUniq, w.ID AS WacnId, s.ID AS SystemId, z.ID AS ZoneId, t.ID AS SiteId, t.Alias AS SiteAlias, c.ChannelKey, c.Number, c.Alias, c.Frequency, c.RxFrequency, c.DataRevert, c.ControlChannel, c.Voice, c.Data, c.VOC, c.Offline, c.Failsoft, c.RIBTIB, c.TRIB, c.SlotCount
  FROM RES_Channels c LEFT JOIN RES_Sites t ON t.Uniq = c.SiteUniq LEFT JOIN RES_Zones z ON z.Uniq = t.ZoneUniq LEFT JOIN RES_Systems s ON s.Uniq = z.SystemUniq LEFT JOIN RES_WACNs w ON w.Uniq = s.WacnUniq;
CREATE TABLE RES_ChannelSlots_Full (Uniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, SiteAlias varchar(200), ChannelKey int, Number int, Slot int, Alias varchar(200), Frequency float, Voice bit, Data bit, DataRevert bit, ChannelUniq int, SlotCount int);
CREATE TABLE RES_Tags (Uniq int, Tag varchar(200), PlayWaveFile bit, WaveFilePath varchar(260));
CREATE TABLE RES_MessageSets (Uniq int, Name varchar(200));
CREATE TABLE RES_MessageSetValues (Uniq int, MessageSetUniq int, Position int, Description varchar(200));
CREATE TABLE RES_StatusSets (Uniq int, Name varchar(200));
CREATE TABLE RES_StatusSetValues (Uniq int, StatusSetUniq int, Position int, Description varchar(200));
CREATE TABLE RES_StormPlanCommands_Full (Uniq int, StormPlanUniq int, Type int, Description varchar(200), Priority int, TalkgroupUniq int, WacnId varchar(5), SystemId varchar(4), TalkgroupId bigint, FailsoftChannelUniq int, ZoneId int, SiteId int, ChannelKey int);
CREATE TABLE RES_StormPlanCommandIds_Full (CommandUniq int, IdUniq int, UnitId bigint);
CREATE TABLE RES_Talkgroups (Uniq int, SystemUniq int, ID bigint, DisplayId varchar(50), Alias varchar(200), MultigroupUniq int, CADIAlias varchar(200), TagUniq int, AgencyUniq int, BackgroundColor int, ForegroundColor int, ModulationType int, Band int, SecurityType int, IsMultigroup bit, EmergencyAckByType int, StatusMessageAckByType int, IsForeign bit, HomeRFSS int);
CREATE VIEW RES_Talkgroups_Full AS SELECT g.Uniq, g.SystemUniq, w.ID AS WacnId, s.ID AS SystemId, g.ID, g.DisplayId, g.Alias, g.CADIAlias, g.AgencyUniq, l.Location, a.Agency, g.ModulationType, g.Band, g.SecurityType, g.IsMultigroup, g.MultigroupUniq
  FROM RES_Talkgroups g LEFT JOIN RES_Systems s ON s.Uniq = g.SystemUniq LEFT JOIN RES_WACNs w ON w.Uniq = s.WacnUniq LEFT JOIN RES_Agencies a ON a.Uniq = g.AgencyUniq LEFT JOIN RES_Locations l ON l.Uniq = a.LocationUniq;
CREATE TABLE RES_Talkgroup_Aliases (RES_TalkgroupsUniq int, Alias varchar(200), DT datetime);
CREATE TABLE RES_IDs_Full (Uniq int, SystemUniq int, WacnId varchar(5), SystemId varchar(4), ID bigint, DisplayID varchar(50), Alias varchar(200), CADIAlias varchar(200), Address varchar(50), SerialNumber varchar(50), AgencyUniq int, Location varchar(200), Agency varchar(200), ModulationType int, Band int, SecurityType int, DefaultGroup bigint, DefaultGroup_Alias varchar(200));
CREATE TABLE RES_ID_Aliases (RES_IDsUniq int, Alias varchar(200), DT datetime);
CREATE TABLE ARC_Calls (SystemUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, Unit bigint, Talkgroup bigint, [Group] bit, Private bit, Interconnect bit, Emergency bit, StartDT datetime, EndDT datetime, CallID int, Coded bit, Digital bit, Page bit, Patch bit, Multigroup bit, Multiselect bit, OTAR bit, RadioData bit);
CREATE TABLE ARC_Calls_ReportView (SystemUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, Frequency float, ChannelUniq int, IDUniq int, Unit bigint, ID_DisplayID varchar(50), ID_Alias varchar(200), ID_SerialNumber varchar(50), ID_DefaultGroup bigint, TargetUnit bigint, Talkgroup bigint, TG_DisplayID varchar(50), GroupUniq int, GroupDisplayID varchar(50), GroupAlias varchar(200), GroupLocation varchar(200), GroupAgency varchar(200), ActivityType varchar(50), [Group] bit, Private bit, Interconnect bit, Emergency bit, [FDMA Multiplier] int, StartDT datetime, EndDT datetime, SiteUniq int, Site_Alias varchar(200), TargetUnit_DisplayID varchar(50), TargetUnit_Alias varchar(200), [Channel Position] int, Slot int, [Frequency Alias] varchar(200), [Data Type] varchar(50), Coded bit, Multigroup bit, Multiselect bit, Patch bit, RadioData bit, DataRevert bit);
CREATE TABLE ARC_Calls_ReportViewResources (WacnID varchar(5), SystemID varchar(4), ZoneID int, SiteID int, Channel int, ChannelKey int, Slot int, Frequency float, FDMA bit, [Group] bit, Private bit, Interconnect bit, RadioData bit, StartDT datetime, EndDT datetime, ChannelUniq int, [Channel Position] int, [Site Alias] varchar(200), [FDMA Multiplier] int, DataRevert bit);
CREATE TABLE ARC_Busies (SessionGUID varchar(40), WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, StartDT datetime, EndDT datetime, BusyID int);
CREATE TABLE ARC_Busies_ReportView (SystemUniq int, SystemId varchar(4), ZoneId int, SiteId int, Site_Alias varchar(200), Unit bigint, ID_DisplayID varchar(50), ID_Alias varchar(200), ID_DefaultGroup bigint, TargetUnit bigint, TargetUnit_Alias varchar(200), TargetUnit_DislapyID varchar(50), Talkgroup bigint, GroupDisplayID varchar(50), GroupAlias varchar(200), [Group] bit, Private bit, Interconnect bit, Emergency bit, Coded bit, DataType int, Multigroup bit, Multiselect bit, Patch bit, RadioData bit, StartDT datetime, EndDT datetime, SiteUniq int, IDUniq int, GroupUniq int, GroupLocation varchar(200), GroupAgency varchar(200));
CREATE TABLE ARC_Messages (SystemId varchar(4), ID bigint, DT datetime, MessageID int);
CREATE TABLE ARC_Statuses (SystemId varchar(4), ID bigint, DT datetime, StatusID int);
CREATE TABLE ARC_CallAlerts (SystemId varchar(4), ID bigint, DT datetime, CallAlertID int);
CREATE TABLE ARC_EmergencyAlerts (SystemId varchar(4), ID bigint, DT datetime, EmergencyID int);
CREATE TABLE ARC_APMUdpTrafficPackets_ReportView (WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, Site_Alias varchar(200), SubsiteId int, Frequency float, TxSignalPresent bit, SubsiteUniq int, ChannelUniq int, System_Alias varchar(200), Zone_Alias varchar(200), [Channel Position] int, [Frequency Alias] varchar(200), Power float, Loss float, Vswr float, TxPowerLevelFail bit, CombinerInsertionLossFail bit, VswrFail bit, VcoLockFail bit, Corrupt bit, DT datetime);
CREATE TABLE ARC_SystemDiagnostics_ReportView (WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, DT datetime, SiteUniq int, WideArea bit, Hardware varchar(100), Condition varchar(100), Device varchar(100), Position int, SatelliteReceiverId int, Severity varchar(50), ClearDt datetime);
CREATE TABLE RPT_ReportParameters (Source varchar(100), Type int, ID int);
CREATE TABLE RPT_TempTimeRanges (Source varchar(100), Type int, sdt datetime, edt datetime);
CREATE TABLE [Modules.Security.Users] (UserName varchar(128), Role varchar(50), UnixPass varchar(512), CreateDate datetime);
CREATE TABLE [Modules.Security.UserAgencies] (UserName varchar(128), AgencyUniq int);
CREATE TABLE [Modules.Security.UserSites] (UserName varchar(128), SiteUniq int);
CREATE TABLE [Core.Modules] (ID int, Path varchar(260));
CREATE TABLE [Core.ModulesTypes] (ID int, ModuleName varchar(100), Type int);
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
-- The other report views and archive tables that the reports read, each view a table of the same name, and the two
-- table functions of the APM alarms report: each failing packet of the range (TX: with a TX signal, RX: with an RX
-- signal) is an alarm named after its first failing test that lasts until the channel's next such packet or the range's end.
CREATE TABLE ARC_Session_Sites (SessionGUID varchar(40), WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int);
CREATE TABLE ARC_Session_Sites_ReportView (SessionGUID varchar(40), SessionType varchar(50), SystemId varchar(4), ZoneId int, SiteId int, ChannelUniq int, Talkgroup bigint, GroupID bigint, GroupUniq int, GroupAlias varchar(200), GroupLocation varchar(200), GroupAgency varchar(200), [FDMA Multiplier] int, StartDT datetime, EndDT datetime);
CREATE TABLE Arc_ControlChannel_ReportView (ChannelUniq int, SystemId varchar(4), ZoneId int, SiteId int, Frequency float, DT datetime);
CREATE TABLE ARC_RejectReasons_ReportView (SystemUniq int, SystemId varchar(4), ZoneId int, SiteId int, SiteUniq int, Site_Alias varchar(200), Talkgroup bigint, GroupUniq int, GroupDisplayID varchar(50), GroupAlias varchar(200), DT datetime);
CREATE TABLE ARC_Messages_ReportView (SystemUniq int, ID bigint, DT datetime);
CREATE TABLE ARC_Statuses_ReportView (SystemUniq int, ID bigint, DT datetime);
CREATE TABLE ARC_CallAlerts_ReportView (SystemUniq int, ID bigint, DT datetime);
CREATE TABLE ARC_EmergencyAlerts_ReportView (SystemUniq int, ID bigint, DT datetime);
CREATE TABLE ARC_APMUdpTrafficPackets (WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, SubsiteId int, Frequency float, TxSignalPresent bit, RxSignalPresent bit, Power float, Loss float, Vswr float, TxPowerLevelFail bit, CombinerInsertionLossFail bit, VswrFail bit, VcoLockFail bit, RxPowerLevelFail bit, AntennaIsolationLossFail bit, DT datetime);
CREATE TABLE RSSI_Values_Over_Time_ReportView (ChannelUniq int, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, Site_Alias varchar(200), ChannelKey int, [Channel Position] int, Frequency float, [Frequency Alias] varchar(200), SatelliteReceiverID int, RSSISlot1 float, RSSISlot2 float, DT datetime);
CREATE TABLE Halcyon_Tasks_Full (Uniq int, CommandUniq int, TaskType varchar(50), Dispatcher varchar(128), SystemId varchar(4), ZoneId int, SiteId int, SiteUniq int, IDUniq int, [Target Radio ID] bigint, [Target Radio Alias] varchar(200), GroupUniq int, Talkgroup varchar(50), [Talkgroup Alias] varchar(200), [Command Type] varchar(50), [Failsoft Channel Position] int, [Failsoft Channel Frequency] float, [Failsoft Channel Alias] varchar(200), DT datetime, RevertedDT datetime);
CREATE TABLE Halcyon_Task_Actions (Uniq int, TaskUniq int, ActionType int, UserName varchar(128), DT datetime);
CREATE TABLE Halcyon_TaskActions_View (ID int, [Desc] varchar(200));
CREATE TABLE Halcyon_Command_Actions (CommandUniq int, ActionType int, UserName varchar(128), DT datetime);
GO
CREATE FUNCTION dbo.GetTXAlarms (@startTime datetime, @endTime datetime) RETURNS TABLE AS RETURN (SELECT DT AS [Date and Time], CASE WHEN TxPowerLevelFail = 1 THEN 'Tx Power Level Fail' WHEN CombinerInsertionLossFail = 1 THEN 'Combiner Insertion Loss Fail' WHEN VswrFail = 1 THEN 'Vswr Fail' ELSE 'Vco Lock Fail' END AS [Type of Alarm], CAST(round((julianday(IFNULL((SELECT MIN(n.DT) FROM ARC_APMUdpTrafficPackets n WHERE n.TxSignalPresent = 1 AND n.SystemId = p.SystemId AND n.ZoneId = p.ZoneId AND n.SiteId = p.SiteId AND n.SubsiteId = p.SubsiteId AND n.Frequency = p.Frequency AND n.DT > p.DT), @endTime)) - julianday(DT)) * 86400000) AS INTEGER) AS [Duration In Milliseconds], WacnId, SystemId, ZoneId, SiteId, SubsiteId, Frequency FROM ARC_APMUdpTrafficPackets p WHERE TxSignalPresent = 1 AND (TxPowerLevelFail = 1 OR CombinerInsertionLossFail = 1 OR VswrFail = 1 OR VcoLockFail = 1) AND DT BETWEEN @startTime AND @endTime)
GO
CREATE FUNCTION dbo.GetRXAlarms (@startTime datetime, @endTime datetime) RETURNS TABLE AS RETURN (SELECT DT AS [Date and Time], CASE WHEN RxPowerLevelFail = 1 THEN 'Rx Power Level Fail' WHEN AntennaIsolationLossFail = 1 THEN 'Antenna Isolation Loss Fail' ELSE 'Vco Lock Fail' END AS [Type of Alarm], CAST(round((julianday(IFNULL((SELECT MIN(n.DT) FROM ARC_APMUdpTrafficPackets n WHERE n.RxSignalPresent = 1 AND n.SystemId = p.SystemId AND n.ZoneId = p.ZoneId AND n.SiteId = p.SiteId AND n.SubsiteId = p.SubsiteId AND n.Frequency = p.Frequency AND n.DT > p.DT), @endTime)) - julianday(DT)) * 86400000) AS INTEGER) AS [Duration In Milliseconds], WacnId, SystemId, ZoneId, SiteId, SubsiteId, Frequency FROM ARC_APMUdpTrafficPackets p WHERE RxSignalPresent = 1 AND (RxPowerLevelFail = 1 OR AntennaIsolationLossFail = 1 OR VcoLockFail = 1) AND DT BETWEEN @startTime AND @endTime)
GO
CREATE PROCEDURE dbo.[Modules.Security.Users.User.RoleByName] @userName varchar(128) AS
SELECT Role FROM [Modules.Security.Users] WHERE UserName = @userName;
GO
-- The plain bodies of the procedures that GwDatabase/Procedures names, over the tables above and the archive tables
-- below: an insert adds a row with the next Uniq and answers that key, an update sets the values given (where a
-- caller gives only some, the others stay), a delete removes the row, an ack marks the rows not yet answered.
-- A display-ID update writes the IDs as 006 and TalkgroupResource format them (T8/I7 or 8/7 and five digits, decimal, hex).
CREATE TABLE ARC_RSSIs (DT datetime, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, ChannelKey int, SatelliteReceiverId int, RSSISlot1 float, RSSISlot2 float);
CREATE TABLE ARC_RMRTs (DT datetime, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, ID bigint, RequesterId bigint, Parameter int, Seconds int, Silent bit, Frequency bigint, Talkgroup bigint, Slot int, ChannelPosition int, ChannelKey int, SessionGUID varchar(40), ParametersAck bit, ParametersAckDT datetime, CommandDT datetime, CommandAck bit, CommandAckDT datetime, Nack bit, NackDT datetime);
CREATE TABLE ARC_ScanMarkers (DT datetime, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, ReportedSystemId varchar(4), Auto bit, PTT bit);
CREATE TABLE ARC_Selectors (DT datetime, WacnId varchar(5), SystemId varchar(4), ZoneId int, SiteId int, ID bigint, Enable bit, Ack bit, AckDT datetime);
GO
CREATE PROCEDURE dbo.[Modules.Security.Users.User.UpdateUnixpassByName] @userName varchar(128), @unixPass varchar(512) AS
UPDATE [Modules.Security.Users] SET UnixPass = @unixPass WHERE UserName = @userName;
GO
CREATE PROCEDURE dbo.[Resources.Wacns.Insert] @id varchar(5), @alias varchar(200), @addChildSystems bit AS
INSERT INTO RES_WACNs (Uniq, ID, Alias, AddChildSystems) SELECT COALESCE(MAX(Uniq), 0) + 1, @id, @alias, @addChildSystems FROM RES_WACNs;
SELECT MAX(Uniq) FROM RES_WACNs;
GO
CREATE PROCEDURE dbo.[Resources.Wacns.Update] @uniq int, @alias varchar(200), @addChildSystems bit AS
UPDATE RES_WACNs SET Alias = @alias, AddChildSystems = @addChildSystems WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Wacns.Delete] @uniq int AS
DELETE FROM RES_WACNs WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Systems.InsertMinimum] @wacnUniq int, @id varchar(4), @alias varchar(200), @idFormatOption int, @systemType int, @band int, @addChildZones bit, @addChildTalkgroups bit, @addChildIds bit, @hasControlSlots bit AS
INSERT INTO RES_Systems (Uniq, WacnUniq, ID, Alias, IdFormatOption, SystemType, Band, AddChildZones, AddChildTalkgroups, AddChildIds, HasControlSlots)
  SELECT COALESCE(MAX(Uniq), 0) + 1, @wacnUniq, @id, @alias, @idFormatOption, @systemType, @band, @addChildZones, @addChildTalkgroups, @addChildIds, @hasControlSlots FROM RES_Systems;
SELECT MAX(Uniq) FROM RES_Systems;
GO
CREATE PROCEDURE dbo.[Resources.Systems.Update] @uniq int, @alias varchar(200), @idFormatOption int, @systemType int, @band int, @addChildZones bit, @addChildTalkgroups bit, @addChildIds bit, @groupModulationType int, @groupBand int, @groupSecurityType int,
  @radioModulationType int, @radioBand int, @radioSecurityType int, @groupStatusMessageAckByType int, @groupEmergencyAckByType int, @hasControlSlots bit AS
UPDATE RES_Systems SET Alias = @alias, IdFormatOption = @idFormatOption, SystemType = @systemType, Band = @band, AddChildZones = @addChildZones, AddChildTalkgroups = @addChildTalkgroups, AddChildIds = @addChildIds,
  Group_ModulationType = @groupModulationType, Group_Band = @groupBand, Group_SecurityType = @groupSecurityType, Radio_ModulationType = @radioModulationType, Radio_Band = @radioBand, Radio_SecurityType = @radioSecurityType,
  Group_StatusMessageAckByType = @groupStatusMessageAckByType, Group_EmergencyAckByType = @groupEmergencyAckByType, HasControlSlots = @hasControlSlots WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Systems.Delete] @uniq int AS
DELETE FROM RES_Systems WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Zones.Insert] @systemUniq int, @id int, @alias varchar(200), @addChildSites bit, @systemGroup bigint AS
INSERT INTO RES_Zones (Uniq, SystemUniq, ID, Alias, AddChildSites, SystemGroup) SELECT COALESCE(MAX(Uniq), 0) + 1, @systemUniq, @id, @alias, @addChildSites, @systemGroup FROM RES_Zones;
SELECT MAX(Uniq) FROM RES_Zones;
GO
CREATE PROCEDURE dbo.[Resources.Zones.Update] @uniq int, @systemUniq int = NULL, @alias varchar(200) = NULL, @addChildSites bit = NULL, @systemGroup bigint = NULL AS
UPDATE RES_Zones SET SystemUniq = COALESCE(@systemUniq, SystemUniq), Alias = COALESCE(@alias, Alias), AddChildSites = COALESCE(@addChildSites, AddChildSites), SystemGroup = COALESCE(@systemGroup, SystemGroup) WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Zones.Delete] @uniq int AS
DELETE FROM RES_Zones WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Sites.Insert] @zoneUniq int, @id int, @addChildChannels bit, @alias varchar(200), @latitude float, @longitude float, @coverageRadius float, @channelKeyType int AS
INSERT INTO RES_Sites (Uniq, ZoneUniq, ID, AddChildChannels, Alias, Latitude, Longitude, CoverageRadius, ChannelKeyType)
  SELECT COALESCE(MAX(Uniq), 0) + 1, @zoneUniq, @id, @addChildChannels, @alias, @latitude, @longitude, @coverageRadius, @channelKeyType FROM RES_Sites;
SELECT MAX(Uniq) FROM RES_Sites;
GO
CREATE PROCEDURE dbo.[Resources.Sites.Update] @uniq int, @addChildChannels bit, @alias varchar(200), @latitude float, @longitude float, @coverageRadius float AS
UPDATE RES_Sites SET AddChildChannels = @addChildChannels, Alias = @alias, Latitude = @latitude, Longitude = @longitude, CoverageRadius = @coverageRadius WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Sites.Delete] @uniq int AS
DELETE FROM RES_Sites WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Channels.Insert] @siteUniq int, @frequency float, @number int, @rxFrequency float, @controlChannel bit, @voice bit, @data bit, @voc bit, @offline bit, @alias varchar(200),
  @ribTib int, @trib int, @failsoft bit, @slotCount int, @channelKey int, @dataRevert bit AS
INSERT INTO RES_Channels (Uniq, SiteUniq, Frequency, Number, RxFrequency, ControlChannel, Voice, Data, VOC, Offline, Alias, RIBTIB, TRIB, Failsoft, SlotCount, ChannelKey, DataRevert)
  SELECT COALESCE(MAX(Uniq), 0) + 1, @siteUniq, @frequency, @number, @rxFrequency, @controlChannel, @voice, @data, @voc, @offline, @alias, @ribTib, @trib, @failsoft, @slotCount, @channelKey, @dataRevert FROM RES_Channels;
SELECT MAX(Uniq) FROM RES_Channels;
GO
CREATE PROCEDURE dbo.[Resources.Channels.Update] @uniq int, @frequency float, @number int, @rxFrequency float, @controlChannel bit, @voice bit, @data bit, @voc bit, @offline bit, @alias varchar(200),
  @ribTib int, @trib int, @failsoft bit, @slotCount int, @dataRevert bit AS
UPDATE RES_Channels SET Frequency = @frequency, Number = @number, RxFrequency = @rxFrequency, ControlChannel = @controlChannel, Voice = @voice, Data = @data, VOC = @voc, Offline = @offline, Alias = @alias,
  RIBTIB = @ribTib, TRIB = @trib, Failsoft = @failsoft, SlotCount = @slotCount, DataRevert = @dataRevert WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Channels.Delete] @uniq int AS
DELETE FROM RES_Channels WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Talkgroups.Insert] @systemUniq int, @id bigint, @alias varchar(200), @cadiAlias varchar(12), @tagUniq int, @agencyUniq int, @backgroundColor int, @foregroundColor int, @modulationType int, @band int,
  @securityType int, @isMultigroup bit, @multigroupUniq int, @emergencyAckByType int, @statusMessageAckByType int, @displayId varchar(20), @isForeign bit, @homeRFSS int AS
INSERT INTO RES_Talkgroups (Uniq, SystemUniq, ID, Alias, CADIAlias, TagUniq, AgencyUniq, BackgroundColor, ForegroundColor, ModulationType, Band, SecurityType, IsMultigroup, MultigroupUniq, EmergencyAckByType, StatusMessageAckByType, DisplayId, IsForeign, HomeRFSS)
  SELECT COALESCE(MAX(Uniq), 0) + 1, @systemUniq, @id, @alias, @cadiAlias, @tagUniq, @agencyUniq, @backgroundColor, @foregroundColor, @modulationType, @band, @securityType, @isMultigroup, @multigroupUniq, @emergencyAckByType, @statusMessageAckByType, @displayId, @isForeign, @homeRFSS FROM RES_Talkgroups;
SELECT MAX(Uniq) FROM RES_Talkgroups;
GO
CREATE PROCEDURE dbo.[Resources.Talkgroups.Update] @uniq int = NULL, @systemUniq int = NULL, @id bigint = NULL, @alias varchar(200) = NULL, @cadiAlias varchar(12) = NULL, @tagUniq int = NULL, @agencyUniq int = NULL, @backgroundColor int = NULL,
  @foregroundColor int = NULL, @modulationType int = NULL, @band int = NULL, @securityType int = NULL, @isMultigroup bit = NULL, @multigroupUniq int = NULL, @emergencyAckByType int = NULL, @statusMessageAckByType int = NULL,
  @displayId varchar(20) = NULL, @isForeign bit = NULL, @homeRFSS int = NULL AS
UPDATE RES_Talkgroups SET Alias = COALESCE(@alias, Alias), CADIAlias = COALESCE(@cadiAlias, CADIAlias), TagUniq = COALESCE(@tagUniq, TagUniq), AgencyUniq = COALESCE(@agencyUniq, AgencyUniq),
  BackgroundColor = COALESCE(@backgroundColor, BackgroundColor), ForegroundColor = COALESCE(@foregroundColor, ForegroundColor), ModulationType = COALESCE(@modulationType, ModulationType), Band = COALESCE(@band, Band),
  SecurityType = COALESCE(@securityType, SecurityType), IsMultigroup = COALESCE(@isMultigroup, IsMultigroup), MultigroupUniq = COALESCE(@multigroupUniq, MultigroupUniq), EmergencyAckByType = COALESCE(@emergencyAckByType, EmergencyAckByType),
  StatusMessageAckByType = COALESCE(@statusMessageAckByType, StatusMessageAckByType), DisplayId = COALESCE(@displayId, DisplayId), IsForeign = COALESCE(@isForeign, IsForeign), HomeRFSS = COALESCE(@homeRFSS, HomeRFSS)
  WHERE Uniq = @uniq OR (SystemUniq = @systemUniq AND ID = @id);
GO
CREATE PROCEDURE dbo.[Resources.Talkgroups.Delete] @uniq int AS
DELETE FROM RES_Talkgroups WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Ids.Delete] @uniq int AS
DELETE FROM RES_IDs_Full WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.DisplayIdUpdateToI7T8] @systemUniq int AS
UPDATE RES_Talkgroups SET DisplayId = 'T8' || printf('%05d', ID) WHERE SystemUniq = @systemUniq;
UPDATE RES_IDs_Full SET DisplayID = 'I7' || printf('%05d', ID) WHERE SystemUniq = @systemUniq;
GO
CREATE PROCEDURE dbo.[Resources.DisplayIdUpdateTo78] @systemUniq int AS
UPDATE RES_Talkgroups SET DisplayId = '8' || printf('%05d', ID) WHERE SystemUniq = @systemUniq;
UPDATE RES_IDs_Full SET DisplayID = '7' || printf('%05d', ID) WHERE SystemUniq = @systemUniq;
GO
CREATE PROCEDURE dbo.[Resources.DisplayIdUpdateToNumeric] @systemUniq int AS
UPDATE RES_Talkgroups SET DisplayId = printf('%d', ID) WHERE SystemUniq = @systemUniq;
UPDATE RES_IDs_Full SET DisplayID = printf('%d', ID) WHERE SystemUniq = @systemUniq;
GO
CREATE PROCEDURE dbo.[Resources.DisplayIdUpdateToHex] @systemUniq int AS
UPDATE RES_Talkgroups SET DisplayId = printf('%X', ID) WHERE SystemUniq = @systemUniq;
UPDATE RES_IDs_Full SET DisplayID = printf('%X', ID) WHERE SystemUniq = @systemUniq;
GO
CREATE PROCEDURE dbo.[Resources.Locations.Insert] @location varchar(200) AS
INSERT INTO RES_Locations (Uniq, Location) SELECT COALESCE(MAX(Uniq), 0) + 1, @location FROM RES_Locations;
SELECT MAX(Uniq) FROM RES_Locations;
GO
CREATE PROCEDURE dbo.[Resources.Locations.Update] @uniq int, @location varchar(200) AS
UPDATE RES_Locations SET Location = @location WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Locations.Delete] @uniq int AS
DELETE FROM RES_Locations WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Agencies.Insert] @locationUniq int, @agency varchar(200) AS
INSERT INTO RES_Agencies (Uniq, LocationUniq, Agency) SELECT COALESCE(MAX(Uniq), 0) + 1, @locationUniq, @agency FROM RES_Agencies;
SELECT MAX(Uniq) FROM RES_Agencies;
GO
CREATE PROCEDURE dbo.[Resources.Agencies.Update] @uniq int, @agency varchar(200) AS
UPDATE RES_Agencies SET Agency = @agency WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Agencies.Delete] @uniq int AS
DELETE FROM RES_Agencies WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Tags.Insert] @tag varchar(200), @playWaveFile bit, @waveFilePath varchar(260) AS
INSERT INTO RES_Tags (Uniq, Tag, PlayWaveFile, WaveFilePath) SELECT COALESCE(MAX(Uniq), 0) + 1, @tag, @playWaveFile, @waveFilePath FROM RES_Tags;
SELECT MAX(Uniq) FROM RES_Tags;
GO
CREATE PROCEDURE dbo.[Resources.Tags.Update] @uniq int, @tag varchar(200), @playWaveFile bit, @waveFilePath varchar(260) AS
UPDATE RES_Tags SET Tag = @tag, PlayWaveFile = @playWaveFile, WaveFilePath = @waveFilePath WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.Tags.Delete] @uniq int AS
DELETE FROM RES_Tags WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.MessageSets.Insert] @name varchar(200) AS
INSERT INTO RES_MessageSets (Uniq, Name) SELECT COALESCE(MAX(Uniq), 0) + 1, @name FROM RES_MessageSets;
SELECT MAX(Uniq) FROM RES_MessageSets;
GO
CREATE PROCEDURE dbo.[Resources.MessageSets.Update] @uniq int, @name varchar(200) AS
UPDATE RES_MessageSets SET Name = @name WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.MessageSets.Delete] @uniq int AS
DELETE FROM RES_MessageSetValues WHERE MessageSetUniq = @uniq;
DELETE FROM RES_MessageSets WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.MessageSetValues.Insert] @messageSetUniq int, @position int, @description varchar(200) AS
INSERT INTO RES_MessageSetValues (Uniq, MessageSetUniq, Position, Description) SELECT COALESCE(MAX(Uniq), 0) + 1, @messageSetUniq, @position, @description FROM RES_MessageSetValues;
SELECT MAX(Uniq) FROM RES_MessageSetValues;
GO
CREATE PROCEDURE dbo.[Resources.MessageSetValues.Update] @uniq int, @position int, @description varchar(200) AS
UPDATE RES_MessageSetValues SET Position = @position, Description = @description WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.MessageSetValues.Delete] @uniq int AS
DELETE FROM RES_MessageSetValues WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.StatusSets.Insert] @name varchar(200) AS
INSERT INTO RES_StatusSets (Uniq, Name) SELECT COALESCE(MAX(Uniq), 0) + 1, @name FROM RES_StatusSets;
SELECT MAX(Uniq) FROM RES_StatusSets;
GO
CREATE PROCEDURE dbo.[Resources.StatusSets.Update] @uniq int, @name varchar(200) AS
UPDATE RES_StatusSets SET Name = @name WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.StatusSets.Delete] @uniq int AS
DELETE FROM RES_StatusSetValues WHERE StatusSetUniq = @uniq;
DELETE FROM RES_StatusSets WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.StatusSetValues.Insert] @statusSetUniq int, @position int, @description varchar(200) AS
INSERT INTO RES_StatusSetValues (Uniq, StatusSetUniq, Position, Description) SELECT COALESCE(MAX(Uniq), 0) + 1, @statusSetUniq, @position, @description FROM RES_StatusSetValues;
SELECT MAX(Uniq) FROM RES_StatusSetValues;
GO
CREATE PROCEDURE dbo.[Resources.StatusSetValues.Update] @uniq int, @position int, @description varchar(200) AS
UPDATE RES_StatusSetValues SET Position = @position, Description = @description WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.StatusSetValues.Delete] @uniq int AS
DELETE FROM RES_StatusSetValues WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.StormPlan.Commands.Insert] @stormPlanUniq int, @type int, @talkgroupUniq int, @failsoftChannelUniq int, @description varchar(200), @priority int AS
INSERT INTO RES_StormPlanCommands_Full (Uniq, StormPlanUniq, Type, TalkgroupUniq, FailsoftChannelUniq, Description, Priority)
  SELECT COALESCE(MAX(Uniq), 0) + 1, @stormPlanUniq, @type, @talkgroupUniq, @failsoftChannelUniq, @description, @priority FROM RES_StormPlanCommands_Full;
SELECT MAX(Uniq) FROM RES_StormPlanCommands_Full;
GO
CREATE PROCEDURE dbo.[Resources.StormPlan.Commands.Update] @uniq int, @type int, @talkgroupUniq int, @failsoftChannelUniq int, @description varchar(200), @priority int AS
UPDATE RES_StormPlanCommands_Full SET Type = @type, TalkgroupUniq = @talkgroupUniq, FailsoftChannelUniq = @failsoftChannelUniq, Description = @description, Priority = @priority WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.StormPlan.Commands.Delete] @uniq int AS
DELETE FROM RES_StormPlanCommands_Full WHERE Uniq = @uniq;
GO
CREATE PROCEDURE dbo.[Resources.StormPlan.CommandIds.Insert] @commandUniq int, @unitId bigint, @idUniq int AS
INSERT INTO RES_StormPlanCommandIds_Full (CommandUniq, UnitId, IdUniq) VALUES (@commandUniq, @unitId, @idUniq);
GO
CREATE PROCEDURE dbo.[Resources.StormPlan.CommandIds.DeleteByCommandKey] @commandUniq int AS
DELETE FROM RES_StormPlanCommandIds_Full WHERE CommandUniq = @commandUniq;
GO
CREATE PROCEDURE dbo.[Archive.RSSIs.Insert] @DT datetime, @WacnId varchar(5), @SystemId varchar(4), @ZoneId int, @SiteId int, @ChannelKey int, @SatelliteReceiverId int, @RSSISlot1 float, @RSSISlot2 float AS
INSERT INTO ARC_RSSIs (DT, WacnId, SystemId, ZoneId, SiteId, ChannelKey, SatelliteReceiverId, RSSISlot1, RSSISlot2) VALUES (@DT, @WacnId, @SystemId, @ZoneId, @SiteId, @ChannelKey, @SatelliteReceiverId, @RSSISlot1, @RSSISlot2);
GO
CREATE PROCEDURE dbo.[Archive.RMRTs.Parameter.Insert] @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int, @dt datetime, @id bigint, @parameter smallint, @seconds int, @silent bit, @frequency bigint,
  @slot int, @channelPosition int, @channelKey int, @SessionGUID uniqueidentifier AS
INSERT INTO ARC_RMRTs (WacnId, SystemId, ZoneId, SiteId, DT, ID, Parameter, Seconds, Silent, Frequency, Slot, ChannelPosition, ChannelKey, SessionGUID)
  VALUES (@wacnId, @systemId, @zoneId, @siteId, @dt, @id, @parameter, @seconds, @silent, @frequency, @slot, @channelPosition, @channelKey, @SessionGUID);
GO
CREATE PROCEDURE dbo.[Archive.RMRTs.Parameter.Ack] @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int, @id bigint, @parametersAck bit, @parametersAckDt datetime, @frequency bigint, @slot int AS
UPDATE ARC_RMRTs SET ParametersAck = @parametersAck, ParametersAckDT = @parametersAckDt
  WHERE WacnId = @wacnId AND SystemId = @systemId AND ZoneId = @zoneId AND SiteId = @siteId AND ID = @id AND Frequency = @frequency AND Slot = @slot AND RequesterId IS NULL AND ParametersAckDT IS NULL;
GO
CREATE PROCEDURE dbo.[Archive.RMRTs.Command.Insert] @dt datetime, @requesterId bigint, @parameter smallint, @seconds int, @silent bit, @commandAck bit, @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int, @id bigint,
  @commandDt datetime, @frequency bigint, @talkgroup bigint, @slot int, @channelPosition int, @channelKey int, @SessionGUID uniqueidentifier AS
INSERT INTO ARC_RMRTs (DT, RequesterId, Parameter, Seconds, Silent, CommandAck, WacnId, SystemId, ZoneId, SiteId, ID, CommandDT, Frequency, Talkgroup, Slot, ChannelPosition, ChannelKey, SessionGUID)
  VALUES (@dt, @requesterId, @parameter, @seconds, @silent, @commandAck, @wacnId, @systemId, @zoneId, @siteId, @id, @commandDt, @frequency, @talkgroup, @slot, @channelPosition, @channelKey, @SessionGUID);
GO
CREATE PROCEDURE dbo.[Archive.RMRTs.Command.Update] @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int, @id bigint, @commandDt datetime, @frequency bigint, @talkgroup bigint, @channelPosition int, @channelKey int, @slot int AS
UPDATE ARC_RMRTs SET CommandDT = @commandDt, Frequency = @frequency, Talkgroup = @talkgroup, ChannelPosition = @channelPosition, ChannelKey = @channelKey, Slot = @slot
  WHERE WacnId = @wacnId AND SystemId = @systemId AND ZoneId = @zoneId AND SiteId = @siteId AND ID = @id AND RequesterId IS NOT NULL AND CommandAckDT IS NULL;
GO
CREATE PROCEDURE dbo.[Archive.RMRTs.Command.Ack] @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int, @id bigint, @channelPosition int, @channelKey int, @commandAck bit, @commandAckDt datetime, @frequency bigint, @slot int AS
UPDATE ARC_RMRTs SET CommandAck = @commandAck, CommandAckDT = @commandAckDt
  WHERE WacnId = @wacnId AND SystemId = @systemId AND ZoneId = @zoneId AND SiteId = @siteId AND ID = @id AND ChannelPosition = @channelPosition AND ChannelKey = @channelKey AND Frequency = @frequency AND Slot = @slot
  AND RequesterId IS NOT NULL AND CommandAckDT IS NULL;
GO
CREATE PROCEDURE dbo.[Archive.RMRTs.Command.Trbo.Ack] @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int, @id bigint, @channelPosition int, @channelKey int, @dt datetime, @requesterId bigint, @commandDt datetime,
  @parameter int, @seconds int, @silent bit, @frequency bigint, @talkgroup bigint, @commandAck bit, @commandAckDt datetime, @slot int AS
INSERT INTO ARC_RMRTs (WacnId, SystemId, ZoneId, SiteId, ID, ChannelPosition, ChannelKey, DT, RequesterId, CommandDT, Parameter, Seconds, Silent, Frequency, Talkgroup, CommandAck, CommandAckDT, Slot)
  VALUES (@wacnId, @systemId, @zoneId, @siteId, @id, @channelPosition, @channelKey, @dt, @requesterId, @commandDt, @parameter, @seconds, @silent, @frequency, @talkgroup, @commandAck, @commandAckDt, @slot);
GO
CREATE PROCEDURE dbo.[Archive.RMRTs.Nack] @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int, @id bigint, @nack bit, @nackDt datetime, @frequency bigint, @slot int AS
UPDATE ARC_RMRTs SET Nack = @nack, NackDT = @nackDt
  WHERE WacnId = @wacnId AND SystemId = @systemId AND ZoneId = @zoneId AND SiteId = @siteId AND ID = @id AND Frequency = @frequency AND Slot = @slot AND NackDT IS NULL;
GO
CREATE PROCEDURE dbo.[Archive.ScanMarkers.Insert] @reportedSystemId varchar(4), @auto bit, @pTT bit, @dt datetime, @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int AS
INSERT INTO ARC_ScanMarkers (ReportedSystemId, Auto, PTT, DT, WacnId, SystemId, ZoneId, SiteId) VALUES (@reportedSystemId, @auto, @pTT, @dt, @wacnId, @systemId, @zoneId, @siteId);
GO
CREATE PROCEDURE dbo.[Archive.Selectors.Insert] @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int, @dt datetime, @id bigint, @enable bit AS
INSERT INTO ARC_Selectors (WacnId, SystemId, ZoneId, SiteId, DT, ID, Enable) VALUES (@wacnId, @systemId, @zoneId, @siteId, @dt, @id, @enable);
GO
CREATE PROCEDURE dbo.[Archive.Selectors.Ack] @wacnId varchar(5), @systemId varchar(4), @zoneId int, @siteId int, @id bigint, @enable bit, @ack bit, @ackDt datetime AS
UPDATE ARC_Selectors SET Ack = @ack, AckDT = @ackDt WHERE WacnId = @wacnId AND SystemId = @systemId AND ZoneId = @zoneId AND SiteId = @siteId AND ID = @id AND Enable = @enable AND AckDT IS NULL;
