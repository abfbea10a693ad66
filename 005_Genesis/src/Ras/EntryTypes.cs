namespace Genesis.Ras
{
	/// <summary>
	/// Specifies the type of RAS connection that the entry represents.
	/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/rras/rasip/rasentry_str.asp#R
	/// </summary>
	public enum EntryTypes
	{
		RASET_Phone = 1, // Dialup connection with a telephone or modem
		RASET_Vpn = 2, // Virtual private network connection
		RASET_Direct = 3, // RAS direct serial or parallel port connection
		RASET_Internet = 4, // Terminal Adapter
	}
}
