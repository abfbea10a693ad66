namespace Genesis
{
	/// <summary>
	/// A named-pipe connection, as handed to NamedPipeEventHandler and NamedPipeExceptionHandler.
	/// </summary>
	public class NamedPipeConnection
	{
	}

	/// <summary>
	/// The security attributes handed to SecurityAttributesEventHandler.
	/// </summary>
	public class SecurityAttributes
	{
	}
}
