/*
 * Pairs a raw byte payload with the IP address and port it relates to.
 */
using System.Net;

namespace GW_Trbo
{
	public class PeerDatagram
	{
		public byte[] Data;
		public IPAddress IPAddress;
		public uint Port;

		public PeerDatagram(byte[] bytes, IPAddress ipaddress, uint port)
		{
			Data = bytes;
			IPAddress = ipaddress;
			Port = port;
		}
	}
}
