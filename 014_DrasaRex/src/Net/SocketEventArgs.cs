using System;
using System.Net.Sockets;

namespace DrasaRex.Net
{   
	/// <summary>
	/// Delegate for SocketMonitor event trapping system. Passes the class 
	/// SocketEventArgs and gives trappers access to the
	/// qualified socket and the message that came in.
	/// </summary>
    public delegate void SocketAcceptEventHandler(object sender, SocketEventArgs e);

    public class SocketEventArgs : EventArgs
    {
        public Socket Socket;
        public string Message;

        public SocketEventArgs(Socket socket, string message)
        {
            Socket = socket;
            Message = message;
        }
    }
	
}
