/*
 * Sends log text as UDP syslog-style datagrams and writes entries to the Windows event log, all
 * through static members. Each UDP send method splits comma-separated address, port and level
 * lists and pairs them by index. It resolves each host to its first IPv4 address and sends through
 * one shared UdpClient. SendMessageByProgram reads those lists from the registry through
 * RegistryHelper, and SendFormattedMessage cuts long text into 128-character pieces before passing
 * each one to it. The static Facilities value goes into the priority prefix of every syslog
 * message.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace Genesis
{
	/// <summary>
	/// Summary description for RFC3134_Syslog.
	/// </summary>
	public sealed class EventHelper
	{
		public static long MessageStart = 0;

		/// <summary>
		/// Members are declared in order, so each one's integer value is its syslog facility code:
		/// Kernel is 0 and Local7 is 23. calcPriority relies on these values.
		/// </summary>
		public enum syslogFacilities 
		{
			Kernel,
			User,
			Mail,
			Daemon,
			SecurityOrAuthorization1,//Security or Authorization Messages (Note 1)
			Syslog,
			LinePrinter,
			News,
			UUCP,
			ClockDaemon1,// Clock Daemon (Note 2)
			SecurityOrAuthorization2,// Security or Authorization Messages (Note 1)
			FTP,
			NTP,
			LogAudit,//Log Audit (Note 1)
			LogAlert,//Log Alert (Note 1)
			ClockDaemon2,//Clock Daemon (Note 2)
			Local0,
			Local1,
			Local2,
			Local3,
			Local4,
			Local5,
			Local6,
			Local7
		} 

		/// <summary>
		/// Severities run from 0, the most severe, to 7; the send methods compare these numbers
		/// with each destination's threshold.
		/// </summary>
		public enum syslogLevels 
		{
			Emergency,
			Alert,
			Critical,
			Error,
			Warning,
			Notice,
			Information,
			Debug
		}

		public static syslogFacilities Facilities = EventHelper.syslogFacilities.Local7;
		public static syslogLevels Levels = EventHelper.syslogLevels.Information;

		/// <summary>
		/// Combines facility and severity as facility * 8 + severity. With the default Local7 (23)
		/// and Information (6) this gives 190, so the datagram starts with "&lt;190&gt; ".
		/// </summary>
		private static int calcPriority(syslogLevels level)
		{
			try
			{
				return (int)Facilities * 8 + (int)level;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// One unbound client serves every send method; each datagram names its own endpoint in
		/// Send.
		/// </summary>
		static UdpClient m_client = new UdpClient();

		public EventHelper()
		{
		}

		/// <summary>
		/// Entry i of ips, ports and levels describes one destination. Returns 0 when the list
		/// lengths differ or on any exception, such as a bad number or a failed lookup, even if
		/// earlier destinations were already sent to; otherwise returns 1.
		/// </summary>
		public static int SendMessage(syslogLevels level, string message, string ips, string ports, string levels)
		{
			try
			{
				string [] dest_ips;
				string [] dest_ports;
				string [] dest_levels;
				string dest_ip = string.Empty;
			
				dest_ips = ips.Split(',');
				dest_ports = ports.Split(',');
				dest_levels = levels.Split(',');
				int dest_ip_size = 0;
				int dest_port_size = 0;
				int dest_levels_size = 0;

				dest_ip_size = dest_ips.Length;
				dest_port_size = dest_ports.Length;
				dest_levels_size = dest_levels.Length;

				//verify ip and port settings
				if (dest_ip_size != dest_port_size || dest_port_size != dest_levels_size)
				{
					return 0;
				}

				for (int i=0;i<dest_ip_size;i++)
				{
					// A destination receives the message only when its threshold is at least the
					// message severity. With a threshold of 4 (Warning), Error (3) is sent and
					// Notice (5) is not.
					if ( (int)level <= Convert.ToInt32(dest_levels[i]) )
					{
						//construct packet
						byte[] msg = new byte[1024];
						string outputmsg = string.Empty;
						outputmsg = "<"+calcPriority(level).ToString()+"> " + message;
						msg = System.Text.Encoding.ASCII.GetBytes(outputmsg);
		
						// Array.Find returns null when the host has no IPv4 address; ToString then
						// throws, and the catch returns 0.
						dest_ip = Array.Find(Dns.GetHostEntry(dest_ips[i]).AddressList, a => a.AddressFamily == AddressFamily.InterNetwork).ToString();
						IPEndPoint ep = new IPEndPoint(IPAddress.Parse(dest_ip),Convert.ToInt32(dest_ports[i]));

						m_client.Send(msg,msg.Length,ep);
						ep = null;
					}
				}
				return 1;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Uses the same steps as SendMessage, but the three lists come from the SyslogIPs,
		/// SyslogPorts and LogLevels values under the program's registry key. A single ElementValue
		/// variable receives all three reads.
		/// </summary>
		public static int SendMessageByProgram(syslogLevels level, string message, string ProgramName)
		{
			try
			{
				string [] dest_ips;
				string [] dest_ports;
				string [] dest_levels;
				string dest_ip = string.Empty;
				string ElementValue = string.Empty;
				RegistryHelper.ReadEntry(ProgramName,"SyslogIPs",ref ElementValue);
				dest_ips = ElementValue.Split(',');

				RegistryHelper.ReadEntry(ProgramName,"SyslogPorts",ref ElementValue);
				dest_ports = ElementValue.Split(',');

				RegistryHelper.ReadEntry(ProgramName,"LogLevels",ref ElementValue);
					
				dest_levels = ElementValue.Split(',');
				int dest_ip_size = 0;
				int dest_port_size = 0;
				int dest_levels_size = 0;

				dest_ip_size = dest_ips.Length;
				dest_port_size = dest_ports.Length;
				dest_levels_size = dest_levels.Length;

				//verify ip and port settings
				if (dest_ip_size != dest_port_size || dest_port_size != dest_levels_size)
				{
					return 0;
				}

				for (int i=0;i<dest_ip_size;i++)
				{
					if ( (int)level <= Convert.ToInt32(dest_levels[i]) )
					{
						//construct packet
						byte[] msg = new byte[1024];
						string outputmsg = string.Empty;
						outputmsg = "<"+calcPriority(level).ToString()+"> " + message;
						msg = System.Text.Encoding.ASCII.GetBytes(outputmsg);
		
						dest_ip = Array.Find(Dns.GetHostEntry(dest_ips[i]).AddressList, a => a.AddressFamily == AddressFamily.InterNetwork).ToString();
						IPEndPoint ep = new IPEndPoint(IPAddress.Parse(dest_ip),Convert.ToInt32(dest_ports[i]));

						m_client.Send(msg,msg.Length,ep);
						ep = null;
					}
				}
				return 1;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Text longer than 128 characters is sent in pieces; 300 characters go out as 0–127,
		/// 128–255 and 256–299. Because of the &amp;=, the method returns 1 only if every piece's
		/// send returned 1.
		/// </summary>
		public static int SendFormattedMessage(syslogLevels level, string ProgramName, string DeviceName,string ProvisionTxId ,string Resource, string CommandType, string Command, string SON, string ResponseID, string message)
		{

			try
			{
				int returnValue = 1;
				string pidMessage = string.Empty;
				string tmpMessage = string.Empty;
				int i = 0;
				int msgSize = message.Length;

				int ii = 0;
				string pidMessage2 = string.Empty;

				string ProvisionValue = string.Empty;

				float tempSize = (float)msgSize;
				float maxSplit = 128;
				float totalSplits = tempSize /maxSplit;
				int totalSplitInt = (int)totalSplits;

				MessageStart ++;

				pidMessage = Convert.ToString(MessageStart);
				pidMessage2 = Convert.ToString(totalSplitInt);

				if (msgSize > 128)
				{
					while (i < msgSize )
					{
						ii++;
						pidMessage2 = Convert.ToString(ii);

						// A final short piece is sent and the loop breaks. When the length is an
						// exact multiple, such as 256, every piece is full and the loop ends when
						// i reaches msgSize.
						if ((msgSize - i) < 128)
						{
							tmpMessage = message.Substring(i,(msgSize - i));
							returnValue &= SendMessageByProgram(level, tmpMessage, ProgramName);
							break;
						}
						else
						{
							tmpMessage = message.Substring(i,128);
							returnValue &= SendMessageByProgram(level, tmpMessage, ProgramName);
						}
						i += 128;
					}
				}
				else
				{
					returnValue = SendMessageByProgram(level, message, ProgramName);
				}
				
				
				if (returnValue == 1)
					return 1;
				else
					return 0;
			}
			catch
			{
				return 0;
			}

		}

		/// <summary>
		/// Sends the raw ASCII text to every address and port pair, with no priority prefix and no
		/// level filter.
		/// </summary>
		public static int SendUDPMessage(string message, string ips, string ports)
		{
			try
			{
				string [] dest_ips;
				string [] dest_ports;
				string dest_ip = string.Empty;
			
				dest_ips = ips.Split(',');
				dest_ports = ports.Split(',');
				int dest_ip_size = 0;
				int dest_port_size = 0;
				

				dest_ip_size = dest_ips.Length;
				dest_port_size = dest_ports.Length;
				

				//verify ip and port settings
				if (dest_ip_size != dest_port_size)
				{
					return 0;
				}

				for (int i=0;i<dest_ip_size;i++)
				{
					//construct packet
					byte[] msg = System.Text.Encoding.ASCII.GetBytes(message);
		
					dest_ip = Array.Find(Dns.GetHostEntry(dest_ips[i]).AddressList, a => a.AddressFamily == AddressFamily.InterNetwork).ToString();
					IPEndPoint ep = new IPEndPoint(IPAddress.Parse(dest_ip),Convert.ToInt32(dest_ports[i]));

					m_client.Send(msg,msg.Length,ep);
					ep = null;
				}
				return 1;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Registers application as a source in the Application log if it is missing, then writes
		/// one entry. Unlike the send methods, it returns 0 on success and -1 on failure.
		/// </summary>
		public static int SendEventLogMessage(string application, EventLogEntryType type, string message)
		{
			try
			{
				if(!EventLog.SourceExists(application))
					EventLog.CreateEventSource(application, "Application");

				using (EventLog log = new EventLog())
				{
					log.Source = application;

					log.WriteEntry(message, type);

					log.Close();
				}
				return 0;
			}
			catch
			{
				return -1;
			}
		}
	}	
}
