namespace Genesis.Ras
{
	/// <summary>
	/// Specifies the framing type to be used for the RAS connection.
	/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/rras/rasip/rasentry_str.asp#R
	/// </summary>
	public enum EntryFramingProtocols
	{
		RASFP_Ppp = 0x00000001, // Point-to-Point Protocol (PPP)
		RASFP_Slip = 0x00000002, // Serial Line Internet Protocol (SLIP)
		RASFP_Ras = 0x00000004,
	}
}
