/*
 * A RAS-capable device (modem, ISDN adapter, VPN port). RAS is a Windows-only service: this
 * machine has no RAS devices, so GetDevices lists none.
 */
namespace Genesis.Ras
{
	public class DeviceInfo
	{
		public string DeviceName;
		public string DeviceType;

		public static DeviceInfo[] GetDevices()
		{
			return new DeviceInfo[0];
		}
	}
}
