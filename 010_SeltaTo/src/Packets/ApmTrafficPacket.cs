/*
 * Decodes APM traffic packets, the UDP datagrams whose header type nibble is 1. The shared class
 * checks the length, calls the base marker check, parses the common fields, reads the status and
 * verifies a CRC. The Rx and Tx subclasses add status-bit properties, and the Tx one also converts
 * power to watts and reads insertion loss and VSWR. All three build labelled values in GetValues.
 * Decode runs from the ApmTrafficPacket constructor, so an override runs before the derived
 * constructor body sets TrafficPacketType.
 */
using System;
using System.Text;
using System.Collections.Specialized;

namespace SeltaTo.Packets
{
    /// <summary>
    /// Summary description for Packet
    /// </summary>
    [Serializable]
    public class ApmTrafficPacket : ApmPacket
    {
        #region Fields

        /// <summary>
        /// Bytes outside the count in the length field: the two SOP bytes, the two header bytes,
        /// the two CRC bytes and the two EOP bytes.
        /// </summary>
        protected const int TRAFFIC_PACKET_OVERHEAD = 8;
        protected const int CRC_OFFSET = 4; // number of static bytes after the dynamic runt count field

        /// <summary>
        /// Total datagram sizes for v3, which APMReaderClient uses to choose between Tx and Rx
        /// decoding.
        /// </summary>
        public const int TxPacketLengthv3 = 23;
        public const int RxPacketLengthv3 = 19;

        public TrafficPacketTypes TrafficPacketType;

        public int Version;
        public int UnitId;

        public int SystemBand;
        public int ChannelNumber;
        public int FrequencyChannelNumber;

        /// <summary>
        /// The forward power level is in dBm
        /// </summary>
        public double PowerLevel;

        /// <summary>
        /// Combiner insertion loss measured by APM - unit is dBm
        /// </summary>
        public double CombinerInsertionLoss;

        public int Status;

        #endregion

        #region Properties

        /// <summary>
        /// Hz from the band base plus 6250 Hz per channel above 1; unknown bands use the band-3
        /// base. Example: band 4 and channel 11 give 380000000 + 10 × 6250 = 380062500, while
        /// channel 0 gives 6250 below the base.
        /// </summary>
        public int Frequency
        {
            get
            {
                int calcFreq = 746000000;
                switch (this.SystemBand)
                {
                    case 3:
                        calcFreq = 746000000;
                        break;
                    case 4:
                        calcFreq = 380000000;
                        break;
                    case 5:
                        calcFreq = 100000000;
                        break;
                    case 6:
                        calcFreq = 870000000;
                        break;
                }
    
                return calcFreq + ((FrequencyChannelNumber - 1) * 6250);
            }
        }
        
        #endregion

        #region Constructors

        public ApmTrafficPacket(Byte[] rawData) : base(rawData)
        {
            PacketType = PacketTypes.Traffic;
            Decode();
        }

        #endregion

        #region Processing Functions

        public override void Decode()
        {
            // Fewer than 15 bytes cannot hold the fixed fields up to index 14, so decoding stops
            // with InvalidLength before any field is read.
            if (RawData.Length < 15)
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.InvalidLength;
                return;
            }

            // get the data length
            int length = ((RawData[2] & 0x0F) << 8);

            // The data length is 12 bits: the low nibble of byte 2 followed by byte 3, so 0x10,
            // 0x0B gives 11.
            length |= RawData[3];

            // The buffer must hold at least the data length plus 8 bytes; a 19-byte Rx packet
            // therefore allows a length of up to 11.
            if (RawData.Length < length + TRAFFIC_PACKET_OVERHEAD)
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.InvalidLength;
                return;
            }

            // The marker checks run only after both length checks, so a short buffer reports
            // InvalidLength rather than a marker error.
            base.Decode();

            if (Corrupt)
                return; // don't bother to parse the other bytes

            // parse common fields for Tx and Rx packets
            int intVal = 0;

            Version = RawData[4] & 0x7F;

            // parse unique id - Note: The unique id is 12-bits consisting of: 
            //	The 5 LSBs + 7 bits of the next bit - if the MSB of this 7 bits is one then add the upper 4 bits of the first octet
            //	if the MSB of the 7 bits is zero then the upper 5-bits of the 1st field are zeros			
            intVal = (RawData[5] & 0x7F) << 8;
            // The code keeps the low 7 bits of byte 5 above all of byte 6, giving values up to
            // 0x7FFF.
            intVal |= RawData[6];
            UnitId = intVal;

            // parse system band
            SystemBand = RawData[7] & 0x7F;

