/*
 * Keeps the four data bytes of an LSD packet in the private LSD array; other lengths make
 * CreatePacket return null.
 */
using System;

namespace GenWatchPacketClasses.Millennium
{
    public class OLSD : MillenniumPacket
    {
        private Byte[] LSD;

        public static new MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 4)
            {
                OLSD op = new OLSD();
                op.LSD = packet.Data.ToArray();
                return op;
            }
            return null;
        }
    }
}
