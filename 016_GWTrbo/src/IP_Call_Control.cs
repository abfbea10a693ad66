/*
 * Call-control message for the IP link. The base opcode is fixed to CALL_CONTROL, and the message
 * adds a one-byte wireline opcode and two wireline protocol versions. SetBytes and GetBytes add
 * only the opcode byte to the base serialization; the version fields are written or read only
 * through the two protected helpers. FillPacketFields copies the opcode and the major version
 * numbers into a GenWatch3 packet's decoder fields.
 */
using System;
using Genesis;
using GenWatchPacketClasses;

namespace GW_Trbo
{
    public class IP_CALL_CONTROL : IP
    {
        /// <summary>
        /// No explicit values are given, so RestChannel, Slot1 and Slot2 are 0, 1 and 2.
        /// </summary>
        public enum SlotNumbers
        {
            RestChannel,
            Slot1,
            Slot2
        }

        public WirelineOpcodes WirelineOpcode;

        public WirelineProtocolVersion CurrentVersion = new WirelineProtocolVersion(0);
        public WirelineProtocolVersion OldestVersion = new WirelineProtocolVersion(0);

        public IP_CALL_CONTROL()
        {
        }

        /// <summary>
        /// Parses immediately: the base fields come first, then the wireline opcode byte. The
        /// version fields keep their initial values.
        /// </summary>
        public IP_CALL_CONTROL(byte[] bytes)
        {
            Genesis.BitProcessor bp = new Genesis.BitProcessor(bytes, false);
            SetBytes(ref bp);
        }

        public IP_CALL_CONTROL(
            uint peerId
            , WirelineOpcodes wlOpcode
            , WirelineProtocolVersion current
            , WirelineProtocolVersion oldest)
            : base(Opcodes.CALL_CONTROL, peerId)
        {
            this.WirelineOpcode = wlOpcode;
            this.CurrentVersion = current;
            this.OldestVersion = oldest;
        }

        public override void SetBytes(ref Genesis.BitProcessor bp)
        {
            // The base fields must be consumed first so that the next byte read is the wireline
            // opcode.
            base.SetBytes(ref bp);
            WirelineOpcode = (WirelineOpcodes)bp.GetByte();
        }

        public override Genesis.BitProcessor GetBytes()
        {
            Genesis.BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)WirelineOpcode);
            return bp;
        }
        
        /// <summary>
        /// Writes current and then oldest, which matches the order the read helper below uses.
        /// </summary>
        protected void GetBytesFromProtocolVersionFields(ref Genesis.BitProcessor bp)
        {
            bp.PutBytes(this.CurrentVersion.Bytes);
            bp.PutBytes(this.OldestVersion.Bytes);
        }
        protected void SetProtocolVersionFieldsFromBytes(Genesis.BitProcessor bp)
        {
            // Takes exactly one byte for each version, current first and then oldest.
            this.CurrentVersion.Bytes = bp.GetBytes(1).ToArray();
            this.OldestVersion.Bytes = bp.GetBytes(1).ToArray();
        }

        /// <summary>
        /// Overwrites three named decoder fields. Only the major part of each version is shown.
        /// </summary>
        public virtual void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Opcode", this.WirelineOpcode.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Current Wireline Protocol Version", this.CurrentVersion.MajorVersionInformation.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Wireline Protocol Version", this.OldestVersion.MajorVersionInformation.ToString(), true);
        }
    }
}
