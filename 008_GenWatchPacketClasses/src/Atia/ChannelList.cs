/*
 * List of channels whose text form is their positions joined by commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
	//Channel list class
	public class ChannelList : List<Channel>
	{
		public ChannelList() : base() { }
		public ChannelList(IEnumerable<Channel> collection) : base(collection) { }
		public ChannelList(int capacity) : base(capacity) { }

		/// <summary>
		/// Positions 1, 4 and 9 give "1,4,9"; an empty list gives an empty string.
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

				sb.Append(this[index].Position.ToString());
				++index;
			}

			return sb.ToString();
		}
	}
}
