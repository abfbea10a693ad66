/*
 * Turns each decoded outbound single-block trunking codeword from a P25 control channel into
 * database rows, archive rows and call-state updates. ProcessGetOutboundSingleBlockCodeword first
 * outputs the packet and feeds it to the link recovery monitor. It then runs the branch of the
 * first opcode test that matches. Each branch casts the packet, resolves or auto-adds the
 * subscribers, groups, channel slots and identifiers it names, and writes an insert through
 * ExecuteNonQuery. Call-related branches also drive the system's shared Ptts tracker: they replay
 * any inbound request buffered for the same subscriber before applying the outbound grant, busy or
 * deny. Some branches set flags on callProcessingManager.PendingCallProcessing or update
 * ActiveInterconnectGroupCalls and ActiveInterconnectPrivateCalls, state that other parts of the
 * module share.
 */
using System;
using DorneFen.SystemResources;
using DALMEZA;
using DALMEZA.TrunkingSingleBlock.Outbound;
using DorneFen.SystemResources.Calls;
using DorneFen.SystemResources.Other;
using DALMEZA.TrunkingSingleBlock;
using static DALMEZA.ExtendedFunction;
using DorneFen.SystemResources.Database;
using DorneFen.Packets.RENVIREX;
using DorneFen.Packets.Archiving.P25;
using DorneFen.Packets.RENVIREX.Codeword;
using DorneFen.Packets.Archiving.GET;
using DorneFen.Packets.Archiving.GET.Enums;

namespace DorneFen
{
    /// <summary>
    /// Dip 2 Sql Module
    /// Updated 8/2/2013
    /// </summary>
    public partial class Dip2SqlModule : DrasaRex.Module.ToSQL.ToSQLModule
    {

        /// <summary>
        /// Get Outbound Single Block Codeword
        /// </summary>
        /// <param name="wacnId">wacn name id</param>
        /// <param name="systemId">system name id</param>
        /// <param name="rfssId">rfss id</param>
        /// <param name="siteId">site id</param>
        /// <param name="osCodeword">packet</param>
        /// <returns></returns>
        public bool ProcessGetOutboundSingleBlockCodeword(string wacnId, string systemId, int rfssId, int siteId, GetOutboundSingleBlockCodeword osCodeword)
        {
            // A codeword with no decoded P25 packet is rejected before anything is output or
            // recorded, so neither the output nor the link recovery monitor ever sees it.
            if (osCodeword.P25Packet == null) return false;
            // The packet is output before any opcode test. Even an opcode that falls through to
            // the final return false has therefore already been passed on.
            OutputProcessedPacket(osCodeword);
            //process recovery        
            bool lostLink = LinkRecoveryMon.ProcessPacket(osCodeword);
            // The RFSS and site come straight from the Wacns indexers rather than from an auto-add
            // call, so the WACN, system, RFSS and site named by the arguments must already exist.
            // The lostLink flag computed just above is stored only by the group grant and
            // unit-to-unit grant inserts.
            P25Rfss rfss = Wacns[wacnId].Systems[systemId].Rfsss[rfssId];
            // The site is reached through the full chain again rather than through rfss. Its Uniq
            // keys most codeword inserts below, and its ParentRfss supplies the RFSS fields of the
            // mobility archive rows.
            P25Site site = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId];


            //group call grant object
            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.GRP_V_CH_GRANT)
            {
                // Every branch casts with as once the opcode matches, relying on the opcode
                // agreeing with the packet class the decoder produced.
                GRP_V_CH_GRANT castPacket = osCodeword.P25Packet as GRP_V_CH_GRANT;

                //auto add subscriber return
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                //auto add group return
                P25Group group = AutoAddGroup(wacnId, systemId, castPacket.GroupAddress);
                //Auto Add Channel
                P25ChannelSlot channel =  AutoAddChannelSlot(wacnId, systemId, rfssId, siteId, castPacket.Channel.ChannelIdentifer, castPacket.Channel.ChannelNumber, P25ChannelSlot.ChannelDirections.Tx);

                //if the group is in an active interconnect call or the source is the console dispatcher then process the call as interconnect
                if (ActiveInterconnectGroupCalls.GroupInInterconnectCall(group.Uniq) || sourceSubscriber.Id == 16777213)
                {
                    //move private ptt to group ptt
                    BufferedGroupIsp gisp = Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedGroupIspBySubscriberUniq(sourceSubscriber.Uniq);
                    // A group request from the same subscriber may be waiting in the buffered
                    // ISPs. When one exists, it is replayed first with its own timestamp, site,
                    // group and emergency flag, so the request reaches the PTT tracker ahead of
                    // the grant that answers it.
                    if (gisp != null)
                    {
                        // ProcessGRP_V_REQ is called only when a buffered request exists, and it
                        // always runs before ProcessGRP_V_CH_GRANT for the same group Uniq.
                        ActiveInterconnectGroupCalls.ProcessGRP_V_REQ(group.Uniq);
                        Wacns[wacnId].Systems[systemId].Ptts.ProcessInterconnectGroupPttPacket(gisp.Dt, P25Ptts.PttPacketSource.Isp, gisp.Site.ParentRfss, gisp.Site, gisp.Subscriber, gisp.Group, null, null, null, gisp.Isp.ServiceOptions.Emergency, P25BasePtt.EquipmentTypes.Unknown);
                    }

                    // The grant is reported to the interconnect group tracker whether or not a
                    // request was buffered.
                    ActiveInterconnectGroupCalls.ProcessGRP_V_CH_GRANT(group.Uniq);
                    // The grant enters the PTT tracker as an Osp packet at the receiving rfss and
                    // site. It carries the auto-added Tx channel slot and the grant's own
                    // emergency option, so a replayed request and its grant can differ in
                    // emergency state.
                    Wacns[wacnId].Systems[systemId].Ptts.ProcessInterconnectGroupPttPacket(osCodeword.Dt, P25Ptts.PttPacketSource.Osp, rfss, site, sourceSubscriber, group,
                        null, channel, null, castPacket.ServiceOptions.Emergency, P25BasePtt.EquipmentTypes.Unknown);
                }
                else
                {
                    //move private ptt to group ptt
                    BufferedGroupIsp gisp = Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedGroupIspBySubscriberUniq(sourceSubscriber.Uniq);
                    // Same replay as the interconnect path, but through ProcessGroupPttPacket and
                    // without touching ActiveInterconnectGroupCalls.
                    if (gisp != null)
                    {
                        Wacns[wacnId].Systems[systemId].Ptts.ProcessGroupPttPacket(gisp.Dt, P25Ptts.PttPacketSource.Isp, gisp.Site.ParentRfss, gisp.Site, gisp.Subscriber, gisp.Group, null, null, null, gisp.Isp.ServiceOptions.Emergency, P25BasePtt.EquipmentTypes.Unknown);
                    }

                    // The non-interconnect grant is applied after the optional replay, in the same
                    // order as the interconnect path.
                    Wacns[wacnId].Systems[systemId].Ptts.ProcessGroupPttPacket(osCodeword.Dt, P25Ptts.PttPacketSource.Osp, rfss, site, sourceSubscriber, group,
                        null, channel, null, castPacket.ServiceOptions.Emergency, P25BasePtt.EquipmentTypes.Unknown);
                }

                // The codeword row is written only after the tracker has been updated. It stores
                // the source subscriber, group and channel slot Uniqs together with lostLink and
                // the packet.
                ExecuteNonQuery(PacketProcessor.InsertGRP_V_CH_GRANT(osCodeword.Dt, site.Uniq, sourceSubscriber.Uniq, group.Uniq, channel.Uniq, lostLink, castPacket));
                return true;
            }

