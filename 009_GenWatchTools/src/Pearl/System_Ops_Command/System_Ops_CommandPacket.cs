/*
 * Builds system operations command packets from a one-byte subcode, in the same pattern as the
 * diagnostic commands: a factory maps each subcode to a command class, and each constructor sets
 * the opcode through the base and then its own subcode, description and radio types. The on/off
 * reporting commands and the site array clear carry no payload. The report commands attach a Data
 * subclass. The site and OSW payloads decode by copying the whole payload through ToBytes into a
 * public array. The OSP payload's Decode returns 1 without parsing, but it offers a 16-bit CRC
 * over ten payload bytes.
 */
namespace GenWatchTools.Pearl.System_Ops_Command
{
    public class System_Ops_CommandPacket : Packet
    {

        /// <summary>
        /// Shows the inherited fSubcode byte as the subcode enum. The setter keeps only the low
        /// eight bits of the enum value.
        /// </summary>
        public System_Ops_CommandType Subcode
        {
            get { return (System_Ops_CommandType)fSubcode; }
            set { fSubcode = (byte)value; }
        }

        /// <summary>
        /// Runs the base Packet constructor first and then sets the system operations opcode, which
        /// every command subclass inherits before it sets its subcode.
        /// </summary>
        public System_Ops_CommandPacket()
            : base()
        {
            Opcode = OpcodeType.System_Ops_Command;
        }

        /// <summary>
        /// Casts the int to the subcode enum without a range check, matches it against the listed
        /// members and returns a new instance per call.
        /// </summary>
        public static Packet CreateSubPacket(int subcode)
        {
            switch ((System_Ops_CommandType)subcode)
            {
                case System_Ops_CommandType.CLEAR_SITE_ARRAY:                           return new CLEAR_SITE_ARRAY_Command();
                case System_Ops_CommandType.REPORT_CRYPT_SYNC:                          return new REPORT_CRYPT_SYNC_Command();
                case System_Ops_CommandType.REPORT_DIGITAL_STATUS:                      return new REPORT_DIGITAL_STATUS_Command();
                case System_Ops_CommandType.REPORT_IMBE_DATA:                           return new REPORT_IMBE_DATA_Command();
                case System_Ops_CommandType.REPORT_LC:                                  return new REPORT_LC_Command();
                case System_Ops_CommandType.REPORT_MN_DATA:                             return new REPORT_MN_DATA_Command();
                case System_Ops_CommandType.REPORT_OSP_DATA:                            return new REPORT_OSP_DATA_Command();
                case System_Ops_CommandType.REPORT_OSW_DATA:                            return new REPORT_OSW_DATA_Command();
                case System_Ops_CommandType.REPORT_RSSI_MEASUREMENT:                    return new REPORT_RSSI_MEASUREMENT_Command();
                case System_Ops_CommandType.SET_MN_DATA_REPORTING_OFF:                  return new SET_MN_DATA_REPORTING_OFF_Command();
                case System_Ops_CommandType.SET_MN_DATA_REPORTING_ON:                   return new SET_MN_DATA_REPORTING_ON_Command();
                case System_Ops_CommandType.SET_OSP_REPORTING_OFF:                      return new SET_OSP_REPORTING_OFF_Command();
                case System_Ops_CommandType.SET_OSP_REPORTING_ON:                       return new SET_OSP_REPORTING_ON_Command();
                case System_Ops_CommandType.SET_OSW_REPORTING_OFF:                      return new SET_OSW_REPORTING_OFF_Command();
                case System_Ops_CommandType.SET_OSW_REPORTING_ON:                       return new SET_OSW_REPORTING_ON_Command();
                case System_Ops_CommandType.SET_SITE_DATA_REPORTING_OFF:                return new SET_SITE_DATA_REPORTING_OFF_Command();
                case System_Ops_CommandType.SET_SITE_DATA_REPORTING_ON:                 return new SET_SITE_DATA_REPORTING_ON_Command();
                case System_Ops_CommandType.SET_VOICE_CHANNEL_DATA_REPORTING_OFF:       return new SET_VOICE_CHANNEL_DATA_REPORTING_OFF_Command();
                case System_Ops_CommandType.SET_VOICE_CHANNEL_DATA_REPORTING_ON:        return new SET_VOICE_CHANNEL_DATA_REPORTING_ON_Command();
                case System_Ops_CommandType.SITE_DATA:                                  return new SITE_DATA_Command();

                // Any other value yields a bare Packet with no system operations opcode or subcode
                // set by this code.
                default: return new Packet();
            }

        }

    }

    /// <summary>
    /// This command and the other ON/OFF commands below are request-only and attach no Data object.
    /// </summary>
    public class SET_SITE_DATA_REPORTING_ON_Command : System_Ops_CommandPacket
    {
        public SET_SITE_DATA_REPORTING_ON_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_SITE_DATA_REPORTING_ON;
            Description = "Enables site data collection.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class SET_SITE_DATA_REPORTING_OFF_Command : System_Ops_CommandPacket
    {
        public SET_SITE_DATA_REPORTING_OFF_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_SITE_DATA_REPORTING_OFF;
            Description = "Disables site data collection.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    /// <summary>
    /// Reply command whose payload copies the raw site data.
    /// </summary>
    public class SITE_DATA_Command : System_Ops_CommandPacket
    {
        public SITE_DATA_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SITE_DATA;
            Description = "Reports the current site data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new SITE_DATA_Data();
        }
    }

