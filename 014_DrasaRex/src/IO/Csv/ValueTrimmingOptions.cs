namespace DrasaRex.IO.Csv
{
	/// <summary>
	/// Determines if the field values parsed are trimmed
	/// by the CsvReader for leading and trailing
	/// whitespace.
	/// </summary>
	[System.Flags]
	public enum ValueTrimmingOptions
	{
		///<summary>No trimming is performed.</summary>
		None                   = 0x0,	
		///<summary>Trim unquoted values, quoted values remain untouched, this is the default option.</summary>
		UnquotedOnly           = 0x1,
		///<summary>Trim Quoted values.</summary>
		QuotedOnly             = 0x2,
		///<summary>Trim quoted and unquoted values.</summary>
		All                    = 0x3
	}

}
