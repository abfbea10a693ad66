/*
 * Base for 12-byte single-block trunking packets. Init insists on exactly 12 bytes, stores the
 * array, and compares a CRC over bytes 0-9 with the value stored in bytes 10-11, keeping a
 * mismatch as a flag. Header properties decode byte 0 (last-block flag, protected flag, 6-bit
 * opcode) and byte 1 (manufacturer). Nested enums and small value classes turn raw bytes into
 * typed values for subclasses, and GetFields starts the field list that subclasses extend.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;

namespace DALMEZA.TrunkingSingleBlock
{
    [Serializable]
    public class TrunkingSingleBlock
    {
        #region Field
        /// <summary>
        /// Shared with subclasses, which read their payload at fixed offsets; once Init succeeds it
        /// always holds exactly 12 bytes.
        /// </summary>
        protected byte[] fData;
        /// <summary>
        /// Set when the computed CRC differs from the stored one; read through Corrupt.
        /// </summary>
        bool HeaderCrcCorrupt = false;
        private void Init(byte[] data)
        {
            // Any length but 12 is refused before a field is read, so every later index from 0 to
            // 11 is in range. A null array throws NullReferenceException at this length check.
            if (data.Length != 12)
            {
                throw new FormatException("TrunkingSingleBlock constructor data not 12 bytes.");
            }

            fData = data;

            // The CRC is computed only after fData is set, since CalcHeaderCRC reads it.
            uint headerCrc = CalcHeaderCRC();
            // The stored CRC is big-endian: bytes 0x12, 0x34 mean 0x1234.
            if ((uint)((fData[10] * 0x100) + fData[11]) != headerCrc)
            {
                HeaderCrcCorrupt = true;
            }
        }

        // Constructors
        public TrunkingSingleBlock(byte[] data)
        {
            this.Init(data);
        }

        private uint CalcHeaderCRC()
        {
            uint word;
            uint wordTopBit;
            uint crc;
            uint crcTopBit;
            byte[] bytes = this.fData;
            int index = 0;
            crc = 0;
            // Five big-endian words cover bytes 0-9. Bits are fed from the top, and where a data
            // bit differs from the register's top bit, the shifted register is XORed with 0x1021.
            // The register starts from 0.
            for (int i = 0; i < 5; i++)
            {
                word = (uint)((bytes[(i * 2) + index] << 8) | bytes[((i * 2) + 1) + index]);
                for (int j = 0; j < 0x10; j++)
                {
                    wordTopBit = word & 0x8000;
                    crcTopBit = crc & 0x8000;
                    // Bits shifted above bit 15 are ignored by the top-bit test and removed by the
                    // final mask.
                    crc = crc << 1;
                    word = word << 1;
                    if (wordTopBit != crcTopBit)
                    {
                        crc ^= 0x1021;
                    }
                }
            }
            // Inverting all 16 bits gives the value compared with bytes 10-11.
            crc ^= 0xffff;
            return crc & 0xffff;
        }



        /// <summary>
        /// The byte at offset 1 is cast to this through ManufacturerId; bytes with no member still
        /// cast and show as numbers.
        /// </summary>
        public enum ManufacturerIdType : byte
        {
            None = 0x00,
            Relm_BK = 0x10,
            Cycomm = 0x20,
            Efratom = 0x28,
            ComNet_Ericsson = 0x30,
            Datron = 0x38,
            Icom = 0x40,
            Garmin = 0x48,
            GTE = 0x50,
            IFR_Systems = 0x55,
            GEC_Marconi = 0x60,
            Kenwood = 0x68,
            Glenayre = 0x70,
            Japan_Radio = 0x74,
            Kokusai = 0x78,
            Maxon = 0x7c,
            Midland = 0x80,
            Daniels = 0x86,
            Motorola = 0x90,
            Thales = 0xa0,
            MA_COM = 0xa4,
            Torvitec = 0xb0,
            SEA = 0xc0,
            Securicor = 0xc8,
            ADI = 0xd0,
            Tait = 0x08,
            Teletec = 0xe0,
            Transcrypt = 0xf0
        }

        /// <summary>
        /// Bit masks for a capabilities byte, so several may be set at once and each is tested with
        /// bitwise AND.
        /// </summary>
        [Flags]
        public enum CapabilitiesFlags : byte
        {
            Reserved_0 = 0x01,
            Reserved_1 = 0x02,
            LVL8 = 0x04,
            HalfRate = 0x08,
            HR_4SLOT = 0x10,
            HR_2SLOT = 0x20,
            Valid = 0x40
        }

        /// <summary>
        /// Description attributes carry display text for each result code.
        /// </summary>
        public enum RegistrationValueType : int
        {
            [Description("Registration")]
            REG_ACCEPT = 0,
            [Description("Registration Failed")]
            REG_FAIL = 1,
            [Description("Registration Denied")]
            REG_DENY = 2,
            [Description("Registration Refused")]
            REG_REFUSED = 3
        }

        public enum GroupAffiliationValueType : byte
        {
            [Description("Affiliation")]
            AFF_ACCEPT = 0,
            [Description("Affiliation Failed")]
            AFF_FAIL = 1,
            [Description("Affiliation Denied")]
            AFF_DENY = 2,
            [Description("Affiliation Refused")]
            AFF_REFUSED = 3
        }
        /// <summary>
        /// Masks cover a 24-bit value: 0x800000 and 0x400000 are the type and extension flags, and
        /// the lower bits each mark one service.
        /// </summary>
        [Flags]
        public enum SystemServicesFlags : int
        {
            TYPE_FLAG = 0x800000,
            EXTENSION_FLAG = 0x400000,
            NetworkActive = 0x200000,
            GroupVoice = 0x80000,
            IndividualVoice = 0x40000,
            PSTN_UnitVoice = 0x20000,
            Unit_PSTNVoice = 0x10000,
            GroupData = 0x4000,
            IndividualData = 0x2000,

            UnitRegistration = 0x0800,
            GroupAffiliation = 0x0400,
            GroupAffiliationQ = 0x0200,
            Authentication = 0x0100,
            ProtectionParams = 0x0080,
            UserStatus = 0x0040,
            UserMessage = 0x0020,
            UnitStatus = 0x0010,
            UserStatusQ = 0x0008,
            UnitStatusQ = 0x0004,
            CallAlert = 0x0002,
            Emergencyalarm = 0x0001
        }


        /// <summary>
        /// Each bit stands on its own, so one byte may combine several of these values.
        /// </summary>
        [Flags]
        public enum SystemServiceClassFlags : byte
        {
            CompositeControlChannel = 0x01,
            UpdateControlChannelOnly = 0x02,
            BackupControlChannelOnly = 0x04,
            Reserved = 0x08,
            DataServiceRequestsOnly = 0x10,
            VoiceServiceRequestsOnly = 0x20,
            RegistrationServicesOnly = 0x40,
            AuthenticationServiceOnly = 0x80
        }

        public enum RoamerVoiceChannelReaccessMethodType : byte
        {
            Voice = 0x00,
            Control = 0x01
        }

        /// <summary>
        /// Thin wrapper around one byte that converts back implicitly and compares by value.
        /// </summary>
        public class LocationRegistrationAreaClass
        {
            private byte fValue;
            public LocationRegistrationAreaClass(byte value)
            {
                fValue = value;
            }
            public static implicit operator byte(LocationRegistrationAreaClass d)
            {
                return d.fValue;
            }

            /// <summary>
            /// Equality uses the byte alone; null or an object of another type is unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                LocationRegistrationAreaClass a = obj as LocationRegistrationAreaClass;

                if (a == null)
                {
                    return false;
                }

                return (fValue == a.fValue);
            }
            public override int GetHashCode()
            {
                return fValue.GetHashCode();
            }

            public override string ToString()
            {
                return fValue.ToString();
            }
        }

        /// <summary>
        /// Wraps a byte and exposes it as a duration in hours.
        /// </summary>
        public class Twuid_validityClass
        {
            private byte fValue;
            public Twuid_validityClass(byte b)
            {
                fValue = b;
            }

            public double Hours
            {
                get
                {
                    // 0xFF maps to positive infinity instead of a number of hours.
                    if (fValue == 0xFF)
                    {
                        return double.PositiveInfinity;
                    }

                    // Other values give 4 hours plus half an hour per step: 0 gives 4.0, 16 gives
                    // 12.0, 254 gives 131.0.
                    return 4.0 + ((double)fValue * 0.5);
                }
            }
            public static implicit operator byte(Twuid_validityClass d)
            {
                return d.fValue;
            }

            public override bool Equals(object obj)
            {
                Twuid_validityClass a = obj as Twuid_validityClass;

                if (a == null)
                {
                    return false;
                }

                return (fValue.Equals(a.fValue));
            }
            public override int GetHashCode()
            {
                return fValue.GetHashCode();
            }

            public override string ToString()
            {
                // Shows the hours and the raw byte in hex; e.g. 16 gives "12(10)".
                return (Hours.ToString() + "(" + fValue.ToString("X") + ")");
            }
        }

        public enum LocalGlobalAffiliationType : byte
        {
            Local = 0x00,
            Global = 0x01
        }

        public enum AnswerResponseType : byte
        {
            Proceed = 0x20,
            Deny = 0x21,
            Wait = 0x22
        }

        /// <summary>
        /// Splits a 16-bit mask into 16 flags, one per bit.
        /// </summary>
        public class DataAccessControlClass
        {
            /// <summary>
            /// Always holds keys 0 to 15, key i telling whether bit i is set.
            /// </summary>
            private SortedList<int, bool> MrcGroupMemberships;
            public DataAccessControlClass(byte byte1, byte byte0)
            {
                MrcGroupMemberships = new SortedList<int, bool>();

                // byte1 is the high byte; e.g. byte1 0x00 and byte0 0x05 set bits 0 and 2.
                int Membership = (byte1 << 0x08) | byte0;
                for (int i = 0; i < 16; i++)
                {
                    int j = 1 << i;

                    if ((Membership & j) == j)
                    {
                        MrcGroupMemberships.Add(i, true);
                    }
                    else
                    {
                        MrcGroupMemberships.Add(i, false);
                    }
                }
            }

            public override string ToString()
            {
                StringBuilder b = new StringBuilder();

                // Output counts from 1, so bit 0 shows as Group 1; with 0x0005, Groups 1 and 3 are
                // True.
                for (int i = 1; i <= MrcGroupMemberships.Count; i++)
                {
                    if (b.Length > 0)
                    {
                        b.Append(", ");
                    }
                    b.Append(string.Format("Group {0}={1}", i, MrcGroupMemberships[i - 1]));
                }
                return b.ToString();
            }
            public void GetFields(NameValueCollection fields)
            {
                for (int i = 1; i <= MrcGroupMemberships.Count; i++)
                {
                    // Adds 16 entries, "Group 1 Access" to "Group 16 Access", each "True" or
                    // "False".
                    fields.Add("Group " + i + " Access", MrcGroupMemberships[i - 1].ToString());
                }
            }
        }

        /// <summary>
        /// Decodes a signed offset from two bytes into an int.
        /// </summary>
        public class TransmitOffsetClass
        {
            private int fValue;
            public int Value
            {
                get
                {
                    return fValue;
                }
            }
            public TransmitOffsetClass(byte b1, byte b2)
            {
                // Bit 7 of b1 is the sign: set means positive, clear means negative.
                byte tempByte = (byte)(b1 & 0x80);
                // Shifts bind tighter than |, so the magnitude is the low 7 bits of b1 above the
                // top 6 bits of b2, a 13-bit value from 0 to 8191. E.g. b1 0x81 and b2 0x04 give
                // 65, and b1 0x01 gives -65.
                int val = ((b1 & 0x7f) << 6) | (b2 & 0xFC) >> 2;

                if (tempByte == 0x80)
                {
                    fValue = val;
                }
                else
                {
                    // A magnitude of 0 yields 0 for either sign.
                    fValue = -val;
                }
            }

            public static implicit operator int(TransmitOffsetClass d)
            {
                return d.fValue;
            }

            public override bool Equals(object obj)
            {
                TransmitOffsetClass a = obj as TransmitOffsetClass;

                if (a == null)
                {
                    return false;
                }

                return (fValue.Equals(a.fValue));
            }
            public override int GetHashCode()
            {
                return fValue.GetHashCode();
            }

            public override string ToString()
            {
                return fValue.ToString();
            }
        }

        /// <summary>
        /// Builds a 10-bit spacing step count from two bytes.
        /// </summary>
        public class ChannelSpacingClass
        {
            private int fValue;
            //Channel Spacing defined as (value * 125 Hz)
            public int Value
            {
                get
                {
                    return fValue;
                }
            }
            public ChannelSpacingClass(byte b1, byte b2)
            {
                // Only the low 2 bits of b1 go above all of b2, giving a range of 0 to 1023; b1
                // 0x01 and b2 0x90 give 400.
                fValue = ((b1 & 0x03) << 8 | b2);
            }

            public static implicit operator int(ChannelSpacingClass d)
            {
                return d.fValue;
            }

            public override bool Equals(object obj)
            {
                ChannelSpacingClass a = obj as ChannelSpacingClass;

                if (a == null)
                {
                    return false;
                }

                return (fValue.Equals(a.fValue));
            }
            public override int GetHashCode()
            {
                return fValue.GetHashCode();
            }

            public override string ToString()
            {
                return fValue.ToString();
            }
        }

        /// <summary>
        /// Packs four bytes big-endian into one int.
        /// </summary>
        public class BaseFrequencyClass
        {
            private int fValue;
            public int Value
            {
                get
                {
                    return fValue;
                }
            }
            public BaseFrequencyClass(
                byte b1, byte b2, byte b3, byte b4
                )
            {
                // The result is a signed int, so a b1 of 0x80 or more gives a negative value, and
                // both conversions pass that on.
                fValue =
                    b1 << 24 |
                    b2 << 16 |
                    b3 << 8 |
                    b4;
            }

            public static implicit operator int(BaseFrequencyClass d)
            {
                return d.fValue;
            }

            /// <summary>
            /// Widening to double keeps the same number and adds no scaling.
            /// </summary>
            public static implicit operator double(BaseFrequencyClass d)
            {
                return d.fValue * 1.0;
            }

            public override bool Equals(object obj)
            {
                BaseFrequencyClass a = obj as BaseFrequencyClass;

                if (a == null)
                {
                    return false;
                }

                return (fValue.Equals(a.fValue));
            }
            public override int GetHashCode()
            {
                return fValue.GetHashCode();
            }

            public override string ToString()
            {
                return fValue.ToString();
            }
        }
        #endregion

        #region Defaults
        public bool LastBlock
        {
            get
            {
                // Bit 7 of byte 0 marks the last block.
                return ((fData[0] & 0x80) == 0x80);
            }
        }

        public bool Protected
        {
            get
            {
                // Bit 6 of byte 0 is the protected flag; it shares the byte with the opcode.
                return ((fData[0] & 0x40) == 0x40);
            }
        }

        public byte OpCode
        {
            get
            {
                // The low 6 bits give opcodes 0 to 63; e.g. byte 0 of 0x85 means last block set,
                // not protected, opcode 5.
                return (byte)(fData[0] & 0x3f);
            }
        }

        public bool Corrupt
        {
            get
            {
                // Only the header CRC is checked, and a mismatch is kept here rather than thrown.
                return HeaderCrcCorrupt;
            }
        }

        public ManufacturerIdType ManufacturerId
        {
            get
            {
                // No range check is made, so bytes outside the enum stay numeric.
                return (ManufacturerIdType)fData[1];
            }
        }
        #endregion

        #region Virtual
        public virtual void GetFields(NameValueCollection fields)
        {
            // This is the first entry of every field list, since subclasses call this method
            // before adding their own entries.
            fields.Add("Opcode", this.OpCode.ToString());
        }
        #endregion
    }
}