    /// <summary>
    /// SiteData is null until Decode runs, and each Decode call replaces it with a new array from
    /// ToBytes.
    /// </summary>
    public class SITE_DATA_Data : Data
    {
        public byte[] SiteData;

        public SITE_DATA_Data()
            : base()
        {
        }

        public override int Decode()
        {
            // Takes the entire payload as one byte array without splitting out fields, then
            // returns 0.
            SiteData = ToBytes();
            return 0;
        }
    }

    public class CLEAR_SITE_ARRAY_Command : System_Ops_CommandPacket
    {
        public CLEAR_SITE_ARRAY_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.CLEAR_SITE_ARRAY;
            Description = "Clears the current site array.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class SET_OSW_REPORTING_ON_Command : System_Ops_CommandPacket
    {
        public SET_OSW_REPORTING_ON_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_OSW_REPORTING_ON;
            Description = "Enables OSW data collection";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class SET_OSW_REPORTING_OFF_Command : System_Ops_CommandPacket
    {
        public SET_OSW_REPORTING_OFF_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_OSW_REPORTING_OFF;
            Description = "Disables OSW data collection.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class REPORT_OSW_DATA_Command : System_Ops_CommandPacket
    {
        public REPORT_OSW_DATA_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.REPORT_OSW_DATA;
            Description = "Reports the current OSW data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_OSW_DATA_Data();
        }
    }

    /// <summary>
    /// Same approach as SITE_DATA_Data: OSWdata stays null until Decode copies the whole payload
    /// into it.
    /// </summary>
    public class REPORT_OSW_DATA_Data : Data
    {
        public byte[] OSWdata;

        public REPORT_OSW_DATA_Data()
            : base()
        {
        }

        public override int Decode()
        {
            OSWdata = ToBytes();
            return 0;
        }
    }

    public class SET_VOICE_CHANNEL_DATA_REPORTING_ON_Command : System_Ops_CommandPacket
    {
        public SET_VOICE_CHANNEL_DATA_REPORTING_ON_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_VOICE_CHANNEL_DATA_REPORTING_ON;
            Description = "Enables voice channel data collection.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class SET_VOICE_CHANNEL_DATA_REPORTING_OFF_Command : System_Ops_CommandPacket
    {
        public SET_VOICE_CHANNEL_DATA_REPORTING_OFF_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_VOICE_CHANNEL_DATA_REPORTING_OFF;
            Description = "Disables voice channel data collection.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class REPORT_LC_Command : System_Ops_CommandPacket
    {
        public REPORT_LC_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.REPORT_LC;
            Description = "Reports the current LC data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_LC_Data();
        }
    }

    /// <summary>
    /// This payload and the digital status, crypt-sync, IMBE and MN payloads below declare no
    /// fields and override nothing, so they rely entirely on the Data base.
    /// </summary>
    public class REPORT_LC_Data : Data
    {
        public REPORT_LC_Data()
            : base()
        {
        }
    }

    public class REPORT_DIGITAL_STATUS_Command : System_Ops_CommandPacket
    {
        public REPORT_DIGITAL_STATUS_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.REPORT_DIGITAL_STATUS;
            Description = "Reports the current digital status.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_DIGITAL_STATUS_Data();
        }
    }

    public class REPORT_DIGITAL_STATUS_Data : Data
    {
        public REPORT_DIGITAL_STATUS_Data()
            : base()
        {
        }
    }

    public class REPORT_CRYPT_SYNC_Command : System_Ops_CommandPacket
    {
        public REPORT_CRYPT_SYNC_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.REPORT_CRYPT_SYNC;
            Description = "Reports the current crypt-sync data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_CRYPT_SYNC_Data();
        }
    }

    public class REPORT_CRYPT_SYNC_Data : Data
    {
        public REPORT_CRYPT_SYNC_Data()
            : base()
        {
        }
    }

    public class REPORT_IMBE_DATA_Command : System_Ops_CommandPacket
    {
        public REPORT_IMBE_DATA_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.REPORT_IMBE_DATA;
            Description = "Reports the current IMBE Data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_IMBE_DATA_Data();
        }
    }

    public class REPORT_IMBE_DATA_Data : Data
    {
        public REPORT_IMBE_DATA_Data()
            : base()
        {
        }
    }

    public class SET_MN_DATA_REPORTING_ON_Command : System_Ops_CommandPacket
    {
        public SET_MN_DATA_REPORTING_ON_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_MN_DATA_REPORTING_ON;
            Description = "Enables MN data collection.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class SET_MN_DATA_REPORTING_OFF_Command : System_Ops_CommandPacket
    {
        public SET_MN_DATA_REPORTING_OFF_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_MN_DATA_REPORTING_OFF;
            Description = "Disables MN data collection.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class REPORT_MN_DATA_Command : System_Ops_CommandPacket
    {
        public REPORT_MN_DATA_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.REPORT_MN_DATA;
            Description = "Report the current MN data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_MN_DATA_Data();
        }
    }

