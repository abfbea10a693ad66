/*
 * Turns a transmit-side APM traffic packet into named fields. The base traffic constructor calls
 * this Decode override. The override first lets the base parse the header, power level and status
 * and check the CRC, then converts the power level from dBm to watts and reads the combiner
 * insertion loss and VSWR from bytes 13 to 16. The transmit flags are bit tests on Status.
 * GetValues reports the values and flags, sets an alarm on any of four fail bits and builds a
 * diagnostic text.
 */
using System.Text;
using System.Collections.Specialized;
using GenWatchTools;
using GenWatchBase;

namespace GenWatchPacketClasses.Apm
{
    public class ApmTxTrafficPacket : ApmTrafficPacket
    {
        /////////////////////////////////////////////
        // APM_TX_STATUS     - BYTE L     - bit mask
        /////////////////////////////////////////////
        //  bit 0 - (1) - Tx Power fail
        //  bit 1 - (2) - Combiner Insertion Loss fail
        //  bit 2 - (4) - VSWR fail
        //  bit 3 - (8) - VCO lock fail
        //  bit 4 - (16) - Signal present  (i.e. on)
        //  bit 5 - (32) - Signal still on/off
        //  bit 6 - (64) - reserved 0
        //  bit 7 - (128) - reserved 0
        /////////////////////////////////////////////

        #region After Decode
        public double Vswr;
        #endregion

        #region Constructor
        public ApmTxTrafficPacket(byte[] rawData):base(rawData)
        {
            // Set after Decode has already run from the base constructor.
            TrafficPacketType = TrafficPacketTypes.Tx;
        }
        #endregion
        #region Status Bits

        public bool TxPowerLevelFail
        {
            // Each flag tests one bit of the 15-bit Status read from the two bytes before the CRC.
            get { return (Status & 0x1) == 0x1; }
        }

        public bool CombinerInsertionLossFail
        {
            get { return (Status & 0x2) == 0x2; }
        }

        public bool VswrFail
        {
            get { return (Status & 0x4) == 0x4; }
        }

        public bool VcoLockFail
        {
            get { return (Status & 0x8) == 0x8; }
        }

        public bool TxSignalPresent
        {
            get { return (Status & 0x10) == 0x10; }
        }

        public bool TxSignalStillOnOff
        {
            get { return (Status & 0x20) == 0x20; }
        }

        public bool RxSignalPresent
        {
            get { return (Status & 0x80) == 0x80; }
        }

        #endregion
        //gets the values into the public NameValuePairs
        public override void Decode()
        {
            base.Decode();
            // A packet that fails only the CRC check still has its fields parsed, but it skips the
            // conversion below, so PowerLevel stays in dBm.
            if (Corrupt)
                return;

            // Watts are 10^(dBm/10) milliwatts divided by 1000 and rounded to one decimal: 43.0
            // dBm gives 19952.6 mW, reported as 20.0 W.
            PowerLevel = ConvertToWatts(PowerLevel); //convert from dbm to W

            var integerPart = 0;//part of a field that can all be accessed together

            integerPart = (RawData[13] & 0x7F) << 8;

            integerPart |= RawData[14];
            // Unsigned tenths with the high byte masked to 7 bits: bytes 0x00 0x36 give 54, so
            // 5.4.
            CombinerInsertionLoss = integerPart / 10.0d;

            //0x0F
            integerPart = (RawData[15] & 0x7F) << 8;

            integerPart |= RawData[16];
            // VSWR is in hundredths: bytes 0x00 0x96 give 150, so 1.50. These reads need the
            // packet to reach byte 16, as a full Tx packet of TxPacketLengthv3 (23) bytes does.
            Vswr = integerPart / 100.0d;
        }

        //gets values into the cluster
        public override void GetValues(ref NameValueCollection nameValueCollection)
        {
            base.GetValues(ref nameValueCollection);
            RawDataDecoder.SetField(nameValueCollection, "APM Tx Channel Number", ChannelNumber.ToString(), true);
            // Holds watts after a successful decode.
            RawDataDecoder.SetField(nameValueCollection, "Forward Power Level", PowerLevel.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "Combiner Insertion Loss", CombinerInsertionLoss.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "VSWR", Vswr.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "Tx Power Level Fail", TxPowerLevelFail ? "1" : "0", true);
            RawDataDecoder.SetField(nameValueCollection, "Combiner Insertion Loss Fail", CombinerInsertionLossFail ? "1" : "0", true);
            RawDataDecoder.SetField(nameValueCollection, "Vswr Fail", VswrFail ? "1" : "0", true);
            RawDataDecoder.SetField(nameValueCollection, "Vco Lock Fail", VcoLockFail ? "1" : "0", true);
            RawDataDecoder.SetField(nameValueCollection, "Tx Signal Present", TxSignalPresent ? "1" : "0", true);
            RawDataDecoder.SetField(nameValueCollection, "Rx Signal Present", RxSignalPresent ? "1" : "0", true);

            // The signal present bits do not raise the alarm, and Alarm is written only when a
            // fail bit is set.
            if (TxPowerLevelFail || CombinerInsertionLossFail || VswrFail || VcoLockFail)
                RawDataDecoder.SetField(nameValueCollection, "Alarm", "1", true);

            var sb = new StringBuilder();
            sb.Append(TxPowerLevelFail ? "TX Power Level Fail; " : "");
            sb.Append(CombinerInsertionLossFail ? "Combiner Insertion Loss Fail; " : "");
            sb.Append(VswrFail ? "Vswr Fail; " : "");
            sb.Append(VcoLockFail ? "Vco Lock Fail; " : "");
            sb.Append(TxSignalPresent ? "Tx Signal Present; " : "");
            // For example, Status 0x14 gives "Vswr Fail; Tx Signal Present; " and an Alarm of 1.
            // An empty builder writes no Diagnostic.
            sb.Append(RxSignalPresent ? "Rx Signal Present; " : "");

            if (sb.Length > 0)
                RawDataDecoder.SetField(nameValueCollection, "Diagnostic", sb.ToString(), true);
        }
    }
}
