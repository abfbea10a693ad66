/*
 * Reads an adjacent site status broadcast into properties only. It does not override GetFields, so
 * field output is the base class's alone.
 */
using System;
using static DALMEZA.TrunkingSingleBlock.TrunkingSingleBlock;

namespace DALMEZA.TrunkingSingleBlock.Outbound
{
	/// <summary>
	/// ADJ_STS_BCST - Adjacency Status Broadcast
	/// 
	/// Page 69 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class ADJ_STS_BCST : OutboundTrunkingSingleBlock
	{
		#region Constructors

		public ADJ_STS_BCST(byte[] data) : base(data)
		{
		}

		#endregion

		public LocationRegistrationAreaClass LocationRegistrationArea
		{
			get { return new LocationRegistrationAreaClass(this.fData[2]); }
		}

		public bool ConventionalChannel
		{
			// The four status flags sit in bits 4 to 7 of byte 3.
			get { return ((this.fData[3] & 0x80) == 0x80); }
		}

		public bool FailureCondition
		{
			get { return ((this.fData[3] & 0x40) == 0x40); }
		}

		public bool Valid
		{
			get { return ((this.fData[3] & 0x20) == 0x20); }
		}

		public bool ActiveNetworkConnection
		{
			get { return ((this.fData[3] & 0x10) == 0x10); }
		}

		public SystemID SystemID
		{
			// SystemID uses only byte 3's low nibble, so it never overlaps the four flag bits
			// above it.
			get { return new SystemID(this.fData[3], this.fData[4]); }
		}

		public byte SiteID
		{
			// Byte 5 is not read; the site is byte 6.
			get { return this.fData[6]; }
		}

		public ChannelClass Channel
		{
			get { return new ChannelClass(this.fData[7], this.fData[8]); }
		}

		public SystemServiceClassFlags SystemServiceClass
		{
			// The raw byte is cast to a flags enum, so any combination of bits is kept.
			get { return (SystemServiceClassFlags)this.fData[9]; }
		}
	}
}
