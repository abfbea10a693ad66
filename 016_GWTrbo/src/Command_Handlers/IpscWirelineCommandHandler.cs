/*
 * Sends a dispatcher's radio command (extended function, call alert, radio monitor) over the
 * wireline interface of an IP Site Connect system: a WL_VC_CHNL_CTRL_REQUEST carrying the CSBK's
 * arguments goes to each slot of each enabled repeater whose wireline service is on. Written
 * from its callers (IP_Conn selects it; only the interface was in the code). Capacity
 * Plus and Linked Capacity Plus send on the rest channel instead (the two subclasses).
 */

namespace GW_Trbo.Command_Handlers
{
    public class IpscWirelineCommandHandler : ITrboCommandHandler
    {
        protected PeerIDField GenesisPeer;
        protected PeerManager PeerManager;
        protected string WacnId;
        protected string SystemIdHex;
        protected byte PreambleDuration = IP_Conn.IPSC_PREAMBLE_BLOCKS_TO_FOLLOW;

        public IpscWirelineCommandHandler(PeerIDField genesisPeer, PeerManager peerManager, string wacnId, string systemIdHex)
        {
            GenesisPeer = genesisPeer;
            PeerManager = peerManager;
            WacnId = wacnId;
            SystemIdHex = systemIdHex;
        }

        public bool Send(CSBKHeader.CSBKHeaderOpcodes csbkOpcode, ExtendedFunction.Operations extFuncOp,
            RCM_CALL_TRANSMISSION_STATUS.CallTypes callType, uint sourceID, uint targetID,
            ref ISWPacketQueueObject.Statuses commandStatus)
        {
            byte[] csbkArguments = GetCsbkArguments(csbkOpcode, extFuncOp, sourceID, targetID);
            if (csbkArguments == null)
            {
                commandStatus = ISWPacketQueueObject.Statuses.INVALID_ISW;
                return false;
            }
            lock (PeerManager.PeerListLock)
            {
                return SendRequests(callType, sourceID, targetID, csbkArguments, ref commandStatus);
            }
        }

        /// <summary>The 8 argument bytes of the CSBK (what follows its opcode and manufacturer id).</summary>
        public static byte[] GetCsbkArguments(CSBKHeader.CSBKHeaderOpcodes csbkOpcode, ExtendedFunction.Operations extFuncOp, uint sourceID, uint targetID)
        {
            switch (csbkOpcode)
            {
                case CSBKHeader.CSBKHeaderOpcodes.ExtFnctCmd:
                    return new CSBK_ExtFncCmdArguments(new ExtendedFunction(0, extFuncOp, sourceID), targetID).Bytes;
                case CSBKHeader.CSBKHeaderOpcodes.CallAlertReq:
                    return new CSBK_CallAlertReqArguments(targetID, sourceID).Bytes;
                case CSBKHeader.CSBKHeaderOpcodes.RadMonCom:
                    return new CSBK_RadMonCmdArguments(3, sourceID, targetID).Bytes; // 3: the default Peer.SendCSBK uses
                default:
                    return null;
            }
        }

        /// <summary>IP Site Connect: every slot with wireline service of every enabled repeater.</summary>
        protected virtual bool SendRequests(RCM_CALL_TRANSMISSION_STATUS.CallTypes callType, uint sourceID, uint targetID, byte[] csbkArguments, ref ISWPacketQueueObject.Statuses commandStatus)
        {
            bool sent = false;
            foreach (Peer peer in PeerManager.Peers.Values)
            {
                if (!peer.IsEnabledRepeater())
                {
                    continue;
                }
                if (peer.ModeAndServices.WirelineServiceEnabledSlot1)
                {
                    SendRequest(peer, WL_CHNL_STATUS.SlotNumbers.Slot1, callType, sourceID, targetID, csbkArguments);
                    sent = true;
                }
                if (peer.ModeAndServices.WirelineServiceEnabledSlot2)
                {
                    SendRequest(peer, WL_CHNL_STATUS.SlotNumbers.Slot2, callType, sourceID, targetID, csbkArguments);
                    sent = true;
                }
            }
            if (!sent)
            {
                commandStatus = ISWPacketQueueObject.Statuses.INVALID_GATEWAY;
            }
            return sent;
        }

        /// <summary>Whether the repeater can take a request on the rest channel (Capacity Plus, Linked Capacity Plus).</summary>
        protected static bool IsRestChannelGateway(Peer peer)
        {
            return peer.IsEnabledRepeater() && !peer.IsDataRevert() && !peer.IsSatellite
                && (peer.ModeAndServices.WirelineServiceEnabledSlot1 || peer.ModeAndServices.WirelineServiceEnabledSlot2);
        }

        /// <summary>Whether the last channel status of the site tells of a rest channel that cannot take a call.</summary>
        protected bool RestChannelIsBusy(int site)
        {
            WL_CHNL_STATUS.ChannelStatuses status = PeerManager.WirelineRestChannelStatus[site];
            return status == WL_CHNL_STATUS.ChannelStatuses.BusyRestChannel || status == WL_CHNL_STATUS.ChannelStatuses.RestChannelIsBlocked;
        }

        protected void SendRequest(Peer peer, WL_CHNL_STATUS.SlotNumbers slot, RCM_CALL_TRANSMISSION_STATUS.CallTypes callType, uint sourceID, uint targetID, byte[] csbkArguments)
        {
            peer.WirelineCallId++;
            WL_VC_CHNL_CTRL_REQUEST request = new WL_VC_CHNL_CTRL_REQUEST(GenesisPeer.SiteAndPeerID, slot, peer.WirelineCallId, callType,
                sourceID, targetID, WL_VC_CHNL_CTRL_REQUEST.AccessCriteriaOptions.Polite,
                new CallAttributes(false, false, CallAttributes.PrivacyTypes.Clear, false), PreambleDuration, csbkArguments,
                peer.CurrentWirelineProtocolVersion, peer.OldestWirelineProtocolVersion);
            peer.Send(new Datagram(request.GetBytes().ByteList.ToArray(), peer.PeerIdentifier));
        }
    }
}
