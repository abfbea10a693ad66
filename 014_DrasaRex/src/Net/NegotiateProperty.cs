namespace DrasaRex.Net
{
	/// <summary>
	/// Summary description for NegotiateProperty.
	/// </summary>
	public enum NegotiateProperty : byte
	{
		Deny		= 0x00,
		Allow		= 0x01,
		Request		= 0x02,
		Require		= 0x03
	}
}
