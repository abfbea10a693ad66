/*
 * Managed layout of a RAS connection record for native interop. CharSet.Auto picks the platform
 * string encoding, and each ByValTStr string is an inline fixed buffer whose SizeConst includes
 * the terminating null.
 */
using System;
using System.Runtime.InteropServices;

namespace Genesis.Ras
{
  [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]	
	internal struct RASCONN
	{
		public int dwSize;
    public IntPtr hrasconn;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=257)]
		public string szEntryName;
	
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
    public string szDeviceType;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)] 
		public string szDeviceName;
  

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
    public string szPhonebook;
		public int dwSubEntry;
		public Guid guidEntry;
  }
}
