using System;
using System.Xml.Serialization;

namespace DorneFen.Packets
{
    /// <summary>
    /// This is the MOTHER OF ALL PACKETS.
    /// This homemade class contains the absolute bare minimum of a packet: raw bytes.
    /// Nothing is known about where the packet came from, just its bare contents.
    /// </summary>
    [Serializable]
    public class RawPacket
    {
        /// <summary>
        /// This is the packet in pure byte format
        /// </summary>
        public byte[] fData { get; set; }
        public RawPacket() { }
        public RawPacket(byte[] data) : this() { fData = data; }
    }
}
