/*
 * List of station control commands printed as comma-joined (command,argument) pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
	//StationControlCommand list class
	public class StationControlCommandList : List<StationControlCommand>
	{
		public StationControlCommandList() : base() { }
		public StationControlCommandList(IEnumerable<StationControlCommand> collection) : base(collection) { }
		public StationControlCommandList(int capacity) : base(capacity) { }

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

				// Each entry's parentheses hold a comma of their own, so two entries read like
				// "(A,1),(B,2)". Splitting the text on commas alone does not recover the entries.
				sb.Append("(" + this[index].Command.ToString() + "," + this[index].Argument.ToString() + ")");
				++index;
			}

			return sb.ToString();
		}
	}
}
