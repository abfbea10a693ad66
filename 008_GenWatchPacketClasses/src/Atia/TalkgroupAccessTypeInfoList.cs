/*
 * List of talkgroup access entries printed as comma-joined triples of operating id, talkgroup type
 * and access method type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
	//Talkgroup Access Information class
	public class TalkgroupAccessTypeInfoList : List<TalkgroupAccessTypeInfo>
	{
		public TalkgroupAccessTypeInfoList() : base() { }
		public TalkgroupAccessTypeInfoList(IEnumerable<TalkgroupAccessTypeInfo> collection) : base(collection) { }
		public TalkgroupAccessTypeInfoList(int capacity) : base(capacity) { }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			int index = 0;

			while (index < this.Count)
			{
				if (index > 0)
				{
					sb.Append(",");
				}

				// Each entry prints as "(id,type,access)" using each value's own ToString. Entries
				// are separated by commas, and an empty list gives an empty string.
				sb.Append("(" + this[index].OperatingId.Id.ToString() + "," + this[index].TalkgroupType.ToString() + "," + this[index].AccessMethodType.ToString() + ")");
				++index;
			}

			return sb.ToString();
		}
	}
}
