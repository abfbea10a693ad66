/*
 * Wraps one RF subsystem byte so it converts implicitly back to byte and compares, hashes and
 * prints by that value alone; Equals is false for null or for any other type.
 */
using System;

namespace DALMEZA
{
	/// <summary>
	/// Summary description for RFSubSystemID.
	/// </summary>
	[Serializable]
	public class RFSubSystemID
	{
		byte fValue;
		public RFSubSystemID(byte id)
		{
			fValue = id;
		}

		public static implicit operator byte(RFSubSystemID d)
		{
			return d.fValue;
		}

		public override bool Equals(object obj)
		{
		    RFSubSystemID r = obj as RFSubSystemID;
		    if(r==null)
		        return false;
            return (fValue == r.fValue);
		}

		public override int GetHashCode()
		{
			return fValue.GetHashCode();
		}

		public override string ToString()
		{
			return fValue.ToString();
		}
	}
}
