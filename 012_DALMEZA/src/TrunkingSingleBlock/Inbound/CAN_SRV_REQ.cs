/*
 * Reads a cancel service request from its data bytes. Byte 2 holds a validity flag and a 6-bit
 * service type, byte 3 the reason, bytes 4 to 6 extra information whose meaning depends on the
 * service type, and bytes 7 to 9 the sender.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// CAN_SRV_REQ - Cancel Service Request
	/// 
	/// Page 45 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class CAN_SRV_REQ : InboundTrunkingSingleBlock
	{
		#region Constructors

		public CAN_SRV_REQ(byte[] data) : base(data)
		{
		}

		#endregion

		public bool AdditionalInformationValid
		{
			// When bit 7 of byte 2 is clear, GetFields reports neither a talkgroup nor a target.
			get { return ((this.fData[2] & 0x80) == 0x80); }
		}

		public byte ReasonCodeValue
		{
			get { return this.fData[3]; }
		}

		public CancelReasonCodeType ReasonCode
		{
			get { return (CancelReasonCodeType)this.fData[3]; }
		}

		public ServiceTypeClass ServiceType
		{
			// Masking with 0x3F drops the two flag bits, so the opcode is 0 to 63.
			get { return new ServiceTypeClass((byte)(this.fData[2] & 0x3F)); }
		}

		public Address AdditionalInformation
		{
			get { return new Address(this.fData[4], this.fData[5], this.fData[6]); }
		}

		public Address GroupAddress
		{
			get { return new Address(this.fData[5], this.fData[6]); }
		}

		public Address TargetAddress
		{
			get { return new Address(this.fData[4], this.fData[5], this.fData[6]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public ServiceOptionsClass ServiceOptions
		{
			get { return new ServiceOptionsClass(this.fData[4]); }
		}

		public bool IsGroupService
		{
			get { return (this.ServiceType.OpCode == 0x00); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("ID", this.SourceAddress.ToString());

			if (this.AdditionalInformationValid)
			{
				// Opcode 0 marks a group service: byte 4 is read as service options and bytes 5
				// and 6 as the talkgroup. Any other opcode reads bytes 4 to 6 as a target unit.
				if (this.IsGroupService)
				{
					this.ServiceOptions.GetFields(fields);
					fields.Add("Talkgroup", this.GroupAddress.ToString());
				}
				else
					fields.Add("Target ID", this.TargetAddress.ToString());
			}

			// Reason code and service type are added even when the extra information is flagged
			// invalid.
			fields.Add("Reason Code", this.ReasonCodeValue.ToString());
			fields.Add("Service Type OpCode", this.ServiceType.OpCode.ToString());
			fields.Add("Service Type", this.ServiceType.OpCodeString);
		}
	}
}
