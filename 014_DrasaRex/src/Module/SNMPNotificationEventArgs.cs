/*
 * Declares an SNMP notification handler whose argument class carries no data.
 */
namespace DrasaRex.Module
{
	public delegate void SNMPNotificationEventHandler(object sender, SNMPNotificationEventArgs e);

	public class SNMPNotificationEventArgs : System.EventArgs
	{
	}

}
