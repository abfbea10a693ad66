/*
 * Carries the packet handed to PTT state-change handlers; the constructor stores it as given.
 */
using System;
using DorneFen.Packets.RENVIREX;

namespace DorneFen.SystemResources.Calls
{
    public class PttStateChangedEventArgs : EventArgs
    {
        public RenviRexPacket Packet;

        public PttStateChangedEventArgs(RenviRexPacket packet)
        {
            Packet = packet;
        }
    }
}
