/*
 * Group record whose id is reported as the operating id or, once marked foreign, as a number
 * packed from the fixed id parts.
 */
using System;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
	public class Group
	{
		public bool IsForeign;
		public GroupId OperatingId;
		public FixedId FixedId;
		public AccessMethodType AccessMethodType;
		public bool eTETRACapabilityOperatingGroup;
		public bool eTETRACapabilityAnnouncementGroup;
		public UInt32 NumberOfSubscribers;
		public SiteList Sites = new SiteList();

		private bool IdHasAValue(int id)
		{
			return ((id > 0) && (id != -1));
		}
		/// <summary>
		/// Only ever sets IsForeign to true, never back to false; it must run before GetIdString to
		/// have any effect.
		/// </summary>
		public void SetIsIdFromForeignSystem()
		{
			if (IdHasAValue(FixedId.Id) && (FixedId.Id != OperatingId.Id))
			{
				IsForeign = true;
			}
		}
		public string GetIdString()
		{
			if (IsForeign)
			{
				long foreignGroupNumber = 0;

				// Wacn goes at bit 36, Lacn at bit 24 and the fixed id in the low bits, so 1, 2
				// and 3 give 68753031171.
				foreignGroupNumber = Convert.ToInt64(FixedId.Wacn.Id) << 36;
				foreignGroupNumber = Convert.ToInt64(FixedId.Lacn.Id) << 24 | foreignGroupNumber;
				foreignGroupNumber = foreignGroupNumber | Convert.ToInt64(FixedId.Id);

				return foreignGroupNumber.ToString();
			}

			return OperatingId.Id.ToString();
		}
		public string GetForeignDisplayId()
		{
			string temp;
			
			temp = String.Format("{0:X5}{1:X3}{2:D8}", FixedId.Wacn.Id, FixedId.Lacn.Id, FixedId.Id);

			return temp;
		}
	}
}
