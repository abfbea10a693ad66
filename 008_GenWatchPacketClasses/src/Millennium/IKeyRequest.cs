/*
 * Key request with no payload. CreatePacket returns a new instance only for an empty Data list,
 * else null. GetBytes emits a five-byte frame: start byte, length 0, sequence low byte, opcode and
 * checksum.
 */
using System;

namespace GenWatchPacketClasses.Millennium
{
    public class IKeyRequest : MillenniumPacket
    {
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 0)
            {
                return new IKeyRequest();
            }
            else return null;
        }
        public override byte[] GetBytes(ushort sequence)
        {

            byte[] data = new byte[5];
            //bytes 0-3
            data[0] = SOM;
            data[1] = 0;
            // Only the low eight bits of the sequence survive the cast, so sequence 300 is sent as
            // 44.
            byte temp = (byte)sequence;
            data[2] = temp;
            temp = (byte)PacketTypes.IKeyRequest;
            data[3] = temp;
            //checksum
            data[4] = GetCheckSum(data);
            FillProperties(data);
            return data;
        }
        #endregion
        #region Constructors
        public IKeyRequest()
        {
            Opcode = (byte)PacketTypes.IKeyRequest;
        }
        #endregion
    }
}
