/*
 * Decodes and encodes a ten-byte channel-initialization payload that packs transmit and receive
 * range settings into bit fields. CreatePacket takes a generic MillenniumPacket whose Data holds
 * the payload. It returns a filled IChannelInitialization, or null when the payload is not exactly
 * ten bytes. GetBytes packs the same fields back, in the same bit positions, into a fifteen-byte
 * frame: start byte, length, sequence, opcode, payload and checksum. The enum member order fixes
 * the numbers carried in the two-bit and four-bit fields, so reordering members changes the wire
 * encoding.
 */
using System;

namespace GenWatchPacketClasses.Millennium
{
    public class IChannelInitialization : MillenniumPacket
    {
        #region Types
        /// <summary>
        /// Members take the values 0 to 3 in declaration order and fill the two low bits of a range
        /// byte.
        /// </summary>
        public enum RangeIncrementStepSizes
        {
            ri5_0Khz,
            ri6_25Khz,
            ri2_5Khz,
            ri3_125Khz,
        }
        /// <summary>
        /// Values 0 to 5 fill a four-bit field at bits 2 to 5 of a range byte; decoded values 6 to
        /// 15 have no named member but are still stored.
        /// </summary>
        public enum RangeFrequencies
        {
            rf20To55_0025,
            rf63To93,
            rf103To230,
            rf375To525,
            rf801To963_835,
            rf740To870,
        }
        public enum RangeSystemDeviations
        {
            sdNone,
            sd4_0Khz,
            sd5_0Khz,
            sd2_5Khz,
        }
        /// <summary>
        /// The explicit values are the raw bandwidth byte itself, read from and written to payload
        /// bytes 1 and 7 without any shifting.
        /// </summary>
        public enum ChannelBandwidths
        {
            cb12500 = 50,
            cb20000 = 80,
            cb25000 = 100,
            cb30000 = 120,
        }
        public enum IfFilterSettings
        {
            if7_8Khz = 0,
            if5_67Khz = 1,
        }
        public enum ModulationTypes
        {
            rf12_5KhzC4Fm = 0,
            frCqpsk = 4,
            rfWidePulse = 6,
        }
        #endregion
        #region Fields
        public RangeIncrementStepSizes TxRangeIncementStepSize;
        public RangeFrequencies TxRangeFrequency;
        public RangeSystemDeviations TxRangeSystemDeviation;
        public ChannelBandwidths TxChannelBandwidth;
        public int ChannelIncrementTx;
        public int ChannelIncrementRx;
        public RangeIncrementStepSizes RxRangeIncementStepSize;
        public RangeFrequencies RxRangeFrequency;
        public RangeSystemDeviations RxRangeSystemDeviation;
        public ChannelBandwidths RxChannelBandwidth;
        public int TxNac;
        public IfFilterSettings IfFilterSetting;
        public ModulationTypes ModulationType;
        #endregion
        #region Class Methods
        /// <summary>
        /// Payload layout: byte 0 is the Tx range byte and byte 1 the Tx bandwidth. Bytes 2-3 and
        /// 4-5 hold the Tx and Rx channel increments, high byte first. Byte 6 is the Rx range byte
        /// and byte 7 the Rx bandwidth. Byte 8 plus the high nibble of byte 9 form a twelve-bit
        /// TxNac. Bit 0 of byte 9 is the IF filter and bits 1-3 the modulation. For example, range
        /// byte 0x49 gives step size 1 (ri6_25Khz), frequency 2 (rf103To230) and deviation 1
        /// (sd4_0Khz).
        /// </summary>
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count == 10)
            {
                IChannelInitialization temp = new IChannelInitialization();
                int tempInt = 0;
                tempInt = (int)packet.Data[0] & 3;
                temp.TxRangeIncementStepSize = (RangeIncrementStepSizes)tempInt;
                tempInt = (int)packet.Data[0] >> 2;
                tempInt &= 15;
                temp.TxRangeFrequency = (RangeFrequencies)tempInt;
                tempInt = (int)packet.Data[0] >> 6;
                temp.TxRangeSystemDeviation = (RangeSystemDeviations)tempInt;
                temp.TxChannelBandwidth = (ChannelBandwidths)packet.Data[1];
                temp.ChannelIncrementTx = packet.Data[2] << 8;
                temp.ChannelIncrementTx = temp.ChannelIncrementTx | packet.Data[3];
                temp.ChannelIncrementRx = packet.Data[4] << 8;
                temp.ChannelIncrementRx = temp.ChannelIncrementRx | packet.Data[5];

                tempInt = packet.Data[6] & 3;
                temp.RxRangeIncementStepSize = (RangeIncrementStepSizes)tempInt;
                tempInt = packet.Data[6] >> 2;
                tempInt &= 15;
                temp.RxRangeFrequency = (RangeFrequencies)tempInt;
                tempInt = packet.Data[6] >> 6;
                temp.RxRangeSystemDeviation = (RangeSystemDeviations)tempInt;

                temp.RxChannelBandwidth = (ChannelBandwidths)packet.Data[7];

                // Byte 8 0x29 and byte 9 0x39 give TxNac 0x290 | 0x3 = 0x293, IF filter 1
                // (if5_67Khz) and modulation (0x39 >> 1) & 7 = 4 (frCqpsk).
                temp.TxNac = packet.Data[8] << 4;
                tempInt = packet.Data[9] >> 4;
                temp.TxNac = temp.TxNac | tempInt;

                tempInt = packet.Data[9] & 1;
                temp.IfFilterSetting = (IfFilterSettings)tempInt;
                tempInt = (packet.Data[9] >> 1) & 7;
                temp.ModulationType = (ModulationTypes)tempInt;
                return temp;
            }
            else return null;
        }
        public override byte[] GetBytes(ushort sequence)
        {

            byte[] data = new byte[15];
            //bytes 0-3
            data[0] = SOM;
            data[1] = 10;
            byte temp = (byte)(sequence & 0xFF);
            data[2] = temp;
            temp = (byte)PacketTypes.IChannelInitialization;
            data[3] = temp;
            //data
            int high=0;
            int low = (int)TxRangeIncementStepSize;
            high =  (int)TxRangeFrequency<<2;
            low = low | high;
            high = (int)TxRangeSystemDeviation<<6;
            low = low | high;
            // Convert.ToByte throws OverflowException for values above 255, for instance a channel
            // increment above 0xFFFF or a TxNac above 0xFFF.
            temp = Convert.ToByte(low);
            data[4] = temp;
            temp = Convert.ToByte((int)TxChannelBandwidth);
            data[5] = temp;
            high = ChannelIncrementTx >> 8;
            temp = Convert.ToByte(high);
            data[6] = temp;
            low = ChannelIncrementTx & 255;
            temp = Convert.ToByte(low);
            data[7] = temp;
            high = ChannelIncrementRx >> 8;
            temp = Convert.ToByte(high);
            data[8] = temp;
            low = ChannelIncrementRx & 255;
            temp = Convert.ToByte(low);
            data[9] = temp;
            low = (int)RxRangeIncementStepSize;
            high = (int)RxRangeFrequency << 2;
            low = low | high;
            high = (int)RxRangeSystemDeviation << 6;
            low = low | high;
            temp = Convert.ToByte(low);
            data[10] = temp;
            temp = Convert.ToByte((int)RxChannelBandwidth);
            data[11] = temp;
            high = TxNac >> 4;
            temp = Convert.ToByte(high);
            data[12] = temp;
            high = (TxNac & 15) << 4;
            high = high | (int)IfFilterSetting;
            high = high | ((int)ModulationType << 1);
            temp = Convert.ToByte(high);
            data[13] = temp;
            //checksum
            data[14] = GetCheckSum(data);
            FillProperties(data);
            return data;
        }
        #endregion
        #region Constructors
        public IChannelInitialization()
        {
            Opcode = (byte)PacketTypes.IChannelInitialization;
        }
        #endregion

    }
}
