/*
 * Decodes one service-options byte for data calls: the high nibble becomes a set of flags and the
 * low nibble a number exposed as Nsapi. Each boolean property tests one flag bit of the stored
 * flags, and GetFields turns the results into labelled entries for display.
 */
using System;
using System.Collections.Specialized;


namespace DALMEZA
{
	/// <summary>
	/// Summary description for DataServiceOptionsClass.
	/// </summary>
    [Serializable]
   public class DataServiceOptionsClass
    {
       public int Nsapi 
       {
            get 
            {
                return fNsapi;
            }
        }

        [Flags]
       public enum ServiceOptionsFlags: byte
       {
		   Reserved =0x08,
		   PacketMode=0x10,
		   FullDuplex=0x20,
		    Protected=0x40,
		    Emergency=0x80
         }

        ServiceOptionsFlags fServiceOptions;
        public ServiceOptionsFlags ServiceOptions
        {
			get
			{
				return fServiceOptions;
			}
        }
        int fNsapi;

        /// <summary>
        /// Example: 0xA5 keeps 0xA0 as flags (Emergency and FullDuplex) and 5 as Nsapi; masking
        /// with 0xF0 leaves only bits 0x10 to 0x80 in the flags.
        /// </summary>
        public DataServiceOptionsClass(byte b)
        {
			fServiceOptions = (ServiceOptionsFlags)(b & 0xF0);
			fNsapi = (b & 0x0F);
        }

        public bool Emergency
        {
            get
            {
				// Each flag test masks the stored byte and compares the result with the mask, so
				// other set bits do not affect it.
				return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.Emergency)==(byte)ServiceOptionsFlags.Emergency);
            }
        }

        public bool FullDuplex
        {
            get
            {
				return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.FullDuplex)==(byte)ServiceOptionsFlags.FullDuplex);
            }
        }

        public bool PacketMode
        {
            get
            {
				return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.PacketMode)==(byte)ServiceOptionsFlags.PacketMode);
            }
        }

        public bool Protected
        {
            get
            {
				return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.Protected)==(byte)ServiceOptionsFlags.Protected);
            }
        }

        public bool Reserved
        {
            get
            {
				return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.Reserved)==(byte)ServiceOptionsFlags.Reserved);
            }
        }

        /// <summary>
        /// Nsapi is always added, and so is exactly one of Full Duplex or Half Duplex, so a cleared
        /// duplex bit still shows as an entry; the other flags appear only when set, each with the
        /// value 1.
        /// </summary>
        public void GetFields(System.Collections.Specialized.NameValueCollection fields)
        {
            fields.Add("Nsapi", Nsapi.ToString());
            if (Emergency)
            {
                fields.Add("Emergency", "1");
            }
            if (FullDuplex)
            {
                fields.Add("Full Duplex", "1");
            }
            else
            {
                fields.Add("Half Duplex", "1");
            }
            if (PacketMode)
            {
                fields.Add("Packet Mode", "1");
            }
            if (Protected)
            {
                fields.Add("Protected", "1");
            }
            if (Reserved)
            {
                fields.Add("Reserved", "1");
            }
        }
    }
}
