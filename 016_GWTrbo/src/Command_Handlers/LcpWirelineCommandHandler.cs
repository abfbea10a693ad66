/*
 * Linked Capacity Plus: the radio may be at any site, so the command goes on the rest channel of
 * each site, through the first repeater of that site that can take it; sites whose trunks or rest
 * channel are busy are left out, and CHANNEL_BUSY is answered when every site was.
 * Written from its callers (IP_Conn selects it).
 */
using System.Collections.Generic;

namespace GW_Trbo.Command_Handlers
{
    public class LcpWirelineCommandHandler : IpscWirelineCommandHandler
    {
        public LcpWirelineCommandHandler(PeerIDField genesisPeer, PeerManager peerManager, string wacnId, string systemIdHex)
            : base(genesisPeer, peerManager, wacnId, systemIdHex)
        {
            PreambleDuration = IP_Conn.CAPACITY_PLUS_PREAMBLE_BLOCKS_TO_FOLLOW;
        }

        protected override bool SendRequests(RCM_CALL_TRANSMISSION_STATUS.CallTypes callType, uint sourceID, uint targetID, byte[] csbkArguments, ref ISWPacketQueueObject.Statuses commandStatus)
        {
            List<int> sitesDone = new List<int>();
            bool sent = false;
            bool busySite = false;
            foreach (Peer peer in PeerManager.Peers.Values)
            {
                int site = peer.PeerIdentifier.SiteID;
                if (!IsRestChannelGateway(peer) || sitesDone.Contains(site))
                {
                    continue;
                }
                sitesDone.Add(site);
                if (RestChannelIsBusy(site) || PeerManager.LcpSiteIsBusy(site))
                {
                    busySite = true;
                    continue;
                }
                SendRequest(peer, WL_CHNL_STATUS.SlotNumbers.RestChannel, callType, sourceID, targetID, csbkArguments);
                sent = true;
            }
            if (!sent)
            {
                commandStatus = busySite ? ISWPacketQueueObject.Statuses.CHANNEL_BUSY : ISWPacketQueueObject.Statuses.INVALID_GATEWAY;
            }
            return sent;
        }
    }
}
