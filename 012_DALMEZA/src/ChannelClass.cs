/*
 * Splits a two-byte channel field into a 4-bit identifier, the high nibble of the first byte, and
 * a 12-bit number made of the remaining bits, and lists both for display.
 */
using System;
using System.Collections.Specialized;


namespace DALMEZA
{
	/// <summary>
	/// Summary description for ChannelClass.
	/// </summary>
	[Serializable]
	public class ChannelClass
	{
		ushort fValue;
		public int ChannelIdentifer;
		public int ChannelNumber;

		public ChannelClass(Byte byte1, Byte byte2)
		{
			// The pair 0xFF,0xFF yields identifier 0 and number 0; otherwise 0x12,0x34 gives
			// identifier 1 and number 0x234, which is 564.
			if(byte1==0xFF && byte2==0xFF)
			{
				ChannelIdentifer = 0;
				ChannelNumber = 0;
			}
			else
			{
				ChannelIdentifer = (byte1 & 0xF0) >> 4;
				ChannelNumber = (byte1 & 0x0F) << 8;
				ChannelNumber |= byte2;
			}
		}

        public void GetFields(NameValueCollection fields)
        {
            fields.Add("ChannelIdentifer", ChannelIdentifer.ToString());
            fields.Add("ChannelNumber", ChannelNumber.ToString());
        }
	}
}
