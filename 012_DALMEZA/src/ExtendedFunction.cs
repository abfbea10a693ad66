/*
 * Models an extended radio command made of a class type, an operand and three address bytes, all
 * passed in by the caller. The class type decides how the bytes are read: as a three-byte source
 * or target unit address, or, for group tone signalling, as a two-byte group taken from the first
 * two bytes. IsAck and HasGroup steer both ToString and GetFields, and equality compares all five
 * stored values.
 */
using System;
using System.Collections.Specialized;
using System.Text;

namespace DALMEZA
{
	/// <summary>
	/// Summary description for ExtendedFunction.
	/// </summary>
	[Serializable]
	public class ExtendedFunction
	{
		public enum ExtendedFunctionClassType: byte
		{
			ControlCommand_Unit=0x00,
			ControlCommand_Group=0x01,
			DynamicCommand_Unit=0x02,
			DynamicCommand_Group=0x03,
			ToneSignaling_Unit=0x04,
			ToneSignaling_Group=0x05
		}

		/// <summary>
		/// Each acknowledgement operand is its request operand with bit 0x80 set, e.g. RadioDetach
		/// 0x7D and RadioDetachACK 0xFD.
		/// </summary>
		public enum ExtendedFunctionOperandType:byte 
		{
			RadioCheck = 0x00,
			RadioDetach = 0x7D,
			RadioUninhibit = 0x7E,
			RadioInhibit = 0x7F,

			RadioCheckACK = 0x80,
			RadioDetachACK = 0xFD,
			RadioUninhibitACK = 0xFE,
			RadioInhibitACK = 0xFF
		}

		ExtendedFunctionClassType fClassType;
		ExtendedFunctionOperandType fOperand;
		/// <summary>
		/// Raw address bytes are kept unparsed; SourceTarget and Group build a fresh Address from
		/// them on every read.
		/// </summary>
		byte fByte0;
		byte fByte1;
		byte fByte2;

		public ExtendedFunctionClassType ClassType
		{
			get
			{
				return fClassType;
			}
		}

		public ExtendedFunctionOperandType Operand
		{
			get
			{
				return fOperand;
			}
		}

		public Address SourceTarget
		{
			get
			{
				return new Address(fByte0, fByte1, fByte2);
			}
		}

		/// <summary>
		/// Uses only the first two bytes, so the bytes 0xFF,0xFF,x give a group of -1 through
		/// Address's 65535 rule.
		/// </summary>
		public Address  Group
		{
			get
			{
				return new Address(fByte0, fByte1);
			}
		}

		
		/// <summary>
		/// Only the ControlCommand_Unit class can be an acknowledgement; an ACK operand under any
		/// other class type still gives false.
		/// </summary>
		public bool IsAck
		{
			get
			{
				switch(fClassType)
				{
					case ExtendedFunctionClassType.ControlCommand_Unit:
						switch(fOperand)
						{
							case ExtendedFunctionOperandType.RadioCheckACK:
							case ExtendedFunctionOperandType.RadioDetachACK:
							case ExtendedFunctionOperandType.RadioUninhibitACK:
							case ExtendedFunctionOperandType.RadioInhibitACK:
							   return true;
						}

						return false;
		
					default:
						return false;			
				}
			}
		}

		public bool HasGroup
		{
			get
			{
				switch(fClassType)
				{
					case ExtendedFunctionClassType.ToneSignaling_Group:
                        return true;
		
					default:
						return false;			
				}
			}
		}

		public bool HasSubscriber
		{
			get
			{
				switch(fClassType)
				{
					case ExtendedFunctionClassType.ControlCommand_Unit:
						return true;
		
					default:
						return false;			
				}
			}
		}

		public ExtendedFunction(ExtendedFunctionClassType classtype, ExtendedFunctionOperandType optype, byte byte3, byte byte4, byte byte5)
		{
			fClassType = classtype;
			fOperand = optype;
			fByte0 = byte3;
			fByte1 = byte4;
			fByte2 = byte5;
		}



