namespace Genesis.Ras
{
	/// <summary>
	/// A combination of bit flags specifying the network protocols that 
	/// are configured for the remote network. 
	/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/rras/rasip/rasentry_str.asp#R
	/// </summary>
	public enum EntryProtocols
	{
		RASNP_NetBEUI	= 0x00000001, // NetBEUI protocol
		RASNP_Ipx		= 0x00000002, // Novell IPX protocol
		RASNP_Ip		= 0x00000004, // Microsoft TCP/IP protocol
	}
}
