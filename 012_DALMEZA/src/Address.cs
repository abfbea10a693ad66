/*
 * Holds a radio address as one int, built big-endian from one to four bytes, and compares, hashes
 * and prints it by that value. The one-, two- and three-byte constructors share Init, which pads
 * the missing high bytes with zero and maps the value 65535 to -1.
 */
using System;
namespace DALMEZA
{
	/// <summary>
	/// Summary description for Address.
	/// </summary>
	[Serializable]
	public class Address
	{
		int fAddress; 
		public Address(Byte byte1, Byte byte2, Byte byte3, Byte byte4)
		{
			fAddress = byte1;
			fAddress *= 256;
			fAddress += byte2;
			fAddress *= 256;
			fAddress += byte3;
			fAddress *= 256;
			fAddress += byte4;
		}

		private void Init(Byte byte1, Byte byte2, Byte byte3)
		{
			fAddress = byte1<<16;
			fAddress = fAddress | byte2<<8;
			fAddress = fAddress | byte3;
			// Only exactly 65535 is mapped: bytes 0x00,0xFF,0xFF give -1, while 0x01,0xFF,0xFF
			// give 131071.
			if(fAddress==65535)
			{
				fAddress = -1;
			}
		}

		public static implicit operator int(Address d)
		{
			return d.fAddress;
		}

		public Address(Byte byte1, Byte byte2, Byte byte3)
		{
			Init(byte1, byte2, byte3); 
		}

		public Address(Byte byte1, Byte byte2)
		{
			Init(0x00, byte1, byte2);
		}

		public Address(Byte byte1)
		{
			Init(0x00, 0x00, byte1);
		}

		public override bool Equals(object obj)
		{
		    Address a = obj as Address;
		    if(a==null)
		    {
		        return false;
		    }
            return (fAddress == a.fAddress);
		}

		public override int GetHashCode()
		{
			return fAddress;
		}

		public override string ToString()
		{
			return fAddress.ToString();
		}

	}
}
