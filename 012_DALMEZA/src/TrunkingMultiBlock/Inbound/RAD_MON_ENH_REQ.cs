/*
 * Reads an enhanced radio monitor request from a decoded inbound multiblock packet by fixed byte
 * offsets into the shared array. Each property builds a fresh value on every access. GetFields
 * adds source, target, call type and silent-mode entries after the common header fields.
 */
using System;
using System.Collections.Specialized;
using DALMEZA;


namespace DALMEZA.TrunkingMultiBlock.Inbound
{
    [Serializable]
    public class RAD_MON_ENH_REQ : InboundTrunkingMultiBlock
    {
        public enum SilentModeTypes : byte
        {
            NonSilent = 0x00,
            Silent = 0x01
        }

        public enum TgTypes : byte
        {
            UnitToUnit = 0x00,
            Talkgroup = 0x01
        }

        public RAD_MON_ENH_REQ(byte[] data)
            : base(data)
        {
        }

        public Address SourceAddress
        {
            get
            {
                // Offsets 3 to 5 are the same bytes the base class reads as LogicalLinkId.
                return new Address(fData[3], fData[4], fData[5]);
            }
        }
        public Address GroupId
        {
            get
            {
                return new Address(fData[8], fData[9]);
            }
        }
        public Address TargetAddress
        {
            get
            {
                return new Address(fData[12], fData[13], fData[14]);
            }
        }
        public SilentModeTypes SilentMode
        {
            get
            {
                // Byte 15 carries two flags: bit 7 is the silent mode and bit 6 the call type,
                // each shifted down to 0 or 1; e.g. 0xC0 gives Silent and Talkgroup.
                return (SilentModeTypes)((fData[15] & 0x80) >> 7);
            }
        }
        public TgTypes TgType
        {
            get
            {
                return (TgTypes)((fData[15] & 0x40) >> 6);
            }
        }

        public int TxTime
        {
            get
            {
                return fData[16];
            }
        }

        public int KeyId
        {
            get
            {
                // Big-endian 16-bit value; bytes 0x12, 0x34 give 4660.
                return (fData[17] * 256) + fData[18];
            }
        }

        public int AlgId
        {
            get
            {
                return fData[19];
            }
        }

        public bool IsGroup
        {
            get
            {
                // TgType can only be 0 or 1, so exactly one of IsGroup and IsPrivate is true.
                return TgType == TgTypes.Talkgroup;
            }
        }
        public bool IsPrivate
        {
            get
            {
                return TgType == TgTypes.UnitToUnit;
            }
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);

            fields.Add("ID", this.SourceAddress.ToString());
            fields.Add("Target ID", this.TargetAddress.ToString());

            // The group id at bytes 8-9 is reported only for talkgroup calls; unit-to-unit calls
            // get just the Private marker.
            if (this.TgType == TgTypes.Talkgroup)
            {
                fields.Add("Group", "1");
                fields.Add("Talkgroup", this.GroupId.ToString());
            }
            else
            {
                fields.Add("Private", "1");
            }

            fields.Add("Silent", ((this.SilentMode == SilentModeTypes.Silent) ? "1" : "0"));
        }
    }
}
