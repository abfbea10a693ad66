using System.Runtime.InteropServices;

namespace Genesis.Ras
{
	/// <summary>
	/// Extensible Authentication Protocol (EAP) information.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct RASEAPINFO
	{
		public uint dwSizeofEapInfo;

		// Make space for a pointer for padding
		public int pbEapInfo;
	}
}
