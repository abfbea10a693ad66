/*
 * Carries one MillenniumPacket to handlers of a Millennium activity event.
 */
using System;
using Genesis;
using GenWatchPacketClasses.Millennium;
namespace SylaRen
{
    public class MillenniumActivityEventArgs : EventArgs
    {
        public MillenniumPacket Packet;

        internal MillenniumActivityEventArgs(MillenniumPacket packet)
        {
            this.Packet = packet;
        }
    }
}
