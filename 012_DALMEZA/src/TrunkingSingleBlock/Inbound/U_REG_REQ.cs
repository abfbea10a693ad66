/*
 * Reads a unit registration request. It keeps the deregistration layout and output, then decodes
 * byte 2 as an emergency bit over seven capability bits and appends the flags that are set.
 */
using System;
using System.Collections.Specialized;
using static DALMEZA.TrunkingSingleBlock.TrunkingSingleBlock;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// U_REG_REQ - Unit Registration Request
	/// 
	/// Page 66 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class U_REG_REQ : U_DE_REG_REQ
	{
		#region Constructors

		public U_REG_REQ(byte[] data) : base(data)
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

		public bool HalfRateFdma
		{
			// For example, byte 2 = 0x4C sets 0x40, 0x08 and 0x04. That gives capabilities valid,
			// half-rate FDMA and eight-level simulcast, with no emergency.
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
			// The base adds the sender and the hex WACN and system ID first; the flags here follow
			// them.
			base.GetFields(fields);

			// Emergency and each capability are added only when set, so unset ones appear as
			// missing keys.
			if (this.Emergency)
				fields.Add("Emergency", "1");

			if (this.HalfRateFdma)
				fields.Add("Half Rate FDMA", "1");
			if (this.HalfRateTwoSlotTdma)
				fields.Add("Half Rate Two Slot TDMA", "1");
			if (this.HalfRateFourSlotTdma)
				fields.Add("Half Rate Four Slot TDMA", "1");

			if (this.EightLevelSimulcast)
				fields.Add("Eight Level Simulcast", "1");

			// "Capabilities Valid" is always written, as "1" or "0".
			if (this.CapabilitiesValid)
				fields.Add("Capabilities Valid", "1");
			else
				fields.Add("Capabilities Valid", "0");
		}
	}
}
