/*
 * Base type and factory for blocks sent by the network. Decode first wraps the raw bytes in a
 * plain instance only to read the opcode, then builds the matching subclass from that instance's
 * data, or returns null when the opcode has no case. GetFields adds the packet name, the opcode
 * name and an outbound marker after the base entries, and subclasses add or replace entries after
 * calling it.
 */
using System;
using System.Collections.Specialized;
using DrasaRex.IO;

namespace DALMEZA.TrunkingSingleBlock.Outbound
{
	/// <summary>
	/// OutboundTrunkingSingleBlock 
	/// 
	/// Page 67 of TIA-102.AABC-A Feb 2003
	/// </summary>
   [Serializable]
	public class OutboundTrunkingSingleBlock : TrunkingSingleBlock
	{
		/// <summary>
		/// Being protected, instances come only from subclasses and from Decode in this class.
		/// </summary>
		protected OutboundTrunkingSingleBlock(byte[] data) : base(data)
		{
		}

		/// <summary>
		/// This hides the base OpCode with the outbound enum type so the switch in Decode can match
		/// names.
		/// </summary>
		public new OutboundTrunkingSingleBlockOpcode OpCode
		{
			get
			{
				// The cast does not check the value; opcodes with no matching member fall to the
				// default case in Decode.
				return (OutboundTrunkingSingleBlockOpcode)base.OpCode;
			}
		}

		public static OutboundTrunkingSingleBlock Decode(byte[] data)
		{
			OutboundTrunkingSingleBlock tsb;
			// This temporary instance exists only to decode the opcode; it is never returned.
			tsb = new OutboundTrunkingSingleBlock(data);

			// Each case passes the temporary instance's data to the subclass constructor, so the
			// subclass sees the same bytes.
			switch (tsb.OpCode)
			{
				case OutboundTrunkingSingleBlockOpcode.ACK_RSP_FNE:
					return new ACK_RSP_FNE(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.ADJ_STS_BCST:
					return new ADJ_STS_BCST(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.CALL_ALRT:
					return new CALL_ALRT(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.DENY_RSP:
					return new DENY_RSP(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.EXT_FNCT_CMD:
					return new EXT_FNCT_CMD(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.GRP_AFF_Q:
					return new GRP_AFF_Q(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.GRP_AFF_RSP:
					return new GRP_AFF_RSP(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.GRP_V_CH_GRANT:
					return new GRP_V_CH_GRANT(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.IDEN_UP:
					return new IDEN_UP(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.IDEN_UP_VU:
					return new IDEN_UP_VU(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.IDEN_UP_TDMA:
					return new IDEN_UP_TDMA(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.LOC_REG_RSP:
					return new LOC_REG_RSP(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.MSG_UPDT:
					return new MSG_UPDT(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.NET_STS_BCST:
					return new NET_STS_BCST(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.QUE_RSP:
					return new QUE_RSP(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.RAD_MON_CMD:
					return new RAD_MON_CMD(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.RFSS_STS_BCST:
					return new RFSS_STS_BCST(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.SN_DATA_CH_GRANT:
					return new SN_DATA_CH_GRANT(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.SN_DATA_PAGE_REQ:
					return new SN_DATA_PAGE_REQ(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.STS_Q:
					return new STS_Q(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.STS_UPDT:
					return new STS_UPDT(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.SYS_SRV_BCST:
					return new SYS_SRV_BCST(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.TELE_INT_CH_GRANT:
					return new TELE_INT_CH_GRANT(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.U_DE_REG_ACK:
					return new U_DE_REG_ACK(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.U_REG_CMD:
					return new U_REG_CMD(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.U_REG_RSP:
					return new U_REG_RSP(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.UU_ANS_REQ:
					return new UU_ANS_REQ(tsb.fData);
				case OutboundTrunkingSingleBlockOpcode.UU_V_CH_GRANT:
					return new UU_V_CH_GRANT(tsb.fData);

				case OutboundTrunkingSingleBlockOpcode.TELE_INT_ANS_REQ:
					return new TELE_INT_ANS_REQ(tsb.fData);
				// Unlisted opcodes give null rather than a generic block, so callers must check
				// the result before using it.
				default:
					return null;
			}
		}

		public static OutboundTrunkingSingleBlock Decode(PacketReader reader)
		{
			// Exactly twelve bytes are taken from the reader, whether or not the opcode is later
			// recognised.
			byte[] data = reader.ReadBytes(12);
			return Decode(data);
		}

		public override void GetFields(NameValueCollection fields)
		{
			base.GetFields(fields);

			// The name comes from the outbound opcode table; ACK_RSP_FNE and others later
			// overwrite this key through the indexer.
			fields.Add("Packet Type", Helper.P25TrunkingPacketParser.GetPacketTypeByOpCode(Helper.P25TrunkingPacketParser.SpDirection.Outbound, (byte)this.OpCode));
			fields.Add("P25 Packet Type", this.OpCode.ToString());
			// A constant "OSP" marker lets consumers tell outbound blocks apart.
			fields.Add("OSP", "1");
		}
	}
}
