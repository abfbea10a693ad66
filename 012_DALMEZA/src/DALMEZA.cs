/*
 * Two small value wrappers over raw packet bytes. StatusValueClass keeps one status byte and reads
 * its top bit as a system/user split. SUID packs seven bytes into one 56-bit unsigned number,
 * which callers get back through an implicit conversion.
 */
using System;

namespace DALMEZA
{
	// Call Status Byte
	[Serializable]
	public class StatusValueClass
	{
		public StatusValueClass(byte b)
		{
			fValue = b;
		}
		public bool System
		{
			get
			{
				// Top bit 0x80 set means system; e.g. 0x85 gives true and ToString "System=133",
				// while 0x05 gives "User=5".
				return ((fValue & 0x80) == 0x80);
			}
		}
		public byte Status
		{
			get
			{
				return fValue;
			}
		}

		private byte fValue;
		public override bool Equals(object obj)
		{
			StatusValueClass b = obj as StatusValueClass;
			if (b == null)
			{
				return false;
			}

			return fValue == b.fValue;
		}
		public override int GetHashCode()
		{
			return fValue.GetHashCode();
		}

		public override string ToString()
		{
			if (System)
			{
				return ("System=" + fValue.ToString());
	
			}
			else
			{
				return ("User=" + fValue.ToString());
			}
		}
	}

	public class SUID
	{
		private UInt64 fId;
		public const int TELEPHONESUID = 16777213;
		public SUID(byte b1, byte b2, byte b3, byte b4, byte b5, byte b6,
			byte b7)
		{
			// Bytes are packed big-endian with b1 highest, so the result fits in 56 bits; e.g.
			// bytes 0,0,0,0,0,1,2 give 0x0102 = 258.
			fId = b1;
			fId <<= 8;
			fId += b2;
			fId <<= 8;
			fId += b3;
			fId <<= 8;
			fId += b4;
			fId <<= 8;
			fId += b5;
			fId <<= 8;
			fId += b6;
			fId <<= 8;
			fId += b7;
		}
		public static implicit operator UInt64(SUID d)
		{
			return d.fId;
		}
	}
}
