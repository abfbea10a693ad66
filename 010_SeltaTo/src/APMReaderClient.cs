/*
 * Turns each UDP datagram from the base reader into typed APM events. The constructor hooks the
 * base receive event, and the handler reads the packet type from the header. Traffic packets go
 * on, by their total length, to Rx or Tx decoding, and everything else goes to OnUnknownPacket. An
 * Rx packet raises one of two events, depending on whether it is an antenna isolation loss test.
 * Packets that decode as corrupt are still raised, so handlers must check Packet.Corrupt
 * themselves.
 */
using GET_UDP_Reader;

namespace SeltaTo
{
    public class APMReaderClient : UDPReaderClient
    {
        public APMReaderClient()
        {
            // Subscribing in the constructor puts this dispatcher ahead of any handler a caller
            // adds to UDPReaderReceive later, so it runs first for each datagram.
            UDPReaderReceive += new UDPReaderEvent(APMReaderClient_UDPReaderReceive);
        }

        public event APMReaderEvent UnknownPacket;
        public event APMReaderTxTrafficEvent TxTrafficPacket;
        public event APMReaderRxTrafficEvent RxTrafficPacket;
        /// <summary>
        /// Raised instead of RxTrafficPacket, with the same args type, for Rx packets whose channel
        /// number is 0.
        /// </summary>
        public event APMReaderRxTrafficEvent AntennaIsolationLossTest;

        void APMReaderClient_UDPReaderReceive(object sender, UDPReaderEventArgs e)
        {
            // Data shorter than three bytes makes the header index go out of range and throw
            // inside this event handler.
            var packetTypeid = SeltaTo.Packets.ApmPacket.ParseApmUdpPacketType(e.Data);
            switch (packetTypeid)
            {
                case PacketTypes.Traffic:
                    OnTrafficPacket(e);
                    break;
                default:
                    OnUnknownPacket(e);
                    break;
            }
        }

        void OnTrafficPacket(UDPReaderEventArgs e)
        {
            int len = e.Data.Length;

            // Only the exact v3 sizes are accepted: 19 bytes means Rx and 23 means Tx. Any other
            // length is treated as unknown, even when the type nibble says traffic.
            switch (len)
            {
                case SeltaTo.Packets.ApmTrafficPacket.RxPacketLengthv3:
                    OnRxTraffic(e);
                    return;
                case SeltaTo.Packets.ApmTrafficPacket.TxPacketLengthv3:
                    // The Tx packet is decoded only when a listener exists, because the args
                    // constructor does the decoding.
                    if (TxTrafficPacket != null)
                        TxTrafficPacket(this, new APMReaderTxTrafficEventArgs(e));
                    return;
            }
            OnUnknownPacket(e);
            return;
        }

        void OnRxTraffic(UDPReaderEventArgs e)
        {
            // The Rx packet is always decoded here, because its channel number decides which event
            // is raised.
            var args = new APMReaderRxTrafficEventArgs(e);
            if (args.Packet.AntennaIsolationLossTest)
            {
                if (AntennaIsolationLossTest != null)
                    AntennaIsolationLossTest(this, args);
            }
            else
            {
                if (RxTrafficPacket != null)
                    RxTrafficPacket(this, args);
            }
        }

        public virtual void OnUnknownPacket(UDPReaderEventArgs e)
        {
            // Forward is cleared before UnknownPacket fires, so handlers already see it as false.
            e.Forward = false;
            if (UnknownPacket != null)
                UnknownPacket(this, new APMReaderEventArgs(e));
        }
    }

    public class APMReaderEventArgs : UDPReaderEventArgs
    {
        public APMReaderEventArgs(UDPReaderEventArgs data)
            : base(data)
        {
        }
    }
    
    public class APMReaderTrafficEventArgs : APMReaderEventArgs
    {
        internal APMReaderTrafficEventArgs(UDPReaderEventArgs data)
            : base(data)
        {
        }
    }
    
    public class APMReaderTxTrafficEventArgs : APMReaderTrafficEventArgs
    {
        SeltaTo.Packets.ApmTxTrafficPacket fPacket;
        /// <summary>
        /// Returns the APM Tx Traffic packet
        /// </summary>
        public SeltaTo.Packets.ApmTxTrafficPacket Packet { get { return fPacket; } }

        internal APMReaderTxTrafficEventArgs(UDPReaderEventArgs data)
            : base(data) 
        {
            // Decoding runs in the constructor, so the Corrupt flags are set before any handler
            // reads Packet.
            fPacket = new SeltaTo.Packets.ApmTxTrafficPacket(Data);
        }
    }

    public class APMReaderRxTrafficEventArgs : APMReaderTrafficEventArgs
    {
        SeltaTo.Packets.ApmRxTrafficPacket fPacket;
        /// <summary>
        /// Returns the APM Rx Traffic packet
        /// </summary>
        public SeltaTo.Packets.ApmRxTrafficPacket Packet { get { return fPacket; } }

        public APMReaderRxTrafficEventArgs(UDPReaderEventArgs data)
            : base(data) 
        {
            fPacket = new SeltaTo.Packets.ApmRxTrafficPacket(Data);
        }
    }
}
