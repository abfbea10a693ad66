/*
 * Notification kinds as single-bit flags. RASCN_All ORs the four together, giving 0xF.
 */
namespace Genesis.Ras
{
	internal enum RASNOTIFICATION : uint
	{
		RASCN_Connection		= 0x00000001,
		RASCN_Disconnection		= 0x00000002,
		RASCN_BandwidthAdded		= 0x00000004,
		RASCN_BandwidthRemoved		= 0x00000008,
      RASCN_All = RASCN_Connection | RASCN_Disconnection | RASCN_BandwidthAdded | RASCN_BandwidthRemoved,
	}
}
