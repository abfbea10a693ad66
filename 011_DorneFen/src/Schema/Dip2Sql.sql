-- The DIP to SQL module's database (011 Dip2SqlModule, ToSQL connection string, e.g. Initial Catalog=GenGET):
-- the tables its stored procedures write, each procedure it calls by name and the views its aircall
-- and link-recovery passes read, in their plainest working form. The procedure bodies are plain SQLite
-- SQL over their named parameters, as the SQL Server stand-in (stubs/SqlServer, Script.cs) runs them; an
-- *_Insert adds its row and selects the new Uniq, a RES_*_Insert adds a resource once and selects its
-- Uniq, an *_UpdateProcessed marks a row as taken into an aircall. The tables whose Uniq the module hands
-- on (RES_*, ARC_Aircall, ARC_AirCallBusy) never give a key out twice (AUTOINCREMENT), as SQL Server's
-- identity. Start the stand-in with this file:
--   mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe 011_DorneFen/bin/Debug/net48/Schema/Dip2Sql.sql
-- The procedures the module calls that are not here (the purges) are only recorded by the stand-in.

-- System resources (dbo.RES_*): added once, found again by their ids.
CREATE TABLE IF NOT EXISTS RES_Wacns (Uniq INTEGER PRIMARY KEY AUTOINCREMENT, Wacn int);
CREATE TABLE IF NOT EXISTS RES_Systems (Uniq INTEGER PRIMARY KEY AUTOINCREMENT, WacnUniq bigint, System int, Alias nvarchar);
CREATE TABLE IF NOT EXISTS RES_Rfsss (Uniq INTEGER PRIMARY KEY AUTOINCREMENT, SystemUniq bigint, Rfss int, Alias nvarchar);
CREATE TABLE IF NOT EXISTS RES_Sites (Uniq INTEGER PRIMARY KEY AUTOINCREMENT, RfssUniq bigint, Site int, Alias nvarchar);
CREATE TABLE IF NOT EXISTS RES_ChannelIdentifiers (ServerId int DEFAULT 0, Uniq INTEGER PRIMARY KEY AUTOINCREMENT, SiteUniq bigint, ChannelIdentifier int, AccessType nvarchar, Bandwidth int, SlotsPerCarrier int, Vocoder nvarchar, TransmitterOffset int, ChannelSpacing int, BaseFrequency int, Sync bit DEFAULT 0);
CREATE TABLE IF NOT EXISTS RES_Channels (Uniq INTEGER PRIMARY KEY AUTOINCREMENT, ChannelIdentifierUniq bigint, ChannelNumber int, Direction int, Frequency int, SlotNumber int);
CREATE TABLE IF NOT EXISTS RES_RadioIDs (Uniq INTEGER PRIMARY KEY AUTOINCREMENT, SystemUniq bigint, Id int, Alias nvarchar);
CREATE TABLE IF NOT EXISTS RES_Groups (Uniq INTEGER PRIMARY KEY AUTOINCREMENT, SystemUniq bigint, GroupId int, Alias nvarchar, IsAnnouncementGroup bit, MultiGroupUniq bigint, GType int);
GO
CREATE PROCEDURE dbo.[RES_Wacns_Insert] @wacn int, @record_Id int OUTPUT AS
INSERT INTO RES_Wacns (Wacn) SELECT @wacn WHERE NOT EXISTS (SELECT 1 FROM RES_Wacns WHERE Wacn = @wacn);
SELECT Uniq FROM RES_Wacns WHERE Wacn = @wacn;
GO
CREATE PROCEDURE dbo.[RES_Systems_Insert] @wacnUniq int, @system int, @alias nvarchar, @record_Id int OUTPUT AS
INSERT INTO RES_Systems (WacnUniq, System, Alias) SELECT @wacnUniq, @system, @alias WHERE NOT EXISTS (SELECT 1 FROM RES_Systems WHERE WacnUniq = @wacnUniq AND System = @system);
SELECT Uniq FROM RES_Systems WHERE WacnUniq = @wacnUniq AND System = @system;
GO
CREATE PROCEDURE dbo.[RES_Rfsss_Insert] @systemUniq int, @rfss int, @alias nvarchar, @record_Id int OUTPUT AS
INSERT INTO RES_Rfsss (SystemUniq, Rfss, Alias) SELECT @systemUniq, @rfss, @alias WHERE NOT EXISTS (SELECT 1 FROM RES_Rfsss WHERE SystemUniq = @systemUniq AND Rfss = @rfss);
SELECT Uniq FROM RES_Rfsss WHERE SystemUniq = @systemUniq AND Rfss = @rfss;
GO
CREATE PROCEDURE dbo.[RES_Sites_Insert] @rfssUniq int, @site int, @alias nvarchar, @record_Id int OUTPUT AS
INSERT INTO RES_Sites (RfssUniq, Site, Alias) SELECT @rfssUniq, @site, @alias WHERE NOT EXISTS (SELECT 1 FROM RES_Sites WHERE RfssUniq = @rfssUniq AND Site = @site);
SELECT Uniq FROM RES_Sites WHERE RfssUniq = @rfssUniq AND Site = @site;
GO
CREATE PROCEDURE dbo.[RES_ChannelIdentifiers_Insert] @siteUniq int, @channelIdentifier int, @accessType nvarchar, @bandwidth int, @SlotsPerCarrier int, @Vocoder nvarchar, @TransmitterOffset int, @ChannelSpacing int, @BaseFrequency int, @record_Id int OUTPUT AS
INSERT INTO RES_ChannelIdentifiers (SiteUniq, ChannelIdentifier, AccessType, Bandwidth, SlotsPerCarrier, Vocoder, TransmitterOffset, ChannelSpacing, BaseFrequency)
  SELECT @siteUniq, @channelIdentifier, @accessType, @bandwidth, @SlotsPerCarrier, @Vocoder, @TransmitterOffset, @ChannelSpacing, @BaseFrequency
  WHERE NOT EXISTS (SELECT 1 FROM RES_ChannelIdentifiers WHERE SiteUniq = @siteUniq AND ChannelIdentifier = @channelIdentifier);
SELECT Uniq FROM RES_ChannelIdentifiers WHERE SiteUniq = @siteUniq AND ChannelIdentifier = @channelIdentifier;
GO
CREATE PROCEDURE dbo.[RES_Channels_Insert] @channelIdentifierUniq int, @channelNumber int, @Direction int, @frequency int, @slotNumber int, @record_Id int OUTPUT AS
INSERT INTO RES_Channels (ChannelIdentifierUniq, ChannelNumber, Direction, Frequency, SlotNumber) SELECT @channelIdentifierUniq, @channelNumber, @Direction, @frequency, @slotNumber
  WHERE NOT EXISTS (SELECT 1 FROM RES_Channels WHERE ChannelIdentifierUniq = @channelIdentifierUniq AND ChannelNumber = @channelNumber AND Direction = @Direction AND SlotNumber IS @slotNumber);
SELECT Uniq FROM RES_Channels WHERE ChannelIdentifierUniq = @channelIdentifierUniq AND ChannelNumber = @channelNumber AND Direction = @Direction AND SlotNumber IS @slotNumber;
GO
CREATE PROCEDURE dbo.[RES_RadioIDs_Insert] @systemUniq int, @id int, @alias nvarchar, @record_Id int OUTPUT AS
INSERT INTO RES_RadioIDs (SystemUniq, Id, Alias) SELECT @systemUniq, @id, @alias WHERE NOT EXISTS (SELECT 1 FROM RES_RadioIDs WHERE SystemUniq = @systemUniq AND Id = @id);
SELECT Uniq FROM RES_RadioIDs WHERE SystemUniq = @systemUniq AND Id = @id;
GO
CREATE PROCEDURE dbo.[RES_Groups_Insert] @systemUniq int, @group int, @alias nvarchar, @isAnnouncementGroup bit, @multigroupUniq bigint, @gType int, @record_Id int OUTPUT AS
INSERT INTO RES_Groups (SystemUniq, GroupId, Alias, IsAnnouncementGroup, MultiGroupUniq, GType) SELECT @systemUniq, @group, @alias, @isAnnouncementGroup, @multigroupUniq, @gType
  WHERE NOT EXISTS (SELECT 1 FROM RES_Groups WHERE SystemUniq = @systemUniq AND GroupId = @group);
SELECT Uniq FROM RES_Groups WHERE SystemUniq = @systemUniq AND GroupId = @group;
GO
CREATE PROCEDURE dbo.[RES_Wacns_Delete] @wacn int, @affectedRows int OUTPUT AS
DELETE FROM RES_Wacns WHERE Wacn = @wacn;
SELECT changes();
GO
CREATE PROCEDURE dbo.[RES_Systems_Delete] @wacnUniq int, @system int, @affectedRows int OUTPUT AS
DELETE FROM RES_Systems WHERE WacnUniq = @wacnUniq AND System = @system;
SELECT changes();
GO
CREATE PROCEDURE dbo.[RES_Rfsss_Delete] @systemUniq int, @rfss int, @affectedRows int OUTPUT AS
DELETE FROM RES_Rfsss WHERE SystemUniq = @systemUniq AND Rfss = @rfss;
SELECT changes();
GO
CREATE PROCEDURE dbo.[RES_Sites_Delete] @rfssUniq int, @site int, @affectedRows int OUTPUT AS
DELETE FROM RES_Sites WHERE RfssUniq = @rfssUniq AND Site = @site;
SELECT changes();
GO
CREATE PROCEDURE dbo.[RES_ChannelIdentifiers_Delete] @siteUniq int, @channelIdentifier int, @affectedRows int OUTPUT AS
DELETE FROM RES_ChannelIdentifiers WHERE SiteUniq = @siteUniq AND ChannelIdentifier = @channelIdentifier;
SELECT changes();
GO
CREATE PROCEDURE dbo.[RES_Channels_Delete] @channelIdentifierUniq int, @channelNumber int, @affectedRows int OUTPUT AS
DELETE FROM RES_Channels WHERE ChannelIdentifierUniq = @channelIdentifierUniq AND ChannelNumber = @channelNumber;
SELECT changes();
GO
CREATE PROCEDURE dbo.[RES_RadioIDs_Delete] @systemUniq int, @id int, @affectedRows int OUTPUT AS
DELETE FROM RES_RadioIDs WHERE SystemUniq = @systemUniq AND Id = @id;
SELECT changes();
GO
CREATE PROCEDURE dbo.[RES_Groups_Delete] @systemUniq int, @group int, @affectedRows int OUTPUT AS
DELETE FROM RES_Groups WHERE SystemUniq = @systemUniq AND GroupId = @group;
SELECT changes();
GO
CREATE PROCEDURE dbo.[RES_ChannelIdentifiers_Update] @Uniq int, @Bandwidth int, @SlotsPerCarrier tinyint, @TransmitterOffset int, @ChannelSpacing int, @BaseFrequency int AS
UPDATE RES_ChannelIdentifiers SET Bandwidth = @Bandwidth, SlotsPerCarrier = @SlotsPerCarrier, TransmitterOffset = @TransmitterOffset, ChannelSpacing = @ChannelSpacing, BaseFrequency = @BaseFrequency WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE dbo.[RES_Channels_Update] @Uniq int, @Frequency int AS
UPDATE RES_Channels SET Frequency = @Frequency WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE dbo.[RES_Groups_Update] @Uniq int, @IsAnnouncementGroup bit, @MultiGroupUniq bigint AS
UPDATE RES_Groups SET IsAnnouncementGroup = @IsAnnouncementGroup, MultiGroupUniq = @MultiGroupUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE dbo.[RES_RadioIDs_UpsertAliasById] @wacnId int, @systemId int, @id int, @alias nvarchar AS
UPDATE RES_RadioIDs SET Alias = @alias WHERE Id = @id AND SystemUniq IN
  (SELECT s.Uniq FROM RES_Systems s JOIN RES_Wacns w ON w.Uniq = s.WacnUniq WHERE w.Wacn = @wacnId AND s.System = @systemId);
GO
CREATE PROCEDURE dbo.[RES_Groups_UpsertAliasById] @wacnId int, @systemId int, @id int, @alias nvarchar AS
UPDATE RES_Groups SET Alias = @alias WHERE GroupId = @id AND SystemUniq IN
  (SELECT s.Uniq FROM RES_Systems s JOIN RES_Wacns w ON w.Uniq = s.WacnUniq WHERE w.Wacn = @wacnId AND s.System = @systemId);
