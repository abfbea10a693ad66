/*
 * Unpacks a 12-bit identifier from two message bytes. Equality and hashing go by that value, and
 * an implicit int conversion lets callers format it, for example as hex.
 */
using System;

namespace DALMEZA
{
	/// <summary>
	/// Unique System ID
	/// 
	/// Page 119 of TIA-102.AABB-A Feb 2003
	/// </summary>
   [Serializable]
   public class SystemID
	{
		#region Constructors

		public SystemID(byte byte1, byte byte2)
		{
			// Only the low nibble of byte1 survives, as bits 8 to 11; for example, 0x3A and 0xBC
			// give 0xABC (2748).
			fId = (short)(((byte1 & 0x0F) << 8) | byte2);
		}

		#endregion

		private short fId;
		public short Id
		{
			get { return this.fId; }
			set { this.fId = value; }
		}

		public static implicit operator int(SystemID d)
		{
			return d.fId;
		}

		public override bool Equals(object obj)
		{
			SystemID that = obj as SystemID;
			if (that == null)
				return false;

			return this.fId.Equals(that.fId);
		}

		public override int GetHashCode()
		{
			return this.fId.GetHashCode();
		}

		public override string ToString()
		{
			return this.fId.ToString();
		}
	}
}
