/*
 * Two event argument types that hand a GuiPacketClass packet to handlers; the first also pairs it
 * with a SuperConnection, while the second carries only the packet, stored in a field named for
 * socket packets.
 */
using System;

using Genesis;
using GuiPacket;
using DrasaRex;
using DrasaRex.Net;

namespace GenWatchHelper
{
	public class InputGuiPacketSentEventArgs : EventArgs
	{
	    public GuiPacketClass aGUIPacket;
		public SuperConnection Connection;

		public InputGuiPacketSentEventArgs (GuiPacketClass guiPacket, SuperConnection connection)
		{
		    this.aGUIPacket = guiPacket;
		    Connection = connection;
		}
	}

	public class InputSocketPacketSendEventArgs : EventArgs
	{
	    public GuiPacketClass aSocketPacket;
		
	    public InputSocketPacketSendEventArgs(GuiPacketClass socketPacket)
		{ 
		    this.aSocketPacket = socketPacket;
		}
	}
}
