using System;
using GenWatchTools;
using System.Collections.Specialized;
using GenWatchBase;

namespace GenWatchPacketClasses.Apm
{
    public class ApmTrafficPacket : ApmPacket
    {
        #region Abstract

        protected const int TRAFFIC_PACKET_OVERHEAD = 8; //(SOP (2 bytes) + CRC (2 bytes) + EOP (2 bytes)) = 6 bytes + 2 bytes header
        protected const int CRC_OFFSET = 4;

        public const int TxPacketLengthv3 = 23;
        public const int RxPacketLengthv3 = 19;

        public TrafficPacketTypes TrafficPacketType;
        public int Version;
        public int UnitId;
        public int SystemBand;
        public int ChannelNumber;
        public int FrequencyChannelNumber;

        public double PowerLevel;
        public double CombinerInsertionLoss;

        public int Status;

        public int Frequency
        {
            get { // Rx and Tx are the same after translation
                int f = 746000000;
                switch (SystemBand)
                {
                    case 3: f = 746000000; break;
                    case 4: f = 380000000; break;
                    case 5: f = 100000000; break;
                    case 6: f = 870000000; break;
                }
                return f + ((FrequencyChannelNumber - 1) * 6250); //Offset 1 = Frequency
            }
        }

        #endregion

        #region Constructor
        public ApmTrafficPacket(byte[] rawData) : base(rawData)
        {
            PacketType = PacketTypes.Traffic;
            Decode();
        }
        #endregion
        public enum TrafficPacketTypes
        {
            Unknown,
            Tx,
            Rx
        }
        //gets the values into the public NameValuePairs
        public override void Decode()
        {
            if (RawData.Length < 15)
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.InvalidLength;
                return;
            }

            int packetByteCount = (RawData[2] & 0x0F) << 8;
            packetByteCount = packetByteCount | RawData[3];

            if (RawData.Length < (packetByteCount+8))
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.InvalidLength;
                return;
            }

            base.Decode();
            if (Corrupt)
                return;

            var integerPart = 0;//part of a field that can all be accessed together

            //0x04  DECODE HEADER
            Version = RawData[4]  & 0x7F;

            //0x05
            integerPart = (RawData[5] & 0x7F) << 8;

            //0x06  CONTINUE DECODING HEADER
            integerPart = integerPart | RawData[6];
            UnitId = integerPart;

            //0x07  TRAFFIC PACKET DATA START. decode: SBAND TEST
            SystemBand = RawData[7] & 0x7F;

            //0x08 TRAFFIC PACKET DATA CONT: APM TX CHANNEL NUMBER I.E. THE OFFSET
            ChannelNumber = RawData[8] & 0x7F;  // dec: 0x7F & 0x0088 = 0x0008

            //0x09 TRAFFIC PACKET DATA CONT: APM FREQUENCY
            integerPart = (RawData[9] & 0x7F) << 8;

            //0x0A TRAFFIC PACKET DATA CONT: filtered FREQUENCY Chan Num
            integerPart = integerPart | RawData[10];
            FrequencyChannelNumber = integerPart;

         
            //0x0B TRAFFIC PACKET DATA CONT: APM POWER LEVEL
            integerPart = RawData[11] & 0x7F;

            if ((integerPart & 0x40) == 0x40)// Test for negative bit
                integerPart = integerPart | 0x80; //Set highest bit
            integerPart = (integerPart << 8);

            //0x0C TRAFFIC PACKET DATA CONT
            integerPart = integerPart | RawData[12];

            integerPart = (short)integerPart;
            PowerLevel = integerPart / 10.0d;

            //0x0D TRAFFIC PACKET DATA CONT: APM COMBINER INSERTION LOSS
            if (!(this is ApmRxTrafficPacket))
            {
            integerPart = (RawData[13] & 0x7F) << 8;

          //0x0E TRAFFIC PACKET DATA CONT: dec: 0x0036 = 5.4 dBm 
            integerPart = integerPart | RawData[14];
            CombinerInsertionLoss = integerPart / 10.0d;
            }
    
            //STATUS: the two bytes before the packet CRC
            integerPart = (RawData[RawData.Length - 6] & 0x7F) << 8;

            integerPart = integerPart | RawData[RawData.Length - 5];
            Status = integerPart;
    
            //PACKET CRC: the two bytes before the EOP
            var packetCrc = (ushort)(RawData[RawData.Length - 4] << 8);
            packetCrc |= RawData[RawData.Length - 3];

            var computedCrc = GetCrc(packetByteCount);
            if(computedCrc != packetCrc)
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.InvalidCrc;
            }
        }

        protected int GetCrc(int DataLength)
        {
            int result = 0xFFFF;
            for (int i = 0; i < DataLength + 2; i++) // + 2 used to count for immediate CRC in packet
            {
                byte temp = RawData[2 + i]; //plus 2 to get rid of sop

                result = result ^ (temp << 8);
                for (int j = 0; j < 8; j++)
                {
                    if ((result & 0x8000) > 0)
                    {
                        result = (ushort)((result << 1) ^ 0x1021);
                    }
                    else
                    {
                        result = (ushort)(result << 1);
                    }
                }
            }

            if (result == 0x0202 || result == 0x0303)
                result = (ushort)~result;

            return result;
        }

        protected double ConvertToWatts(double dBm)
        {
            var mw = Math.Pow(10, (dBm / 10));
            double value = Math.Round(mw / 1000, 1, MidpointRounding.AwayFromZero);

            if (double.IsInfinity(value))
                value = 0;

            return value;
        }

        //gets values into the cluster
        public override void GetValues(ref NameValueCollection nameValueCollection)
        {
            base.GetValues(ref nameValueCollection);
            RawDataDecoder.SetField(nameValueCollection, "Traffic Packet Type", TrafficPacketType.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "APM Version", Version.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "APM Id", UnitId.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "System Band", SystemBand.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "APM Frequency", Frequency.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "Frequency Channel Number", FrequencyChannelNumber.ToString(), true);
        }
    }
}
