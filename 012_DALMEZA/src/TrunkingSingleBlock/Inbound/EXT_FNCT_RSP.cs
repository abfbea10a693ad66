/*
 * Reads an extended function response: bytes 2 and 3 are the function class and operand, bytes 4
 * to 6 its argument, and bytes 7 to 9 the sender.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA.TrunkingSingleBlock.Inbound
{
	/// <summary>
	/// EXT_FNCT_RSP - Extended Function Response
	/// 
	/// Page 47 of TIA-102.AABC-A Feb 2003
	/// </summary>
	[Serializable]
	public class EXT_FNCT_RSP : InboundTrunkingSingleBlock
	{
		#region Constructors

		public EXT_FNCT_RSP(byte[] data) : base(data)
		{
		}

		#endregion

		public ExtendedFunction ExtendedFunction
		{
			// A new ExtendedFunction is built on each access from the raw bytes, cast straight to
			// its enums.
			get { return new ExtendedFunction((ExtendedFunction.ExtendedFunctionClassType)this.fData[2], (ExtendedFunction.ExtendedFunctionOperandType)this.fData[3], this.fData[4], this.fData[5], this.fData[6]); }
		}

		public Address SourceAddress
		{
			get { return new Address(this.fData[7], this.fData[8], this.fData[9]); }
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			fields.Add("ID", this.SourceAddress.ToString());
			// The function object appends its own entries after the sender ID.
			this.ExtendedFunction.GetFields(fields);
		}
	}
}
