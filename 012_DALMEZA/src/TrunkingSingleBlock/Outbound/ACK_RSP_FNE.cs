/*
 * Reads an acknowledgement sent by the network. Byte 2 holds two flags over the 6-bit opcode of
 * the acknowledged service, bytes 3 to 6 carry optional extra information and bytes 7 to 9 the
 * unit being acknowledged. GetFields names the packet by that service opcode and picks how to read
 * the extra bytes from the flags.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Outbound
{
	/// <summary>
	/// ACK_RSP_FNE - ACK Response FNE
	/// 
	/// Page 68 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class ACK_RSP_FNE : OutboundTrunkingSingleBlock
	{
		#region Constructors

		public ACK_RSP_FNE(byte[] data) : base(data)
		{
		}

		#endregion

		public bool AdditionalInformationValid
		{
			get { return ((this.fData[2] & 0x80) == 0x80); }
		}

		public bool ExtendedAddress
		{
			// Bit 6 chooses how bytes 3 to 6 are read: as a WACN and system ID when set, or as a
			// source address when clear.
			get { return ((this.fData[2] & 0x40) == 0x40); }
		}

		public bool ContainsWACNSystemID
		{
			get { return this.ExtendedAddress; }
		}

		public bool ContainsSourceAddress
		{
			// This is always the negation of ContainsWACNSystemID, so exactly one of the two
			// holds.
			get { return !this.ExtendedAddress; }
		}

		public ServiceTypeClass ServiceType
		{
			get { return new ServiceTypeClass((byte)(this.fData[2] & 0x3F)); }
		}

		public WACN WACN
		{
			get { return new WACN(this.fData[3], this.fData[4], this.fData[5]); }
		}

		public SystemID SystemID
		{
			// Byte 5 is shared with WACN; only its low nibble goes into the system ID.
			get { return new SystemID(this.fData[5], this.fData[6]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[4], this.fData[5], this.fData[6]); }
		}

		public Address TargetAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public Address AdditionalInformation
		{
			get { return new Address(this.fData[3], this.fData[4], this.fData[5], this.fData[6]); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			// Opcode 0x27 gets a fixed label. Any other opcode is named from the inbound table,
			// and the indexer replaces the outbound name the base added.
			if (this.ServiceType.OpCode == 0x27)
			{
				fields["Packet Type"] = "Extended Function";
				fields.Add("Extended Function", "Emergency Alarm");
			}
			else
				fields["Packet Type"] = Helper.P25TrunkingPacketParser.GetPacketTypeByOpCode(Helper.P25TrunkingPacketParser.SpDirection.Inbound, this.ServiceType.OpCode);

			fields.Add("OpCode", this.ServiceType.OpCode.ToString());
			fields.Add("Ack", "1");

			// Service opcodes 0x08, 0x09 and 0x0A are flagged as interconnect.
			if ((this.ServiceType.OpCode == 0x0A) || (this.ServiceType.OpCode == 0x09) || (this.ServiceType.OpCode == 0x08))
				fields.Add("Interconnect", "1");

			if (this.AdditionalInformationValid)
			{
				// Since the two properties are negations, one branch always runs when the flag is
				// set. The target is reported as "ID" on every path.
				if (this.ContainsWACNSystemID)
				{
					fields.Add("Reported Wacn ID", this.WACN.Id.ToString("X"));
					fields.Add("Reported System ID", this.SystemID.Id.ToString("X"));
					fields.Add("ID", this.TargetAddress.ToString());
				}
				else if (this.ContainsSourceAddress)
				{
					fields.Add("ID", this.TargetAddress.ToString());
					fields.Add("Source ID", this.SourceAddress.ToString());
				}
			}
			else
				fields.Add("ID", this.TargetAddress.ToString());

			// Assigning through the indexer replaces the value added earlier, leaving one "OpCode"
			// entry holding the decimal opcode.
			fields["OpCode"] = ((int)this.ServiceType.OpCode).ToString();
		}
	}
}
