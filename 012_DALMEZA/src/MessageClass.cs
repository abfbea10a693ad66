/*
 * Holds a two-byte message field with the first byte high: the top bit is read as System and the
 * low 15 bits as Message. Example: 0x80,0x05 gives 32773, with System true and Message 5.
 */
using System;
using System.Collections.Specialized;

namespace DALMEZA
{
	/// <summary>
	/// Summary description for MessageClass.
	/// </summary>
	[Serializable]
	public class MessageClass
	{
		ushort fValue;
		public MessageClass(byte byte1, byte byte2)
		{
			fValue = (ushort)((byte1<<8)|(byte2));
		}

		public bool System
		{
			get
			{
				return ((fValue & 0x8000)==0x8000);
			}
		}

		public ushort Message
		{
			get
			{
				return (ushort)(fValue & 0x7FFF);
			}
		}



		public override bool Equals(object obj)
		{
		    MessageClass m = obj as MessageClass;
		    if(m==null)
		        return false;
			return fValue==m.fValue;
		}

		public override int GetHashCode()
		{
			return fValue.GetHashCode();
		}

		public override string ToString() 
		{
			if(!System)
				return "User=" + Message.ToString();

			return "System=" + Message.ToString();

		}

        /// <summary>
        /// Adds the whole 16-bit value, top bit included, so the example above is listed as 32773
        /// rather than 5.
        /// </summary>
        public void AddFields(NameValueCollection fields)
        {
            fields.Add("Message", fValue.ToString());
        }
	}
}
