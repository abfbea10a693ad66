/*
 * Handler signatures for TCP server events and exceptions, each with its own argument type.
 */
namespace Genesis.Components
{
	public delegate void TcpServerEventHandler(object sender, TcpServerEventArgs e);

	public delegate void TcpServerExceptionHandler(object sender, TcpServerExceptionArgs e);
}
