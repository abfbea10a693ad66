/*
 * Reads service option flags and fields from one raw byte: the top four bits are independent flags
 * and the low bits carry priority or NSAPID, while Data is a separate field that is not taken from
 * the byte.
 */
namespace GenWatchTools.P25
{
    public struct ServiceOption
    {
        private const byte MODE_BIT = 0x10; //              0001 0000
        private const byte DUPLEX_BIT = 0x20; //            0010 0000
        private const byte PROTECTED_BIT = 0x40; //         0100 0000
        private const byte EMERGENCY_BIT = 0x80; //         1000 0000
        private const byte PRIORITY_BITS = 0x7; //          0000 0111
        private const byte NSAPID_BITS = 0xF; //            0000 1111

        public byte rawByte;

        public bool Duplex
        {
            get
            {
                return (this.rawByte & DUPLEX_BIT) == DUPLEX_BIT;
            }
        }
        public bool Emergency
        {
            get
            {
                return (this.rawByte & EMERGENCY_BIT) == EMERGENCY_BIT;
            }
        }
        public bool Mode
        {
            get
            {
                return (this.rawByte & MODE_BIT) == MODE_BIT;
            }
        }
        public bool Protected
        {
            get
            {
                return (this.rawByte & PROTECTED_BIT) == PROTECTED_BIT;
            }
        }
        /// <summary>
        /// Priority and NSAPID overlap: Priority keeps bits 0-2 and NSAPID bits 0-3. For rawByte
        /// 0xB5, Emergency, Duplex and Mode are true, Protected is false, and both Priority and
        /// NSAPID are 5.
        /// </summary>
        public int Priority
        {
            get
            {
                return (byte)(this.rawByte & PRIORITY_BITS);
            }
        }
        public int NSAPID
        {
            get
            {
                return (byte)(this.rawByte & NSAPID_BITS);
            }
        }
        public bool Data;

    }
}
