namespace DrasaRex.IO.Csv
{

	/// <summary>
	/// Sets the action to take when a delimited text file with 
	/// a defined schema has rows with less fields than defined
	/// in the schema.
	/// </summary>
	public enum MissingFieldAction
	{
		///<summary>A ParseException is thrown when a field is missing from the input data.</summary>
		ParseError,
		///<summary>A missing field is replaced by String.Empty. This only works for columns of type string, in any other case a ParseException is thrown.</summary>
		ReplaceByEmpty,
		///<summary>A missing field is replaced by null.</summary>
		ReplaceByNull
	}
}
