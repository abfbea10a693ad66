/*
 * Progress of reading one frame: a read flag and a value for each header field and the checksum, a
 * data buffer with its count, and Position, Dle and PacketRead, all starting false, zero or null.
 */
namespace GenWatchPacketClasses.Millennium
{
    public class PppPacketClass
    {
        public bool PacketRead = false;
        public int Position = 0;
        public bool Dle = false;
        public bool SomRead = false;
        public byte Som;
        public bool LengthRead = false;
        public byte Length;
        public bool SequenceRead = false;
        public byte Sequence;
        public bool OpcodeRead = false;
        public byte Opcode;
        public int DataBytesRead = 0;
        public byte[] DataBytes;
        public bool ChecksumRead = false;
        public byte Checksum;

        public PppPacketClass() { }
    }
}
