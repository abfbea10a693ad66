using System;

namespace Genesis.Ras
{
	/// <summary>
	/// Status information of a RASDIALFUNC1 callback (RasDialNotify1EventHandler).
	/// </summary>
	public class RasDialNotify1EventArgs : EventArgs
	{
	}

	/// <summary>
	/// Status information of a RASDIALFUNC2 callback (RasDialNotify2EventHandler).
	/// </summary>
	public class RasDialNotify2EventArgs : EventArgs
	{
	}
}