GO

-- Archive tables and their *_Insert procedures (one row a call), *_UpdateProcessed (taken into an aircall).
-- A PTT (CALLPTTREQUEST) ends at the next later PTT of its call, else at the call's end (CALLEND), and
-- ends the PTT before it, whatever order they come in.
CREATE TABLE IF NOT EXISTS ARC_Aircall (Uniq INTEGER PRIMARY KEY AUTOINCREMENT, RFSSUniq bigint, RadioIDUniq bigint, DT datetimeoffset, Exported bit, CallType nvarchar, Type smallint, Duration int, AirSec int, ChanSec int, TargetRadioIDUniq bigint, TargetGroupIDUniq bigint, DialedNumber nvarchar, Emergency bit, MultiGroup bit, Regroup bit, MSEL bit, Interconnect bit, Coded bit, LandLine bit, AudioPatch bit, Transpond bit, Sitewide bit, SiteOnly bit, RepeatDisable bit, GridOperator bit, ContRFSSID smallint, CZ_UCN nvarchar, EndReason tinyint, TDMA bit, FDMA bit, SlotSec int);
GO
CREATE PROCEDURE [dbo].[ARC_Aircall_Insert] @RFSSUniq bigint, @RadioIDUniq bigint, @DT datetimeoffset, @Exported bit, @CallType nvarchar, @Type smallint, @Duration int, @AirSec int, @ChanSec int, @TargetRadioIDUniq bigint, @TargetGroupIDUniq bigint, @DialedNumber nvarchar, @Emergency bit, @MultiGroup bit, @Regroup bit, @MSEL bit, @Interconnect bit, @Coded bit, @LandLine bit, @AudioPatch bit, @Transpond bit, @Sitewide bit, @SiteOnly bit, @RepeatDisable bit, @GridOperator bit, @ContRFSSID smallint, @CZ_UCN nvarchar, @EndReason tinyint, @TDMA bit, @FDMA bit, @SlotSec int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_Aircall (RFSSUniq, RadioIDUniq, DT, Exported, CallType, Type, Duration, AirSec, ChanSec, TargetRadioIDUniq, TargetGroupIDUniq, DialedNumber, Emergency, MultiGroup, Regroup, MSEL, Interconnect, Coded, LandLine, AudioPatch, Transpond, Sitewide, SiteOnly, RepeatDisable, GridOperator, ContRFSSID, CZ_UCN, EndReason, TDMA, FDMA, SlotSec) VALUES (@RFSSUniq, @RadioIDUniq, @DT, @Exported, @CallType, @Type, @Duration, @AirSec, @ChanSec, @TargetRadioIDUniq, @TargetGroupIDUniq, @DialedNumber, @Emergency, @MultiGroup, @Regroup, @MSEL, @Interconnect, @Coded, @LandLine, @AudioPatch, @Transpond, @Sitewide, @SiteOnly, @RepeatDisable, @GridOperator, @ContRFSSID, @CZ_UCN, @EndReason, @TDMA, @FDMA, @SlotSec);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_AircallSource (Uniq INTEGER PRIMARY KEY, AirCallUniq bigint, Sequence int, TxChannelUniq bigint, RxChannelUniq bigint, RadioIDUniq bigint, DT datetimeoffset, DTEnd datetimeoffset, Emergency bit);
GO
CREATE PROCEDURE [dbo].[ARC_AircallSource_Insert] @AirCallUniq bigint, @Sequence int, @TxChannelUniq bigint, @RxChannelUniq bigint, @RadioIDUniq bigint, @DT datetimeoffset, @DTEnd datetimeoffset, @Emergency bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_AircallSource (AirCallUniq, Sequence, TxChannelUniq, RxChannelUniq, RadioIDUniq, DT, DTEnd, Emergency) VALUES (@AirCallUniq, @Sequence, @TxChannelUniq, @RxChannelUniq, @RadioIDUniq, @DT, @DTEnd, @Emergency);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_AircallChannelUse (Uniq INTEGER PRIMARY KEY, AirCallUniq bigint, Sequence int, DT datetimeoffset, DTEnd datetimeoffset, ChannelUniq bigint);
GO
CREATE PROCEDURE [dbo].[ARC_AircallChannelUse_Insert] @AirCallUniq bigint, @Sequence int, @DT datetimeoffset, @DTEnd datetimeoffset, @ChannelUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_AircallChannelUse (AirCallUniq, Sequence, DT, DTEnd, ChannelUniq) VALUES (@AirCallUniq, @Sequence, @DT, @DTEnd, @ChannelUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_AirCallBusy (Uniq INTEGER PRIMARY KEY AUTOINCREMENT, AircallUniq bigint, Sequence smallint, DT datetimeoffset, DTEnd datetimeoffset, Status tinyint, Reason tinyint, ResourceBitMap smallint, RFSSContriFlag tinyint);
GO
CREATE PROCEDURE [dbo].[ARC_AirCallBusy_Insert] @AircallUniq bigint, @Sequence smallint, @DT datetimeoffset, @DTEnd datetimeoffset, @Status tinyint, @Reason tinyint, @ResourceBitMap smallint, @RFSSContriFlag tinyint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_AirCallBusy (AircallUniq, Sequence, DT, DTEnd, Status, Reason, ResourceBitMap, RFSSContriFlag) VALUES (@AircallUniq, @Sequence, @DT, @DTEnd, @Status, @Reason, @ResourceBitMap, @RFSSContriFlag);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_BusySite (Uniq INTEGER PRIMARY KEY, AirCallBusyUniq bigint, SiteUniq bigint);
GO
CREATE PROCEDURE [dbo].[ARC_BusySite_Insert] @AirCallBusyUniq bigint, @SiteUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_BusySite (AirCallBusyUniq, SiteUniq) VALUES (@AirCallBusyUniq, @SiteUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_MobilityUpdate (Uniq INTEGER PRIMARY KEY, rFSSUniq bigint, opcode smallint, operatingUnitUniq bigint, reqRegType tinyint, reqAffGroupUniq bigint, reqSiteUniq bigint, reqProtocol tinyint, operatingGroupUniq bigint, announceGroupUniq bigint, dt datetimeoffset, localRFSSUniq bigint, mRResult tinyint, mUGenericReason tinyint);
GO
CREATE PROCEDURE [dbo].[ARC_MobilityUpdate_Insert] @rFSSUniq bigint, @opcode smallint, @operatingUnitUniq bigint, @reqRegType tinyint, @reqAffGroupUniq bigint, @reqSiteUniq bigint, @reqProtocol tinyint, @operatingGroupUniq bigint, @announceGroupUniq bigint, @dt datetimeoffset, @localRFSSUniq bigint, @mRResult tinyint, @mUGenericReason tinyint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_MobilityUpdate (rFSSUniq, opcode, operatingUnitUniq, reqRegType, reqAffGroupUniq, reqSiteUniq, reqProtocol, operatingGroupUniq, announceGroupUniq, dt, localRFSSUniq, mRResult, mUGenericReason) VALUES (@rFSSUniq, @opcode, @operatingUnitUniq, @reqRegType, @reqAffGroupUniq, @reqSiteUniq, @reqProtocol, @operatingGroupUniq, @announceGroupUniq, @dt, @localRFSSUniq, @mRResult, @mUGenericReason);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_RIDAffilGroup (Uniq INTEGER PRIMARY KEY, rFSSUniq bigint, groupIdUniq bigint, radioIdUniq bigint, dt datetimeoffset);
GO
CREATE PROCEDURE [dbo].[ARC_RIDAffilGroup_Insert] @rFSSUniq bigint, @groupIdUniq bigint, @radioIdUniq bigint, @dt datetimeoffset, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_RIDAffilGroup (rFSSUniq, groupIdUniq, radioIdUniq, dt) VALUES (@rFSSUniq, @groupIdUniq, @radioIdUniq, @dt);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_RIDAffilSite (Uniq INTEGER PRIMARY KEY, siteUniq bigint, radioIdUniq bigint, dt datetimeoffset);
GO
CREATE PROCEDURE [dbo].[ARC_RIDAffilSite_Insert] @siteUniq bigint, @radioIdUniq bigint, @dt datetimeoffset, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_RIDAffilSite (siteUniq, radioIdUniq, dt) VALUES (@siteUniq, @radioIdUniq, @dt);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_RIDUnaffActGroup (Uniq INTEGER PRIMARY KEY, rFSSUniq bigint, groupIdUniq bigint, radioIdUniq bigint, dt datetimeoffset);
GO
CREATE PROCEDURE [dbo].[ARC_RIDUnaffActGroup_Insert] @rFSSUniq bigint, @groupIdUniq bigint, @radioIdUniq bigint, @dt datetimeoffset, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_RIDUnaffActGroup (rFSSUniq, groupIdUniq, radioIdUniq, dt) VALUES (@rFSSUniq, @groupIdUniq, @radioIdUniq, @dt);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_RIDUnaffActSite (Uniq INTEGER PRIMARY KEY, siteUniq bigint, radioIdUniq bigint, dt datetimeoffset);
GO
CREATE PROCEDURE [dbo].[ARC_RIDUnaffActSite_Insert] @siteUniq bigint, @radioIdUniq bigint, @dt datetimeoffset, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_RIDUnaffActSite (siteUniq, radioIdUniq, dt) VALUES (@siteUniq, @radioIdUniq, @dt);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS ARC_RSTraffic (Uniq INTEGER PRIMARY KEY, siteUniq bigint, radioIdUniq bigint, secondaryRadioIdUniq bigint, secondaryGroupIdUniq bigint, dt datetimeoffset, event smallint, message int, aPCOUnitStatus tinyint, genericReason int);
GO
CREATE PROCEDURE [dbo].[ARC_RSTraffic_Insert] @siteUniq bigint, @radioIdUniq bigint, @secondaryRadioIdUniq bigint, @secondaryGroupIdUniq bigint, @dt datetimeoffset, @event smallint, @message int, @aPCOUnitStatus tinyint, @genericReason int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO ARC_RSTraffic (siteUniq, radioIdUniq, secondaryRadioIdUniq, secondaryGroupIdUniq, dt, event, message, aPCOUnitStatus, genericReason) VALUES (@siteUniq, @radioIdUniq, @secondaryRadioIdUniq, @secondaryGroupIdUniq, @dt, @event, @message, @aPCOUnitStatus, @genericReason);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_ACK_RSP_FNE (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, opcode int, service_Type int, systemUniq bigint);
GO
CREATE PROCEDURE [DIP].[ACK_RSP_FNE_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @opcode int, @service_Type int, @systemUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_ACK_RSP_FNE (dt, siteUniq, sourceAddressUniq, targetAddressUniq, opcode, service_Type, systemUniq) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @opcode, @service_Type, @systemUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_ACK_RSP_U (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, serviceTypeOpcode int, serviceType nvarchar);
GO
CREATE PROCEDURE [DIP].[ACK_RSP_U_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @serviceTypeOpcode int, @serviceType nvarchar, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_ACK_RSP_U (dt, siteUniq, sourceAddressUniq, targetAddressUniq, serviceTypeOpcode, serviceType) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @serviceTypeOpcode, @serviceType);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_CALL_ALRT (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, opcode int, sourceAddressUniq bigint, targetAddressUniq bigint);
GO
CREATE PROCEDURE [DIP].[CALL_ALRT_Insert] @dt datetimeoffset, @siteUniq bigint, @opcode int, @sourceAddressUniq bigint, @targetAddressUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_CALL_ALRT (dt, siteUniq, opcode, sourceAddressUniq, targetAddressUniq) VALUES (@dt, @siteUniq, @opcode, @sourceAddressUniq, @targetAddressUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_CALL_ALRT_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, opcode int, sourceAddressUniq bigint, targetAddressUniq bigint);
GO
CREATE PROCEDURE [DIP].[CALL_ALRT_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @opcode int, @sourceAddressUniq bigint, @targetAddressUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_CALL_ALRT_REQ (dt, siteUniq, opcode, sourceAddressUniq, targetAddressUniq) VALUES (@dt, @siteUniq, @opcode, @sourceAddressUniq, @targetAddressUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_CAN_SRV_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, groupAddressUniq bigint, reasonCode tinyint, serviceTypeOpcode int, serviceType nvarchar, priorityLevel tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit);
GO
CREATE PROCEDURE [DIP].[CAN_SRV_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @groupAddressUniq bigint, @reasonCode tinyint, @serviceTypeOpcode int, @serviceType nvarchar, @priorityLevel tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_CAN_SRV_REQ (dt, siteUniq, sourceAddressUniq, targetAddressUniq, groupAddressUniq, reasonCode, serviceTypeOpcode, serviceType, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @groupAddressUniq, @reasonCode, @serviceTypeOpcode, @serviceType, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_DENY_RSP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, groupAddressUniq bigint, requestedOpcode int, requestedService nvarchar, reasonCode tinyint, reason nvarchar, priorityLevel tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[DENY_RSP_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @groupAddressUniq bigint, @requestedOpcode int, @requestedService nvarchar, @reasonCode tinyint, @reason nvarchar, @priorityLevel tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_DENY_RSP (dt, siteUniq, sourceAddressUniq, targetAddressUniq, groupAddressUniq, requestedOpcode, requestedService, reasonCode, reason, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @groupAddressUniq, @requestedOpcode, @requestedService, @reasonCode, @reason, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_EMRG_ALRM_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, groupAddressUniq bigint);
GO
CREATE PROCEDURE [DIP].[EMRG_ALRM_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @groupAddressUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_EMRG_ALRM_REQ (dt, siteUniq, sourceAddressUniq, groupAddressUniq) VALUES (@dt, @siteUniq, @sourceAddressUniq, @groupAddressUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_EXT_FNCT_CMD (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, groupAddressUniq bigint, classType tinyint, operand tinyint, ack bit);
GO
CREATE PROCEDURE [DIP].[EXT_FNCT_CMD_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @groupAddressUniq bigint, @classType tinyint, @operand tinyint, @ack bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_EXT_FNCT_CMD (dt, siteUniq, sourceAddressUniq, targetAddressUniq, groupAddressUniq, classType, operand, ack) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @groupAddressUniq, @classType, @operand, @ack);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_EXT_FNCT_RSP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, groupAddressUniq bigint, classType tinyint, operand tinyint, ack bit);
GO
CREATE PROCEDURE [DIP].[EXT_FNCT_RSP_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @groupAddressUniq bigint, @classType tinyint, @operand tinyint, @ack bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_EXT_FNCT_RSP (dt, siteUniq, sourceAddressUniq, targetAddressUniq, groupAddressUniq, classType, operand, ack) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @groupAddressUniq, @classType, @operand, @ack);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_GRP_AFF_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, groupAddressUniq bigint, emergency bit, systemIdUniq bigint);
GO
CREATE PROCEDURE [DIP].[GRP_AFF_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @groupAddressUniq bigint, @emergency bit, @systemIdUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_GRP_AFF_REQ (dt, siteUniq, sourceAddressUniq, groupAddressUniq, emergency, systemIdUniq) VALUES (@dt, @siteUniq, @sourceAddressUniq, @groupAddressUniq, @emergency, @systemIdUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_GRP_AFF_RSP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, groupAffiliationValue tinyint, groupAddressUniq bigint, announcementGroupAddressUniq bigint, targetAddressUniq bigint, affiliationType bit);
GO
CREATE PROCEDURE [DIP].[GRP_AFF_RSP_Insert] @dt datetimeoffset, @siteUniq bigint, @groupAffiliationValue tinyint, @groupAddressUniq bigint, @announcementGroupAddressUniq bigint, @targetAddressUniq bigint, @affiliationType bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_GRP_AFF_RSP (dt, siteUniq, groupAffiliationValue, groupAddressUniq, announcementGroupAddressUniq, targetAddressUniq, affiliationType) VALUES (@dt, @siteUniq, @groupAffiliationValue, @groupAddressUniq, @announcementGroupAddressUniq, @targetAddressUniq, @affiliationType);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_GRP_V_CH_GRANT (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, groupAddressUniq bigint, priorityLevel bigint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, txChannelUniq bigint, rxChannelUniq bigint, linkRecovery bit, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[GRP_V_CH_GRANT_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @groupAddressUniq bigint, @priorityLevel bigint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @txChannelUniq bigint, @rxChannelUniq bigint, @linkRecovery bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_GRP_V_CH_GRANT (dt, siteUniq, sourceAddressUniq, groupAddressUniq, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved, txChannelUniq, rxChannelUniq, linkRecovery) VALUES (@dt, @siteUniq, @sourceAddressUniq, @groupAddressUniq, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved, @txChannelUniq, @rxChannelUniq, @linkRecovery);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_GRP_V_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, groupAddressUniq bigint, priorityLevel tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[GRP_V_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @groupAddressUniq bigint, @priorityLevel tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_GRP_V_REQ (dt, siteUniq, sourceAddressUniq, groupAddressUniq, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @sourceAddressUniq, @groupAddressUniq, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_IDEN_UP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, Bandwidth int, TransmitOffset int, ChannelSpacing int, BaseFrequency int);
GO
CREATE PROCEDURE [DIP].[IDEN_UP_Insert] @dt datetimeoffset, @siteUniq bigint, @Bandwidth int, @TransmitOffset int, @ChannelSpacing int, @BaseFrequency int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_IDEN_UP (dt, siteUniq, Bandwidth, TransmitOffset, ChannelSpacing, BaseFrequency) VALUES (@dt, @siteUniq, @Bandwidth, @TransmitOffset, @ChannelSpacing, @BaseFrequency);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_IDEN_UP_VU (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, Bandwidth int, TransmitOffset int, ChannelSpacing int, BaseFrequency int);
GO
CREATE PROCEDURE [DIP].[IDEN_UP_VU_Insert] @dt datetimeoffset, @siteUniq bigint, @Bandwidth int, @TransmitOffset int, @ChannelSpacing int, @BaseFrequency int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_IDEN_UP_VU (dt, siteUniq, Bandwidth, TransmitOffset, ChannelSpacing, BaseFrequency) VALUES (@dt, @siteUniq, @Bandwidth, @TransmitOffset, @ChannelSpacing, @BaseFrequency);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_IDEN_UP_TDMA (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, Bandwidth int, TransmitOffset int, ChannelSpacing int, BaseFrequency int, SlotsPerCarrier int, AccessType int, Vocoder int);
GO
CREATE PROCEDURE [DIP].[IDEN_UP_TDMA_Insert] @dt datetimeoffset, @siteUniq bigint, @Bandwidth int, @TransmitOffset int, @ChannelSpacing int, @BaseFrequency int, @SlotsPerCarrier int, @AccessType int, @Vocoder int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_IDEN_UP_TDMA (dt, siteUniq, Bandwidth, TransmitOffset, ChannelSpacing, BaseFrequency, SlotsPerCarrier, AccessType, Vocoder) VALUES (@dt, @siteUniq, @Bandwidth, @TransmitOffset, @ChannelSpacing, @BaseFrequency, @SlotsPerCarrier, @AccessType, @Vocoder);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_LOC_REG_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, groupAddressUniq bigint, halfRateFdma bit, halfRateTwoSlotTdma bit, halfRateFourSlotTdma bit, eightLevelSimulcast bit, capabilitiesValid bit, emergency bit, locationRegistrationArea tinyint);
GO
CREATE PROCEDURE [DIP].[LOC_REG_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @groupAddressUniq bigint, @halfRateFdma bit, @halfRateTwoSlotTdma bit, @halfRateFourSlotTdma bit, @eightLevelSimulcast bit, @capabilitiesValid bit, @emergency bit, @locationRegistrationArea tinyint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_LOC_REG_REQ (dt, siteUniq, sourceAddressUniq, groupAddressUniq, halfRateFdma, halfRateTwoSlotTdma, halfRateFourSlotTdma, eightLevelSimulcast, capabilitiesValid, emergency, locationRegistrationArea) VALUES (@dt, @siteUniq, @sourceAddressUniq, @groupAddressUniq, @halfRateFdma, @halfRateTwoSlotTdma, @halfRateFourSlotTdma, @eightLevelSimulcast, @capabilitiesValid, @emergency, @locationRegistrationArea);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_LOC_REG_RSP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, registrationValue tinyint, targetAddressUniq bigint, groupAddressUniq bigint, siteUniq bigint);
GO
CREATE PROCEDURE [DIP].[LOC_REG_RSP_Insert] @dt datetimeoffset, @registrationValue tinyint, @targetAddressUniq bigint, @groupAddressUniq bigint, @siteUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_LOC_REG_RSP (dt, registrationValue, targetAddressUniq, groupAddressUniq, siteUniq) VALUES (@dt, @registrationValue, @targetAddressUniq, @groupAddressUniq, @siteUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_MSG_UPDT (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, messageNumber int);
GO
CREATE PROCEDURE [DIP].[MSG_UPDT_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @messageNumber int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_MSG_UPDT (dt, siteUniq, sourceAddressUniq, targetAddressUniq, messageNumber) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @messageNumber);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_MSG_UPDT_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, messageNumber int);
GO
CREATE PROCEDURE [DIP].[MSG_UPDT_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @messageNumber int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_MSG_UPDT_REQ (dt, siteUniq, sourceAddressUniq, targetAddressUniq, messageNumber) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @messageNumber);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_NET_STS_BCST (Uniq INTEGER PRIMARY KEY, DT datetimeoffset, SystemUniq bigint, ChannelUniq bigint, CompositeControlChannel bit, UpdateControlChannelOnly bit, BackupControlChannelOnly bit, DataServiceRequestsOnly bit, VoiceServiceRequestsOnly bit, RegistrationServicesOnly bit, AuthenticationServiceOnly bit, SiteUniq bigint);
GO
CREATE PROCEDURE [DIP].[NET_STS_BCST_Insert] @DT datetimeoffset, @SystemUniq bigint, @ChannelUniq bigint, @CompositeControlChannel bit, @UpdateControlChannelOnly bit, @BackupControlChannelOnly bit, @DataServiceRequestsOnly bit, @VoiceServiceRequestsOnly bit, @RegistrationServicesOnly bit, @AuthenticationServiceOnly bit, @SiteUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_NET_STS_BCST (DT, SystemUniq, ChannelUniq, CompositeControlChannel, UpdateControlChannelOnly, BackupControlChannelOnly, DataServiceRequestsOnly, VoiceServiceRequestsOnly, RegistrationServicesOnly, AuthenticationServiceOnly, SiteUniq) VALUES (@DT, @SystemUniq, @ChannelUniq, @CompositeControlChannel, @UpdateControlChannelOnly, @BackupControlChannelOnly, @DataServiceRequestsOnly, @VoiceServiceRequestsOnly, @RegistrationServicesOnly, @AuthenticationServiceOnly, @SiteUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_QUE_RSP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, targetAddressUniq bigint, targetUnitUniq bigint, groupAddressUniq bigint, serviceTypeOpcode int, [group] bit, private bit, interconnect bit, busy bit, firstStartOfCall bit, reasonCode tinyint, priorityLevel int, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, queueTimePeriod int, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[QUE_RSP_Insert] @dt datetimeoffset, @siteUniq bigint, @targetAddressUniq bigint, @targetUnitUniq bigint, @groupAddressUniq bigint, @serviceTypeOpcode int, @group bit, @private bit, @interconnect bit, @busy bit, @firstStartOfCall bit, @reasonCode tinyint, @priorityLevel int, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @queueTimePeriod int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_QUE_RSP (dt, siteUniq, targetAddressUniq, targetUnitUniq, groupAddressUniq, serviceTypeOpcode, [group], private, interconnect, busy, firstStartOfCall, reasonCode, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved, queueTimePeriod) VALUES (@dt, @siteUniq, @targetAddressUniq, @targetUnitUniq, @groupAddressUniq, @serviceTypeOpcode, @group, @private, @interconnect, @busy, @firstStartOfCall, @reasonCode, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved, @queueTimePeriod);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_RAD_MON_CMD (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, silent bit, txTime tinyint, txMultiplier int);
GO
CREATE PROCEDURE [DIP].[RAD_MON_CMD_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @silent bit, @txTime tinyint, @txMultiplier int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_RAD_MON_CMD (dt, siteUniq, sourceAddressUniq, targetAddressUniq, silent, txTime, txMultiplier) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @silent, @txTime, @txMultiplier);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_RAD_MON_ENH_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, groupIdUniq bigint, [group] bit, private bit, silent bit, keyId int, algId smallint);
GO
CREATE PROCEDURE [DIP].[RAD_MON_ENH_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @groupIdUniq bigint, @group bit, @private bit, @silent bit, @keyId int, @algId smallint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_RAD_MON_ENH_REQ (dt, siteUniq, sourceAddressUniq, targetAddressUniq, groupIdUniq, [group], private, silent, keyId, algId) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @groupIdUniq, @group, @private, @silent, @keyId, @algId);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_RAD_MON_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, txTime int, txMultiplier tinyint, silentMode bit);
GO
CREATE PROCEDURE [DIP].[RAD_MON_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @txTime int, @txMultiplier tinyint, @silentMode bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_RAD_MON_REQ (dt, siteUniq, sourceAddressUniq, targetAddressUniq, txTime, txMultiplier, silentMode) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @txTime, @txMultiplier, @silentMode);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_RFSS_STS_BCST (Uniq INTEGER PRIMARY KEY, DT datetimeoffset, rfssUniq bigint, ChannelUniq bigint, CompositeControlChannel bit, UpdateControlChannelOnly bit, BackupControlChannelOnly bit, DataServiceRequestsOnly bit, VoiceServiceRequestsOnly bit, RegistrationServicesOnly bit, AuthenticationServiceOnly bit, Voice bit, ControlChannel bit, ActiveNetworkConnection bit, SiteUniq bigint);
GO
CREATE PROCEDURE [DIP].[RFSS_STS_BCST_Insert] @DT datetimeoffset, @rfssUniq bigint, @ChannelUniq bigint, @CompositeControlChannel bit, @UpdateControlChannelOnly bit, @BackupControlChannelOnly bit, @DataServiceRequestsOnly bit, @VoiceServiceRequestsOnly bit, @RegistrationServicesOnly bit, @AuthenticationServiceOnly bit, @Voice bit, @ControlChannel bit, @ActiveNetworkConnection bit, @SiteUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_RFSS_STS_BCST (DT, rfssUniq, ChannelUniq, CompositeControlChannel, UpdateControlChannelOnly, BackupControlChannelOnly, DataServiceRequestsOnly, VoiceServiceRequestsOnly, RegistrationServicesOnly, AuthenticationServiceOnly, Voice, ControlChannel, ActiveNetworkConnection, SiteUniq) VALUES (@DT, @rfssUniq, @ChannelUniq, @CompositeControlChannel, @UpdateControlChannelOnly, @BackupControlChannelOnly, @DataServiceRequestsOnly, @VoiceServiceRequestsOnly, @RegistrationServicesOnly, @AuthenticationServiceOnly, @Voice, @ControlChannel, @ActiveNetworkConnection, @SiteUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_SN_DATA_CHN_GNT (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, targetAddressUniq bigint, nSAPI bigint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, TxChannelUniq bigint, RxChannelUniq bigint, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[SN_DATA_CHN_GNT_Insert] @dt datetimeoffset, @siteUniq bigint, @targetAddressUniq bigint, @nSAPI bigint, @emergency bigint, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @TxChannelUniq bigint, @RxChannelUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_SN_DATA_CHN_GNT (dt, siteUniq, targetAddressUniq, nSAPI, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved, TxChannelUniq, RxChannelUniq) VALUES (@dt, @siteUniq, @targetAddressUniq, @nSAPI, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved, @TxChannelUniq, @RxChannelUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_SN_DATA_CHN_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, nSAPI tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit);
GO
CREATE PROCEDURE [DIP].[SN_DATA_CHN_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @nSAPI tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_SN_DATA_CHN_REQ (dt, siteUniq, sourceAddressUniq, nSAPI, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @sourceAddressUniq, @nSAPI, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_SN_DATA_PAGE_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, targetAddressUniq bigint, nSAPI tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit);
GO
CREATE PROCEDURE [DIP].[SN_DATA_PAGE_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @targetAddressUniq bigint, @nSAPI tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_SN_DATA_PAGE_REQ (dt, siteUniq, targetAddressUniq, nSAPI, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @targetAddressUniq, @nSAPI, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_SN_DATA_PAGE_RES (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, nSAPI tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, answerResponse tinyint);
GO
CREATE PROCEDURE [DIP].[SN_DATA_PAGE_RES_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @nSAPI tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @answerResponse tinyint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_SN_DATA_PAGE_RES (dt, siteUniq, sourceAddressUniq, nSAPI, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved, answerResponse) VALUES (@dt, @siteUniq, @sourceAddressUniq, @nSAPI, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved, @answerResponse);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_STS_Q (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint);
GO
CREATE PROCEDURE [DIP].[STS_Q_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_STS_Q (dt, siteUniq, sourceAddressUniq, targetAddressUniq) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_STS_Q_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint);
GO
CREATE PROCEDURE [DIP].[STS_Q_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_STS_Q_REQ (dt, siteUniq, sourceAddressUniq, targetAddressUniq) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_STS_Q_RSP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, systemStatus bit, userStatus tinyint, unitStatus tinyint, status int);
GO
CREATE PROCEDURE [DIP].[STS_Q_RSP_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @systemStatus bit, @userStatus tinyint, @unitStatus tinyint, @status int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_STS_Q_RSP (dt, siteUniq, sourceAddressUniq, targetAddressUniq, systemStatus, userStatus, unitStatus, status) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @systemStatus, @userStatus, @unitStatus, @status);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_STS_UPDT (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, systemStatus bit, userStatus tinyint, unitStatus tinyint, status int);
GO
CREATE PROCEDURE [DIP].[STS_UPDT_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @systemStatus bit, @userStatus tinyint, @unitStatus tinyint, @status int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_STS_UPDT (dt, siteUniq, sourceAddressUniq, targetAddressUniq, systemStatus, userStatus, unitStatus, status) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @systemStatus, @userStatus, @unitStatus, @status);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_STS_UPDT_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, systemStatus bit, userStatus tinyint, unitStatus tinyint, status int);
GO
CREATE PROCEDURE [DIP].[STS_UPDT_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @systemStatus bit, @userStatus tinyint, @unitStatus tinyint, @status int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_STS_UPDT_REQ (dt, siteUniq, sourceAddressUniq, targetAddressUniq, systemStatus, userStatus, unitStatus, status) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @systemStatus, @userStatus, @unitStatus, @status);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_TELE_INT_ANS_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, targetAddressUniq bigint, digit1 int, digit2 int, digit3 int, digit4 int, digit5 int, digit6 int, digit7 int, digit8 int, digit9 int, digit10 int, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[TELE_INT_ANS_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @targetAddressUniq bigint, @digit1 int, @digit2 int, @digit3 int, @digit4 int, @digit5 int, @digit6 int, @digit7 int, @digit8 int, @digit9 int, @digit10 int, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_TELE_INT_ANS_REQ (dt, siteUniq, targetAddressUniq, digit1, digit2, digit3, digit4, digit5, digit6, digit7, digit8, digit9, digit10) VALUES (@dt, @siteUniq, @targetAddressUniq, @digit1, @digit2, @digit3, @digit4, @digit5, @digit6, @digit7, @digit8, @digit9, @digit10);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_TELE_INT_DIAL_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, digitCount smallint, digit1 int, digit2 int, digit3 int, digit4 int, digit5 int, digit6 int, digit7 int, digit8 int, digit9 int, digit10 int, digits nvarchar, priorityLevel tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[TELE_INT_DIAL_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @digitCount smallint, @digit1 int, @digit2 int, @digit3 int, @digit4 int, @digit5 int, @digit6 int, @digit7 int, @digit8 int, @digit9 int, @digit10 int, @digits nvarchar, @priorityLevel tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_TELE_INT_DIAL_REQ (dt, siteUniq, sourceAddressUniq, digitCount, digit1, digit2, digit3, digit4, digit5, digit6, digit7, digit8, digit9, digit10, digits, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @sourceAddressUniq, @digitCount, @digit1, @digit2, @digit3, @digit4, @digit5, @digit6, @digit7, @digit8, @digit9, @digit10, @digits, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_TELE_INT_ANS_RSP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, answerResponse tinyint, priorityLevel tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[TELE_INT_ANS_RSP_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @answerResponse tinyint, @priorityLevel tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_TELE_INT_ANS_RSP (dt, siteUniq, sourceAddressUniq, answerResponse, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @sourceAddressUniq, @answerResponse, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_TELE_INT_CH_GRANT (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceOrTargetAddressUniq bigint, priorityLevel bigint, emergency bit, fullDuplex int, halfDuplex bit, packetMode bit, protected bit, reserved bit, txChannelIUniq bigint, rxChannelIUniq bigint, callTimer int, txChannelUniq bigint, rxChannelUniq bigint, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[TELE_INT_CH_GRANT_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceOrTargetAddressUniq bigint, @priorityLevel bigint, @emergency bigint, @fullDuplex int, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @txChannelIUniq bigint, @rxChannelIUniq bigint, @callTimer int, @txChannelUniq bigint, @rxChannelUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_TELE_INT_CH_GRANT (dt, siteUniq, sourceOrTargetAddressUniq, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved, txChannelIUniq, rxChannelIUniq, callTimer, txChannelUniq, rxChannelUniq) VALUES (@dt, @siteUniq, @sourceOrTargetAddressUniq, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved, @txChannelIUniq, @rxChannelIUniq, @callTimer, IFNULL(@txChannelUniq, @txChannelIUniq), IFNULL(@rxChannelUniq, @rxChannelIUniq));
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_TELE_INT_PSTN_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, pstnAddress tinyint, priorityLevel tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[TELE_INT_PSTN_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @pstnAddress tinyint, @priorityLevel tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_TELE_INT_PSTN_REQ (dt, siteUniq, sourceAddressUniq, pstnAddress, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @sourceAddressUniq, @pstnAddress, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_U_DE_REG_ACK (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceIdUniq bigint, systemUniq bigint, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[U_DE_REG_ACK_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceIdUniq bigint, @systemUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_U_DE_REG_ACK (dt, siteUniq, sourceIdUniq, systemUniq) VALUES (@dt, @siteUniq, @sourceIdUniq, @systemUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_U_DE_REG_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, systemUniq bigint);
GO
CREATE PROCEDURE [DIP].[U_DE_REG_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @systemUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_U_DE_REG_REQ (dt, siteUniq, sourceAddressUniq, systemUniq) VALUES (@dt, @siteUniq, @sourceAddressUniq, @systemUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_U_REG_CMD (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetIdUniq bigint);
GO
CREATE PROCEDURE [DIP].[U_REG_CMD_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetIdUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_U_REG_CMD (dt, siteUniq, sourceAddressUniq, targetIdUniq) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetIdUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_U_REG_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, systemUniq bigint, emergency bit, halfRateFdma bit, halfRateTwoSlotTdma bit, halfRateFourSlotTdma bit, eightLevelSimulcast bit, capabilitiesValid bit);
GO
CREATE PROCEDURE [DIP].[U_REG_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @systemUniq bigint, @emergency bit, @halfRateFdma bit, @halfRateTwoSlotTdma bit, @halfRateFourSlotTdma bit, @eightLevelSimulcast bit, @capabilitiesValid bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_U_REG_REQ (dt, siteUniq, sourceAddressUniq, systemUniq, emergency, halfRateFdma, halfRateTwoSlotTdma, halfRateFourSlotTdma, eightLevelSimulcast, capabilitiesValid) VALUES (@dt, @siteUniq, @sourceAddressUniq, @systemUniq, @emergency, @halfRateFdma, @halfRateTwoSlotTdma, @halfRateFourSlotTdma, @eightLevelSimulcast, @capabilitiesValid);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_U_REG_RSP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, registrationValue tinyint, sourceAddressUniq bigint, sourceIdUniq bigint, systemIdUniq bigint);
GO
CREATE PROCEDURE [DIP].[U_REG_RSP_Insert] @dt datetimeoffset, @siteUniq bigint, @registrationValue tinyint, @sourceAddressUniq bigint, @sourceIdUniq bigint, @systemIdUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_U_REG_RSP (dt, siteUniq, registrationValue, sourceAddressUniq, sourceIdUniq, systemIdUniq) VALUES (@dt, @siteUniq, @registrationValue, @sourceAddressUniq, @sourceIdUniq, @systemIdUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_UU_ANS_RSP (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, answerResponse tinyint);
GO
CREATE PROCEDURE [DIP].[UU_ANS_RSP_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @answerResponse tinyint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_UU_ANS_RSP (dt, siteUniq, sourceAddressUniq, targetAddressUniq, answerResponse) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @answerResponse);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_UU_ANS_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceIdUniq bigint, targetAddressUniq bigint, priorityLevel tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit);
GO
CREATE PROCEDURE [DIP].[UU_ANS_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceIdUniq bigint, @targetAddressUniq bigint, @priorityLevel tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_UU_ANS_REQ (dt, siteUniq, sourceIdUniq, targetAddressUniq, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @sourceIdUniq, @targetAddressUniq, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_UU_V_CH_GRANT (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetAddressUniq bigint, channelUniq bigint, linkRecovery bit, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[UU_V_CH_GRANT_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetAddressUniq bigint, @channelUniq bigint, @linkRecovery bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_UU_V_CH_GRANT (dt, siteUniq, sourceAddressUniq, targetAddressUniq, channelUniq, linkRecovery) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetAddressUniq, @channelUniq, @linkRecovery);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_UU_V_REQ (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, sourceAddressUniq bigint, targetIdUniq bigint, priorityLevel tinyint, emergency bit, fullDuplex bit, halfDuplex bit, packetMode bit, protected bit, reserved bit, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[UU_V_REQ_Insert] @dt datetimeoffset, @siteUniq bigint, @sourceAddressUniq bigint, @targetIdUniq bigint, @priorityLevel tinyint, @emergency bit, @fullDuplex bit, @halfDuplex bit, @packetMode bit, @protected bit, @reserved bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_UU_V_REQ (dt, siteUniq, sourceAddressUniq, targetIdUniq, priorityLevel, emergency, fullDuplex, halfDuplex, packetMode, protected, reserved) VALUES (@dt, @siteUniq, @sourceAddressUniq, @targetIdUniq, @priorityLevel, @emergency, @fullDuplex, @halfDuplex, @packetMode, @protected, @reserved);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_CALLEND (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, rfssUniq bigint, type nvarchar, callId nvarchar, reason nvarchar, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[CALLEND_Insert] @dt datetimeoffset, @rfssUniq bigint, @type nvarchar, @callId nvarchar, @reason nvarchar, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_CALLEND (dt, rfssUniq, type, callId, reason) VALUES (@dt, @rfssUniq, @type, @callId, @reason);
UPDATE DIP_CALLPTTREQUEST SET PttEnd = @dt WHERE callId = @callId AND PttEnd IS NULL;
SELECT MAX(Uniq) FROM DIP_CALLEND WHERE callId = @callId;
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_DATAEND (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, SuidUniq bigint, octetsToSu int, octetsFromSu int, siteUniq bigint, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[DATAEND_Insert] @dt datetimeoffset, @SuidUniq bigint, @octetsToSu int, @octetsFromSu int, @siteUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_DATAEND (dt, SuidUniq, octetsToSu, octetsFromSu, siteUniq) VALUES (@dt, @SuidUniq, @octetsToSu, @octetsFromSu, @siteUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_CALLPTTREQUEST (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, rfssUniq bigint, type nvarchar, originatingIdUniq bigint, originatingType nvarchar, destinationSubscriberAddressUniq bigint, destinationGroupAddressUniq bigint, dialedNumber nvarchar, callId nvarchar, reason nvarchar, PttEnd datetimeoffset, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[CALLPTTREQUEST_Insert] @dt datetimeoffset, @rfssUniq bigint, @type nvarchar, @originatingIdUniq bigint, @originatingType nvarchar, @destinationSubscriberAddressUniq bigint, @destinationGroupAddressUniq bigint, @dialedNumber nvarchar, @callId nvarchar, @reason nvarchar, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_CALLPTTREQUEST (dt, rfssUniq, type, originatingIdUniq, originatingType, destinationSubscriberAddressUniq, destinationGroupAddressUniq, dialedNumber, callId, reason) VALUES (@dt, @rfssUniq, @type, @originatingIdUniq, @originatingType, @destinationSubscriberAddressUniq, @destinationGroupAddressUniq, @dialedNumber, @callId, @reason);
UPDATE DIP_CALLPTTREQUEST SET PttEnd = @dt WHERE Uniq = (SELECT t.Uniq FROM DIP_CALLPTTREQUEST t WHERE t.callId = @callId AND t.Uniq <> last_insert_rowid()
  AND julianday(t.dt) < julianday(@dt) ORDER BY julianday(t.dt) DESC LIMIT 1);
UPDATE DIP_CALLPTTREQUEST SET PttEnd = IFNULL((SELECT t.dt FROM DIP_CALLPTTREQUEST t WHERE t.callId = @callId AND julianday(t.dt) > julianday(@dt) ORDER BY julianday(t.dt) LIMIT 1),
  (SELECT e.dt FROM DIP_CALLEND e WHERE e.callId = @callId ORDER BY julianday(e.dt) DESC LIMIT 1)) WHERE Uniq = last_insert_rowid();
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_ChannelAllocated (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, isExplicit bit, txChannelUniq bigint, rxChannelUniq bigint);
GO
CREATE PROCEDURE [DIP].[ChannelAllocated_Insert] @dt datetimeoffset, @siteUniq bigint, @isExplicit bit, @txChannelUniq bigint, @rxChannelUniq bigint, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_ChannelAllocated (dt, siteUniq, isExplicit, txChannelUniq, rxChannelUniq) VALUES (@dt, @siteUniq, @isExplicit, @txChannelUniq, @rxChannelUniq);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_ChannelFree (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, siteUniq bigint, isExplicit bit, txChannelUniq bigint, rxChannelUniq bigint, LinkRecovery bit, Processed bit DEFAULT 0, AircallUniq bigint);
GO
CREATE PROCEDURE [DIP].[ChannelFree_Insert] @dt datetimeoffset, @siteUniq bigint, @isExplicit bit, @txChannelUniq bigint, @rxChannelUniq bigint, @LinkRecovery bit, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_ChannelFree (dt, siteUniq, isExplicit, txChannelUniq, rxChannelUniq, LinkRecovery) VALUES (@dt, @siteUniq, @isExplicit, @txChannelUniq, @rxChannelUniq, @LinkRecovery);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_SubscriberAffiliations (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, rfssUniq bigint, subscriberUniq bigint, groupUniq bigint, response nvarchar);
GO
CREATE PROCEDURE [DIP].[SubscriberAffiliations_Insert] @dt datetimeoffset, @rfssUniq bigint, @subscriberUniq bigint, @groupUniq bigint, @response nvarchar, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_SubscriberAffiliations (dt, rfssUniq, subscriberUniq, groupUniq, response) VALUES (@dt, @rfssUniq, @subscriberUniq, @groupUniq, @response);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_SubscriberDeaffiliations (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, rfssUniq bigint, subscriberUniq bigint, groupUniq bigint, response nvarchar);
GO
CREATE PROCEDURE [DIP].[SubscriberDeaffiliations_Insert] @dt datetimeoffset, @rfssUniq bigint, @subscriberUniq bigint, @groupUniq bigint, @response nvarchar, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_SubscriberDeaffiliations (dt, rfssUniq, subscriberUniq, groupUniq, response) VALUES (@dt, @rfssUniq, @subscriberUniq, @groupUniq, @response);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_SubscriberRegistrations (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, rfssUniq bigint, subscriberUniq bigint, period int, response nvarchar);
GO
CREATE PROCEDURE [DIP].[SubscriberRegistrations_Insert] @dt datetimeoffset, @rfssUniq bigint, @subscriberUniq bigint, @period int, @response nvarchar, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_SubscriberRegistrations (dt, rfssUniq, subscriberUniq, period, response) VALUES (@dt, @rfssUniq, @subscriberUniq, @period, @response);
SELECT last_insert_rowid();
GO
CREATE TABLE IF NOT EXISTS DIP_SubscriberDeregistrations (Uniq INTEGER PRIMARY KEY, dt datetimeoffset, rfssUniq bigint, subscriberUniq bigint, response nvarchar);
GO
CREATE PROCEDURE [DIP].[SubscriberDeregistrations_Insert] @dt datetimeoffset, @rfssUniq bigint, @subscriberUniq bigint, @response nvarchar, @record_Id bigint = NULL OUTPUT AS
INSERT INTO DIP_SubscriberDeregistrations (dt, rfssUniq, subscriberUniq, response) VALUES (@dt, @rfssUniq, @subscriberUniq, @response);
SELECT last_insert_rowid();
GO
CREATE PROCEDURE [DIP].[CALLPTTREQUEST_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_CALLPTTREQUEST SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[CALLEND_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_CALLEND SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[DATAEND_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_DATAEND SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[GRP_V_REQ_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_GRP_V_REQ SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[GRP_V_CH_GRANT_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_GRP_V_CH_GRANT SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
UPDATE DIP_GRP_V_CH_GRANT SET Processed = @Processed, AircallUniq = @AircallUniq WHERE linkRecovery = 1 AND Processed = 0 AND groupAddressUniq = (SELECT groupAddressUniq FROM DIP_GRP_V_CH_GRANT WHERE Uniq = @Uniq)
  AND julianday(dt) BETWEEN (SELECT julianday(DT) FROM ARC_Aircall WHERE Uniq = @AircallUniq) AND (SELECT julianday(DT) + Duration / 86400000.0 FROM ARC_Aircall WHERE Uniq = @AircallUniq);
GO
CREATE PROCEDURE [DIP].[ChannelFree_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_ChannelFree SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[UU_V_REQ_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_UU_V_REQ SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[UU_V_CH_GRANT_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_UU_V_CH_GRANT SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
UPDATE DIP_UU_V_CH_GRANT SET Processed = @Processed, AircallUniq = @AircallUniq WHERE linkRecovery = 1 AND Processed = 0 AND EXISTS (SELECT 1 FROM DIP_UU_V_CH_GRANT g WHERE g.Uniq = @Uniq
  AND g.sourceAddressUniq = DIP_UU_V_CH_GRANT.sourceAddressUniq AND g.targetAddressUniq = DIP_UU_V_CH_GRANT.targetAddressUniq)
  AND julianday(dt) BETWEEN (SELECT julianday(DT) FROM ARC_Aircall WHERE Uniq = @AircallUniq) AND (SELECT julianday(DT) + Duration / 86400000.0 FROM ARC_Aircall WHERE Uniq = @AircallUniq);
GO
CREATE PROCEDURE [DIP].[TELE_INT_PSTN_REQ_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_TELE_INT_PSTN_REQ SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[TELE_INT_ANS_RSP_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_TELE_INT_ANS_RSP SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[TELE_INT_ANS_REQ_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_TELE_INT_ANS_REQ SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[TELE_INT_CH_GRANT_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_TELE_INT_CH_GRANT SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[TELE_INT_DIAL_REQ_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_TELE_INT_DIAL_REQ SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[SN_DATA_CHN_GNT_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_SN_DATA_CHN_GNT SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[QUE_RSP_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_QUE_RSP SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[DENY_RSP_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_DENY_RSP SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO
CREATE PROCEDURE [DIP].[U_DE_REG_ACK_UpdateProcessed] @Uniq bigint, @Processed bit, @AircallUniq bigint AS
UPDATE DIP_U_DE_REG_ACK SET Processed = @Processed, AircallUniq = @AircallUniq WHERE Uniq = @Uniq;
GO

-- The group calls the aircall pass reads: one row a PTT of an ended call not yet processed, with the
-- channel grant (GRP_V_CH_GRANT) for its talkgroup from the PTT to the call's end, the request
-- (GRP_V_REQ) of its originator (within 2 s of the PTT, else its last request before the PTT that was
-- queued busy, however long the queue lasted) and the channel free after the end, ordered by call and time.
CREATE VIEW IF NOT EXISTS CallProcessing_GroupCallDetail AS
SELECT p.Uniq AS PTT_Uniq, p.dt AS PTT_DT, p.originatingIdUniq AS PTT_OriginatingIdUniq, p.destinationGroupAddressUniq AS PTT_DestinationGroupAddressUniq,
  p.callId AS PTT_CallId, p.rfssUniq AS PTT_RfssUniq, i.Uniq AS ISP_Uniq, i.siteUniq AS ISP_SiteUniq,
  o.Uniq AS OSP_Uniq, o.dt AS OSP_DT, o.emergency AS Emergency, o.fullDuplex AS FullDuplex, o.protected AS Protected,
  o.txChannelUniq AS TxChannelUniq, o.rxChannelUniq AS RxChannelUniq, o.siteUniq AS OSP_SiteUniq,
  e.Uniq AS CALLEND_Uniq, e.reason AS CALLEND_Reason, e.dt AS CALLEND_DT, p.PttEnd AS PTTEnd, IFNULL(f.Uniq, 0) AS CF_Uniq
FROM DIP_CALLPTTREQUEST p
JOIN DIP_CALLEND e ON e.callId = p.callId AND e.Processed = 0
JOIN DIP_GRP_V_CH_GRANT o ON o.Uniq = (SELECT g.Uniq FROM DIP_GRP_V_CH_GRANT g WHERE g.groupAddressUniq = p.destinationGroupAddressUniq AND g.Processed = 0
  AND julianday(g.dt) BETWEEN julianday(p.dt) - 2.0 / 86400 AND julianday(e.dt) ORDER BY julianday(g.dt) LIMIT 1)
LEFT JOIN DIP_GRP_V_REQ i ON i.Uniq = IFNULL((SELECT q.Uniq FROM DIP_GRP_V_REQ q WHERE q.groupAddressUniq = p.destinationGroupAddressUniq AND q.sourceAddressUniq = p.originatingIdUniq
  AND q.Processed = 0 AND julianday(q.dt) BETWEEN julianday(p.dt) - 2.0 / 86400 AND julianday(p.dt) + 2.0 / 86400 ORDER BY julianday(q.dt) LIMIT 1),
  (SELECT q.Uniq FROM DIP_GRP_V_REQ q JOIN DIP_QUE_RSP u ON u.targetAddressUniq = q.sourceAddressUniq AND u.serviceTypeOpcode = 0 AND u.busy = 1
  AND julianday(u.dt) BETWEEN julianday(q.dt) AND julianday(p.dt) WHERE q.groupAddressUniq = p.destinationGroupAddressUniq AND q.sourceAddressUniq = p.originatingIdUniq
  AND q.Processed = 0 AND julianday(q.dt) < julianday(p.dt) ORDER BY julianday(q.dt) DESC LIMIT 1))
LEFT JOIN DIP_ChannelFree f ON f.Uniq = (SELECT c.Uniq FROM DIP_ChannelFree c WHERE c.siteUniq = o.siteUniq AND c.txChannelUniq = o.txChannelUniq
  AND c.Processed = 0 AND julianday(c.dt) >= julianday(e.dt) ORDER BY julianday(c.dt) LIMIT 1)
WHERE p.type = 'G' AND p.reason = 'S' AND p.Processed = 0
ORDER BY p.callId, julianday(p.dt);
GO

-- The private calls: as the group calls, with the unit-to-unit grant (UU_V_CH_GRANT) from the PTT's
-- originator to its destination unit and the originator's request (UU_V_REQ).
CREATE VIEW IF NOT EXISTS CallProcessing_PrivateCallDetail AS
SELECT p.Uniq AS PTT_Uniq, p.dt AS PTT_DT, p.originatingIdUniq AS PTT_OriginatingIdUniq, p.destinationSubscriberAddressUniq AS PTT_DestinationSubscriberAddressUniq,
  p.callId AS PTT_CallId, p.rfssUniq AS PTT_RfssUniq, i.Uniq AS ISP_Uniq, i.fullDuplex AS FullDuplex, i.protected AS Protected, i.siteUniq AS ISP_SiteUniq,
  o.Uniq AS OSP_Uniq, o.dt AS OSP_DT, o.channelUniq AS TxChannelUniq, o.siteUniq AS OSP_SiteUniq,
  e.Uniq AS CALLEND_Uniq, e.reason AS CALLEND_Reason, e.dt AS CALLEND_DT, p.PttEnd AS PTTEnd, IFNULL(f.Uniq, 0) AS CF_Uniq
FROM DIP_CALLPTTREQUEST p
JOIN DIP_CALLEND e ON e.callId = p.callId AND e.Processed = 0
JOIN DIP_UU_V_CH_GRANT o ON o.Uniq = (SELECT g.Uniq FROM DIP_UU_V_CH_GRANT g WHERE g.sourceAddressUniq = p.originatingIdUniq AND g.targetAddressUniq = p.destinationSubscriberAddressUniq
  AND g.Processed = 0 AND julianday(g.dt) BETWEEN julianday(p.dt) - 2.0 / 86400 AND julianday(e.dt) ORDER BY julianday(g.dt) LIMIT 1)
LEFT JOIN DIP_UU_V_REQ i ON i.Uniq = (SELECT q.Uniq FROM DIP_UU_V_REQ q WHERE q.sourceAddressUniq = p.originatingIdUniq AND q.targetIdUniq = p.destinationSubscriberAddressUniq
  AND q.Processed = 0 AND julianday(q.dt) BETWEEN julianday(p.dt) - 2.0 / 86400 AND julianday(p.dt) + 2.0 / 86400 ORDER BY julianday(q.dt) LIMIT 1)
LEFT JOIN DIP_ChannelFree f ON f.Uniq = (SELECT c.Uniq FROM DIP_ChannelFree c WHERE c.siteUniq = o.siteUniq AND c.txChannelUniq = o.channelUniq
  AND c.Processed = 0 AND julianday(c.dt) >= julianday(e.dt) ORDER BY julianday(c.dt) LIMIT 1)
WHERE p.type = 'U' AND p.reason = 'S' AND p.Processed = 0
ORDER BY p.callId, julianday(p.dt);
GO

-- The data calls: one row a data channel grant (SN_DATA_CHN_GNT, the PTT of a data call) not yet
-- processed, with the first data end (DATAEND) of its unit after it and the first channel free of its
-- channel after it (the pass makes one aircall of the grants a channel free ends). A data end has no
-- reason: the code ends a data call on its timer ('T').
CREATE VIEW IF NOT EXISTS CallProcessing_DataCallDetail AS
SELECT g.Uniq AS PTT_Uniq, g.dt AS PTT_DT, g.targetAddressUniq AS PTT_OriginatingIdUniq, '' AS PTT_CallId, s.RfssUniq AS PTT_RfssUniq,
  g.siteUniq AS OSP_SiteUniq, g.dt AS OSP_DT, g.emergency AS Emergency, g.fullDuplex AS FullDuplex, g.protected AS Protected,
  g.TxChannelUniq AS TxChannelUniq, g.RxChannelUniq AS RxChannelUniq,
  d.Uniq AS CALLEND_Uniq, 'T' AS CALLEND_Reason, d.dt AS CALLEND_DT, f.Uniq AS CF_Uniq, d.dt AS PTTEnd
FROM DIP_SN_DATA_CHN_GNT g
JOIN RES_Sites s ON s.Uniq = g.siteUniq
JOIN DIP_DATAEND d ON d.Uniq = (SELECT x.Uniq FROM DIP_DATAEND x WHERE x.SuidUniq = g.targetAddressUniq AND x.Processed = 0
  AND julianday(x.dt) >= julianday(g.dt) ORDER BY julianday(x.dt) LIMIT 1)
JOIN DIP_ChannelFree f ON f.Uniq = (SELECT c.Uniq FROM DIP_ChannelFree c WHERE c.siteUniq = g.siteUniq AND c.txChannelUniq = g.TxChannelUniq
  AND c.Processed = 0 AND julianday(c.dt) >= julianday(g.dt) ORDER BY julianday(c.dt) LIMIT 1)
WHERE g.Processed = 0
ORDER BY f.Uniq, julianday(g.dt);
GO

-- The interconnect calls, as the group and private calls: a PTT from the telephone (originator type
-- 'P') to a talkgroup with its group grant; a unit's PTT to a dialled number with the unit's dial
-- request (TELE_INT_DIAL_REQ) and interconnect grant (TELE_INT_CH_GRANT); a PTT from the telephone to
-- a unit with the unit's answer (TELE_INT_ANS_RSP) and interconnect grant. In the last, the aircall
-- takes PTT_OriginatingIdUniq as its target radio (the caller is no radio): it is the called unit.
CREATE VIEW IF NOT EXISTS CallProcessing_InterconnectCallDetailPstnToGroup AS
SELECT p.Uniq AS PTT_Uniq, p.dt AS PTT_DT, p.originatingIdUniq AS PTT_OriginatingIdUniq, p.destinationGroupAddressUniq AS PTT_DestinationGroupAddressUniq,
  p.callId AS PTT_CallId, p.rfssUniq AS PTT_RfssUniq, o.Uniq AS OSP_Uniq, o.siteUniq AS OSP_SiteUniq, o.dt AS OSP_DT,
  o.emergency AS Emergency, o.fullDuplex AS FullDuplex, o.protected AS Protected, o.txChannelUniq AS TxChannelUniq, o.rxChannelUniq AS RxChannelUniq,
  e.Uniq AS CALLEND_Uniq, e.reason AS CALLEND_Reason, e.dt AS CALLEND_DT, p.PttEnd AS PTTEnd, IFNULL(f.Uniq, 0) AS CF_Uniq
FROM DIP_CALLPTTREQUEST p
JOIN DIP_CALLEND e ON e.callId = p.callId AND e.Processed = 0
JOIN DIP_GRP_V_CH_GRANT o ON o.Uniq = (SELECT g.Uniq FROM DIP_GRP_V_CH_GRANT g WHERE g.groupAddressUniq = p.destinationGroupAddressUniq AND g.Processed = 0
  AND julianday(g.dt) BETWEEN julianday(p.dt) - 2.0 / 86400 AND julianday(e.dt) ORDER BY julianday(g.dt) LIMIT 1)
LEFT JOIN DIP_ChannelFree f ON f.Uniq = (SELECT c.Uniq FROM DIP_ChannelFree c WHERE c.siteUniq = o.siteUniq AND c.txChannelUniq = o.txChannelUniq
  AND c.Processed = 0 AND julianday(c.dt) >= julianday(e.dt) ORDER BY julianday(c.dt) LIMIT 1)
WHERE p.type = 'G' AND p.originatingType = 'P' AND p.reason = 'S' AND p.Processed = 0
ORDER BY p.callId, julianday(p.dt);
GO
CREATE VIEW IF NOT EXISTS CallProcessing_InterconnectCallDetailUnitToPstn AS
SELECT p.Uniq AS PTT_Uniq, p.dt AS PTT_DT, p.originatingIdUniq AS PTT_OriginatingIdUniq, p.destinationGroupAddressUniq AS PTT_DestinationGroupAddressUniq,
  p.dialedNumber AS PTT_DialedNumber, p.callId AS PTT_CallId, p.rfssUniq AS PTT_RfssUniq, i.Uniq AS ISP_Uniq, i.sourceAddressUniq AS ISP_SourceAddressUniq,
  o.Uniq AS OSP_Uniq, o.siteUniq AS OSP_SiteUniq, o.dt AS OSP_DT,
  o.emergency AS Emergency, o.fullDuplex AS FullDuplex, o.protected AS Protected, o.txChannelUniq AS TxChannelUniq, o.rxChannelUniq AS RxChannelUniq,
  e.Uniq AS CALLEND_Uniq, e.reason AS CALLEND_Reason, e.dt AS CALLEND_DT, p.PttEnd AS PTTEnd, IFNULL(f.Uniq, 0) AS CF_Uniq
FROM DIP_CALLPTTREQUEST p
JOIN DIP_CALLEND e ON e.callId = p.callId AND e.Processed = 0
JOIN DIP_TELE_INT_CH_GRANT o ON o.Uniq = (SELECT g.Uniq FROM DIP_TELE_INT_CH_GRANT g WHERE g.sourceOrTargetAddressUniq = p.originatingIdUniq AND g.Processed = 0
  AND julianday(g.dt) BETWEEN julianday(p.dt) - 2.0 / 86400 AND julianday(e.dt) ORDER BY julianday(g.dt) LIMIT 1)
LEFT JOIN DIP_TELE_INT_DIAL_REQ i ON i.Uniq = (SELECT q.Uniq FROM DIP_TELE_INT_DIAL_REQ q WHERE q.sourceAddressUniq = p.originatingIdUniq AND q.Processed = 0
  AND julianday(q.dt) BETWEEN julianday(p.dt) - 2.0 / 86400 AND julianday(p.dt) + 2.0 / 86400 ORDER BY julianday(q.dt) LIMIT 1)
LEFT JOIN DIP_ChannelFree f ON f.Uniq = (SELECT c.Uniq FROM DIP_ChannelFree c WHERE c.siteUniq = o.siteUniq AND c.txChannelUniq = o.txChannelUniq
  AND c.Processed = 0 AND julianday(c.dt) >= julianday(e.dt) ORDER BY julianday(c.dt) LIMIT 1)
WHERE p.type = 'U' AND p.dialedNumber IS NOT NULL AND p.reason = 'S' AND p.Processed = 0
ORDER BY p.callId, julianday(p.dt);
GO
CREATE VIEW IF NOT EXISTS CallProcessing_InterconnctCallDetailPstnToUnit AS
SELECT p.Uniq AS PTT_Uniq, p.dt AS PTT_DT, p.destinationSubscriberAddressUniq AS PTT_OriginatingIdUniq, p.destinationSubscriberAddressUniq AS PTT_DestinationSubscriberAddressUniq,
  p.callId AS PTT_CallId, p.rfssUniq AS PTT_RfssUniq, i.Uniq AS ISP_Uniq, o.Uniq AS OSP_Uniq, o.siteUniq AS OSP_SiteUniq, o.dt AS OSP_DT,
  o.emergency AS Emergency, o.fullDuplex AS FullDuplex, o.protected AS Protected, o.txChannelUniq AS TxChannelUniq, o.rxChannelUniq AS RxChannelUniq,
  e.Uniq AS CALLEND_Uniq, e.reason AS CALLEND_Reason, e.dt AS CALLEND_DT, p.PttEnd AS PTTEnd, IFNULL(f.Uniq, 0) AS CF_Uniq
FROM DIP_CALLPTTREQUEST p
JOIN DIP_CALLEND e ON e.callId = p.callId AND e.Processed = 0
JOIN DIP_TELE_INT_CH_GRANT o ON o.Uniq = (SELECT g.Uniq FROM DIP_TELE_INT_CH_GRANT g WHERE g.sourceOrTargetAddressUniq = p.destinationSubscriberAddressUniq AND g.Processed = 0
  AND julianday(g.dt) BETWEEN julianday(p.dt) - 2.0 / 86400 AND julianday(e.dt) ORDER BY julianday(g.dt) LIMIT 1)
LEFT JOIN DIP_TELE_INT_ANS_RSP i ON i.Uniq = (SELECT q.Uniq FROM DIP_TELE_INT_ANS_RSP q WHERE q.sourceAddressUniq = p.destinationSubscriberAddressUniq AND q.Processed = 0
  AND julianday(q.dt) BETWEEN julianday(p.dt) - 2.0 / 86400 AND julianday(p.dt) + 2.0 / 86400 ORDER BY julianday(q.dt) LIMIT 1)
LEFT JOIN DIP_ChannelFree f ON f.Uniq = (SELECT c.Uniq FROM DIP_ChannelFree c WHERE c.siteUniq = o.siteUniq AND c.txChannelUniq = o.txChannelUniq
  AND c.Processed = 0 AND julianday(c.dt) >= julianday(e.dt) ORDER BY julianday(c.dt) LIMIT 1)
WHERE p.type = 'U' AND p.originatingType = 'P' AND p.reason = 'S' AND p.Processed = 0
ORDER BY p.callId, julianday(p.dt);
GO

-- The calls that ended busy: one row a deny (DENY_RSP, sourceAddressUniq the requesting unit) of a
-- queued request not yet processed, with the unit's first busy queue response (QUE_RSP) before it that
-- no grant or PTT of the unit followed before the deny, and the unit's last request before that queue
-- response. The busy runs from the queue response to the deny (PTT_DT); the call has no call id, and
-- its end reason is a timeout ('T'). The deregistration forms take the unit's
-- deregistration (U_DE_REG_ACK) for the deny, ended by the unit ('O'). A data request is denied
-- unqueued: its busy is the deny alone.
CREATE VIEW IF NOT EXISTS CallProcessing_GroupCallEndedBusyDetail AS
SELECT i.Uniq AS ISP_Uniq, q.dt AS OSP_DT, q.dt AS Q_DT, q.Uniq AS OSP_Uniq, q.Uniq AS Q_Uniq, q.siteUniq AS SiteUniq, '' AS PTT_CallId,
  d.sourceAddressUniq AS PTT_OriginatingIdUniq, s.RfssUniq AS PTT_RfssUniq, d.dt AS CALLEND_DT, d.dt AS PTT_DT, 'T' AS CALLEND_Reason, d.Uniq AS CALLEND_Uniq,
  q.reasonCode AS ReasonCode, i.protected AS Protected, i.emergency AS Emergency, i.groupAddressUniq AS PTT_DestinationGroupAddressUniq, NULL AS PTT_DestinationSubscriberAddressUniq
FROM DIP_DENY_RSP d
JOIN DIP_QUE_RSP q ON q.Uniq = (SELECT u.Uniq FROM DIP_QUE_RSP u WHERE u.targetAddressUniq = d.sourceAddressUniq AND u.serviceTypeOpcode = d.requestedOpcode
  AND u.busy = 1 AND u.Processed = 0 AND julianday(u.dt) <= julianday(d.dt)
  AND NOT EXISTS (SELECT 1 FROM DIP_GRP_V_CH_GRANT g WHERE g.sourceAddressUniq = u.targetAddressUniq AND julianday(g.dt) BETWEEN julianday(u.dt) AND julianday(d.dt))
  AND NOT EXISTS (SELECT 1 FROM DIP_CALLPTTREQUEST t WHERE t.originatingIdUniq = u.targetAddressUniq AND julianday(t.dt) BETWEEN julianday(u.dt) AND julianday(d.dt))
  ORDER BY julianday(u.dt) LIMIT 1)
JOIN DIP_GRP_V_REQ i ON i.Uniq = (SELECT r.Uniq FROM DIP_GRP_V_REQ r WHERE r.sourceAddressUniq = d.sourceAddressUniq AND r.Processed = 0
  AND julianday(r.dt) <= julianday(q.dt) ORDER BY julianday(r.dt) DESC LIMIT 1)
JOIN RES_Sites s ON s.Uniq = q.siteUniq
WHERE d.requestedOpcode = 0 AND d.Processed = 0
ORDER BY julianday(d.dt);
GO
CREATE VIEW IF NOT EXISTS CallProcessing_GroupCallEndedBusyByDeregistrationDetail AS
SELECT i.Uniq AS ISP_Uniq, q.dt AS OSP_DT, q.dt AS Q_DT, q.Uniq AS OSP_Uniq, q.Uniq AS Q_Uniq, q.siteUniq AS SiteUniq, '' AS PTT_CallId,
  a.sourceIdUniq AS PTT_OriginatingIdUniq, s.RfssUniq AS PTT_RfssUniq, a.dt AS CALLEND_DT, a.dt AS PTT_DT, 'O' AS CALLEND_Reason, a.Uniq AS CALLEND_Uniq,
  q.reasonCode AS ReasonCode, i.protected AS Protected, i.emergency AS Emergency, i.groupAddressUniq AS PTT_DestinationGroupAddressUniq, NULL AS PTT_DestinationSubscriberAddressUniq
FROM DIP_U_DE_REG_ACK a
JOIN DIP_QUE_RSP q ON q.Uniq = (SELECT u.Uniq FROM DIP_QUE_RSP u WHERE u.targetAddressUniq = a.sourceIdUniq AND u.serviceTypeOpcode = 0
  AND u.busy = 1 AND u.Processed = 0 AND julianday(u.dt) <= julianday(a.dt)
  AND NOT EXISTS (SELECT 1 FROM DIP_GRP_V_CH_GRANT g WHERE g.sourceAddressUniq = u.targetAddressUniq AND julianday(g.dt) BETWEEN julianday(u.dt) AND julianday(a.dt))
  AND NOT EXISTS (SELECT 1 FROM DIP_CALLPTTREQUEST t WHERE t.originatingIdUniq = u.targetAddressUniq AND julianday(t.dt) BETWEEN julianday(u.dt) AND julianday(a.dt))
  ORDER BY julianday(u.dt) LIMIT 1)
JOIN DIP_GRP_V_REQ i ON i.Uniq = (SELECT r.Uniq FROM DIP_GRP_V_REQ r WHERE r.sourceAddressUniq = a.sourceIdUniq AND r.Processed = 0
  AND julianday(r.dt) <= julianday(q.dt) ORDER BY julianday(r.dt) DESC LIMIT 1)
JOIN RES_Sites s ON s.Uniq = q.siteUniq
WHERE a.Processed = 0
ORDER BY julianday(a.dt);
GO
CREATE VIEW IF NOT EXISTS CallProcessing_PrivateCallEndedBusyDetail AS
SELECT i.Uniq AS ISP_Uniq, q.dt AS OSP_DT, q.dt AS Q_DT, q.Uniq AS OSP_Uniq, q.Uniq AS Q_Uniq, q.siteUniq AS SiteUniq, '' AS PTT_CallId,
  d.sourceAddressUniq AS PTT_OriginatingIdUniq, s.RfssUniq AS PTT_RfssUniq, d.dt AS CALLEND_DT, d.dt AS PTT_DT, 'T' AS CALLEND_Reason, d.Uniq AS CALLEND_Uniq,
  q.reasonCode AS ReasonCode, i.protected AS Protected, i.emergency AS Emergency, NULL AS PTT_DestinationGroupAddressUniq, i.targetIdUniq AS PTT_DestinationSubscriberAddressUniq
FROM DIP_DENY_RSP d
JOIN DIP_QUE_RSP q ON q.Uniq = (SELECT u.Uniq FROM DIP_QUE_RSP u WHERE u.targetAddressUniq = d.sourceAddressUniq AND u.serviceTypeOpcode = d.requestedOpcode
  AND u.busy = 1 AND u.Processed = 0 AND julianday(u.dt) <= julianday(d.dt)
  AND NOT EXISTS (SELECT 1 FROM DIP_UU_V_CH_GRANT g WHERE g.sourceAddressUniq = u.targetAddressUniq AND julianday(g.dt) BETWEEN julianday(u.dt) AND julianday(d.dt))
  AND NOT EXISTS (SELECT 1 FROM DIP_CALLPTTREQUEST t WHERE t.originatingIdUniq = u.targetAddressUniq AND julianday(t.dt) BETWEEN julianday(u.dt) AND julianday(d.dt))
  ORDER BY julianday(u.dt) LIMIT 1)
JOIN DIP_UU_V_REQ i ON i.Uniq = (SELECT r.Uniq FROM DIP_UU_V_REQ r WHERE r.sourceAddressUniq = d.sourceAddressUniq AND r.Processed = 0
  AND julianday(r.dt) <= julianday(q.dt) ORDER BY julianday(r.dt) DESC LIMIT 1)
JOIN RES_Sites s ON s.Uniq = q.siteUniq
WHERE d.requestedOpcode = 4 AND d.Processed = 0
ORDER BY julianday(d.dt);
GO
CREATE VIEW IF NOT EXISTS CallProcessing_PrivateCallEndedBusyByDeregistrationDetail AS
SELECT i.Uniq AS ISP_Uniq, q.dt AS OSP_DT, q.dt AS Q_DT, q.Uniq AS OSP_Uniq, q.Uniq AS Q_Uniq, q.siteUniq AS SiteUniq, '' AS PTT_CallId,
  a.sourceIdUniq AS PTT_OriginatingIdUniq, s.RfssUniq AS PTT_RfssUniq, a.dt AS CALLEND_DT, a.dt AS PTT_DT, 'O' AS CALLEND_Reason, a.Uniq AS CALLEND_Uniq,
  q.reasonCode AS ReasonCode, i.protected AS Protected, i.emergency AS Emergency, NULL AS PTT_DestinationGroupAddressUniq, i.targetIdUniq AS PTT_DestinationSubscriberAddressUniq
FROM DIP_U_DE_REG_ACK a
JOIN DIP_QUE_RSP q ON q.Uniq = (SELECT u.Uniq FROM DIP_QUE_RSP u WHERE u.targetAddressUniq = a.sourceIdUniq AND u.serviceTypeOpcode = 4
  AND u.busy = 1 AND u.Processed = 0 AND julianday(u.dt) <= julianday(a.dt)
  AND NOT EXISTS (SELECT 1 FROM DIP_UU_V_CH_GRANT g WHERE g.sourceAddressUniq = u.targetAddressUniq AND julianday(g.dt) BETWEEN julianday(u.dt) AND julianday(a.dt))
  AND NOT EXISTS (SELECT 1 FROM DIP_CALLPTTREQUEST t WHERE t.originatingIdUniq = u.targetAddressUniq AND julianday(t.dt) BETWEEN julianday(u.dt) AND julianday(a.dt))
  ORDER BY julianday(u.dt) LIMIT 1)
JOIN DIP_UU_V_REQ i ON i.Uniq = (SELECT r.Uniq FROM DIP_UU_V_REQ r WHERE r.sourceAddressUniq = a.sourceIdUniq AND r.Processed = 0
  AND julianday(r.dt) <= julianday(q.dt) ORDER BY julianday(r.dt) DESC LIMIT 1)
JOIN RES_Sites s ON s.Uniq = q.siteUniq
WHERE a.Processed = 0
ORDER BY julianday(a.dt);
GO
CREATE VIEW IF NOT EXISTS CallProcessing_InterconnectPstnToUnitCallEndedBusyDetail AS
SELECT i.Uniq AS ISP_Uniq, q.dt AS OSP_DT, q.dt AS Q_DT, q.Uniq AS OSP_Uniq, q.Uniq AS Q_Uniq, q.siteUniq AS SiteUniq, '' AS PTT_CallId,
  d.sourceAddressUniq AS PTT_OriginatingIdUniq, s.RfssUniq AS PTT_RfssUniq, d.dt AS CALLEND_DT, d.dt AS PTT_DT, 'T' AS CALLEND_Reason, d.Uniq AS CALLEND_Uniq,
  q.reasonCode AS ReasonCode, NULL AS Protected, NULL AS Emergency, NULL AS PTT_DestinationGroupAddressUniq, d.sourceAddressUniq AS PTT_DestinationSubscriberAddressUniq
FROM DIP_DENY_RSP d
JOIN DIP_QUE_RSP q ON q.Uniq = (SELECT u.Uniq FROM DIP_QUE_RSP u WHERE u.targetAddressUniq = d.sourceAddressUniq AND u.serviceTypeOpcode = d.requestedOpcode
  AND u.busy = 1 AND u.Processed = 0 AND julianday(u.dt) <= julianday(d.dt)
  AND NOT EXISTS (SELECT 1 FROM DIP_TELE_INT_CH_GRANT g WHERE g.sourceOrTargetAddressUniq = u.targetAddressUniq AND julianday(g.dt) BETWEEN julianday(u.dt) AND julianday(d.dt))
  AND NOT EXISTS (SELECT 1 FROM DIP_CALLPTTREQUEST t WHERE t.originatingIdUniq = u.targetAddressUniq AND julianday(t.dt) BETWEEN julianday(u.dt) AND julianday(d.dt))
  ORDER BY julianday(u.dt) LIMIT 1)
JOIN DIP_TELE_INT_ANS_REQ i ON i.Uniq = (SELECT r.Uniq FROM DIP_TELE_INT_ANS_REQ r WHERE r.targetAddressUniq = d.sourceAddressUniq AND r.Processed = 0
  AND julianday(r.dt) <= julianday(q.dt) ORDER BY julianday(r.dt) DESC LIMIT 1)
JOIN RES_Sites s ON s.Uniq = q.siteUniq
WHERE d.requestedOpcode = 10 AND d.Processed = 0
ORDER BY julianday(d.dt);
GO
CREATE VIEW IF NOT EXISTS CallProcessing_InterconnectUnitToPstnCallEndedBusyDetail AS
SELECT i.Uniq AS ISP_Uniq, q.dt AS OSP_DT, q.dt AS Q_DT, q.Uniq AS OSP_Uniq, q.Uniq AS Q_Uniq, q.siteUniq AS SiteUniq, '' AS PTT_CallId,
  d.sourceAddressUniq AS PTT_OriginatingIdUniq, s.RfssUniq AS PTT_RfssUniq, d.dt AS CALLEND_DT, d.dt AS PTT_DT, i.digits AS PTT_DialedNumber, 'T' AS CALLEND_Reason,
  d.Uniq AS CALLEND_Uniq, q.reasonCode AS ReasonCode, i.protected AS Protected, i.emergency AS Emergency, NULL AS PTT_DestinationGroupAddressUniq, NULL AS PTT_DestinationSubscriberAddressUniq
FROM DIP_DENY_RSP d
JOIN DIP_QUE_RSP q ON q.Uniq = (SELECT u.Uniq FROM DIP_QUE_RSP u WHERE u.targetAddressUniq = d.sourceAddressUniq AND u.serviceTypeOpcode = d.requestedOpcode
  AND u.busy = 1 AND u.Processed = 0 AND julianday(u.dt) <= julianday(d.dt)
  AND NOT EXISTS (SELECT 1 FROM DIP_TELE_INT_CH_GRANT g WHERE g.sourceOrTargetAddressUniq = u.targetAddressUniq AND julianday(g.dt) BETWEEN julianday(u.dt) AND julianday(d.dt))
  AND NOT EXISTS (SELECT 1 FROM DIP_CALLPTTREQUEST t WHERE t.originatingIdUniq = u.targetAddressUniq AND julianday(t.dt) BETWEEN julianday(u.dt) AND julianday(d.dt))
  ORDER BY julianday(u.dt) LIMIT 1)
JOIN DIP_TELE_INT_DIAL_REQ i ON i.Uniq = (SELECT r.Uniq FROM DIP_TELE_INT_DIAL_REQ r WHERE r.sourceAddressUniq = d.sourceAddressUniq AND r.Processed = 0
  AND julianday(r.dt) <= julianday(q.dt) ORDER BY julianday(r.dt) DESC LIMIT 1)
JOIN RES_Sites s ON s.Uniq = q.siteUniq
WHERE d.requestedOpcode = 8 AND d.Processed = 0
ORDER BY julianday(d.dt);
GO
CREATE VIEW IF NOT EXISTS CallProcessing_DataCallEndedBusyDetail AS
SELECT d.dt AS OSP_DT, d.dt AS Q_DT, d.Uniq AS OSP_Uniq, d.siteUniq AS SiteUniq, '' AS PTT_CallId, d.sourceAddressUniq AS PTT_OriginatingIdUniq,
  s.RfssUniq AS PTT_RfssUniq, d.dt AS CALLEND_DT, d.dt AS PTT_DT, 'T' AS CALLEND_Reason, d.Uniq AS CALLEND_Uniq, d.reasonCode AS ReasonCode,
  d.protected AS Protected, d.emergency AS Emergency, d.groupAddressUniq AS PTT_DestinationGroupAddressUniq, d.targetAddressUniq AS PTT_DestinationSubscriberAddressUniq
FROM DIP_DENY_RSP d
JOIN RES_Sites s ON s.Uniq = d.siteUniq
WHERE d.requestedOpcode IN (18, 19) AND d.Processed = 0
ORDER BY julianday(d.dt);
GO

-- The busies of calls that went through: one row a busy queue response not yet processed, with the
-- first granted PTT of its unit after it, once that PTT is in an aircall (AC_Uniq). The busy runs from
-- the queue response to that PTT.
CREATE VIEW IF NOT EXISTS CallProcessing_BusyDetail AS
SELECT q.Uniq AS Q_Uniq, q.dt AS Q_DT, q.targetAddressUniq AS TargetAddressUniq, q.reasonCode AS ReasonCode, q.emergency AS Emergency, q.protected AS Protected,
  q.siteUniq AS SiteUniq, p.Uniq AS PTT_Uniq, p.type AS Type, p.callId AS CallId, p.dt AS PTT_DT, p.AircallUniq AS AC_Uniq,
  CAST(round((julianday(p.dt) - julianday(q.dt)) * 86400000) AS INTEGER) AS Duration
FROM DIP_QUE_RSP q
JOIN DIP_CALLPTTREQUEST p ON p.Uniq = (SELECT t.Uniq FROM DIP_CALLPTTREQUEST t WHERE t.originatingIdUniq = q.targetAddressUniq AND t.reason = 'S'
  AND julianday(t.dt) >= julianday(q.dt) ORDER BY julianday(t.dt) LIMIT 1)
WHERE q.busy = 1 AND q.Processed = 0 AND p.AircallUniq IS NOT NULL
ORDER BY p.AircallUniq, julianday(q.dt);
GO

-- Link recovery: the aircalls during which a grant of their talkgroup (or unit pair) came in late
-- (linkRecovery, after the link to the DIP server was lost) and is not processed yet. Their clear
-- procedures give the aircall's rows back to the next aircall pass and delete the aircall. A grant's
-- *_UpdateProcessed takes the late grants of its talkgroup (or unit pair) within the aircall with it:
-- an aircall built or rebuilt with them is no recovery case.
CREATE VIEW IF NOT EXISTS LinkRecovery_GetGroupAircallUniqs AS
SELECT DISTINCT g.AircallUniq AS AircallUniq
FROM DIP_GRP_V_CH_GRANT g
JOIN ARC_Aircall a ON a.Uniq = g.AircallUniq
JOIN DIP_GRP_V_CH_GRANT l ON l.groupAddressUniq = g.groupAddressUniq AND l.linkRecovery = 1 AND l.Processed = 0
  AND julianday(l.dt) BETWEEN julianday(a.DT) AND julianday(a.DT) + a.Duration / 86400000.0
WHERE g.Processed = 1;
GO
CREATE VIEW IF NOT EXISTS LinkRecovery_GetPrivateAircallUniqs AS
SELECT DISTINCT g.AircallUniq AS AircallUniq
FROM DIP_UU_V_CH_GRANT g
JOIN ARC_Aircall a ON a.Uniq = g.AircallUniq
JOIN DIP_UU_V_CH_GRANT l ON l.sourceAddressUniq = g.sourceAddressUniq AND l.targetAddressUniq = g.targetAddressUniq AND l.linkRecovery = 1 AND l.Processed = 0
  AND julianday(l.dt) BETWEEN julianday(a.DT) AND julianday(a.DT) + a.Duration / 86400000.0
WHERE g.Processed = 1;
GO
CREATE PROCEDURE dbo.[LinkRecovery_ClearAircallGroupRecordsByAircallUniq] @AirCallUniq bigint AS
UPDATE DIP_CALLPTTREQUEST SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
UPDATE DIP_CALLEND SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
UPDATE DIP_GRP_V_REQ SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
UPDATE DIP_GRP_V_CH_GRANT SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
UPDATE DIP_ChannelFree SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
DELETE FROM ARC_AircallSource WHERE AirCallUniq = @AirCallUniq;
DELETE FROM ARC_AircallChannelUse WHERE AirCallUniq = @AirCallUniq;
DELETE FROM ARC_Aircall WHERE Uniq = @AirCallUniq;
GO
CREATE PROCEDURE dbo.[LinkRecovery_ClearAircallUnitToUnitRecordsByAircallUniq] @AirCallUniq bigint AS
UPDATE DIP_CALLPTTREQUEST SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
UPDATE DIP_CALLEND SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
UPDATE DIP_UU_V_REQ SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
UPDATE DIP_UU_V_CH_GRANT SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
UPDATE DIP_ChannelFree SET Processed = 0, AircallUniq = NULL WHERE AircallUniq = @AirCallUniq;
DELETE FROM ARC_AircallSource WHERE AirCallUniq = @AirCallUniq;
DELETE FROM ARC_AircallChannelUse WHERE AirCallUniq = @AirCallUniq;
DELETE FROM ARC_Aircall WHERE Uniq = @AirCallUniq;
GO
