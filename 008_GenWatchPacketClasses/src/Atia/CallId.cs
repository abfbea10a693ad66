/*
 * Identifies a call and packs it into one 64-bit number, with the controlling zone in the upper
 * bits.
 */
using System;

namespace GenWatchPacketClasses.Atia
{
	public class CallId
	{
		public short SequenceNumber;
		public short EventNumber;
		public bool ControllingZoneControlled;
		public Zone ControllingZone;

		private int fCallNumber = -1;
		public int CallNumber
		{
			get
			{
				return fCallNumber;
			}
			set
			{
				if (value >= 0)
				{
					fCallNumber = value;
				}
			}
		}
		private uint fUniversalCallNumber = uint.MaxValue;
		public uint UniversalCallNumber
		{
			get
			{
				return fUniversalCallNumber;
			}
			set
			{
				// Zero is ignored, which leaves the previous value in place.
				if (value != 0)
				{
					fUniversalCallNumber = value;
				}
			}
		}

		/// <summary>
		/// Uses UniversalCallNumber unless it still holds its unset value uint.MaxValue, and
		/// otherwise uses CallNumber. It then ORs in the zone id shifted left 24 bits: zone 2 and
		/// number 0x1234 give 0x2001234.
		/// </summary>
		public long GetUCN()
		{
			long temp = 0;

			if(fUniversalCallNumber != UInt32.MaxValue)
			{
				temp = fUniversalCallNumber;
			}
			else
			{
				temp = CallNumber;
			}

			long zoneId = ControllingZone.Id;
			zoneId = zoneId << 24;

			return zoneId | temp;
		}
	}
}
