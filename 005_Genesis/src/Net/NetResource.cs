using System.Runtime.InteropServices;

namespace Genesis.Net
{
	public struct NETRESOURCE
	{
		public RESOURCE_SCOPE dwScope;
		public RESOURCE_TYPE dwType;
		public RESOURCE_DISPLAYTYPE dwDisplayType;
		public RESOURCE_USAGE dwUsage;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string lpLocalName;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string lpRemoteName;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string lpComment;
		[MarshalAs(UnmanagedType.LPTStr)]
		public string lpProvider;
	}

	public enum RESOURCE_SCOPE
	{
		RESOURCE_CONNECTED = 1,
		RESOURCE_GLOBALNET = 2,
		RESOURCE_REMEMBERED = 3,
		RESOURCE_RECENT = 4,
		RESOURCE_CONTEXT = 5,
	}

	public enum RESOURCE_TYPE
	{
		RESOURCETYPE_ANY = 0,
		RESOURCETYPE_DISK = 1,
		RESOURCETYPE_PRINT = 2,
		RESOURCETYPE_RESERVED = 8,
	}

	public enum RESOURCE_USAGE
	{
		RESOURCEUSAGE_CONNECTABLE = 1,
		RESOURCEUSAGE_CONTAINER = 2,
		RESOURCEUSAGE_NOLOCALDEVICE = 4,
		RESOURCEUSAGE_SIBLING = 8,
		RESOURCEUSAGE_ATTACHED = 16,
		RESOURCEUSAGE_ALL = 19,
	}
}
