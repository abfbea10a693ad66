using System;

namespace Genesis.Ras
{
	/// <summary>
	/// Represents the delegate used for RASDIALFUNC signatures.
	/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/rras/rasip/rasdialfunc.asp
	/// </summary>
	internal delegate void RasDialFunc(uint unMsg, RASCONNSTATE rasconnstate, int dwError);

	/// <summary>
	/// Represents the delegate used for RASDIALFUNC1 signatures.
	/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/rras/rasip/rasdialfunc1.asp
	/// </summary>
	internal delegate void RasDialFunc1(IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs, uint dwError, uint dwExtendedError);

	/// <summary>
	/// Represents the delegate used for RASDIALFUNC2 signatures.
	/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/rras/rasip/rasdialfunc2.asp
	/// </summary>
	internal delegate void RasDialFunc2(int dwCallbackId, int dwSubEntry, IntPtr hrasconn, uint unMsg, RASCONNSTATE rascs, uint dwError, uint dwExtendedError);
}
