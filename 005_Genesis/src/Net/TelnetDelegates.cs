/*
 * Callback signatures for telnet commands sent or received and for incoming text.
 */
namespace Genesis.Net
{
	public delegate void CommandReceived(string command);

	public delegate void CommandSent(string command);

	public delegate void DataReceived(string data);
}
