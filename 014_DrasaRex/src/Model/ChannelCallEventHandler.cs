/*
 * Declares the event handler that carries channel call event arguments.
 */
namespace DrasaRex.Model
{
	public delegate void ChannelCallEventHandler( object sender, ChannelCallEventArgs e );
}
