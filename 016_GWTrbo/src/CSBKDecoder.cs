using System;
using Genesis;

namespace GW_Trbo
{
	public class RF_CSBKHeader
	{
		public Opcodes c_Opcode;
		public bool c_Protected;
		public bool c_LastBlock;
		public ManufacturerIDs c_MFID;

		public RF_CSBKHeader() { }

		public RF_CSBKHeader(byte[] bytes)
		{
			BitProcessor bp = new BitProcessor();
			bp.PutBytes(bytes);
			bp.SetByteCursor(0);

			SetBytes(ref bp);
		}

		
		public static UInt32 CalcHeaderCRC( UInt32[] header) //CRC-16-CCITT algorithm to create a "check sum" for error checking 
		{

			UInt32 bytes;//Divide the data header into 16 bit packets to be used in the algorithm
			UInt32 crc = 0;

			for (int i = 0; i < 5; i++)
			{
				bytes = header[i];
				for (int j = 0; j < 16; j++)//For the modified CCITT-16, XOR MSB of CRC with data , and cycle left
				{
					UInt32 xorcrcmsb = crc & 0x8000;
					UInt32 xorbytemsb = bytes & (UInt32)0x8000;

					crc = crc << 1;
					bytes = bytes << 1;
					if (xorcrcmsb != xorbytemsb)
					{
					  crc = crc ^ 0x1021;
					}
				}
			}
			crc = crc ^ 0xFFFF; //Bits are inverted


			return (crc & 0xFFFF);

		}



		public BitProcessor GetBytes()
		{
			BitProcessor bp = new BitProcessor();
			bp.PutBits(6, (byte)c_Opcode);
			bp.PutBit(c_Protected ? (byte)1 : (byte)0);
			bp.PutBit(c_LastBlock ? (byte)1 : (byte)0);
			bp.PutByte((Byte)c_MFID);


			return bp;
		}

		public void SetBytes(ref BitProcessor bp)
		{
			c_Opcode = (Opcodes)bp.GetByteFromNextBits(6);
			c_Protected = bp.GetByteFromNextBits(1) == 1 ? true : false;
			c_LastBlock = bp.GetByteFromNextBits(1) == 1 ? true : false;
			c_MFID = (ManufacturerIDs)bp.GetByte();
		}



		public enum Opcodes
		{
			AckRspU = 0x20,
			CallAlertReq = 0x1F,
			NackRspU = 0x26,
			EmrgAlrmReq = 0x27,
			RadMonCom = 0x1D,
			ExtFnctCmd = 0x24,
			ExtFnctRsp = 0x24,
			BRActivation = 0x38,
			Preamble = 0x3D,
			CapPlusRestInfo = 0x3E
		}
		public enum ManufacturerIDs
		{
			Standard = 0x00,
			MotorolaProprietary = 0x10
		}
	}

	public class RF_CSBK_AckRspU : RF_CSBKHeader //Acknowledge response
	{
		public byte c_ServiceType;
		public UInt32 c_TargetAddress; //Also called the recipient's
		public UInt32 c_SourceAddress; //Also called the sender's
		public UInt16 c_CRC;

		public RF_CSBK_AckRspU() { }

		public RF_CSBK_AckRspU(byte[] bytes)
		{
			Bytes = bytes;
		}


		///This returns the bytes (not in cannonical order), necessary to run a CRC check on the block. Separating it helps add clarity to the tx and rx processess.

		public byte[] CSBKDataBytes
		{
			get
			{
				BitProcessor bp = new BitProcessor();
				bp.PutBits(6, (byte)c_Opcode);
				bp.PutBit(c_Protected ? (byte)1 : (byte)0);
				bp.PutBit(c_LastBlock ? (byte)1 : (byte)0);
				bp.PutByte((Byte)c_MFID);
				bp.PutBits(6, c_ServiceType);
				bp.PutBits(2, 0x00);
				bp.PutByte(0x00);
				
				bp.PutUInt24(c_TargetAddress);
				bp.PutUInt24(c_SourceAddress);


				return bp.ByteList.ToArray();
			}

		}

		public byte[] Bytes
		{
			get
			{
				BitProcessor bp = GetBytes();
				bp.PutBits(6, c_ServiceType);
				bp.PutBits(2, 0x00);
				bp.PutByte(0x00);
				bp.PutUInt24(c_TargetAddress);
				bp.PutUInt24(c_SourceAddress);

				UInt32 crc = (RF_CSBKHeader.CalcHeaderCRC(new UInt32[] { (UInt32)(CSBKDataBytes[0] * 256 + CSBKDataBytes[1]), (UInt32)(CSBKDataBytes[2] * 256 + CSBKDataBytes[3]), (UInt32)(CSBKDataBytes[4] * 256 + CSBKDataBytes[5]), (UInt32)(CSBKDataBytes[6] * 256 + CSBKDataBytes[7]), (UInt32)(CSBKDataBytes[8] * 256 + CSBKDataBytes[9]) }));
				crc = (UInt16)(crc ^ 0xA5A5);
				bp.PutUShort16((UInt16)(crc & 0xFFFF));

				return bp.ByteList.ToArray();
			}

			set
			{
				BitProcessor bp = new BitProcessor(value);
				SetBytes(ref bp);
				c_ServiceType = bp.GetByteFromNextBits(6);
				bp.GetByteFromNextBits(2);
				bp.GetByte();
				c_TargetAddress = bp.GetUInt24();
				c_SourceAddress = bp.GetUInt24();

				c_CRC = bp.GetUShort16();
			}


		}
	}
}
