/*
 * Carries one decoded packet to RenviRexPacketReceived subscribers as standard event arguments.
 */
using System;
using DorneFen.Packets.RENVIREX;

namespace DorneFen
{
    public class RenviRexPacketReceivedArgs:EventArgs
    {
        public RenviRexPacket Packet;
        public RenviRexPacketReceivedArgs(RenviRexPacket packet)
        {
            Packet = packet;
        }

    }
}
