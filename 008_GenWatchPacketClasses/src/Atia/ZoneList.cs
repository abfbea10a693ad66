/*
 * List of zones printed as their ids joined by commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
	//zone list
	public class ZoneList : List<Zone>
	{
		public ZoneList() : base() { }
		public ZoneList(IEnumerable<Zone> collection) : base(collection) { }
		public ZoneList(int capacity) : base(capacity) { }

		/// <summary>
		/// Zone ids 1 and 3 give "1,3"; an empty list gives an empty string.
		/// </summary>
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

				sb.Append(this[index].Id.ToString());
				++index;
			}

			return sb.ToString();
		}
	}
}
