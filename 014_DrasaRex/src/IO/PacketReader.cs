using System.IO;

namespace DrasaRex.IO
{
    /// <summary>
    /// Reads a received packet's bytes in order; DALMEZA's trunking decoders take their blocks
    /// from it with ReadBytes.
    /// </summary>
    public class PacketReader : BinaryReader
    {
        public PacketReader(Stream input)
            : base(input)
        {
        }
    }
}
