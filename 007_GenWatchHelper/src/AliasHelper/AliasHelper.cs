/*
 * Parses a 16-character foreign-value string into its WACN, system and numeric id parts, and
 * builds root tree nodes that carry a system, zone, site and location context. Each
 * RootNodeResource constructor keeps the resource it is given and fills every level it is not
 * given with a placeholder resource built from false and zero or empty arguments, so none of the
 * four context fields is left null.
 */
using System;
using System.Windows.Forms;
using GenEnumerationLib;
using GenWatchHelper;

namespace GenWatchHelper.AliasHelper
{
	#region ForeignValue
	/// <summary>
	/// Summary description for ForeignValue.
	/// </summary>
	public class ForeignValue
	{
		#region Properties
		public string WacnId;
		public string SystemId;
		public int Id;
		public bool IsForeignValue;
		/// <summary>
		/// Reads WacnId as hexadecimal, so "1A2B3" gives 107187; SystemIdInt does the same with
		/// SystemId.
		/// </summary>
		public int WacnIdInt { get { return Convert.ToInt32(WacnId, 16); } }
		public int SystemIdInt { get { return Convert.ToInt32(SystemId, 16); } }
		#endregion
		#region Constructors
		public ForeignValue(string foreignValueString)
		{
			IsForeignValue = false;
			// Only strings of exactly 16 characters are split; any other length leaves
			// IsForeignValue false and every field at its default.
			if (foreignValueString.Length == 16)
			{
				WacnId = foreignValueString.Substring(0, 5);
				SystemId = foreignValueString.Substring(5, 3);
				int id = 0;
				// Layout is 5 WACN characters, then 3 system characters, then an 8-character
				// decimal id, e.g. "1A2B300F00001234" gives WacnId "1A2B3", SystemId "00F" and Id
				// 1234. WacnId and SystemId are already set if this parse fails.
				if( int.TryParse(foreignValueString.Substring(8, 8), out id))
				{
					Id = id;
					IsForeignValue = true;
				}
			}
		}
		#endregion
	}
	#endregion

	#region RootNodeResource
	/// <summary>
	/// Summary description for RootNodeResource.
	/// </summary>
	public class RootNodeResource : ResourceBase
	{
		#region Properties
		public enum RootNodeTypes
		{
			UNKNOWN = 0,
			TAGROOT = 1,
			LOCATIONROOT,
			AGENCYROOT,
			MESSAGESETROOT,
			STATUSSETROOT,
			/// <summary>
			/// Numbering jumps from STATUSSETROOT (5) to 7, so 6 has no name and the members after
			/// SYSTEMROOT run on from 8.
			/// </summary>
			SYSTEMROOT = 7,
			TALKGROUPROOT,
			MULTIGROUPROOT,
			IDROOT,
			ZONEROOT,
			SITEROOT,
			CHANNELROOT,
			WACNROOT,
			SNMPSOURCESROOT,
		}
		public RootNodeTypes RootNodeType;
		public SystemResource	MySystem;
		public ZoneResource		MyZone;
		public SiteResource		MySite;
		public LocationResource	MyLocation;
		#endregion
		#region Constructors
		public RootNodeResource(RootNodeTypes rootNodeType, SystemResource mySystem)
			: base(false, ResourceTypes.RootNode, 0)
		{
			RootNodeType = rootNodeType;
			MySystem = mySystem;

			MyZone = new ZoneResource(false, 0, 0, MySystem);
			MySite = new SiteResource(false, 0, 0, MyZone);
			MyLocation = new AliasHelper.LocationResource(false, 0);
		}
		public RootNodeResource(RootNodeTypes rootNodeType, ZoneResource myZone)
			: base(false, ResourceTypes.RootNode, 0)
		{
			RootNodeType = rootNodeType;
			// Parent levels are taken from the given zone's own links, so the node shares the
			// zone's system.
			MySystem = myZone.MySystem;
			MyZone = myZone;
			MySite = new SiteResource(false, 0, 0, MyZone);
			MyLocation = new AliasHelper.LocationResource(false, 0);
		}
		public RootNodeResource(RootNodeTypes rootNodeType, SiteResource mySite)
			: base(false, ResourceTypes.RootNode, 0)
		{
			RootNodeType = rootNodeType;
			MySystem = mySite.MyZone.MySystem;
			MyZone = mySite.MyZone;
			MySite = mySite;
			MyLocation = new AliasHelper.LocationResource(false, 0);
		}
		public RootNodeResource(RootNodeTypes rootNodeType, LocationResource myLocation)
			: base(false, ResourceTypes.RootNode, 0)
		{
			RootNodeType = rootNodeType;

			// A location has no upward link here, so a placeholder system with an empty WACN heads
			// the chain.
			MySystem = new SystemResource(false, 0, string.Empty, new WACNResource(false, 0, string.Empty));
			MyZone = new ZoneResource(false, 0, 0, MySystem);
			MySite = new SiteResource(false, 0, 0, MyZone);
			MyLocation = myLocation;
		}
		public RootNodeResource(RootNodeTypes rootNodeType)
			: base(false, ResourceTypes.RootNode, 0)
		{
			RootNodeType = rootNodeType;

			MySystem = new SystemResource(false, 0, string.Empty, new WACNResource(false, 0, string.Empty));
			MyZone = new ZoneResource(false, 0, 0, MySystem);
			MySite = new SiteResource(false, 0, 0, MyZone);
			MyLocation = new AliasHelper.LocationResource(false, 0);
		}

		#endregion
	}

	#endregion
}
