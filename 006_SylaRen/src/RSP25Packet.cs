/*
 * Wraps one P25 data unit: its raw bytes, network ID, timestamp, and a CRC computed when the
 * packet is created. CRCValid checks that CRC against the one carried in the bytes for
 * single-block packets. rdaBytes prefixes the two NID bytes to the data.
 */
using GenWatchTools;
using GenWatchTools.P25;
using GenWatchPacketClasses.Millennium;
using System;

namespace SylaRen
{
    public class RSP25Packet
    {
        public DateTime Timestamp;
        public byte[] Databytes;
        public uint CalculatedCRC;
        public NID NetworkID;
        public enum DataSources { Pearl, Millennium, TCPIP };

        public DataUnitType dataUnitType
        {
            get
            {
                return ((DataUnitType)NetworkID.DUID);
            }
            set
            {
                NetworkID.DUID = (int)value;
            }
        }

        public RSP25Packet(DataUnitType duid, byte[] bytes)
        {
            dataUnitType = duid;
            NetworkID.DUID = (int)duid;
            Timestamp = DateTime.Now;
            Databytes = bytes;
           // The CRC is computed from the first 10 data bytes, so bytes must hold at least 10
           // bytes or this throws IndexOutOfRangeException.
           CalculatedCRC=CalcHeaderCRC();
        }

        public bool CRCValid()
        {
            int ReceivedCRC;

            switch (dataUnitType)
            {
                case DataUnitType.Single_Block_Packet:
                    // The received CRC is big-endian in bytes 10 and 11, so 0x12 then 0x34 gives
                    // 0x1234.
                    ReceivedCRC = ((Databytes[10]) << 8) | (Databytes[11]);

                    if (ReceivedCRC == (long)CalculatedCRC)
                        return true;
                    else
                        return false;
                    

                // Header and multiple-block units are accepted without a check. Any other type
                // returns false.
                case DataUnitType.Header:
                    return true;
                case DataUnitType.Multiple_Block_Packet:
                    return true;
            }
            return false;
        }

        public bool Decode()
        {
            return false;
        }

        public int DecodeBlocksToFollow()
        {
            // Low 7 bits of byte 6: 0x83 gives 3.
            return Databytes[6] & 0x7F;
        }
        /// <summary>
        /// Bitwise CRC-16 with polynomial 0x1021 and a start value of 0. It runs over five
        /// big-endian 16-bit words, most significant bit first, then the result is inverted and
        /// masked to 16 bits.
        /// </summary>
        public uint CalcHeaderCRC()
        {
            uint SubDU_Data, CRC, data, crcdata;
            CRC = 0;

            byte[] dataBytes = Databytes;
            int ofs = 0;

            // Calculate the CRC
            for (int i = 0; i < 5; i++)
            {
                SubDU_Data = ((uint)(dataBytes[(i * 2) + ofs]) << 8) | dataBytes[(i * 2) + 1 + ofs];

                for (int j = 0; j < 16; j++)
                {
                    data = (SubDU_Data & 0x8000);
                    crcdata = (CRC & 0x8000);
                    CRC = (CRC << 1);
                    SubDU_Data = (SubDU_Data << 1);

                    if (data != crcdata)
                    {
                        CRC = (CRC ^ 0x1021);
                    }
                }
            }

            CRC = (CRC ^ 0xffff);
            CRC = CRC & 0xffff;
            return CRC;
        }

        public byte[] rdaBytes()
        {
            // The output is fixed at 14 bytes: 2 NID bytes plus up to 12 data bytes. Shorter data
            // leaves trailing zeros, and longer data throws IndexOutOfRangeException.
            byte[] bytes = new byte[14];

            bytes[0] = NetworkID.NID0;
            bytes[1] = NetworkID.NID1;

            for (int n = 0; n < Databytes.Length; n++)
            {
                bytes[n + 2] = Databytes[n];
            }

            return bytes;
        }



    }
}
