/*
 * Callback signatures for serial-port notifications. The Thread variants take ref parameters, so a
 * handler can set handled or change the error values, and the code that raised the event sees
 * those changes.
 */
namespace Genesis.Components
{
	public delegate void COMCharEvent(object Sender, byte abyte);

	public delegate void COMCharThreadEvent(object Sender, byte abyte, ref bool handled);

	public delegate void COMDataThreadEvent(object Sender, byte[] abyte, int numbytes);

	public delegate void COMErrorEvent(object Sender, int error, int comerrflags, string errstring);

	public delegate void COMErrorThreadEvent(object Sender, ref int error, ref int comerrflags, ref bool handled, string errstring);

	public delegate void COMLineEvent(object Sender, bool state);

	public delegate void NotifyEvent(object Sender);
}
