/*
 * Turns a receive-side APM traffic packet into named fields. The base traffic constructor calls
 * the virtual Decode, so this override runs before this constructor's body, and it adds no parsing
 * of its own. The receive status flags are bit tests on Status. GetValues reports the fields and
 * flags, marks an alarm when a fail bit is set, and joins the set flags into a diagnostic text.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using GenWatchTools;
using GenWatchBase;

namespace GenWatchPacketClasses.Apm
{
    public class ApmRxTrafficPacket : ApmTrafficPacket
    {
        //////////////////////////////////////
        // APM_RX_STATUS     - BYTE L     - bit mask
        //////////////////////////////////////
        //  bit 0 - (1)   - RX Power fail
        //  bit 1 - (2)   - Antenna Isolation Loss fail
        //  bit 2 - (4)   - reserved 0
        //  bit 3 - (8)   - VCO lock fail
        //  bit 4 - (16)   - reserved 0
        //  bit 5 - (32)   - reserved 0
        //  bit 6 - (64)   - reserved 0
        //  bit 7 - (128)   - Signal present  (i.e. on)
        //////////////////////////////////////////

        #region Constructor
        public ApmRxTrafficPacket(byte[] rawData):base(rawData)
        {
            // Runs only after Decode has finished inside the base constructor, so the type is
            // still Unknown while decoding.
            TrafficPacketType = TrafficPacketTypes.Rx;
        }
        #endregion
        #region Status Bits

        public bool RxPowerLevelFail
        {
            // Status holds 15 bits taken from the two bytes before the CRC, with the high byte
            // masked by 0x7F; each flag tests one bit of it.
            get { return (Status & 0x1) == 0x1; }
        }

        public bool AntennaIsolationLossFail
        {
            get { return (Status & 0x2) == 0x2; }
        }

        public bool VcoLockFail
        {
            get { return (Status & 0x8) == 0x8; }
        }

        public bool RxSignalStillOnOff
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
            // Nothing follows the early return. The base decode skips bytes 13 and 14 for this
            // type, so CombinerInsertionLoss stays 0.
            if (Corrupt)
                return;
        }

        //gets values into the cluster
        public override void GetValues(ref NameValueCollection nameValueCollection)
        {
            base.GetValues(ref nameValueCollection);
            // Channel 0 marks an antenna isolation loss test, so Packet Type is set again with
            // that label after the base has set it.
            if (ChannelNumber == 0)
                RawDataDecoder.SetField(nameValueCollection, "Packet Type", "APM Antenna Isolation Loss Test", true);

            RawDataDecoder.SetField(nameValueCollection, "APM Rx Channel Number", ChannelNumber.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "Rx Power Level", PowerLevel.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "Combiner Insertion Loss", CombinerInsertionLoss.ToString(), true);
            RawDataDecoder.SetField(nameValueCollection, "Rx Power Level Fail", RxPowerLevelFail ? "1" : "0", true);
            RawDataDecoder.SetField(nameValueCollection, "Antenna Isolation Loss Fail", AntennaIsolationLossFail ? "1" : "0", true);
            RawDataDecoder.SetField(nameValueCollection, "Vco Lock Fail", VcoLockFail ? "1" : "0", true);
            RawDataDecoder.SetField(nameValueCollection, "Rx Signal Still OnOff", RxSignalStillOnOff ? "1" : "0", true);
            RawDataDecoder.SetField(nameValueCollection, "Rx Signal Present", RxSignalPresent ? "1" : "0", true);

            // Alarm is written only when a fail bit is set; nothing here writes "0".
            if (RxPowerLevelFail || AntennaIsolationLossFail || VcoLockFail)
                RawDataDecoder.SetField(nameValueCollection, "Alarm", "1", true);

            var sb = new StringBuilder();
            sb.Append(RxPowerLevelFail ? "RX Power Level Fail; " : "");
            sb.Append(AntennaIsolationLossFail ? "Antenna Isolation Loss Fail; " : "");
            sb.Append(VcoLockFail ? "Vco Lock Fail; " : "");
            // Signal present is listed even though it is not a fault: Status 0x81 gives "RX Power
            // Level Fail; Rx Signal Present; ".
            sb.Append(RxSignalPresent ? "Rx Signal Present; " : "");

            // With no flags set, the builder stays empty and no Diagnostic field is written.
            if (sb.Length > 0)
                RawDataDecoder.SetField(nameValueCollection, "Diagnostic", sb.ToString(), true);
        }

    }
}
