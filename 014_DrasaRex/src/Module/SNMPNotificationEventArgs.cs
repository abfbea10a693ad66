using DrasaRex.IO.SNMP;

namespace DrasaRex.Module
{
	public delegate void SNMPNotificationEventHandler(object sender, SNMPNotificationEventArgs e);

}
