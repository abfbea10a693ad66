/*
 * Reads a location registration request. Byte 2 packs an emergency bit above seven capability
 * bits, byte 4 is the registration area, bytes 5 and 6 the talkgroup, and bytes 7 to 9 the sender.
 * Each capability property tests one mask of the same byte.
 */
using System;
using System.Collections.Specialized;
using static DALMEZA.TrunkingSingleBlock.TrunkingSingleBlock;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// LOC_REG_REQ - Location Registration Request
	/// 
	/// Page 53 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class LOC_REG_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public LOC_REG_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public bool Emergency
		{
			get { return ((this.fData[2] & 0x80) == 0x80); }
		}

		public CapabilitiesFlags Capabilities
		{
			// Masking with 0x7F drops the emergency bit, so the flags value never includes bit 7.
			get { return (CapabilitiesFlags)(byte)(this.fData[2] & 0x7F); }
		}

		public LocationRegistrationAreaClass LocationRegistrationArea
		{
			get { return new LocationRegistrationAreaClass(this.fData[4]); }
		}

		public Address GroupAddress
		{
			get { return new Address(this.fData[5], this.fData[6]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public bool HalfRateFdma
		{
			// For example, byte 2 = 0xE8 sets bits 0x80, 0x40, 0x20 and 0x08. That gives
			// emergency, capabilities valid, two-slot TDMA and half-rate FDMA, but not four-slot
			// or simulcast.
			get { return ((byte)this.Capabilities & 0x08) == 0x08; }
		}

		public bool HalfRateTwoSlotTdma
		{
			get { return ((byte)this.Capabilities & 0x20) == 0x20; }
		}

		public bool HalfRateFourSlotTdma
		{
			get { return ((byte)this.Capabilities & 0x10) == 0x10; }
		}

		public bool EightLevelSimulcast
		{
			get { return ((byte)this.Capabilities & 0x04) == 0x04; }
		}

		public bool CapabilitiesValid
		{
			get { return ((byte)this.Capabilities & 0x40) == 0x40; }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("ID", this.SourceAddress.ToString());
			fields.Add("Talkgroup", this.GroupAddress.ToString());

			// Capability flags are added only when set, so an unset one is an absent key.
			if (this.HalfRateFdma)
				fields.Add("Half Rate FDMA", "1");
			if (this.HalfRateTwoSlotTdma)
				fields.Add("Half Rate Two Slot TDMA", "1");
			if (this.HalfRateFourSlotTdma)
				fields.Add("Half Rate Four Slot TDMA", "1");

			if (this.EightLevelSimulcast)
				fields.Add("Eight Level Simulcast", "1");

			// Unlike the other flags, "Capabilities Valid" is always written, as "1" or "0".
			if (this.CapabilitiesValid)
				fields.Add("Capabilities Valid", "1");
			else
				fields.Add("Capabilities Valid", "0");

			if (this.Emergency)
				fields.Add("Emergency", "1");

			// Byte 3 is not read; the area is taken from byte 4.
			fields.Add("Location Registration Area", this.LocationRegistrationArea.ToString());
		}
	}
}
