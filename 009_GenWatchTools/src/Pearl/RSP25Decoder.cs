/*
 * Turns a Frame into bytes for transmission. The checksum is computed and stored, the frame is
 * flattened, and each special byte between the leading sync byte and the closing byte is replaced
 * by an ESC pair.
 */
namespace GenWatchTools.Pearl
{
    /// <summary>
    /// This class encodes and decodes the RSP-25 protocol.
    /// </summary>
    public class RSP25Decoder
    {
        /// <summary>
        /// Calculates the byte sequence to send to the radio.
        /// </summary>
        /// <returns></returns>
        public static byte[] BytesToSend(Frame frametosend)
        {
            // Must come before ToBytes, which copies the stored Checksum rather than computing it.
            frametosend.Checksum = frametosend.CalculateChecksum();
            byte[] uncodedbytes = frametosend.ToBytes();
            //Not a perfect solution see section 13.1.1M - the special case of channel 36 and channel 140
            int escape_insertion_cnt = 0;
            // Counts SOP, EOP and ESC values from the first packet byte onward so that the output
            // array can be sized.
            for (int j = 1; j < (uncodedbytes.GetLength(0) - 1); j++)
            {
                if ((uncodedbytes[j] == (byte)EncodingType.EOP) ||
                     (uncodedbytes[j] == (byte)EncodingType.SOP) ||
                     (uncodedbytes[j] == (byte)EncodingType.ESC))
                     escape_insertion_cnt++;
            }

            // The output grows by one byte for each escape pair counted above.
            byte[] bytestosend = new byte[uncodedbytes.GetLength(0) + escape_insertion_cnt];
            escape_insertion_cnt = 0;

            //first byte should always be fine as the sop type
            bytestosend[0] = uncodedbytes[0];
            // The write index is i plus the pairs inserted so far; e.g. uncoded SYNC, 01, ESC, 02,
            // checksum, EOP becomes SYNC, 01, ESC, ESCESC, 02, checksum, EOP.
            for (int i = 1; i < (uncodedbytes.GetLength(0) - 1); i++)
            {
                if (uncodedbytes[i] == (byte)EncodingType.ESC)  //escapes the escape character
                {
                    bytestosend[i + escape_insertion_cnt] = (byte)EncodingType.ESC;
                    escape_insertion_cnt++;
                    bytestosend[i + escape_insertion_cnt] = (byte)EncodingType.ESCESC;
                }
                else if (uncodedbytes[i] == (byte)EncodingType.SOP)
                {
                    bytestosend[i + escape_insertion_cnt] = (byte)EncodingType.ESC;
                    escape_insertion_cnt++;
                    bytestosend[i + escape_insertion_cnt] = (byte)EncodingType.ESCSOP;
                }
                else if (uncodedbytes[i] == (byte)EncodingType.EOP)
                {
                    bytestosend[i + escape_insertion_cnt] = (byte)EncodingType.ESC;
                    escape_insertion_cnt++;
                    bytestosend[i + escape_insertion_cnt] = (byte)EncodingType.ESCEOP;
                }
                else
                {
                    bytestosend[i + escape_insertion_cnt] = uncodedbytes[i];
                }
            }
            // The final byte is always EOP, whatever the frame's own ESC field holds.
            bytestosend[bytestosend.GetLength(0) - 1] = (byte)EncodingType.EOP;
            return bytestosend;
        }
    }
}
