/*
 * Archives each inbound single-block trunking codeword to SQL by testing its opcode against a
 * series of checks, where each matching branch resolves the subscribers and groups it names
 * through AutoAddSubscriber and AutoAddGroup, writes one or two rows through ExecuteNonQuery, and
 * returns true. Voice and interconnect requests are also stored as buffered ISPs on the system's
 * Ptts, where the outbound grant handler looks them up by subscriber and replays them before the
 * grant. Interconnect requests and cancels also update ActiveInterconnectPrivateCalls. Status,
 * message, emergency and monitoring requests add a radio-status traffic row, and registrations add
 * a mobility-update row. The method returns false when there is no packet or no branch matches.
 */
using DorneFen.Packets.Archiving.GET;
using DorneFen.Packets.Archiving.GET.Enums;
using DorneFen.Packets.Archiving.P25;
using DorneFen.Packets.RENVIREX.Codeword;
using DorneFen.SystemResources;
using DALMEZA.TrunkingSingleBlock;
using DALMEZA.TrunkingSingleBlock.Inbound;
using DrasaRex.Module.ToSQL;

namespace DorneFen
{
    /// <summary>
    /// Archives P25 data to SQL
    /// </summary>
    public partial class Dip2SqlModule : ToSQLModule
    {
        /// <summary>
        /// Processes the get inbound single block codeword.
        /// </summary>
        /// <param name="wacnId">The wacn id.</param>
        /// <param name="systemId">The system id.</param>
        /// <param name="rfssId">The RFSS id.</param>
        /// <param name="siteId">The site id.</param>
        /// <param name="isCodeword">The is codeword.</param>
        /// <returns></returns>
        public bool ProcessGetInboundSingleBlockCodeword(
            string wacnId,
            string systemId,
            int rfssId,
            int siteId,
            GetInboundSingleBlockCodeword isCodeword)
        {
            // A codeword without a decoded packet is rejected before anything is output or handed
            // to link recovery, so the caller sees false and nothing is written.
            if (isCodeword.P25Packet == null)
                return false;

            // Output and link-recovery monitoring run for every decoded packet before the opcode
            // is examined, so they also happen for opcodes that end in the final return false.
            OutputProcessedPacket(isCodeword);

            LinkRecoveryMon.ProcessPacket(isCodeword);

            // The site is looked up from the caller's WACN, system, RFSS and site ids, and its
            // Uniq is the site key for every insert below, including branches that resolve the
            // subscriber against a different system.
            P25Rfss rf = Wacns[wacnId].Systems[systemId].Rfsss[rfssId];
            P25Site st = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId];

            #region GRP_V_REQ - Group Voice Service Request
            // Group voice request: the ISP is buffered with its timestamp, site, subscriber and
            // group so that a later GRP_V_CH_GRANT for the same subscriber can replay it into the
            // PTT tracker ahead of the grant.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.GRP_V_REQ)
            {
                var codeword = isCodeword.P25Packet as GRP_V_REQ;
                P25Group gr = AutoAddGroup(wacnId, systemId, codeword.GroupAddress);
                P25Subscriber sub = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);

                // Buffer the ISP
                Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.UpsertBufferedGroupIsp(
                    new BufferedGroupIsp(isCodeword.Dt, st, sub, gr, codeword)
                    );
                // The group and subscriber keys are passed directly here, unlike other branches
                // that pass null when a lookup returned nothing.
                ExecuteNonQuery(
                    PacketProcessor.InsertGRP_V_REQ(isCodeword.Dt, st.Uniq, sub.Uniq, gr.Uniq, codeword)
                    );
                return true;
            }

            #endregion

            #region UU_V_REQ - Unit-to-Unit Voice Service Request
            // Unit-to-unit voice request: both ends are auto-added and the request is buffered as
            // a private ISP before the row is written.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.UU_V_REQ)
            {
                var codeword = isCodeword.P25Packet as UU_V_REQ;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);
                P25Subscriber dest = AutoAddSubscriber(wacnId, systemId, codeword.TargetAddress);

                Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.UpsertBufferedPrivateIsp(
                    new BufferedPrivateIsp(isCodeword.Dt, st, src, dest, codeword)
                    );

                // Each missing subscriber becomes a null key instead of stopping the insert; for
                // example, a request with no known target still records the source and site.
                ExecuteNonQuery(
                    PacketProcessor.InsertUU_V_REQ(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq,
                        (dest == null) ? (int?) null : dest.Uniq, codeword)
                    );