		public override bool Equals(object obj)
		{
		    ExtendedFunction ef = obj as ExtendedFunction;
		    if(ef==null)
		        return false;
		    if (this.fClassType != ef.fClassType)
		        return false;
		    if (this.fOperand != ef.fOperand)
		        return false;
		    if (this.fByte0 != ef.fByte0)
		        return false;
		    if (this.fByte1 != ef.fByte1)
		        return false;
		    if (this.fByte2 != ef.fByte2)
		        return false;

			return true;
		}

		/// <summary>
		/// Puts the class type into bits 29 and up and the operand into bits 24 and up, added onto
		/// the 24-bit address. The ranges overlap, but equal objects always hash alike because
		/// every input is also compared by Equals.
		/// </summary>
		public override int GetHashCode()
		{
			int i = (int)SourceTarget;
			i+= ((int)fClassType)<<29;
			i+= ((int)fOperand)<<24;
			return i;
		}
		/// <summary>
		/// Class types other than ControlCommand_Unit and ToneSignaling_Group print only their
		/// ClassType part, and operands outside the eight named values add no address.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("ClassType=");
			sb.Append(fClassType.ToString());

			switch(fClassType)
			{
				case ExtendedFunctionClassType.ControlCommand_Unit:
				{
					sb.Append(",Op=");
					sb.Append(fOperand.ToString());

					switch(fOperand)
					{
						case ExtendedFunctionOperandType.RadioCheck: 
						case ExtendedFunctionOperandType.RadioDetach: 
						case ExtendedFunctionOperandType.RadioUninhibit: 
						case ExtendedFunctionOperandType.RadioInhibit: 
						   sb.Append(",Source=");
						   sb.Append(SourceTarget.ToString());
							break;

						case ExtendedFunctionOperandType.RadioCheckACK: 
						case ExtendedFunctionOperandType.RadioDetachACK: 
						case ExtendedFunctionOperandType.RadioUninhibitACK: 
						case ExtendedFunctionOperandType.RadioInhibitACK: 
						   sb.Append(",Target=");
						   sb.Append(SourceTarget.ToString());
							break;

					}

					break;
				}
                 
				case ExtendedFunctionClassType.ToneSignaling_Group:
				{
						sb.Append(",Op=");
						sb.Append(fOperand.ToString());
						sb.Append(",Group=");
						sb.Append(Group.ToString());
						break;
				}

			}
			return sb.ToString();
		}

        /// <summary>
        /// Every entry here is added whatever the class type, so a group command also reports its
        /// three bytes as Source ID; Talkgroup is added on top of that only for
        /// ToneSignaling_Group.
        /// </summary>
        public void GetFields(System.Collections.Specialized.NameValueCollection fields)
        {
            fields.Add("Class Type", fClassType.ToString());
            fields.Add("Operand", fOperand.ToString());
            fields.Add("Extended Function", GetExtendedFunctionByOperand(Operand));
            if (IsAck)
            {
                fields.Add("Ack", "1");
                fields.Add("Target ID", SourceTarget.ToString());
            }
            else
            {
                fields.Add("Source ID", SourceTarget.ToString());
            }

            if (HasGroup)
            {
                fields.Add("Talkgroup", Group.ToString());
            }
        }

		/// <summary>
		/// Maps a request operand and its ACK operand to the same label; any value outside the
		/// eight named ones gives Unknown.
		/// </summary>
		public static string GetExtendedFunctionByOperand(ExtendedFunctionOperandType operand)
		{
			switch(operand)
			{
				case ExtendedFunctionOperandType.RadioCheck:
				case ExtendedFunctionOperandType.RadioCheckACK:
					return "Radio Check";
				case ExtendedFunctionOperandType.RadioDetach:
				case ExtendedFunctionOperandType.RadioDetachACK:
					return "Radio Detatch";
				case ExtendedFunctionOperandType.RadioInhibit:
				case ExtendedFunctionOperandType.RadioInhibitACK:
					return "Selective Inhibit";
				case ExtendedFunctionOperandType.RadioUninhibit:
				case ExtendedFunctionOperandType.RadioUninhibitACK:
					return "Cancel Selective Inhibit";
				default:
				    return "Unknown";
			}
		}

	}
}
