/*
 * A phone-book entry of the Windows Remote Access Service (dial-up networking). RAS is a
 * Windows-only service: this machine has no phone book, so GetEntrys lists none, and writing or
 * deleting an entry is refused. Callers find no entry and take their own error path.
 */
using System;

namespace Genesis.Ras
{
	public class RasEntry
	{
		/// <summary>
		/// The network protocols an entry negotiates (RASNP_Ip, RASNP_Ipv6).
		/// </summary>
		[Flags]
		public enum RasNetProtocols
		{
			IpV4 = 0x00000004,
			IpV6 = 0x00000008
		}

		public string EntryName;
		public string LocalPhoneNumber;
		public string DeviceType;
		public string DeviceName;
		public int NetProtocols;
		public int CountryCode;
		public int CountryID;
		public EntryTypes Type;
		public uint Options;

		public RasEntry(string entryName, string localPhoneNumber, string deviceType, string deviceName)
		{
			EntryName = entryName;
			LocalPhoneNumber = localPhoneNumber;
			DeviceType = deviceType;
			DeviceName = deviceName;
		}

		public static RasEntry[] GetEntrys()
		{
			return new RasEntry[0];
		}

		public static void SetEntry(RasEntry entry)
		{
			throw new PlatformNotSupportedException("The RAS phone book is a Windows service.");
		}

		public static void DeleteEntry(string entryName)
		{
			throw new PlatformNotSupportedException("The RAS phone book is a Windows service.");
		}
	}
}
