/*
 * List of ForeignRfss entries, printed as comma-separated Wacn-Lacn-zone triples.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
	//Foreign RFSS list class
	public class ForeignRfssList:List<ForeignRfss>
	{
		public ForeignRfssList() : base() { }
		public ForeignRfssList(IEnumerable<ForeignRfss> collection) : base(collection) { }
		public ForeignRfssList(int capacity) : base(capacity) { }

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			int index = 0;
			String fieldValue;

			while (index < this.Count)
			{
				if (index > 0)
				{
					sb.Append(",");
				}

				// Wacn and Lacn ids are printed in hex without padding and the zone in decimal, so
				// 700, 10 and 3 give "2BC-A-3".
				fieldValue = this[index].Wacn.Id.ToString("X") + "-" + this[index].Lacn.Id.ToString("X") + "-" + this[index].Zone.Id.ToString();
				sb.Append(fieldValue);
				++index;
			}

			return sb.ToString();
		}
	}
}