                return true;
            }

            #endregion

            #region TELE_INT_PSTN_REQ - Telephone Interconnect - Private - PSTN Word-Type Portion
            // Interconnect request from a unit: the subscriber is marked in
            // ActiveInterconnectPrivateCalls and buffered as an interconnect ISP, so that a later
            // TELE_INT_CH_GRANT can replay it.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.TELE_INT_PSTN_REQ)
            {
                var codeword = isCodeword.P25Packet as TELE_INT_PSTN_REQ;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);

                // The active-call tracker is updated before the ISP is buffered and before the row
                // is written.
                ActiveInterconnectPrivateCalls.ProcessTELE_INT_PSTN_REQ(src.Uniq);

                Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.UpsertBufferedInterconnectPrivateIsp(
                    new BufferedInterconnectIsp(isCodeword.Dt, st, src)
                    );

                ExecuteNonQuery(
                    PacketProcessor.InsertTELE_INT_PSTN_REQ(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq, codeword)
                    );

                return true;
            }
            #endregion

            #region TELE_INT_ANS_RSP - Telephone Interconnect - Private - Answer Response
            // Answer response to an interconnect call: only an answer of Proceed updates the
            // active-call tracker and buffers an ISP; any other answer is still archived below.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.TELE_INT_ANS_RSP)
            {
                var codeword = isCodeword.P25Packet as TELE_INT_ANS_RSP;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);

                if (codeword.AnswerResponse == DALMEZA.TrunkingSingleBlock.TrunkingSingleBlock.AnswerResponseType.Proceed)
                {
                    ActiveInterconnectPrivateCalls.ProcessTELE_INT_ANS_RSP(src.Uniq);

                    Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.UpsertBufferedInterconnectPrivateIsp(
                        new BufferedInterconnectIsp(isCodeword.Dt, st, src)
                        );
                }

                // The row is written whatever the answer type, so refused answers are kept
                // alongside accepted ones.
                ExecuteNonQuery(
                    PacketProcessor.InsertTELE_INT_ANS_RSP(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq, codeword)
                    );
                return true;
            }
            #endregion

            #region SN_DATA_CHN_REQ - Short Data Message Channel Request
            // Short data channel request: archived only, with no buffering or call tracking.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.SN_DATA_CHN_REQ)
            {
                var codeword = isCodeword.P25Packet as SN_DATA_CHN_REQ;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertSN_DATA_CHN_REQ(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq, codeword)
                    );

                return true;
            }
            #endregion

            #region SN_DATA_PAGE_RES - Short Data Message Paging Response
            // Short data paging response: archived only, keyed by site and source subscriber.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.SN_DATA_PAGE_RES)
            {
                var codeword = isCodeword.P25Packet as SN_DATA_PAGE_RES;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertSN_DATA_PAGE_RES(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq, codeword)
                    );

                return true;
            }
            #endregion

            #region ACK_RSP_U - Acknowledgement Response - Unit to Unit
            // Unit-to-unit acknowledgement: source and target are auto-added and stored as
            // nullable keys in a single row.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.ACK_RSP_U)
            {
                var codeword = isCodeword.P25Packet as ACK_RSP_U;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);
                P25Subscriber dst = AutoAddSubscriber(wacnId, systemId, codeword.TargetAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertACK_RSP_U(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq,
                        (dst == null) ? (int?) null : dst.Uniq,
                        codeword)
                    );

                return true;
            }
            #endregion

            #region CALL_ALRT_REQ - Call Alert Request
            // Call alert request: source and target are auto-added and recorded in a single row,
            // with no buffering.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.CALL_ALRT_REQ)
            {
                var codeword = isCodeword.P25Packet as CALL_ALRT_REQ;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);
                P25Subscriber dest = AutoAddSubscriber(wacnId, systemId, codeword.TargetAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertCALL_ALRT_REQ(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq,
                        (dest == null) ? (int?) null : dest.Uniq,
                        codeword)
                    );

                return true;
            }
            #endregion

            #region CAN_SRV_REQ - Cancel Service Request
            // Cancel service request: records which service was cancelled, then ends every PTT the
            // subscriber currently holds.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.CAN_SRV_REQ)
            {
                var codeword = isCodeword.P25Packet as CAN_SRV_REQ;
                P25Subscriber sub = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);

                // The interconnect private-call tracker is told about the cancel before the row is
                // written or any PTT is ended.
                ActiveInterconnectPrivateCalls.ProcessCAN_SRV_REQ(sub.Uniq);

                // IsGroupService selects the kind of target: a group is resolved and passed in the
                // group slot with the target-subscriber slot null, otherwise a target subscriber
                // is resolved and the group slot is null.
                if (codeword.IsGroupService)
                {
                    P25Group gr = AutoAddGroup(wacnId, systemId, codeword.GroupAddress);
                    ExecuteNonQuery(
                        PacketProcessor.InsertCAN_SRV_REQ(isCodeword.Dt, st.Uniq,
                            (sub == null) ? (int?) null : sub.Uniq, null,
                            (gr == null) ? (int?) null : gr.Uniq, codeword)
                        );
                }
                else
                {
                    P25Subscriber dest = AutoAddSubscriber(wacnId, systemId, codeword.TargetAddress);
                    ExecuteNonQuery(
                        PacketProcessor.InsertCAN_SRV_REQ(isCodeword.Dt, st.Uniq,
                            (sub == null) ? (int?) null : sub.Uniq,
                            (dest == null) ? (int?) null : dest.Uniq,
                            null, codeword)
                        );
                }

                // This runs after either insert, so PTTs are ended for group and unit-to-unit
                // cancels alike.
                Wacns[wacnId].Systems[systemId].Ptts.EndPttBySubscriber(
                    isCodeword.Dt, sub, "Service Cancelled",
                    true); // The user's service has been cancelled, all current PTTs are terminated

                return true;
            }
            #endregion

            #region EMRG_ALRM_REQ - Emergency Alarm Request
            // Emergency alarm request: writes an emergency alarm row and also an
            // emergency-indication row in the radio-status traffic table.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.EMRG_ALRM_REQ)
            {
                var codeword = isCodeword.P25Packet as EMRG_ALRM_REQ;

                P25Group gr = AutoAddGroup(wacnId, systemId, codeword.GroupAddress);
                P25Subscriber sub = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);

                // This table takes nullable keys, so a missing group or subscriber is stored as
                // null.
                ExecuteNonQuery(
                    PacketProcessor.InsertEMRG_ALRM_REQ(isCodeword.Dt, st.Uniq,
                        (sub != null) ? sub.Uniq : (int?) null, (gr != null) ? gr.Uniq : (int?) null)
                    );

                // The traffic row takes plain integers, so a missing group becomes 0 here; for
                // example, an alarm with no group gives null in the alarm row and 0 in this one.
                ExecuteNonQuery(
                    PacketProccessor.InsertARC_RSTraffic(
                        st.Uniq,
                        sub.Uniq,
                        0,
                        (gr == null) ? 0 : gr.Uniq,
                        isCodeword.Dt,
                        RadioStatusTrafficOpCodes.EmergencyIndication,
                        0, 0, 0)
                    );

                return true;
            }
            #endregion

            #region EXT_FNCT_RSP - Extended Function Response
            // Extended function response: the affected party is either a group or a subscriber,
            // depending on flags in the extended function.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.EXT_FNCT_RSP)
            {
                var codeword = isCodeword.P25Packet as EXT_FNCT_RSP;
                P25Subscriber sub = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);

                P25Group gr = null;
                P25Subscriber targetSub = null;

                // HasGroup is checked first, so when both flags are set only the group is
                // resolved; when neither is set, both stay null and only the source is recorded.
                if (codeword.ExtendedFunction.HasGroup)
                    gr = AutoAddGroup(wacnId, systemId, codeword.ExtendedFunction.Group);
                else if (codeword.ExtendedFunction.HasSubscriber)
                    targetSub = AutoAddSubscriber(wacnId, systemId, codeword.ExtendedFunction.SourceTarget);

                ExecuteNonQuery(
                    PacketProcessor.InsertEXT_FNCT_RSP(isCodeword.Dt, st.Uniq,
                        (sub == null) ? (int?) null : sub.Uniq,
                        (targetSub == null) ? (int?) null : targetSub.Uniq,
                        (gr == null) ? (int?) null : gr.Uniq, codeword)
                    );

                return true;
            }
            #endregion

            #region GRP_AFF_REQ
            // Group affiliation request: the system is taken from the system id carried in the
            // codeword, not from the caller's systemId, and its Uniq is stored with the row.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.GRP_AFF_REQ)
            {
                var codeword = isCodeword.P25Packet as GRP_AFF_REQ;
                P25System sys = Wacns[wacnId].Systems[codeword.SystemID.Id];

                // The subscriber and group are attached to the system named in the request, while
                // the site key still comes from the caller's site.
                P25Subscriber sub = AutoAddSubscriber(sys.ParentWacn.WacnId, sys.SystemId, codeword.SourceAddress);
                P25Group gr = AutoAddGroup(sys.ParentWacn.WacnIdHex, sys.SystemIdHex, codeword.GroupAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertGRP_AFF_REQ(isCodeword.Dt, st.Uniq,
                        (sub == null) ? (int?) null : sub.Uniq,
                        (gr == null) ? (int?) null : gr.Uniq,
                        sys.Uniq, codeword)
                    );
                return true;
            }
            #endregion

            #region MSG_UPDT_REQ
            // Message update request: archives the message and also writes a message-event row in
            // the radio-status traffic table.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.MSG_UPDT_REQ)
            {
                var codeword = isCodeword.P25Packet as MSG_UPDT_REQ;

                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);
                P25Subscriber dest = AutoAddSubscriber(wacnId, systemId, codeword.TargetAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertMSG_UPDT_REQ(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq,
                        (dest == null) ? (int?) null : dest.Uniq, codeword)
                    );

                // In this traffic row the source comes before the target, with 0 standing for a
                // missing source, and the message value goes in the first of the three trailing
                // numeric slots.
                ExecuteNonQuery(
                    PacketProccessor.InsertARC_RSTraffic(
                        st.Uniq,
                        (src == null) ? 0 : src.Uniq,
                        dest.Uniq,
                        0,
                        isCodeword.Dt,
                        RadioStatusTrafficOpCodes.MessageEvent,
                        codeword.Message.Message, 0, 0));
                return true;
            }
            #endregion

            #region STS_Q_REQ
            // Status query request: source and target are archived in one row, and this insert
            // does not take the codeword.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.STS_Q_REQ)
            {
                var codeword = isCodeword.P25Packet as STS_Q_REQ;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);
                P25Subscriber dest = AutoAddSubscriber(wacnId, systemId, codeword.TargetAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertSTS_Q_REQ(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq,
                        (dest == null) ? (int?) null : dest.Uniq)
                    );
                return true;
            }
            #endregion

            #region STS_Q_RSP
            // Status query response: archives the response and writes a status-event traffic row
            // carrying the user and unit status values.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.STS_Q_RSP)
            {
                var codeword = isCodeword.P25Packet as STS_Q_RSP;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);
                P25Subscriber dest = AutoAddSubscriber(wacnId, systemId, codeword.TargetAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertSTS_Q_RSP(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq,
                        (dest == null) ? (int?) null : dest.Uniq, codeword)
                    );

                // Here the target is passed before the source, the reverse of the message-event
                // row, and the user and unit statuses fill the first two trailing slots.
                ExecuteNonQuery(
                    PacketProccessor.InsertARC_RSTraffic(
                        st.Uniq,
                        dest.Uniq,
                        (src == null) ? 0 : src.Uniq,
                        0,
                        isCodeword.Dt,
                        RadioStatusTrafficOpCodes.StatusEvent,
                        codeword.Status.User.Status,
                        codeword.Status.Unit.Status,
                        0));
                return true;
            }
            #endregion

            #region STS_UPDT_REQ
            // Status update request: archives the update and writes an inbound status-event
            // traffic row.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.STS_UPDT_REQ)
            {
                var codeword = isCodeword.P25Packet as STS_UPDT_REQ;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);
                P25Subscriber dest = AutoAddSubscriber(wacnId, systemId, codeword.TargetAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertSTS_UPDT_REQ(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq,
                        (dest == null) ? (int?) null : dest.Uniq, codeword)
                    );

                // Target comes before source as in the status response, but the statuses are
                // shifted one slot right: 0, then user status, then unit status.
                ExecuteNonQuery(
                    PacketProccessor.InsertARC_RSTraffic(
                        st.Uniq,
                        dest.Uniq,
                        (src == null) ? 0 : src.Uniq,
                        0,
                        isCodeword.Dt,
                        RadioStatusTrafficOpCodes.InboundStatusEvent,
                        0,
                        codeword.Status.User.Status,
                        codeword.Status.Unit.Status));
                return true;
            }
            #endregion

            #region U_REG_REQ
            // Unit registration request: the system comes from the codeword's system id, as in
            // group affiliation, and a mobility-update row is written in addition to the
            // registration row.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.U_REG_REQ)
            {
                var codeword = isCodeword.P25Packet as U_REG_REQ;
                P25System sys = Wacns[wacnId].Systems[codeword.SystemID.Id];
                P25Subscriber sub = AutoAddSubscriber(sys.ParentWacn.WacnId, sys.SystemId, codeword.SourceAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertU_REG_REQ(isCodeword.Dt, st.Uniq,
                        (sub == null) ? (int?) null : sub.Uniq, sys.Uniq,
                        codeword)
                    );

                // The mobility-update row takes the site's parent RFSS Uniq in two positions, with
                // the site Uniq between them; the other numeric arguments are the fixed values
                // shown.
                ExecuteNonQuery(
                    PacketProccessor.InsertARC_MobilityUpdate(st.ParentRfss.Uniq,
                        MobilityUpdateOpCodes.RequestforRegistration,
                        sub.Uniq,
                        0,
                        0, st.Uniq,
                        6, 0, 0, isCodeword.Dt, st.ParentRfss.Uniq, 0, 0
                        ));

                return true;
            }

            #endregion

            #region U_DE_REG_REQ
            // Unit deregistration request: same shape as registration, but the mobility-update row
            // uses the Deregistration opcode.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.U_DE_REG_REQ)
            {
                var codeword = isCodeword.P25Packet as U_DE_REG_REQ;
                P25System sys = Wacns[wacnId].Systems[codeword.SystemID.Id];
                P25Subscriber sub = AutoAddSubscriber(sys.ParentWacn.WacnId, sys.SystemId, codeword.SourceAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertU_DE_REG_REQ(isCodeword.Dt, st.Uniq,
                        (sub == null) ? (int?) null : sub.Uniq, sys.Uniq)
                    );

                // The fixed arguments match the registration branch; only the mobility-update
                // opcode differs.
                ExecuteNonQuery(
                    PacketProccessor.InsertARC_MobilityUpdate(st.ParentRfss.Uniq,
                        MobilityUpdateOpCodes.Deregistration,
                        sub.Uniq,
                        0,
                        0, st.Uniq,
                        6, 0, 0, isCodeword.Dt, st.ParentRfss.Uniq, 0, 0
                        ));

                return true;
            }
            #endregion

            #region LOC_REG_REQ
            // Location registration request: the subscriber and group are resolved against the
            // caller's system and written in a single row.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.LOC_REG_REQ)
            {
                var codeword = isCodeword.P25Packet as LOC_REG_REQ;
                P25Subscriber sub = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);
                P25Group gr = AutoAddGroup(wacnId, systemId, codeword.GroupAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertLOC_REG_REQ(isCodeword.Dt, st.Uniq,
                        (sub == null) ? (int?) null : sub.Uniq,
                        (gr == null) ? (int?) null : gr.Uniq, codeword)
                    );

                return true;
            }
            #endregion

            #region RAD_MON_REQ
            // Radio monitor request: archives the request and writes a remote-trace-command-ack
            // traffic row.
            if (isCodeword.P25Packet.OpCode == InboundTrunkingSingleBlockOpcode.RAD_MON_REQ)
            {
                var codeword = isCodeword.P25Packet as RAD_MON_REQ;
                P25Subscriber src = AutoAddSubscriber(wacnId, systemId, codeword.SourceAddress);
                P25Subscriber dest = AutoAddSubscriber(wacnId, systemId, codeword.TargetAddress);

                ExecuteNonQuery(
                    PacketProcessor.InsertRAD_MON_REQ(isCodeword.Dt, st.Uniq,
                        (src == null) ? (int?) null : src.Uniq,
                        (dest == null) ? (int?) null : dest.Uniq, codeword)
                    );

                // Target is passed before source, with 0 for a missing source, and all trailing
                // numeric slots are 0.
                ExecuteNonQuery(
                    PacketProccessor.InsertARC_RSTraffic(
                        st.Uniq,
                        dest.Uniq,
                        (src == null) ? 0 : src.Uniq,
                        0,
                        isCodeword.Dt,
                        RadioStatusTrafficOpCodes.RemoteTraceCommandAck,
                        0, 0, 0)
                    );

                return true;
            }
            #endregion

            // Any opcode not matched above reaches this point after output and link-recovery
            // processing, and nothing is written to SQL.
            return false;
        }
    }
}
