/*
 * One RAS dial-up connection. RAS is a Windows-only service: dialling is refused here, hanging
 * up an undialled connection does nothing, and no connection is ever established, so no event
 * is raised and ServerIpAddress stays null.
 */
using System;
using System.Net;

namespace Genesis.Ras
{
	public delegate void RasErrorEventHandler(object sender, RasErrorEventArgs e);

	public class RasErrorEventArgs : EventArgs
	{
		/// <summary>
		/// The RAS error number (for example 756: already being dialled; 668: the connection dropped).
		/// </summary>
		public uint ErrorCode;

		public RasErrorEventArgs(uint errorCode)
		{
			ErrorCode = errorCode;
		}
	}

	public class RasConnection : IDisposable
	{
		public event EventHandler Connected;
		public event EventHandler Disconnected;
		public event RasErrorEventHandler Error;

		public string PhoneNumber;
		public string UserName;
		public string Password;
		public string Domain;
		public string EntryName;
		public string CallbackNumber;
		public string Phonebook;
		public IPAddress ServerIpAddress;

		public RasConnection(string phoneNumber, string userName, string password, string domain)
		{
			PhoneNumber = phoneNumber;
			UserName = userName;
			Password = password;
			Domain = domain;
		}

		public void Dial()
		{
			throw new PlatformNotSupportedException("RAS dial-up is a Windows service.");
		}

		public void HangUp()
		{
		}

		public void Dispose()
		{
		}
	}

	public static class RasConnectionEnumerator
	{
		/// <summary>
		/// The active RAS connections: none on this machine.
		/// </summary>
		public static RasConnection[] GetConnections()
		{
			return new RasConnection[0];
		}
	}
}
