/*
 * Wraps an accepted socket as a TcpClient and adds a peer address string, a lazily created GUID, a
 * session id, a GwSecurity user field and a broken flag.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;

namespace GenWatchHelper.Net
{
	[Serializable]
	public class GwTcpClient : TcpClient
	{
		private string mIPAddress = string.Empty;
		public string IPAddress { get { return mIPAddress; } }

		private string guid = string.Empty;
		/// <summary>
		/// The GUID is generated on first read and then stays fixed for the object's life.
		/// </summary>
		public string Guid
		{
			get
			{ 
				if (string.IsNullOrEmpty(guid))
				{
					guid = System.Guid.NewGuid().ToString(); 
				}
				return guid; 
			}
		}
		public string SessionId = string.Empty;
        
		public EndPoint LocalEndPoint { get { return Client.LocalEndPoint; } }
		public EndPoint RemoteEndPoint { get { return Client.RemoteEndPoint; } }

		[NonSerialized]
		public GwSecurity User;

		public bool Broken = false;

		public GwTcpClient()
		{
		}

		public GwTcpClient(Socket socket)
			: this()
		{
			// RemoteEndPoint is read as an IPEndPoint, so the socket must already be connected;
			// IPAddress becomes the address, a colon and the port.
			this.Client = socket;

			StringBuilder sb = new StringBuilder(((IPEndPoint)this.RemoteEndPoint).Address.ToString());
			sb.Append(":");
			sb.Append(((IPEndPoint)this.RemoteEndPoint).Port.ToString());
			this.mIPAddress = sb.ToString();
		}
	}
}
