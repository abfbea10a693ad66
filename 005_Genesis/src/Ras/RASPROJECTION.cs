/*
 * Internal set of RAS projection type codes, each given an explicit value.
 */
namespace Genesis.Ras
{
  internal enum RASPROJECTION
	{
		RASP_Amb		= 0x00010000,
		RASP_PppNbf		= 0x0803F,
		RASP_PppIpx		= 0x0802B,
		RASP_PppIp		= 0x08021,
      RASP_PppCcp = 0x080FD,
      RASP_PppLcp = 0x0C021,
      RASP_Slip = 0x00020000
	}
}
