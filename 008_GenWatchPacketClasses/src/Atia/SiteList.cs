/*
 * List of sites printed as their ids joined by commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
	//Site list class
	public class SiteList : List<Site>
	{
		public SiteList() : base() { }
		public SiteList(IEnumerable<Site> collection) : base(collection) { }
		public SiteList(int capacity) : base(capacity) { }

		/// <summary>
		/// Site ids 2 and 5 give "2,5"; an empty list gives an empty string.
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
