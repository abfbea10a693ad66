/*
 * Wraps a link control payload with separate source and target peer IDs, and sets Type to
 * LinkControl after the base constructor has left it at Generic.
 */
using System;

namespace GW_Trbo
{
    public class LinkControlDatagram : Datagram
    {
        public PeerIDField SourcePeerID;
        public PeerIDField TargetPeerID;

        public LinkControlDatagram(byte[] bytes, PeerIDField sourcePeer, PeerIDField targetPeer)
            : base(bytes, new PeerIDField((byte)0, 0))
        {
            SourcePeerID = sourcePeer;
            TargetPeerID = targetPeer;
            Type = Types.LinkControl;
        }
    }
}
