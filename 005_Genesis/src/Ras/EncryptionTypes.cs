namespace Genesis.Ras
{
	/// <summary>
	/// Specifies the type of encryption to be performed for the entry.
	/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/rras/rasip/rasentry_str.asp#R
	/// </summary>
	public enum EncryptionTypes
	{
		ET_None = 0,
		ET_Require = 1,
		ET_RequireMax = 2,
		ET_Optional = 3,
	}
}
