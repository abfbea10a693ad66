/*
 * Pairs a growable byte buffer with a timestamp taken when the object is constructed.
 */
using System;
using System.Collections.Generic;

namespace GW_Trbo
{
    public class DataPacketObject
    {
        public List<byte> Buffer = new List<byte>();
        public DateTime ReceivedDT = DateTime.Now;
    }
}
