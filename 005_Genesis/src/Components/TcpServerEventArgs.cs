using System;

namespace Genesis.Components
{
	/// <summary>
	/// Arguments of TcpServerEventHandler.
	/// </summary>
	public class TcpServerEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Arguments of TcpServerExceptionHandler.
	/// </summary>
	public class TcpServerExceptionArgs : EventArgs
	{
	}
}
