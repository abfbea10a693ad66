/*
 * List of user groups printed as their ids joined by commas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
	//UserGroup list class
	public class UserGroupList : List<UserGroup>
	{
		public UserGroupList() : base() { }
		public UserGroupList(IEnumerable<UserGroup> collection) : base(collection) { }
		public UserGroupList(int capacity) : base(capacity) { }

		/// <summary>
		/// Ids 10 and 20 give "10,20" with no spaces added; an empty list gives an empty string.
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