            // parse system band
            SystemBand = RawData[7] & 0x7F;

            // parse channel num 
            ChannelNumber = RawData[8] & 0x7F;

            // parse actual channel num
            intVal = (RawData[9] & 0x7F) << 8;
            intVal |= RawData[10];
            FrequencyChannelNumber = intVal;

            // Handle byte[11] and parse rx or tx power level. 
            // Note: This is a signed 16 bit number. Since the power level is always (+) then the MSB is assumed to be zero
            //       We need to move the assumed sign to be in bit 15 word[15] and then get a (-) value thru sign extention
            intVal = RawData[11] & 0x7F; // move to word[0]
            // Bit 6 of byte 11 is copied to bit 7, so after the shift it lands in bit 15 and the
            // short cast sign-extends. Example: 0x7F, 0x9C becomes 0xFF9C, which is -100, so
            // PowerLevel is -10.0; 0x01, 0x2C gives 300 and 30.0. The value is in tenths.
            if ((intVal & 0x40) == 0x40)
                intVal |= 0x80; // move possible (-) sign to bit 15 
            intVal <<= 8;
            intVal |= RawData[12];

            intVal = (short)intVal;
            PowerLevel = intVal / 10.0;

            // parse combiner insertion loss
            if (!(this is ApmRxTrafficPacket))
            {
                // In a 19-byte Rx packet, bytes 13 and 14 are the status read below, so only
                // non-Rx packets read insertion loss here and Rx keeps 0.
                intVal = (RawData[13] & 0x7F) << 8;
                intVal |= RawData[14];
                CombinerInsertionLoss = intVal / 10.0;
            }

            // get status
            intVal = (RawData[RawData.Length - 6] & 0x7F) << 8;
            // Status and CRC are counted from the end, just before the EOP pair. In a 23-byte Tx
            // packet the status is at bytes 17–18 and the CRC at bytes 19–20.
            intVal |= RawData[RawData.Length - 5];
            Status = intVal;

            UInt16 receivedCrc = (UInt16)((RawData[RawData.Length - 4] << 8));
            receivedCrc |= RawData[RawData.Length - 3];
            
            // The CRC covers length + 2 bytes starting at index 2, so it includes the two header
            // bytes but not the SOP. For a length of 11 that is bytes 2 to 14.
            Int32 crc = GetCrc(length);

