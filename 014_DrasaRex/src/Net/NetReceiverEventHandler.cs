using System;

namespace DrasaRex.Net
{
	/// <summary>
	/// Delegate for the event trap driven by the NetReceiver
	/// </summary>
	public delegate void NetReceiverEventHandler(object sender, NetReceiverEventArgs e);
	

}
