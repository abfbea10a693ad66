namespace DrasaRex.Net
{
	/// <summary>
	/// Summary description for ImpersonationLevels.
	/// </summary>
	public enum ImpersonationLevels
	{
		Identification			= 2,
		Impersonation			= 3,
		Delegation				= 4
	}
}