            if (crc != receivedCrc)
            {
                Corrupt = true;
                CorruptReason = CorruptReasons.InvalidCrc;
            }
        }

        protected Int32 GetCrc(int DataLength)
        {
            // An MSB-first CRC-16 with polynomial 0x1021, starting from 0xFFFF; the UInt16 casts
            // keep it at 16 bits after each shift.
            Int32 crc = 0xFFFF;
            for (int i = 0; i < (DataLength + 2); i++)
            {
                byte theChar = this.RawData[2 + i];
                crc ^= (theChar << 8);
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x8000) > 0)
                        crc = (UInt16)((crc << 1) ^ 0x1021);
                    else
                        crc = (UInt16)(crc << 1);
                }
            }
            // A result equal to a marker value is inverted, so 0x0202 becomes 0xFDFD, and the
            // received CRC is compared against that inverted value.
            if ((crc == 0x0202) || (crc == 0x0303))
                crc = (UInt16)(~crc);
            return crc;
        }
        
        protected double ConvertToWatts(double dBm)
        {
            // Divides 10^(dBm/10) by 1000 and rounds to one decimal. Example: 30 dBm gives 1.0 W,
            // and 43 dBm gives 19952.6 / 1000, which rounds to 20.0 W.
            var watts = Math.Round(Math.Pow(10, dBm / 10.0) / 1000, 1, MidpointRounding.AwayFromZero);
            // Inputs above roughly 3082 dBm overflow to infinity, and 0 is returned instead.
            if (Double.IsInfinity(watts))
                watts = 0;
            return watts;
        }

        #endregion

        #region Utility

        public override void GetValues(ref NameValueCollection nameValueCollection)
        {
            base.GetValues(ref nameValueCollection);

            SetField(nameValueCollection, "Traffic Packet Type", TrafficPacketType.ToString(), true);
            SetField(nameValueCollection, "APM Version", Version.ToString(), true); 
            SetField(nameValueCollection, "APM Id", UnitId.ToString(), true); 
            SetField(nameValueCollection, "System Band", SystemBand.ToString(), true);
            // Frequency is computed on each read from SystemBand and FrequencyChannelNumber.
            SetField(nameValueCollection, "APM Frequency", Frequency.ToString(), true);
            SetField(nameValueCollection, "Frequency Channel Number", FrequencyChannelNumber.ToString(), true);
        }

        #endregion
    }

    [Serializable]
    public class ApmRxTrafficPacket : ApmTrafficPacket
    {
        #region Status
        /// <summary>
        /// Rx status bits: bit 0 is power level, bit 1 isolation loss, bit 3 VCO lock, bit 5 signal
        /// still on/off and bit 7 signal present; bits 2, 4 and 6 are not read.
        /// </summary>
        public bool RxPowerLevelFail
        {
            get
            {
                var status = (Status & 0x0000001);
                return status == 0x0000001;
            }
        }

        public bool AntennaIsolationLossFail
        {
            get
            {
                var status = (Status & 0x0000002);
                return status == 0x0000002;
            }
        }

        public bool VcoLockFail
        {
            get
            {
                var status = (Status & 0x0000008);
                return status == 0x0000008;
            }
        }

        public bool RxSignalStillOnOff
        {
            get
            {
                var status = (Status & 0x0000020);
                return status == 0x0000020;
            }
        }

        public bool RxSignalPresent
        {
            get
            {
                var status = (Status & 0x0000080);
                return status == 0x0000080;
            }
        }
        #endregion

        #region Constructors

        public ApmRxTrafficPacket(Byte[] rawData) : base(rawData)
        {
            TrafficPacketType = TrafficPacketTypes.Rx;
        }
        
        #endregion

        #region Processing Functions

        public override void Decode()
        {
            // Adds nothing to the shared decode, which reads all of the Rx fields.
            base.Decode();
        }
            
        #endregion

        public bool Alarm
        {
            get
            {
                // Only the three fail bits raise the alarm; the signal bits do not.
                return RxPowerLevelFail || AntennaIsolationLossFail || VcoLockFail;
            }
        }

        public bool AntennaIsolationLossTest
        {
            get
            {
                // Channel number 0 marks an isolation loss test, and APMReaderClient routes these
                // packets to their own event.
                return ChannelNumber == 0;
            }
        }

        #region Utility

        public override void GetValues(ref NameValueCollection nameValueCollection)
        {
            base.GetValues(ref nameValueCollection);

            // Replaces the "Packet Type" entry written by ApmPacket.GetValues, since SetField
            // overwrites an existing key.
            if(ChannelNumber == 0)
                SetField(nameValueCollection, "Packet Type", "APM Antenna Isolation Loss Test", true);
            
            SetField(nameValueCollection, "APM Rx Channel Number", ChannelNumber.ToString(), true);
            SetField(nameValueCollection, "Rx Power Level", PowerLevel.ToString(), true);
            // For Rx this stays 0, because the shared decode skips insertion loss for Rx packets.
            SetField(nameValueCollection, "Combiner Insertion Loss", CombinerInsertionLoss.ToString(), true);
            SetField(nameValueCollection, "Rx Power Level Fail", RxPowerLevelFail ? "1" : "0", true);
            SetField(nameValueCollection, "Antenna Isolation Loss Fail", AntennaIsolationLossFail  ? "1" : "0", true);
            SetField(nameValueCollection, "Vco Lock Fail", VcoLockFail ? "1" : "0", true);
            SetField(nameValueCollection, "Rx Signal Still OnOff", RxSignalStillOnOff ? "1" : "0", true);
            SetField(nameValueCollection, "Rx Signal Present", RxSignalPresent ? "1" : "0", true);
            
            if(RxPowerLevelFail || AntennaIsolationLossFail || VcoLockFail)
                SetField(nameValueCollection, "Alarm", "1", true);

            StringBuilder diagnostic = new StringBuilder();

            diagnostic.Append(RxPowerLevelFail ? "RX Power Level Fail; " : "");
            diagnostic.Append(AntennaIsolationLossFail ? "Antenna Isolation Loss Fail; " : "");
            diagnostic.Append(VcoLockFail ? "Vco Lock Fail; " : "");

            diagnostic.Append(RxSignalPresent ? "Rx Signal Present; " : "");

            // Written only when at least one text was appended; "Rx Signal Still OnOff" is never
            // part of it.
            if(diagnostic.Length > 0)
                SetField(nameValueCollection, "Diagnostic", diagnostic.ToString(), true);
        }
        #endregion
    }

    [Serializable]
    public class ApmTxTrafficPacket : ApmTrafficPacket
    {
        #region Status

        /// <summary>
        /// Tx status bits: bit 0 is power, bit 1 insertion loss, bit 2 VSWR, bit 3 VCO lock, bit 4
        /// Tx signal present and bit 7 Rx signal present.
        /// </summary>
        public bool TxPowerLevelFail
        {
            get
            {
                var status = (Status & 0x0000001);
                return status == 0x0000001;
            }
        }

        public bool CombinerInsertionLossFail
        {
            get
            {
                var status = (Status & 0x0000002);
                return status == 0x0000002;
            }
        }

        public bool VswrFail
        {
            get
            {
                var status = (Status & 0x0000004);
                return status == 0x0000004;
            }
        }

        public bool VcoLockFail
        {
            get
            {
                var status = (Status & 0x0000008);
                return status == 0x0000008;
            }
        }

        public bool TxSignalPresent
        {
            get
            {
                var status = (Status & 0x0000010);
                return status == 0x0000010;
            }
        }
        
        public bool RxSignalPresent
        {
            get
            {
                var status = (Status & 0x0000080);
                return status == 0x0000080;
            }
        }

        #endregion

        #region Fields

        public double Vswr;
    
        #endregion

        #region Constructors

        public ApmTxTrafficPacket(Byte[] rawData) : base(rawData)
        {
            TrafficPacketType = TrafficPacketTypes.Tx;
        }
        
        #endregion

        #region Processing Functions

        public override void Decode()
        {
            // The shared decode parses the common fields, the status and the CRC. The Tx-only
            // steps below run only when that decode found no corruption.
            base.Decode();

            if (Corrupt)
                return;

            // For Tx data we must convert the power level as returned by the APM into Watts
            PowerLevel = ConvertToWatts(PowerLevel);

            int intVal = 0;

            // parse combiner insertion loss
            intVal = (RawData[13] & 0x7F) << 8;
            intVal |= RawData[14];
            CombinerInsertionLoss = intVal / 10.0;

            // parse Vswr 
            intVal = (RawData[15] & 0x7F) << 8;
            intVal |= RawData[16];
            // VSWR is in hundredths, so bytes 0x00, 0x96 give 150 and a ratio of 1.50. Bytes 15
            // and 16 lie just before the status in a 23-byte packet.
            Vswr = intVal / 100.0;
        }

        #endregion

        #region Utility

        public bool Alarm
        {
            get
            {
                return TxPowerLevelFail || CombinerInsertionLossFail || VswrFail || VcoLockFail;
            }
        }

        public override void GetValues(ref NameValueCollection nameValueCollection)
        {
            base.GetValues(ref nameValueCollection);

            SetField(nameValueCollection, "APM Tx Channel Number", ChannelNumber.ToString(), true);
            // Written in watts, as converted in Decode.
            SetField(nameValueCollection, "Forward Power Level", PowerLevel.ToString(), true);
            SetField(nameValueCollection, "Combiner Insertion Loss", CombinerInsertionLoss.ToString(), true);
            SetField(nameValueCollection, "VSWR", Vswr.ToString(), true);
            SetField(nameValueCollection, "Tx Power Level Fail", TxPowerLevelFail ? "1" : "0", true);
            SetField(nameValueCollection, "Combiner Insertion Loss Fail", CombinerInsertionLossFail ? "1" : "0", true);
            SetField(nameValueCollection, "Vswr Fail", VswrFail ? "1" : "0", true);
            SetField(nameValueCollection, "Vco Lock Fail", VcoLockFail ? "1" : "0", true);
            SetField(nameValueCollection, "Tx Signal Present", TxSignalPresent ? "1" : "0", true);
            SetField(nameValueCollection, "Rx Signal Present", RxSignalPresent ? "1" : "0", true);
            
            if(TxPowerLevelFail || CombinerInsertionLossFail || VswrFail || VcoLockFail)
                SetField(nameValueCollection, "Alarm", "1", true);

            StringBuilder diagnostic = new StringBuilder();

            diagnostic.Append(TxPowerLevelFail ? "TX Power Level Fail; " : "");
            diagnostic.Append(CombinerInsertionLossFail ? "Combiner Insertion Loss Fail; " : "");
            diagnostic.Append(VswrFail ? "Vswr Fail; " : "");
            diagnostic.Append(VcoLockFail ? "Vco Lock Fail; " : "");

            diagnostic.Append(TxSignalPresent ? "Tx Signal Present; " : "");
            diagnostic.Append(RxSignalPresent ? "Rx Signal Present; " : "");

            // Diagnostic is added only when at least one flag text was appended.
            if(diagnostic.Length > 0)
                SetField(nameValueCollection, "Diagnostic", diagnostic.ToString(), true);
        }

        #endregion
    }
}