    public class REPORT_MN_DATA_Data : Data
    {
        public REPORT_MN_DATA_Data()
            : base()
        {
        }
    }

    public class SET_OSP_REPORTING_ON_Command : System_Ops_CommandPacket
    {
        public SET_OSP_REPORTING_ON_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_OSP_REPORTING_ON;
            Description = "Enable OSP data collection.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class SET_OSP_REPORTING_OFF_Command : System_Ops_CommandPacket
    {
        public SET_OSP_REPORTING_OFF_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.SET_OSP_REPORTING_OFF;
            Description = "Disables OSP data collection";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }

    public class REPORT_OSP_DATA_Command : System_Ops_CommandPacket
    {
        public REPORT_OSP_DATA_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.REPORT_OSP_DATA;
            Description = "Report the current OSP data.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_OSP_DATA_Data();
        }
    }

    /// <summary>
    /// SignallingPacket and BlockType are public storage that this class never assigns. Decode
    /// returns 1 without reading the payload, unlike the other decoders here, which return 0.
    /// </summary>
    public class REPORT_OSP_DATA_Data : Data
    {
        public P25.SignallingPacket SignallingPacket;
        BlockType fBlockType;
        public BlockType BlockType
        {
            get
            {
                return fBlockType;
            }
            set
            {
                fBlockType = value;
            }
        }

        public REPORT_OSP_DATA_Data()
            : base()
        {
        }

        public override int Decode()
        {
            return 1;
        }
        /// <summary>
        /// Computes a 16-bit CRC over payload bytes 2 through 11, which are read as five big-endian
        /// words, most significant bit first. It uses the CCITT polynomial 0x1021, starts from 0
        /// and inverts at the end. ToBytes must return at least 12 bytes, or the array indexing
        /// throws an IndexOutOfRangeException.
        /// </summary>
        public uint CalcHeaderCRC()
        {
            // a holds the current data word, b is the CRC register, and c and d hold the top bits
            // compared in each step.
            uint a, b, c, d;
            byte[] pucBuffer = ToBytes();

            // Skips the first two payload bytes, so the checked header starts at byte 2.
            int iOffset = 2;
            b = 0;
            // The counter counts 16-bit words, not bytes. Word k uses bytes 2 + 2k and 3 + 2k, so
            // for k = 4 those are bytes 10 and 11.
            for (int header_byte = 0; header_byte < 5; header_byte++)
            {
                // Packs the high and low bytes into one word. For example, bytes 0x12 and 0x34
                // give a = 0x1234.
                a = (uint)((pucBuffer[header_byte * 2 + iOffset] << 8) | pucBuffer[1 + header_byte * 2 + iOffset]);
                // Sixteen iterations, one per bit of the word, consuming the most significant bit
                // first.
                for (int byte_index = 0; byte_index < 16; byte_index++)
                {
                    // Both top bits are captured before the shifts below, because shifting would
                    // lose them.
                    c = a & 0x8000;
                    d = b & 0x8000;
                    // b and a are uint, so shifted-out bits pile up above bit 15. Only bit 15 is
                    // ever tested, so those extra bits do not affect the result until the final
                    // mask removes them.
                    b <<= 1;
                    a <<= 1;
                    // XORs in the polynomial when the incoming data bit differs from the
                    // register's top bit. This is the same as shifting in the data bit XOR the
                    // register's high bit.
                    if (c != d)
                        b ^= 0x1021;
                }
            }
            // Inverts the low 16 bits, and the next line drops everything above them. For example,
            // b = 0x12345 becomes 0x1DCBA and then 0xDCBA.
            b ^= 0xffff;
            b &= 0x0ffff;
            return b;
        }
    }

    public class REPORT_RSSI_MEASUREMENT_Command : System_Ops_CommandPacket
    {
        public REPORT_RSSI_MEASUREMENT_Command()
            : base()
        {
            Subcode = System_Ops_CommandType.REPORT_RSSI_MEASUREMENT;
            Description = "Report the current RSSI_ measument.";
            this.RadioType = RadioType.Portable | RadioType.Mobile;
            this.Data = new REPORT_RSSI_MEASUREMENT_Data();
        }
    }

    /// <summary>
    /// RSSI is plain storage. Encode is an empty override that does not call the base, and no
    /// Decode override is defined here, so nothing in this class reads or writes the value.
    /// </summary>
    public class REPORT_RSSI_MEASUREMENT_Data : Data
    {
        int fRSSI;
        public int RSSI
        {
            get
            {
                return fRSSI;
            }
            set
            {
                fRSSI = value;
            }
        }


        public REPORT_RSSI_MEASUREMENT_Data()
            : base()
        {
        }

        public override void Encode()
        {
        }
    }

}
