/*
 * Capacity Plus: the command goes once, on the rest channel, through the first repeater of the
 * site that can take it; a busy or blocked rest channel, or no free channel, answers CHANNEL_BUSY.
 * Written from its callers (IP_Conn selects it).
 */
namespace GW_Trbo.Command_Handlers
{
    public class CapacityPlusWirelineCommandHandler : IpscWirelineCommandHandler
    {
        public CapacityPlusWirelineCommandHandler(PeerIDField genesisPeer, PeerManager peerManager, string wacnId, string systemIdHex)
            : base(genesisPeer, peerManager, wacnId, systemIdHex)
        {
            PreambleDuration = IP_Conn.CAPACITY_PLUS_PREAMBLE_BLOCKS_TO_FOLLOW;
        }

        protected override bool SendRequests(RCM_CALL_TRANSMISSION_STATUS.CallTypes callType, uint sourceID, uint targetID, byte[] csbkArguments, ref ISWPacketQueueObject.Statuses commandStatus)
        {
            foreach (Peer peer in PeerManager.Peers.Values)
            {
                if (!IsRestChannelGateway(peer))
                {
                    continue;
                }
                if (RestChannelIsBusy(peer.PeerIdentifier.SiteID) || !PeerManager.CheckForFreeCapPlusChannels())
                {
                    commandStatus = ISWPacketQueueObject.Statuses.CHANNEL_BUSY;
                    return false;
                }
                SendRequest(peer, WL_CHNL_STATUS.SlotNumbers.RestChannel, callType, sourceID, targetID, csbkArguments);
                return true;
            }
            commandStatus = ISWPacketQueueObject.Statuses.INVALID_GATEWAY;
            return false;
        }
    }
}