            //unit to unit answer request
            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.UU_ANS_REQ)
            {
                UU_ANS_REQ castPacket = osCodeword.P25Packet as UU_ANS_REQ;
                // AutoAddSubscriber's result is null-checked by the nullable ternaries below. A
                // null subscriber becomes a database null rather than a Uniq.
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                // Only a codeword row is written for an answer request; no PTT or archive state
                // changes.
                ExecuteNonQuery(PacketProcessor.InsertUU_ANS_REQ(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, castPacket));
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.UU_V_CH_GRANT)
            {
                // A unit-to-unit grant resolves both parties and the granted Tx channel slot
                // before any tracker work.
                UU_V_CH_GRANT castPacket = osCodeword.P25Packet as UU_V_CH_GRANT;
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                P25ChannelSlot channel = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId, castPacket.Channel.ChannelIdentifer, castPacket.Channel.ChannelNumber, P25ChannelSlot.ChannelDirections.Tx);

                //move private ptt to unit to unit
                BufferedPrivateIsp pisp = Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedPrivateIspBySubscriberUniq(targetSubscriber.Uniq);
                // The buffered private request is looked up by the grant's target address, not its
                // source. It is replayed with its own subscriber and target before the grant is
                // applied.
                if (pisp != null)
                {
                    Wacns[wacnId].Systems[systemId].Ptts.ProcessUnitToUnitPttPacket(pisp.Dt, P25Ptts.PttPacketSource.Isp, pisp.Site.ParentRfss, pisp.Site, pisp.Subscriber, pisp.Target, null, null, null, P25BasePtt.EquipmentTypes.Unknown);
                }

                // The grant is applied with the target address in the initiating position and the
                // source address in the target position. The initiating subscriber is therefore
                // the same one that keyed the buffered lookup above.
                Wacns[wacnId].Systems[systemId].Ptts.ProcessUnitToUnitPttPacket(osCodeword.Dt, P25Ptts.PttPacketSource.Osp, rfss, site, targetSubscriber, sourceSubscriber,
                    null, channel, null, P25BasePtt.EquipmentTypes.Unknown);

                // lostLink is stored here as well. Unlike the group grant, the packet itself is
                // not passed to this insert.
                ExecuteNonQuery(PacketProcessor.InsertUU_V_CH_GRANT(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, channel.Uniq, lostLink));
                return true;
            }

            //tele int ans req
            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.TELE_INT_ANS_REQ)
            {
                TELE_INT_ANS_REQ castPacket = osCodeword.P25Packet as TELE_INT_ANS_REQ;
                // Only the target of a telephone interconnect answer request is resolved, and only
                // a codeword row is written.
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                ExecuteNonQuery(PacketProcessor.InsertTELE_INT_ANS_REQ(osCodeword.Dt, site.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, castPacket));
                return true;
            }

            //tele int grant
            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.TELE_INT_CH_GRANT)
            {
                TELE_INT_CH_GRANT castPacket = osCodeword.P25Packet as TELE_INT_CH_GRANT;
                // The interconnect grant carries a single address field, so one subscriber serves
                // the tracker, the buffered lookup and the insert.
                P25Subscriber subscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceOrTargetAddress);
                P25ChannelSlot channel = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId, castPacket.Channel.ChannelIdentifer, castPacket.Channel.ChannelNumber, P25ChannelSlot.ChannelDirections.Tx);
                // The private interconnect tracker is told of the grant before any PTT processing,
                // whether or not a request was buffered.
                ActiveInterconnectPrivateCalls.ProcessTELE_INT_CHAN_GRANT(subscriber.Uniq);
                BufferedInterconnectIsp isp = Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedInterconnectPrivateIspBySubscriberUniq(subscriber.Uniq);
                if (isp != null)
                {
                    // The replayed request carries the dialed number from the buffered ISP, and
                    // the grant below carries the channel slot instead. Each leaves the other's
                    // argument null.
                    Wacns[wacnId].Systems[systemId].Ptts.ProcessInterconnectPrivatePttPacket(isp.Dt, P25Ptts.PttPacketSource.Isp, isp.Site.ParentRfss, isp.Site, isp.Subscriber, null, null, isp.DialedNumber, null, null, null, P25BasePtt.EquipmentTypes.Unknown);
                }

                Wacns[wacnId].Systems[systemId].Ptts.ProcessInterconnectPrivatePttPacket(osCodeword.Dt, P25Ptts.PttPacketSource.Osp, rfss, site, subscriber, null, null,
                    null, null, channel, null, P25BasePtt.EquipmentTypes.Unknown);
                // The codeword row is written last, after both PTT updates.
                ExecuteNonQuery(PacketProcessor.InsertTELE_INT_CH_GRANT(osCodeword.Dt, site.Uniq, subscriber.Uniq, channel.Uniq, castPacket));
                return true;
            }

            //identifier update
            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.IDEN_UP)
            {
                IDEN_UP castPacket = osCodeword.P25Packet as IDEN_UP;
                // Channel identifiers are auto-added under the receiving site and keyed by the
                // packet's identifier field, so the first update for an identifier creates it.
                P25ChannelIdentifier channelIdentifier = AutoAddChannelIdentifier(wacnId, systemId, rfssId, siteId, castPacket.Identifier);

                // The codeword row is inserted before the identifier object changes.
                ExecuteNonQuery(PacketProcessor.InsertIDEN_UP(osCodeword.Dt, site.Uniq, castPacket));
                // ProcessIdenUp updates the identifier in memory. The update statements that
                // follow persist it and then every channel slot under it, so already stored slots
                // are rewritten to match the new identifier.
                channelIdentifier.ProcessIdenUp(castPacket);
                ExecuteNonQuery(DorneFen.SystemResources.Database.Update.Get(channelIdentifier));
                // Every slot is rewritten even if only some depend on the changed fields. An
                // identifier with no slots yet produces just the identifier update.
                foreach (P25ChannelSlot slot in channelIdentifier.Channels.Values)
                {
                    ExecuteNonQuery(DorneFen.SystemResources.Database.Update.Get(slot));
                }
                return true;
            }

            //identifier update vhf/uhf
            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.IDEN_UP_VU)
            {
                // VHF/UHF identifier update: same insert, in-memory update, then identifier and
                // slot rewrite sequence as IDEN_UP, through ProcessIdenUpVu.
                IDEN_UP_VU castPacket = osCodeword.P25Packet as IDEN_UP_VU;
                P25ChannelIdentifier channelIdentifier = AutoAddChannelIdentifier(wacnId, systemId, rfssId, siteId, castPacket.Identifier);

                ExecuteNonQuery(PacketProcessor.InsertIDEN_UP_VU(osCodeword.Dt, site.Uniq, castPacket));
                // This call must run before the update statements, or they would persist the old
                // values.
                channelIdentifier.ProcessIdenUpVu(castPacket);
                ExecuteNonQuery(DorneFen.SystemResources.Database.Update.Get(channelIdentifier));
                foreach (P25ChannelSlot slot in channelIdentifier.Channels.Values)
                {
                    ExecuteNonQuery(DorneFen.SystemResources.Database.Update.Get(slot));
                }
                return true;
            }

            //identifier update tdma
            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.IDEN_UP_TDMA)
            {
                // TDMA identifier update: same sequence again, through ProcessIdenUpTdma and its
                // own insert.
                IDEN_UP_TDMA castPacket = osCodeword.P25Packet as IDEN_UP_TDMA;
                P25ChannelIdentifier channelIdentifier = AutoAddChannelIdentifier(wacnId, systemId, rfssId, siteId, castPacket.Identifier);

                ExecuteNonQuery(PacketProcessor.InsertIDEN_UP_TDMA(osCodeword.Dt, site.Uniq, castPacket));
                channelIdentifier.ProcessIdenUpTdma(castPacket);
                ExecuteNonQuery(DorneFen.SystemResources.Database.Update.Get(channelIdentifier));
                // All slots under the identifier are rewritten here too.
                foreach (P25ChannelSlot slot in channelIdentifier.Channels.Values)
                {
                    ExecuteNonQuery(DorneFen.SystemResources.Database.Update.Get(slot));
                }
                return true;
            }

            //sndcp data channel grant
            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.SN_DATA_CH_GRANT)
            {
                SN_DATA_CH_GRANT castPacket = osCodeword.P25Packet as SN_DATA_CH_GRANT;
                // A data grant names a target subscriber and two channels.
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                // Tx and Rx are auto-added separately, each with its own identifier, number and
                // direction, so one grant can create two channel slots.
                P25ChannelSlot txChannel = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId, castPacket.TxChannel.ChannelIdentifer, castPacket.TxChannel.ChannelNumber, P25ChannelSlot.ChannelDirections.Tx);
                P25ChannelSlot rxChannel = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId, castPacket.RxChannel.ChannelIdentifer, castPacket.RxChannel.ChannelNumber, P25ChannelSlot.ChannelDirections.Rx);

                // Unlike the voice grants, the data PTT is fed with PttPacketSource.Ptt and with
                // the site only, no RFSS. No buffered request is replayed first.
                Wacns[wacnId].Systems[systemId].Ptts.ProcessDataPttPacket(osCodeword.Dt, P25Ptts.PttPacketSource.Ptt, site, targetSubscriber, null, txChannel, rxChannel, P25BasePtt.EquipmentTypes.Unknown);

                // Both slot Uniqs are stored with the nullable target Uniq.
                ExecuteNonQuery(PacketProcessor.InsertSN_DATA_CHN_GNT(osCodeword.Dt, site.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, txChannel.Uniq, rxChannel.Uniq, castPacket));
                return true;
            }

            //SN sndcp page request
            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.SN_DATA_PAGE_REQ)
            {
                SN_DATA_PAGE_REQ castPacket = osCodeword.P25Packet as SN_DATA_PAGE_REQ;
                // A data page request writes only a codeword row keyed by its target.
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                ExecuteNonQuery(PacketProcessor.InsertSN_DATA_PAGE_REQ(osCodeword.Dt, site.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, castPacket));
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.ACK_RSP_FNE)
            {
                //ack_rsp suid does not identify wacn-system
                ACK_RSP_FNE castPacket = osCodeword.P25Packet as ACK_RSP_FNE;
                // The system is chosen before any subscriber is added, because the subscribers are
                // keyed under it rather than under the arguments.
                P25System system = null;
                // When the packet carries its own WACN and system ids, they pick the system
                // through the indexers. Otherwise the receiving site's parent chain gives it.
                if (castPacket.ContainsWACNSystemID)
                {
                    system = Wacns[castPacket.WACN.Id].Systems[castPacket.SystemID.Id];
                }
                else
                {
                    system = Wacns[site.ParentRfss.ParentSystem.ParentWacn.WacnId].Systems[site.ParentRfss.ParentSystem.SystemId];
                }

                // Both subscribers are added under the chosen system's WacnId and SystemId. That
                // system's Uniq is stored with the row, so an acknowledgment about a roaming unit
                // is filed under its home system when the ids are present.
                P25Subscriber gainingTarget = AutoAddSubscriber(system.ParentWacn.WacnId, system.SystemId, castPacket.SourceAddress);
                P25Subscriber losingTarget = AutoAddSubscriber(system.ParentWacn.WacnId, system.SystemId, castPacket.TargetAddress);
                ExecuteNonQuery(PacketProcessor.InsertACK_RSP_FNE(osCodeword.Dt, site.Uniq, gainingTarget == null ? (int?)null : gainingTarget.Uniq, losingTarget == null ? (int?)null : losingTarget.Uniq, system.Uniq, castPacket));
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.CALL_ALRT)
            {
                // A call alert resolves both ends from the packet's own addresses.
                CALL_ALRT castPacket = osCodeword.P25Packet as CALL_ALRT;
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                // Two rows are written: the codeword row, with nulls for missing subscribers, and
                // a CallAlertEvent radio-status traffic row. The traffic row lists the target
                // before the source and uses 0, not null, for a missing source and for the group.
                ExecuteNonQuery(PacketProcessor.InsertCALL_ALRT(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, castPacket));
                //insert ARC_RSTraffic _unav
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RSTraffic(
                    site.Uniq,
                    targetSubscriber.Uniq,
                    sourceSubscriber == null ? 0 : sourceSubscriber.Uniq,
                    0,
                    osCodeword.Dt,
                    RadioStatusTrafficOpCodes.CallAlertEvent,
                    0, 0, 0
                    ));
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.DENY_RSP)
            {
                // The target is always resolved. Group and source depend on flags in the deny.
                DENY_RSP castPacket = osCodeword.P25Packet as DENY_RSP;
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                P25Group group = null;
                P25Subscriber sourceSubscriber = null;
                // Group and source are auto-added only when their flags are set. Otherwise they
                // stay null, are stored as null in the codeword row and as 0 in the traffic row,
                // and the group-affiliation mobility row is skipped.
                if (castPacket.HasGroup) group = AutoAddGroup(wacnId, systemId, castPacket.GroupAddress);
                if (castPacket.HasSourceAddress) sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                // After the codeword row, a RadioSubscriberReject traffic row carries the deny's
                // reason code as its first value field.
                ExecuteNonQuery(PacketProcessor.InsertDENY_RSP(osCodeword.Dt, site.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, group == null ? (int?)null : group.Uniq, castPacket));
                //insert ARC_RSTraffic _unav
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RSTraffic(
                    site.Uniq,
                    targetSubscriber.Uniq,
                    sourceSubscriber == null ? 0 : sourceSubscriber.Uniq,
                    group == null ? 0 : group.Uniq,
                    osCodeword.Dt,
                    RadioStatusTrafficOpCodes.RadioSubscriberReject,
                    (int)castPacket.ReasonCode,
                    0, 0
                    ));
                //insert ARC_MobilityUpdate _unav

                if (castPacket.HasGroup && castPacket.ServiceType.OpCode == 40)
                {
                    // The group-affiliation mobility row is written only when the deny names a
                    // group and its service type opcode is 40. The group Uniq fills both group
                    // positions and the reason code goes in the last field.
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_MobilityUpdate(
                        site.ParentRfss.Uniq,
                        MobilityUpdateOpCodes.GroupAffiliation,
                        targetSubscriber.Uniq,
                        castPacket.ServiceType.OpCode,
                        group.Uniq,
                        site.Uniq,
                        (int)PacketIdentifierTypes.CommandDirectFromRFSS,
                        group.Uniq,
                        0,
                        osCodeword.Dt,
                        site.ParentRfss.Uniq,
                        0,
                        (short)castPacket.ReasonCode));
                }

                //process call ended busy
                P25BasePtt invalidCall = Wacns[wacnId].Systems[systemId].Ptts.GetPttBySubscriber(targetSubscriber, false);
                // Any PTT the target still holds in the tracker is ended with the text PTT
                // Rejected. The lookup passes false, as every GetPttBySubscriber call in this
                // method does.
                if (invalidCall != null)
                {
                    // A PTT already in EndOfBusy is still ended, but its completed form is not
                    // output again. Only calls that had not yet closed produce an output here.
                    bool outputCall = true;
                    if (invalidCall.State.State == PttState.States.EndOfBusy)
                    {
                        outputCall = false;
                    }

                    // EndPttByPtt returns the completed call, which is the object output below.
                    P25BasePtt completedCall = Wacns[wacnId].Systems[systemId].Ptts.EndPttByPtt(osCodeword.Dt, invalidCall, "PTT Rejected");
                    if (outputCall)
                    {
                        OutputProcessedPacket(completedCall);
                    }
                }

                //send end of busy
                if (castPacket.ServiceType.OpCode == 0x04)
                {
                    // The service-type chain starting here raises at most one pending-call flag:
                    // 0x04 the private flag, 0x00 the group flag, 0x12 or 0x13 the data flag, and
                    // 0x0A or 0x08 one of the interconnect flags. Any other type raises none.
                    Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedPrivateIspBySubscriberUniq(targetSubscriber.Uniq);
                    // The flag is left set on PendingCallProcessing for callProcessingManager.
                    // Nothing in this method clears it.
                    callProcessingManager.PendingCallProcessing.PrivateCallsEndedBusy = true;
                }
                else if (castPacket.ServiceType.OpCode == 0x00)
                {
                    // The buffered group lookup runs only when the deny named a group, but the
                    // group flag is raised either way.
                    if (group != null)
                    {
                        Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedGroupIspBySubscriberUniq(targetSubscriber.Uniq);
                    }
                    callProcessingManager.PendingCallProcessing.GroupCallsEndedBusy = true;
                }
                else if (castPacket.ServiceType.OpCode == 0x12 || castPacket.ServiceType.OpCode == 0x13)
                {
                    // A data deny also produces a synthetic data PTT at the receiving site with a
                    // fresh random busy id. It is output twice: first as Busy with the reason
                    // code, then as EndOfBusy at the same timestamp.
                    callProcessingManager.PendingCallProcessing.DataCallsEndedBusy = true;

                    P25DataPtt call = new P25DataPtt(Tn9400Resource.GetSiteResource(site));
                    call.BusyCallId = P25BasePtt.GetRandomCallId();
                    call.Dt = osCodeword.Dt;
                    call.StartOfPttDt = osCodeword.Dt;
                    call.InitiatingSubscriber = targetSubscriber;
                    // The Busy state is replaced by a new PttState object before the second output
                    // rather than edited in place.
                    call.State = new PttState(PttState.States.Busy, "Reason Code: " + castPacket.ReasonCode);
                    OutputProcessedPacket(call);

                    call.State = new PttState(PttState.States.EndOfBusy, "Data Call End of Busy");
                    call.EndOfPttDt = osCodeword.Dt;
                    OutputProcessedPacket(call);
                }
                else if (castPacket.ServiceType.OpCode == 0x0A || castPacket.ServiceType.OpCode == 0x08)
                {
                    // The private interconnect tracker is told of the deny for the target before
                    // the flag is chosen.
                    ActiveInterconnectPrivateCalls.ProcessDENY_RSP(targetSubscriber.Uniq);
                    Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedInterconnectPrivateIspBySubscriberUniq(targetSubscriber.Uniq);

                    // 0x0A raises InterconnectCallsPstnToUnitEndedBusy and 0x08 raises
                    // InterconnectCallsUnitToPstnEndedBusy.
                    if (castPacket.ServiceType.OpCode == 0x0A)
                    {
                        callProcessingManager.PendingCallProcessing.InterconnectCallsPstnToUnitEndedBusy = true;
                    }
                    else if (castPacket.ServiceType.OpCode == 0x08)
                    {
                        callProcessingManager.PendingCallProcessing.InterconnectCallsUnitToPstnEndedBusy = true;
                    }
                    
                }

                // A deny is reported as handled whatever its service type, including types that
                // matched no flag branch.
                return true;

            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.EXT_FNCT_CMD)
            {
                EXT_FNCT_CMD castPacket = osCodeword.P25Packet as EXT_FNCT_CMD;
                // The command's target is always resolved. The extended function then names either
                // a group or a subscriber.
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                P25Group extendedFunctionGroup = null;
                P25Subscriber extendedFunctionSubscriber = null;
                // Only one of the two is resolved: a group when HasGroup is set, otherwise the
                // SourceTarget subscriber. The other stays null and is stored as null or 0.
                if (castPacket.ExtendedFunction.HasGroup)
                {
                    extendedFunctionGroup = AutoAddGroup(wacnId, systemId, castPacket.ExtendedFunction.Group);
                }
                else
                {
                    extendedFunctionSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.ExtendedFunction.SourceTarget);
                }
                // The codeword row stores the target with whichever extended-function party was
                // resolved.
                ExecuteNonQuery(PacketProcessor.InsertEXT_FNCT_CMD(osCodeword.Dt, site.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, extendedFunctionSubscriber == null ? (int?)null : extendedFunctionSubscriber.Uniq, extendedFunctionGroup == null ? (int?)null : extendedFunctionGroup.Uniq, castPacket));

                //insert ARC_MobilityUpdate _unav
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_MobilityUpdate(
                    site.ParentRfss.Uniq,
                    MobilityUpdateOpCodes.GroupDeaffililation,
                    targetSubscriber.Uniq,
                    (short)castPacket.ExtendedFunction.Operand,
                    0,
                    site.Uniq,
                    (short)PacketIdentifierTypes.CommandDirectFromRFSS,
                    extendedFunctionGroup == null ? 0 : extendedFunctionGroup.Uniq,
                    0,
                    osCodeword.Dt,
                    site.ParentRfss.Uniq,
                    0,
                    0));

                // The mobility row above is written for every operand, labeled as a group
                // deaffiliation with the operand in its service field. Only RadioInhibit and
                // RadioDetach also add an unaffiliated-group row, which uses group 0 when no group
                // was named.
                if (castPacket.ExtendedFunction.Operand == ExtendedFunctionOperandType.RadioInhibit || castPacket.ExtendedFunction.Operand == ExtendedFunctionOperandType.RadioDetach)
                {
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDUnaffActGroup(site.ParentRfss.Uniq, extendedFunctionGroup == null ? 0 : extendedFunctionGroup.Uniq, targetSubscriber.Uniq, osCodeword.Dt));
                }

                // Five operands map to a traffic opcode. Any other operand, RadioDetach included,
                // stays Unknown and writes no traffic row. For example, RadioInhibit writes the
                // unaffiliated-group row plus an Inhibit traffic row, while RadioDetach writes
                // only the unaffiliated-group row.
                RadioStatusTrafficOpCodes opcode = RadioStatusTrafficOpCodes.Unknown;
                if (castPacket.ExtendedFunction.Operand == ExtendedFunctionOperandType.RadioDetachACK) opcode = RadioStatusTrafficOpCodes.DetachACK;
                else if (castPacket.ExtendedFunction.Operand == ExtendedFunctionOperandType.RadioInhibit) opcode = RadioStatusTrafficOpCodes.Inhibit;
                else if (castPacket.ExtendedFunction.Operand == ExtendedFunctionOperandType.RadioInhibitACK) opcode = RadioStatusTrafficOpCodes.InhibitACK;
                else if (castPacket.ExtendedFunction.Operand == ExtendedFunctionOperandType.RadioUninhibit) opcode = RadioStatusTrafficOpCodes.Uninhibit;
                else if (castPacket.ExtendedFunction.Operand == ExtendedFunctionOperandType.RadioUninhibitACK) opcode = RadioStatusTrafficOpCodes.UninhibitACK;

                //insert arc_rstraffic
                if (opcode != RadioStatusTrafficOpCodes.Unknown)
                {
                    // The extended-function subscriber goes in the source position and the command
                    // target in the target position. Each is 0 when absent, and the group is
                    // always 0 here.
                    ExecuteNonQuery(
                    DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RSTraffic(
                        site.Uniq, //site uniq
                        extendedFunctionSubscriber == null ? 0 : extendedFunctionSubscriber.Uniq, //source id unit
                        targetSubscriber == null ? 0 : targetSubscriber.Uniq, //target id
                        0, //group
                        osCodeword.Dt, //timestamp
                        opcode,
                        0,
                        0,
                        0));
                }
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.GRP_AFF_RSP)
            {
                GRP_AFF_RSP castPacket = osCodeword.P25Packet as GRP_AFF_RSP;
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                // The announcement group is added first so AutoAddGroupWithAnnouncementGroup can
                // create or link the target group with it.
                P25Group announcementGroup = AutoAddAnnouncementGroup(wacnId, systemId, castPacket.AnnouncementGroupAddress);
                P25Group targetGroup = AutoAddGroupWithAnnouncementGroup(wacnId, systemId, castPacket.GroupAddress, announcementGroup);
                // Missing groups are stored as 0 in this codeword row rather than null, unlike
                // most codeword inserts in this method.
                ExecuteNonQuery(PacketProcessor.InsertGRP_AFF_RSP(osCodeword.Dt, site.Uniq, targetGroup == null ? 0 : targetGroup.Uniq, announcementGroup == null ? 0 : announcementGroup.Uniq, targetSubscriber.Uniq, castPacket));

                //when site accepted the group affiliation
                if (castPacket.GroupAffiliationValue == TrunkingSingleBlock.GroupAffiliationValueType.AFF_ACCEPT)
                {
                    //insert ARC_MobilityUpdate //reg
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_MobilityUpdate(
                        site.ParentRfss.Uniq,
                        MobilityUpdateOpCodes.GroupAffiliation,
                        targetSubscriber.Uniq,
                        0,
                        targetGroup.Uniq,
                        site.Uniq,
                        (short)PacketIdentifierTypes.CommandDirectFromRFSS,
                        targetGroup.Uniq,
                        0,
                        osCodeword.Dt,
                        site.ParentRfss.Uniq,
                        (short)castPacket.GroupAffiliationValue,
                        0));
                    //insert ARC_RIDAffilGroup
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDAffilGroup(
                        site.ParentRfss.Uniq, targetGroup.Uniq, targetSubscriber.Uniq, osCodeword.Dt));
                }
                //when site denied the group affiliation
                else
                {
                    // Any affiliation value other than AFF_ACCEPT writes an unaffiliated-group
                    // row. An accept instead writes a mobility row holding the affiliation value
                    // and an affiliated-group row, both keyed by the receiving RFSS.
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDUnaffActGroup(
                        site.ParentRfss.Uniq, targetGroup.Uniq, targetSubscriber.Uniq, osCodeword.Dt));
                }

                // Affiliation responses change no PTT state.
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.MSG_UPDT)
            {
                MSG_UPDT castPacket = osCodeword.P25Packet as MSG_UPDT;
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                // The MessageEvent traffic row carries the message value as its first value field.
                // As in the call alert branch, it lists the target before the source.
                ExecuteNonQuery(PacketProcessor.InsertMSG_UPDT(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, castPacket));
                //insert ARC_RSTraffic unaff/unav //message uses a unaffiliated and  unavailable rs traffic opcode
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RSTraffic(
                    site.Uniq,
                    targetSubscriber.Uniq,
                    sourceSubscriber == null ? 0 : sourceSubscriber.Uniq,
                    0,
                    osCodeword.Dt,
                    RadioStatusTrafficOpCodes.MessageEvent,
                    castPacket.Message.Message,
                    0, 0
                    ));
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.QUE_RSP)
            {
                QUE_RSP castPacket = osCodeword.P25Packet as QUE_RSP;
                // The packet's TargetAddress is held as sourceSubscriber and keys every
                // buffered-request and PTT lookup below. The optional TargetID becomes
                // targetSubscriber.
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                P25Group group = null;
                P25Subscriber targetSubscriber = null;
                // A group takes precedence: TargetID is read only when HasGroup is false, so a
                // response naming both stores the group and a null target.
                if (castPacket.HasGroup)
                {
                    group = AutoAddGroup(wacnId, systemId, castPacket.GroupAddress);
                }
                else if (castPacket.HasTargetID)
                {
                    targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetID);
                }
                ExecuteNonQuery(PacketProcessor.InsertQUE_RSP(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, group == null ? (int?)null : group.Uniq, castPacket));

                // The interconnect test comes first, so an interconnect response never reaches the
                // group or target branches even when it names a group. Within it, only service
                // types 10 and 8 with a busy response change any state.
                if (castPacket.IsInterconnect)
                {
                    if ((castPacket.ServiceType.OpCode == 10 || castPacket.ServiceType.OpCode == 8) && castPacket.IsBusyResponse)
                    {
                        // Buffered lookups in this method's branches reach the system through the
                        // receiving RFSS's parent chain, while the PTT lookup below uses wacnId
                        // and systemId.
                        BufferedInterconnectIsp bisp = Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.BufferedIsps.GetBufferedInterconnectPrivateIspBySubscriberUniq(sourceSubscriber.Uniq);
                        if (bisp != null)
                        {
                            Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessInterconnectPrivatePttPacket(bisp.Dt, P25Ptts.PttPacketSource.Isp, bisp.Site.ParentRfss, bisp.Site, bisp.Subscriber, null, null, bisp.DialedNumber, null, null, null, P25BasePtt.EquipmentTypes.Unknown);
                        }

                        P25BasePtt call = Wacns[wacnId].Systems[systemId].Ptts.GetPttBySubscriber(sourceSubscriber, false);
                        if (call != null)
                        {
                            // A PTT already Busy or BusyUpdate only has its state set to
                            // BusyUpdate in place, keeping its busy id and start time. Any other
                            // PTT gets a new Busy state with the reason code, a fresh random busy
                            // id and this codeword's time as its start. Either way it is output.
                            if (call.State.State == PttState.States.Busy || call.State.State == PttState.States.BusyUpdate)
                            {
                                call.State.State = PttState.States.BusyUpdate;
                            }
                            else
                            {
                                call.State = new PttState(PttState.States.Busy, "Reason Code: " + castPacket.ReasonCodeValue);
                                call.BusyCallId = P25BasePtt.GetRandomCallId();
                                call.StartOfPttDt = osCodeword.Dt;
                            }
                            OutputProcessedPacket(call);
                        }
                    }
                }
                else if (castPacket.HasGroup)
                {
                    if (castPacket.IsBusyResponse)
                    {
                        // Group busy: the same replay-then-mark-busy sequence as the interconnect
                        // branch, applied to any busy response.
                        BufferedGroupIsp bisp = Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.BufferedIsps.GetBufferedGroupIspBySubscriberUniq(sourceSubscriber.Uniq);
                        if (bisp != null)
                        {
                            Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessGroupPttPacket(bisp.Dt, P25Ptts.PttPacketSource.Isp, bisp.Site.ParentRfss, bisp.Site, bisp.Subscriber, bisp.Group, null, null, null, bisp.Isp.ServiceOptions.Emergency, P25BasePtt.EquipmentTypes.Unknown);
                        }

                        P25BasePtt call = Wacns[wacnId].Systems[systemId].Ptts.GetPttBySubscriber(sourceSubscriber, false);
                        if (call != null)
                        {
                            // Repeated busy responses for one call keep its first busy id, so
                            // consumers see one busy period updated rather than several.
                            if (call.State.State == PttState.States.Busy || call.State.State == PttState.States.BusyUpdate)
                            {
                                call.State.State = PttState.States.BusyUpdate;
                            }
                            else
                            {
                                call.State = new PttState(PttState.States.Busy, "Reason Code: " + castPacket.ReasonCodeValue);
                                call.BusyCallId = P25BasePtt.GetRandomCallId();
                                call.StartOfPttDt = osCodeword.Dt;
                            }
                            OutputProcessedPacket(call);
                        }
                    }
                }
                else if (castPacket.HasTargetID)
                {
                    if (castPacket.IsBusyResponse)
                    {
                        // Private busy: the same sequence for a buffered unit-to-unit request,
                        // replayed with its own target.
                        BufferedPrivateIsp bisp = Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.BufferedIsps.GetBufferedPrivateIspBySubscriberUniq(sourceSubscriber.Uniq);
                        if (bisp != null)
                        {
                            Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessUnitToUnitPttPacket(bisp.Dt, P25Ptts.PttPacketSource.Isp, bisp.Site.ParentRfss, bisp.Site, bisp.Subscriber, bisp.Target, null, null, null, P25BasePtt.EquipmentTypes.Unknown);
                        }

                        P25BasePtt call = Wacns[wacnId].Systems[systemId].Ptts.GetPttBySubscriber(sourceSubscriber, false);
                        if (call != null)
                        {
                            if (call.State.State == PttState.States.Busy || call.State.State == PttState.States.BusyUpdate)
                            {
                                call.State.State = PttState.States.BusyUpdate;
                            }
                            else
                            {
                                call.State = new PttState(PttState.States.Busy, "Reason Code: " + castPacket.ReasonCodeValue);
                                call.StartOfPttDt = osCodeword.Dt;
                                call.BusyCallId = P25BasePtt.GetRandomCallId();
                            }
                            OutputProcessedPacket(call);
                        }
                        else
                        {
                            #region console data
                            // When no tracked PTT exists for the subscriber, a console
                            // unit-to-unit PTT is synthesized at the receiving site. It names
                            // TargetID as its target and is output as Busy and then EndOfBusy at
                            // the same timestamp.
                            P25UnitToUnitPtt newCall = new P25UnitToUnitPtt(Tn9400Resource.GetSiteResource(site));
                            newCall.IsConsole = true;
                            newCall.TargetedSubscriber = targetSubscriber;
                            newCall.BusyCallId = P25BasePtt.GetRandomCallId();
                            newCall.Dt = osCodeword.Dt;
                            newCall.StartOfPttDt = osCodeword.Dt;
                            newCall.InitiatingSubscriber = sourceSubscriber;
                            // The console Busy text uses ReasonCode, while the tracked-call
                            // branches above use ReasonCodeValue.
                            newCall.State = new PttState(PttState.States.Busy, "Reason Code: " + castPacket.ReasonCode);
                            OutputProcessedPacket(newCall);

                            newCall.State = new PttState(PttState.States.EndOfBusy, "Console Call End of Busy");
                            newCall.EndOfPttDt = osCodeword.Dt;
                            OutputProcessedPacket(newCall);
                            #endregion
                        }
                    }
                }

                // A queue response that is neither interconnect, group nor targeted, or not a busy
                // response, writes only its codeword row.
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.STS_Q)
            {
                STS_Q castPacket = osCodeword.P25Packet as STS_Q;
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                // A status query writes only a codeword row, and the packet itself is not passed.
                ExecuteNonQuery(PacketProcessor.InsertSTS_Q(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq));
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.STS_UPDT)
            {
                STS_UPDT castPacket = osCodeword.P25Packet as STS_UPDT;
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                // The OutboundStatusEvent traffic row carries the user status and then the unit
                // status in its first two value fields.
                ExecuteNonQuery(PacketProcessor.InsertSTS_UPDT(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, castPacket));
                //create ARC_RSTraffic ustatus uav
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RSTraffic(
                    site.Uniq, //site uniq
                    targetSubscriber.Uniq, //source id unit
                    sourceSubscriber == null ? 0 : sourceSubscriber.Uniq, //target id
                    0, //group
                    osCodeword.Dt, //timestamp
                    RadioStatusTrafficOpCodes.OutboundStatusEvent,
                    castPacket.Status.User.Status,
                    castPacket.Status.Unit.Status,
                    0
                    ));
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.U_REG_CMD)
            {
                U_REG_CMD castPacket = osCodeword.P25Packet as U_REG_CMD;
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                // A registration command stores both parties, but only the target is archived
                // below.
                ExecuteNonQuery(PacketProcessor.InsertU_REG_CMD(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq));
                //insert arc_mobilityupdate
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_MobilityUpdate(
                    site.ParentRfss.Uniq,
                    MobilityUpdateOpCodes.Deregistration,
                    targetSubscriber.Uniq,
                    0,
                    0,
                    site.Uniq,
                    (short)PacketIdentifierTypes.CommandDirectFromRFSS,
                    0,
                    0,
                    osCodeword.Dt,
                    site.ParentRfss.Uniq,
                    0,
                    0));
                // The command is archived as a deregistration of the target, followed by clearing
                // its group affiliation, with group 0, and its site affiliation at the receiving
                // site.
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDUnaffActGroup(site.ParentRfss.Uniq, 0, targetSubscriber.Uniq, osCodeword.Dt));
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDUnaffActSite(site.Uniq, targetSubscriber.Uniq, osCodeword.Dt));
                return true;

            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.U_REG_RSP)
            {
                U_REG_RSP castPacket = osCodeword.P25Packet as U_REG_RSP;
                // The system is taken from the packet's own system id within wacnId. The
                // subscribers are added under that system's SystemIdHex rather than the systemId
                // argument.
                P25System wacnSystem = Wacns[wacnId].Systems[castPacket.SystemID.Id];
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, wacnSystem.SystemIdHex, castPacket.SourceAddress);
                P25Subscriber sourceId = AutoAddSubscriber(wacnId, wacnSystem.SystemIdHex, castPacket.SourceID);
                // The stored system Uniq is that of the packet's system.
                ExecuteNonQuery(PacketProcessor.InsertU_REG_RSP(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, sourceId == null ? (int?)null : sourceId.Uniq, wacnSystem.Uniq, castPacket));
                //insert arc_mobilityupdate
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_MobilityUpdate(
                    site.ParentRfss.Uniq,
                    MobilityUpdateOpCodes.UnitRegistration,
                    sourceId.Uniq,
                    0,
                    0,
                    site.Uniq,
                    (short)PacketIdentifierTypes.CommandDirectFromRFSS,
                    0,
                    0,
                    osCodeword.Dt,
                    site.ParentRfss.Uniq,
                    (short)castPacket.RegistrationValue,
                    0));
                // REG_REFUSED and REG_ACCEPT both write an affiliated-site row at the receiving
                // site. Any other value writes an unaffiliated-site row. The mobility row above
                // stores the registration value in its result field.
                if (castPacket.RegistrationValue == TrunkingSingleBlock.RegistrationValueType.REG_REFUSED || castPacket.RegistrationValue == TrunkingSingleBlock.RegistrationValueType.REG_ACCEPT)
                {
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDAffilSite(site.Uniq, sourceId.Uniq, osCodeword.Dt));
                }
                else
                {
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDUnaffActSite(site.Uniq, sourceId.Uniq, osCodeword.Dt));
                }
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.U_DE_REG_ACK)
            {
                U_DE_REG_ACK castPacket = osCodeword.P25Packet as U_DE_REG_ACK;
                // As in the registration response, the system comes from the packet's id and the
                // subscriber is keyed by its SystemIdHex.
                P25System wacnSystem = Wacns[wacnId].Systems[castPacket.SystemID.Id];
                P25Subscriber sourceId = AutoAddSubscriber(wacnId, wacnSystem.SystemIdHex, castPacket.SourceID);
                //insert arclink_urderegack
                ExecuteNonQuery(PacketProcessor.InsertU_DE_REG_ACK(osCodeword.Dt, site.Uniq, sourceId == null ? (int?)null : sourceId.Uniq, wacnSystem.Uniq));
                //insert arc_mobilityupdate
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_MobilityUpdate(
                    site.ParentRfss.Uniq,
                    MobilityUpdateOpCodes.Deregistration,
                    sourceId.Uniq,
                    0,
                    0,
                    site.Uniq,
                    (short)PacketIdentifierTypes.CommandDirectFromRFSS,
                    0,
                    0,
                    osCodeword.Dt,
                    site.ParentRfss.Uniq,
                    0,
                    0));
                // The deregistration is archived as a mobility row and an unaffiliated-site row at
                // the receiving site.
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDUnaffActSite(site.Uniq, sourceId.Uniq, osCodeword.Dt));

                // The PTT lookup uses the systemId argument. Only a PTT in Busy or BusyUpdate is
                // ended, with the text Subscriber Deregistered; a PTT in any other state is left
                // unchanged.
                P25BasePtt call = Wacns[wacnId].Systems[systemId].Ptts.GetPttBySubscriber(sourceId, false);
                if (call != null)
                {
                    if (call.State.State == PttState.States.Busy || call.State.State == PttState.States.BusyUpdate)
                    {
                        P25BasePtt completedCall = Wacns[wacnId].Systems[systemId].Ptts.EndPttByPtt(osCodeword.Dt, call, "Subscriber Deregistered");
                        if (completedCall != null)
                        {
                            OutputProcessedPacket(completedCall);
                        }

                        // The flag raised depends on the ended PTT's type. A Group PTT raises the
                        // group flag and a UnitToUnit PTT the private flag; other types end
                        // without one.
                        if (call.PttType == PttTypes.Group)
                        {
                            callProcessingManager.PendingCallProcessing.GroupCallsEndedBusyByDeregistration = true;
                        }
                        else if (call.PttType == PttTypes.UnitToUnit)
                        {
                            callProcessingManager.PendingCallProcessing.PrivateCallsEndedBusyByDeregistration = true;
                        }
                    }
                }
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.LOC_REG_RSP)
            {
                LOC_REG_RSP castPacket = osCodeword.P25Packet as LOC_REG_RSP;
                // The location site comes from the packet's RFSS and site ids within the receiving
                // system, so it may differ from the site that carried the codeword. It, not site,
                // keys the codeword row, the traffic row and the site affiliation rows.
                P25Site locationSite = Wacns[wacnId].Systems[systemId].Rfsss[(byte)castPacket.RFSubSystemID].Sites[castPacket.SiteID];
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                P25Group group = AutoAddGroup(wacnId, systemId, castPacket.GroupAddress);
                // This codeword insert takes no receiving-site Uniq, only the location site's.
                ExecuteNonQuery(PacketProcessor.InsertLOC_REG_RSP(osCodeword.Dt, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, group == null ? (int?)null : group.Uniq, locationSite.Uniq, castPacket));
                //insert arc_mobilityupdate
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_MobilityUpdate(
                    site.ParentRfss.Uniq,
                    MobilityUpdateOpCodes.UnitRegistration,
                    targetSubscriber.Uniq,
                    0,
                    group.Uniq,
                    locationSite.Uniq,
                    (short)PacketIdentifierTypes.CommandDirectFromRFSS,
                    group.Uniq,
                    0,
                    osCodeword.Dt,
                    locationSite.ParentRfss.Uniq,
                    0,
                    0));

                // The affiliated-group row is written for every registration value and is keyed by
                // the receiving RFSS. The mobility row above puts the receiving RFSS in its first
                // field and the location RFSS in a later one.
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDAffilGroup(site.ParentRfss.Uniq, group.Uniq, targetSubscriber.Uniq, osCodeword.Dt));
                // REG_REFUSED and REG_ACCEPT write an affiliated-site row at the location site,
                // and any other value an unaffiliated-site row.
                if (castPacket.RegistrationValue == TrunkingSingleBlock.RegistrationValueType.REG_REFUSED || castPacket.RegistrationValue == TrunkingSingleBlock.RegistrationValueType.REG_ACCEPT)
                {
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDAffilSite(locationSite.Uniq, targetSubscriber.Uniq, osCodeword.Dt));
                }
                else
                {
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RIDUnaffActSite(locationSite.Uniq, targetSubscriber.Uniq, osCodeword.Dt));
                }
                //insert denied
                if (castPacket.RegistrationValue != TrunkingSingleBlock.RegistrationValueType.REG_ACCEPT)
                {
                    // Every value other than REG_ACCEPT also writes a reject traffic row. For
                    // example, REG_REFUSED yields an affiliated-site row and a reject row, while
                    // REG_ACCEPT yields only the affiliated-site row.
                    ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RSTraffic(
                    locationSite.Uniq, //site uniq
                    targetSubscriber.Uniq, //source id unit
                    0,
                    group == null ? 0 : group.Uniq, //group
                    osCodeword.Dt, //timestamp
                    RadioStatusTrafficOpCodes.RadioSubscriberReject,
                    0,
                    0,
                    0
                    ));
                }
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.RAD_MON_CMD)
            {
                RAD_MON_CMD castPacket = osCodeword.P25Packet as RAD_MON_CMD;
                // A radio monitor command resolves both parties and writes two rows.
                P25Subscriber sourceSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.SourceAddress);
                P25Subscriber targetSubscriber = AutoAddSubscriber(wacnId, systemId, castPacket.TargetAddress);
                ExecuteNonQuery(PacketProcessor.InsertRAD_MON_CMD(osCodeword.Dt, site.Uniq, sourceSubscriber == null ? (int?)null : sourceSubscriber.Uniq, targetSubscriber == null ? (int?)null : targetSubscriber.Uniq, castPacket));
                // The RemoteTraceCommandGrant traffic row lists the target before the source, with
                // 0 for a missing source.
                ExecuteNonQuery(DorneFen.Packets.Archiving.GET.PacketProccessor.InsertARC_RSTraffic(
                site.Uniq, //site uniq
                targetSubscriber.Uniq, //source id unit
                sourceSubscriber == null ? 0 : sourceSubscriber.Uniq, //target id
                0, //group
                osCodeword.Dt, //timestamp
                RadioStatusTrafficOpCodes.RemoteTraceCommandGrant,
                0,
                0,
                0
                ));
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.NET_STS_BCST)
            {
                NET_STS_BCST castPacket = osCodeword.P25Packet as NET_STS_BCST;
                // The system comes from the WACN and system ids carried in the broadcast, not from
                // the arguments. The channel slot is still auto-added under the receiving site.
                P25System systemObj = Wacns[castPacket.WACN.Id].Systems[castPacket.SystemID.Id];
                P25ChannelSlot channel = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId, castPacket.Channel.ChannelIdentifer, castPacket.Channel.ChannelNumber, P25ChannelSlot.ChannelDirections.Tx);
                ExecuteNonQuery(PacketProcessor.InsertNET_STS_BCST(osCodeword.Dt, site.Uniq, systemObj.Uniq, channel.Uniq, castPacket));

                // A P25SystemStatus is built from the packet, the channel slot and the receiving
                // site's resource, then output for downstream consumers.
                P25SystemStatus systemStatus = new P25SystemStatus(castPacket, channel, Tn9400Resource.GetSiteResource(site));
                OutputProcessedPacket(systemStatus);
                return true;
            }

            if (osCodeword.P25Packet.OpCode == OutboundTrunkingSingleBlockOpcode.RFSS_STS_BCST)
            {
                RFSS_STS_BCST castPacket = osCodeword.P25Packet as RFSS_STS_BCST;
                // The RFSS is found by the broadcast's own system id and RFSS id within wacnId.
                // Its Uniq is stored with the row alongside the receiving site's.
                P25Rfss rfssStatus = Wacns[wacnId].Systems[castPacket.SystemID.Id].Rfsss[(byte)castPacket.RFSubSystemID];
                P25ChannelSlot channel = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId, castPacket.Channel.ChannelIdentifer, castPacket.Channel.ChannelNumber, P25ChannelSlot.ChannelDirections.Tx);
                ExecuteNonQuery(PacketProcessor.InsertRFSS_STS_BCST(osCodeword.Dt, site.Uniq, rfssStatus.Uniq, channel.Uniq, castPacket));

                // A P25CurrentControlChannel is built and output the same way as the system status
                // above.
                P25CurrentControlChannel currentControlChannel = new P25CurrentControlChannel(castPacket, channel, Tn9400Resource.GetSiteResource(site));
                OutputProcessedPacket(currentControlChannel);
                return true;
            }

            // Reached only for opcodes that no branch handles. The packet has already been output
            // and passed to the link recovery monitor, but nothing is written to the database.
            return false;
        }

        }
}
