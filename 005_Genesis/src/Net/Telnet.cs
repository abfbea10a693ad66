/*
 * Wraps a TCP socket as a telnet client for text games: Connect opens port 23 on a dotted address,
 * SendData turns text into one byte per character and sends it, and ReceiveData reads whatever
 * bytes are waiting. Received bytes are cleaned of line feeds and backspaces. ProcessOptions then
 * cuts out the IAC command sequences and queues negotiation and subnegotiation sequences in
 * mListOptions. RespondToOptions turns each queued sequence into a reply through ArrangeReply and
 * sends all the replies through SendData. SendData receives again before and after it sends, so
 * reading and answering repeat while options keep arriving, and listeners hear about text and
 * commands through the three events.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Collections;

namespace Genesis.Net
{
	
	/// <summary>
	/// Derives directly from Socket, so all socket members stay callable. The history strings, the
	/// option queue and the pending reply are instance state shared by the receive and reply
	/// methods, and no locking surrounds them.
	/// </summary>
	public class Telnet : Socket
	{
		#region Game Protocol Chars

		/// <summary>
		/// Control characters are held as chars so they compare directly with characters made from
		/// received bytes, since Convert.ToChar maps each byte to the char with the same code.
		/// </summary>
		private char NUL = System.Convert.ToChar(0);
		private char LF  = System.Convert.ToChar(10);
		private char CR  = System.Convert.ToChar(13);
		private char BEL = System.Convert.ToChar(7);
		private char BS  = System.Convert.ToChar(8);
		private char HT  = System.Convert.ToChar(9);
		private char VT  = System.Convert.ToChar(11);
		private char FF  = System.Convert.ToChar(12);

		#endregion
				
		#region Telnet Protocol Chars

		/// <summary>
		/// Telnet command codes 236 to 255; ProcessOptions compares the character after IAC against
		/// these, and ArrangeReply builds its replies from them.
		/// </summary>
		private char xEOF    = System.Convert.ToChar(236);
		private char SUSP    = System.Convert.ToChar(237);
		private char	ABORT   = System.Convert.ToChar(238);
		private char EOR     = System.Convert.ToChar(239);
		private char SE      = System.Convert.ToChar(240);
		private char NOP     = System.Convert.ToChar(241);
		private char DM      = System.Convert.ToChar(242);
		private char BRK     = System.Convert.ToChar(243);
		private char IP      = System.Convert.ToChar(244);
		private char AO      = System.Convert.ToChar(245);
		private char AYT     = System.Convert.ToChar(246);
		private char EC      = System.Convert.ToChar(247);
		private char EL      = System.Convert.ToChar(248);
		private char GA      = System.Convert.ToChar(249);
		private char SB      = System.Convert.ToChar(250);
		private char WILL    = System.Convert.ToChar(251);
		private char WONT    = System.Convert.ToChar(252);
		private char DO      = System.Convert.ToChar(253);
		private char DONT    = System.Convert.ToChar(254);
		private char IAC     = System.Convert.ToChar(255);

		#endregion
						
		#region Telnet Protocol TELOPT Chars

		/// <summary>
		/// Option codes that follow a DO, DONT, WILL or WONT; ArrangeReply accepts only ECHO, SGA
		/// and TTYPE and refuses the rest.
		/// </summary>
		private char TELOPT_BINARY         = System.Convert.ToChar(0);
		private char TELOPT_ECHO           = System.Convert.ToChar(1);
		private char TELOPT_RCP            = System.Convert.ToChar(2);
		private char TELOPT_SGA            = System.Convert.ToChar(3);
		private char TELOPT_NAMS           = System.Convert.ToChar(4);
		private char TELOPT_STATUS         = System.Convert.ToChar(5);
		private char TELOPT_TM             = System.Convert.ToChar(6);
		private char TELOPT_RCTE           = System.Convert.ToChar(7);
		private char TELOPT_NAOL           = System.Convert.ToChar(8);
		private char TELOPT_NAOP           = System.Convert.ToChar(9);
		private char TELOPT_NAOCRD         = System.Convert.ToChar(10);
		private char TELOPT_NAOHTS         = System.Convert.ToChar(11);
		private char TELOPT_NAOHTD         = System.Convert.ToChar(12);
		private char TELOPT_NAOFFD         = System.Convert.ToChar(13);
		private char TELOPT_NAOVTS         = System.Convert.ToChar(14);
		private char TELOPT_NAOVTD         = System.Convert.ToChar(15);
		private char TELOPT_NAOLFD         = System.Convert.ToChar(16);
		private char TELOPT_XASCII         = System.Convert.ToChar(17);
		private char TELOPT_LOGOUT         = System.Convert.ToChar(18);
		private char TELOPT_BM             = System.Convert.ToChar(19);
		private char TELOPT_DET            = System.Convert.ToChar(20);
		private char TELOPT_SUPDUP         = System.Convert.ToChar(21);
		private char TELOPT_SUPDUPOUTPUT   = System.Convert.ToChar(22);
		private char TELOPT_SNDLOC         = System.Convert.ToChar(23);
		private char TELOPT_TTYPE          = System.Convert.ToChar(24);
		private char TELOPT_EOR            = System.Convert.ToChar(25);
		private char TELOPT_TUID           = System.Convert.ToChar(26);
		private char TELOPT_OUTMRK         = System.Convert.ToChar(27);
		private char TELOPT_TTYLOC         = System.Convert.ToChar(28);
		private char TELOPT_3270REGIME     = System.Convert.ToChar(29);
		private char TELOPT_X3PAD          = System.Convert.ToChar(30);
		private char TELOPT_NAWS           = System.Convert.ToChar(31);
		private char TELOPT_TSPEED         = System.Convert.ToChar(32);
		private char TELOPT_LFLOW          = System.Convert.ToChar(33);
		private char TELOPT_LINEMODE       = System.Convert.ToChar(34);
		private char TELOPT_XDISPLOC       = System.Convert.ToChar(35);
		private char TELOPT_OLD_ENVIRON    = System.Convert.ToChar(36);
		private char TELOPT_AUTHENTICATION = System.Convert.ToChar(37);
		private char TELOPT_ENCRYPT        = System.Convert.ToChar(38);
		private char TELOPT_NEW_ENVIRON    = System.Convert.ToChar(39);
		private char TELOPT_EXOPL          = System.Convert.ToChar(255);

		/*
		 *  telnet suboption commands
		 */
		private char IS           = System.Convert.ToChar(0);
		/// <summary>
		/// SEND and IS are the subnegotiation verbs ArrangeReply uses: a host's SB TTYPE SEND is
		/// answered with SB TTYPE IS followed by a terminal name.
		/// </summary>
		private char SEND         = System.Convert.ToChar(1);

		/*
		 *  suboption qualifiers
		 */
		private char INFO         = System.Convert.ToChar(2);
		private char VAR          = System.Convert.ToChar(0);
		private char VALUE        = System.Convert.ToChar(1);
		private char ESC          = System.Convert.ToChar(2);
		private char USERVAR      = System.Convert.ToChar(3);

		#endregion


		#region EventHandlers

		/// <summary>
		/// Each event receives a string: OnCommandReceived gets the readable form of an incoming
		/// command, OnCommandSent the readable form of a reply, and OnDataReceived the cleaned text
		/// of one chunk. All three are raised on the thread that called SendData or ReceiveData.
		/// </summary>
		public event CommandReceived OnCommandReceived;
		public event CommandSent OnCommandSent;
		public event DataReceived OnDataReceived;
		
		#endregion

		#region Variables

		public ArrayList Steps = new ArrayList();
		/// <summary>
		/// Holds at most 32767 bytes per Receive call; ReceiveData replaces it with a fresh array
		/// before each read, and bytes beyond that stay on the socket for a later call.
		/// </summary>
		private byte[] m_ReceiveBuffer = new byte[32767];
        /// <summary>
        /// Grows with every chunk and is never trimmed by this class; the ReceivedHist setter is
        /// the only way to reset it.
        /// </summary>
        private string m_ReceivedHist = string.Empty;
        private string m_ReceivedLast = string.Empty;
        /// <summary>
        /// Cleared at the start of every SendData. ReceiveData answers a chunk that holds options
        /// through SendData, so it is cleared again before ReceiveData returns; text without
        /// options gathers until the next SendData.
        /// </summary>
        private string m_ReceivedCurrent = string.Empty;
        public string FormattedHist;
        /// <summary>
        /// Replies collected by ArrangeReply for one batch of queued options; RespondToOptions
        /// sends the whole batch at once and then empties it.
        /// </summary>
        private string Resp = string.Empty;
        /// <summary>
        /// Must be a dotted numeric IPv4 address, because Connect passes it to IPAddress.Parse and
        /// rejects anything that fails.
        /// </summary>
        public string IPAddress;
		/// <summary>
		/// Raw command sequences (IAC, verb, option and any subnegotiation bytes) filled by
		/// ProcessOptions and drained by RespondToOptions after each chunk.
		/// </summary>
		private ArrayList mListOptions = new ArrayList();

		#endregion

		#region Properties

		public string ReceivedCurrent
		{
			get { return this.m_ReceivedCurrent; }
		}

        /// <summary>
        /// Settable so a caller can clear or replace the accumulated history.
        /// </summary>
        public string ReceivedHist
        {
            get { return m_ReceivedHist; }
            set { m_ReceivedHist = value; }
        }

		public string ReceivedLast
		{
			get { return this.m_ReceivedLast; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Creates an IPv4 TCP stream socket with no address; one must be given through
		/// Connect(string) before connecting.
		/// </summary>
		public Telnet() : base(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp) 
		{
            IPAddress = string.Empty;
		}

		public Telnet(string ipaddress) : base(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp) 
		{
			IPAddress = ipaddress;
		}
						
		#endregion

		#region Retrieving Data From the Socket Connection

		/// <summary>
		/// Replaces the stored address before connecting, so later calls to Connect() reuse it.
		/// </summary>
		public void Connect(string ipaddress)
		{
			IPAddress = ipaddress;
			Connect();
		}

		/// <summary>
		/// Always connects to port 23. The first Parse only validates: any failure, including a
		/// null, empty or host-name address, becomes a plain Exception whose message quotes the
		/// address.
		/// </summary>
		public void Connect()
		{
			Exception ex;
			
			try
			{
				System.Net.IPAddress.Parse(this.IPAddress);
			}
			catch
			{
				ex = new Exception("'" + this.IPAddress + "' is not a valid TCP/IP address.");
			    throw ex;
			}			

			// Parse is run again because the first result was not kept; the address is already
			// known to parse at this point.
			IPEndPoint ep = new IPEndPoint(System.Net.IPAddress.Parse(this.IPAddress), 23);			
			base.Connect(ep);
		}

		/// <summary>
		/// Drains pending input first, so replies to earlier host commands go out before the new
		/// text. It then sends the text and reads once more to pick up any immediate answer.
		/// </summary>
		public void SendData(string messageText)
		{
			byte[] message;          // Character(s) being sent to the host MUD
			
			try
			{
				m_ReceivedCurrent = string.Empty;  // Clear this out for safety, so we don't have this committed twice
				// Runs the whole receive path, which may raise OnDataReceived and send option
				// replies before the caller's text leaves.
				ReceiveData();
		
				message = new byte[messageText.Length]; // Take the message passed through to this function and convert it to a Byte for transmission
				for (int i = 0; i < messageText.Length; i++)
				{
					// Convert.ToByte throws OverflowException for characters above 255, so the
					// text must stay within single-byte codes. No line ending is added, so callers
					// supply their own "\r\n".
					message[i] = System.Convert.ToByte(messageText[i]);
				}
				
				this.Send(message, 0, message.Length, SocketFlags.None);
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
			// Reads whatever the host has already answered; it returns at once when nothing has
			// arrived, because ReceiveData only calls Receive when Available is above zero.
			this.ReceiveData();
		}
			
		/// <summary>
		/// Checks Available first and does nothing when no bytes are waiting. Otherwise it reads
		/// one chunk, cleans it and strips the telnet commands. It then appends the text to the
		/// history and current strings, raises OnDataReceived and answers the queued options.
		/// Answering re-enters SendData, and so this method, while options keep arriving.
		/// </summary>
		public void ReceiveData()
		{
			int iNumBytes = this.Available;  // Available returns the number of bytes. If Available = 0 then there is no data waiting.
			int linesize = -1;

			if (iNumBytes > 0)
			{
				m_ReceiveBuffer = new byte[32767];    // Create an empty byte array
				// Receive may return fewer bytes than Available reported, so only the first
				// iNumBytes bytes are used below.
				iNumBytes = this.Receive(m_ReceiveBuffer);     // This retrieves the data from the remote MUD into the m_ReceiveBuffer array
				(Encoding.ASCII).GetString(m_ReceiveBuffer, 0, iNumBytes);
				
				// Convert m_ReceiveBuffer to a string
				char CurrentChar;
				string ConvertToString = string.Empty;
				
				for (int i = 0; i < iNumBytes; i++)
				{
					// Each byte becomes the char with the same code, so IAC (255) and the other
					// command bytes survive into the string that ProcessOptions parses.
					CurrentChar = System.Convert.ToChar(m_ReceiveBuffer[i]);
					switch (CurrentChar)
					{
						// Line feeds are dropped and carriage returns expanded, so both "\r\n" and
						// "\r" become "\r\n" and a lone "\n" disappears.
						case '\n':
							// Do Nothing
							break;
						case '\r':
							ConvertToString += System.Convert.ToString("\r\n");
							break;
						// Backspace removes the last character already built; for example
						// "abc\b\bd" becomes "ad". A backspace at the start is ignored. A carriage
						// return has already become two characters, so a backspace after it
						// removes only the "\n".
						case '\b':
							if (ConvertToString.Length > 0)
							{
								ConvertToString = ConvertToString.Remove(ConvertToString.Length - 1, 1);
							}
							break;
						default:
							ConvertToString += System.Convert.ToString(CurrentChar);
							break;
					}
				}
				
				try
				{
					linesize = ConvertToString.Length;
					// A chunk that cleans down to nothing, such as a single "\n", is replaced with
					// "\r\n" so listeners still see a line.
					if (linesize == 0)
					{
						ConvertToString = System.Convert.ToString("\r\n");
					}
					byte[] buffer = new byte[linesize];

					for (int i = 0; i < linesize; i++)
					{
						// Same char-to-byte conversion as in SendData; every char here came from a
						// byte, so none exceeds 255.
						buffer[i] = System.Convert.ToByte(ConvertToString[i]);
					}
					
					m_ReceivedLast = ProcessOptions(buffer, ConvertToString); // m_ReceivedLast contains the most recent data retrieved from the telnet connection
					m_ReceivedHist = m_ReceivedHist + m_ReceivedLast;        // m_ReceivedHist contains the entire connection history, m_ReceivedCurrent attempts to contain the entire current line.
		
					// Add the current chunk of information to the m_ReceivedCurrent string.
					m_ReceivedCurrent = m_ReceivedCurrent + m_ReceivedLast;

					// The following event is raised when more data is detected on the socket
					if (OnDataReceived != null)
					{
						// Raised after both history strings are updated, so a handler that reads
						// ReceivedHist or ReceivedCurrent sees this chunk included.
						OnDataReceived(m_ReceivedLast);
					}
					
					// Sends replies for the options ProcessOptions queued. This goes through
					// SendData, which clears m_ReceivedCurrent and reads again, so any chunk that
					// arrives meanwhile is handled before this call returns. A chunk with no
					// options is answered with nothing.
					RespondToOptions();
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
		}

		#endregion

		#region Telnet Option Management

		/// <summary>
		/// Walks the text from IAC to IAC. Text before each IAC is kept, the command sequence after
		/// it is cut out and reported through OnCommandReceived, and negotiation and subnegotiation
		/// sequences are queued for reply. When no IAC is left, the rest is kept without its NULs.
		/// Any exception ends parsing silently and returns the text gathered so far.
		/// </summary>
		private string ProcessOptions(byte[] LineToProcess, string Temp)
		{
			// Strip the Telnet option characters from the Telnet connection
			
			string str = System.String.Empty;   // If Telnet should be asking for a response we build it in this string and respond accordingly
			string option = System.String.Empty;       // Refers to the set of bytes being evaluated as a Telnet Protocol Command, these get reset often
			bool end = false;           // Set once no further Telnet Protocol Command is found in the data
			int index = 0;              // This value changes to reflect the position where the Telnet Protocol Command begins
			int iSBOption = 0;          // This value is used in a very specific instance, when the Telnet command is SBxxx SEND SExx, we need to find the closing SE
 
			try
			{
				while (end == false)
				{
					// IndexOf on a one-character string finds the first char with code 255, the
					// IAC that starts every command.
					index = Temp.IndexOf(System.Convert.ToString(IAC)); // Find IAC, or 255, in the string
					if (index > Temp.Length)
					{
						index = Temp.Length;
					}
					if (index != -1)
					{
						// We have an incoming Telnet Option Sequence	 
						str = str + Temp.Substring(0, index);
						// Throws when IAC is the last character; the outer catch then returns the
						// text gathered so far.
						char command = Temp[index + 1];
						if (command == DO || command == DONT || command == WILL || command == WONT)
						{
							// Get the triple byte Telnet option	
							option = Temp.Substring(index, 3);
							// Negotiation commands are three characters: IAC, verb and option
							// code, for example IAC DO 24. The sequence is queued for ArrangeReply
							// and Temp moves past it. Fewer than three remaining characters make
							// Substring throw, which ends parsing.
							mListOptions.Add(option);
							Temp = Temp.Substring(index + 3);
						}
						else if (command == IAC)
						{
							// Get the escaped IAC; the second IAC is kept as a data character
							option = Temp.Substring(index, 1);
							str = str + Temp.Substring(index + 1, 1);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == SB)
						{
							// A variable length Telnet option
							// SE is searched from the start of Temp, and the cut runs from index to
							// just before it. For example, with Temp = IAC SB 24 1 IAC SE and index
							// 0, SE is at 5 and option is IAC SB 24 1 IAC, which ArrangeReply reads
							// as a terminal-type SEND. A missing SE gives -1, and Substring then
							// throws.
							iSBOption = Temp.IndexOf(System.Convert.ToString(SE));
							option = Temp.Substring(index, iSBOption - index);
							mListOptions.Add(option);
							// Parsing resumes after the SE.
							Temp = Temp.Substring(iSBOption + 1);
						}
						else if (command == NOP)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							// Two-character commands such as NOP, GA or AYT are only reported,
							// never queued, so they get no reply.
							Temp = Temp.Substring(index + 2);
						}
						else if (command == DM)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == BRK)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == IP)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == AO)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == AYT)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == EC)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == EL)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == GA)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == xEOF)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == SUSP)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == ABORT)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						else if (command == EOR)
						{
							// Get the double byte Telnet option
							option = Temp.Substring(index, 2);
							Temp = Temp.Substring(index + 2);
						}
						// The one line text of the 'stripped' options.
						if (OnCommandReceived != null)
						{
							// Raised once per IAC found, with the readable form from
							// DisplayOptions; for example IAC WILL 1 is reported as "IAC WILL
							// ECHO".
							OnCommandReceived(DisplayOptions(option));
						}
					}
					else
					{
						// Reached the end
						// The NULs in the final piece are dropped and the text around them
						// kept; for example CR NUL "def" keeps CR "def".
						str = str + Temp.Replace(System.Convert.ToString(System.Convert.ToChar(0)), System.String.Empty);
						end = true;
					}
				}
			}
			catch {}
			return str;
		}

		/// <summary>
		/// Names each position by its role: position 0 is IAC or its number, position 1 the
		/// command, position 2 the option, and later positions are appended as space-separated
		/// numbers. For example IAC SB 24 1 IAC gives "IAC SB TERMINAL-TYPE 1 255". An empty input
		/// gives an empty result.
		/// </summary>
		private string DisplayOptions(string Option)
		{
			// This module converts the Telnet Option Sequences into human readable text strings
			
			string str = System.String.Empty;
			char[] InfoBytes = new char[1000];

			//Take string of Telnet Options and convert to readable text
			InfoBytes = Option.ToCharArray();
			for (int i = 0; i < Option.Length; i++)
			{
				switch (i)
				{
					case 0:
						if (InfoBytes[i] == IAC)
						{
							str = "IAC";
						}
						else
						{
							str =  ((uint) (InfoBytes[i])).ToString();
						}
						break;
					case 1:
						// Unknown command codes fall to the default, which appends the number with
						// no leading space; IAC followed by 65 gives "IAC65".
						switch ((uint) (InfoBytes[i]))
						{
							case 236:
								str = str + " xEOF";
								break;
							case 237:
								str = str + " SUSP";
								break;
							case 238:
								str = str + " ABORT";
								break;
							case 239:
								str = str + " EOR";
								break;
							case 240:
								str = str + " SE";
								break;
							case 241:
								str = str + " NOP";
								break;
							case 242:
								str = str + " DM";
								break;
							case 243:
								str = str + " BRK";
								break;
							case 244:
								str = str + " IP";
								break;
							case 245:
								str = str + " AO";
								break;
							case 246:
								str = str + " AYT";
								break;
							case 247:
								str = str + " EC";
								break;
							case 248:
								str = str + " EL";
								break;
							case 249:
								str = str + " GA";
								break;
							case 250:
								str = str + " SB";
								break;
							case 251:
								str = str + " WILL";
								break;
							case 252:
								str = str + " WONT";
								break;
							case 253:
								str = str + " DO";
								break;
							case 254:
								str = str + " DONT";
								break;
							case 255:
								str = str + " IAC";
								break;
							default:
								str = str + ((uint) (InfoBytes[i])).ToString();
								break;
						}
						break;
					case 2:
						// Option names cover codes 0 to 49, 138 to 140 and 255, which is more than
						// the TELOPT fields declare.
						switch ((uint) (InfoBytes[i]))
						{
							case 0: // Telnet Transmit-Binary
								str = str + " TRANSMIT-BINARY";
								break;
							case 1: // Telnet Echo
								str = str + " ECHO";
								break;
							case 2: // Telnet Reconnection
								str = str + " Reconnection";
								break;
							case 3: // Telnet Suppress Go Ahead
								str = str + " SUPPRESS-GO-AHEAD";
								break;
							case 4: // Telnet Approx Message Size
								str = str + " AMSN";
								break;
							case 5: // Telnet Status
								str = str + " STATUS";
								break;
							case 6: // Telnet Timing-Mark
								str = str + " TIMING-MARK";
								break;
							case 7: // Telnet RCTE
								str = str + " RCTE";
								break;
							case 8: // Telnet OLW or Telnet NAOL
								str = str + " OLW";
								break;
							case 9: // Telnet NAOP
								str = str + " OPS";
								break;
							case 10: // Telnet Telnet NAOCRD
								str = str + " NAOCRD";
								break;
							case 11: // Telnet Telnet NAOHTS
								str = str + " NAOHTS";
								break;
							case 12: // Telnet Telnet NAOHTD
								str = str + " NAOHTD";
								break;
							case 13: // Telnet NAOFFD
								str = str + " NAOFFD";
								break;
							case 14: // Telnet NAOVTS
								str = str + " NAOVTS";
								break;
							case 15: // Telnet NAOVTD
								str = str + " NAOVTD";
								break;
							case 16: // Telnet NAOLFD
								str = str + " NAOLFD";
								break;
							case 17: // Telnet Extended-Ascii
								str = str + " ExASCII";
								break;
							case 18: // Telnet Logout
								str = str + " LOGOUT";
								break;
							case 19: // Telnet BM
								str = str + " BM";
								break;
							case 20: // Telnet Data Entry Terminal
								str = str + " DET";
								break;
							case 21: // Telnet SUPDUP
								str = str + " SUPDUP";
								break;
							case 22: // Telnet SUPDUP-Output
								str = str + " SUPDUP-OUTPUT";
								break;
							case 23: // Telnet Send-Location
								str = str + " SEND-LOCATION";
								break;
							case 24: // Telnet Terminal-Type
								str = str + " TERMINAL-TYPE";
								break;
							case 25: // Telnet End of Record
								str = str + " END-OF-RECORD";
								break;
							case 26: // Telnet TUID
								str = str + " TUID";
								break;
							case 27: // Telnet OUTMRK
								str = str + " OUTMRK";
								break;
							case 28: // Telnet TTYLOC
								str = str + " TTYLOC";
								break;
							case 29: // Telnet 3270-Regime
								str = str + " Telnet3270";
								break;
							case 30: // Telnet X.3-Pad
								str = str + " X.3PAD";
								break;
							case 31: // Telnet NAWS
								str = str + " NAWS";
								break;
							case 32: // Telnet Terminal Speed
								str = str + " TS";
								break;
							case 33: // Telnet Remote Flow Control
								str = str + " RFC";
								break;
							case 34: // Telnet Line Mode
								str = str + " Linemode";
								break;
							case 35: // Telnet X Display Location
								str = str + " XDL";
								break;
							case 36: // Telnet Old Environment Option
								str = str + " EO";
								break;
							case 37: // Telnet Authentication
								str = str + " AUTH";
								break;
							case 38: // Telnet Encryption Option
								str = str + " EncOp";
								break;
							case 39: // Telnet New Environment Option
								str = str + " NEO";
								break;
							case 40: // Telnet TN3270E
								str = str + " TN3270E";
								break;
							case 41: // Telnet XAUTH
								str = str + " XAUTH";
								break;
							case 42: // Telnet CHARSET
								str = str + " CHARSET";
								break;
							case 43: // Telnet Telnet RSP
								str = str + " RSP";
								break;
							case 44: // Telnet COM Port Control Option
								str = str + " COM";
								break;
							case 45: // Telnet Suppress Local Echo
								str = str + " SLE";
								break;
							case 46: // Telnet Telnet Start TLS
								str = str + " TLS";
								break;
							case 47: // Telnet KERMIT
								str = str + " KERMIT";
								break;
							case 48: // Telnet SEND-URL
								str = str + " SEND-URL";
								break;
							case 49: // Telnet FORWARD_X
								str = str + " FORWARD_X";
								break;
							case 138: // Telnet TeloptPragmaLogon
								str = str + " TPL";
								break;
							case 139: // Telnet TeloptSSPILogon
								str = str + " TSL";
								break;
							case 140: // Telnet TeloptPragmaHeartBeat
								str = str + " TPH";
								break;
							case 255: // Telnet Extended-Options-List
								str = str + " EXOPL";
								break;
							default:
								str = str + ((uint) (InfoBytes[i])).ToString();
								break;
						}
						break;
					default:
						str = str + " " + ((uint) (InfoBytes[i])).ToString();
						break;
				}
			}
			return str;
		}

		/// <summary>
		/// Must run after ProcessOptions has queued options. It builds one reply string for the
		/// whole queue, clears the reply and the queue, then sends it in a single SendData call.
		/// SendData is not called when nothing was queued.
		/// </summary>
		private void RespondToOptions()
		{
			// This module tells the remote MUD what we do and do not support, and how we will respond to specific options
			
			// first we check mListOptions, which is an ArrayList containing the 'echoed' options
			try
			{
				string option;
				for (int i = 0; i < mListOptions.Count; i++)
				{
					option = (string) mListOptions[i];
					ArrangeReply(option);
				}
				// Resp and mListOptions are cleared before SendData, which re-enters ReceiveData,
				// so a nested receive answers only what arrives meanwhile. With no reply nothing
				// is sent and the socket is not read again.
				string reply = Resp;
				Resp = string.Empty;
				mListOptions.Clear();
				if (reply.Length > 0)
					SendData(reply);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Appends the answer for one queued sequence to Resp and reports it through OnCommandSent.
		/// ECHO, SGA and TTYPE are accepted by mirroring the verb: DO gets WILL, WILL gets DO, DONT
		/// gets WONT and WONT gets DONT. Every other option is refused: DO or DONT gets WONT, WILL
		/// or WONT gets DONT. For example IAC DO 31 is answered with IAC WONT 31.
		/// </summary>
		private void ArrangeReply(string strOption) // For received requests that require an answer
		{
			//Just responds to options
			try
			{
				char Com;
				char LastComm;
				char SubComm;
				bool IsCommand = false;
				
				// Sequences shorter than three characters carry no option code and get no reply.
				if (strOption.Length < 3)
					return;
				
				Com = strOption[1];
				LastComm = strOption[2];
				
				if (LastComm == TELOPT_TTYPE || LastComm == TELOPT_SGA || LastComm == TELOPT_ECHO)
				{
					IsCommand = true;
				}

				// IAC is appended before the verb is checked, so every sequence of three or more
				// characters adds at least this character to Resp.
				Resp = Resp + IAC;				// Responses must begin with IAC

				if (IsCommand)
				{
					// strOption is overwritten with the reply so that OnCommandSent reports what
					// is sent, for example "IAC WILL TERMINAL-TYPE".
					if (Com == DO) 
					{
						strOption = IAC.ToString() + WILL.ToString() + LastComm.ToString(); 
						Resp = Resp + WILL.ToString() + LastComm.ToString();
					}
					if (Com == DONT) 
					{
						strOption = IAC.ToString() + WONT.ToString() + LastComm.ToString(); 
						Resp = Resp + WONT.ToString() + LastComm.ToString();
					}
					if (Com == WILL) 
					{
						strOption = IAC.ToString() + DO.ToString() + LastComm.ToString();
						Resp = Resp + DO.ToString() + LastComm.ToString();
					}
					if (Com == WONT) 
					{
						strOption = IAC.ToString() + DONT.ToString() + LastComm.ToString();
						Resp = Resp + DONT.ToString() + LastComm.ToString();
					}
					if (Com == SB)
					{
						// SB sequences carry the subcommand at position 3. A host's IAC SB 24 1 is
						// answered with IAC SB 24 IS "VT100" IAC SE, which names VT100 as the
						// terminal type.
						SubComm = strOption[3];
						if ((SubComm == SEND) && (LastComm == TELOPT_TTYPE))
						{
							strOption = IAC.ToString() + SB.ToString() + LastComm.ToString() + IS.ToString();
							strOption = strOption + "VT100" + IAC.ToString() + SE.ToString();
							 
							Resp = Resp + SB.ToString() + LastComm.ToString() + IS.ToString();
							Resp = Resp + "VT100" + IAC.ToString() + SE.ToString();
						}
					}
				}
				else
				{
					// An SB for any option outside the accepted three matches none of these
					// branches, so only the lone IAC is added and strOption stays as received.
					if (Com == DO)
					{
						strOption = IAC.ToString() + WONT.ToString() + LastComm.ToString(); 
						Resp = Resp + WONT.ToString() + LastComm.ToString();
					}
					if (Com == DONT)
					{
						strOption = IAC.ToString() + WONT.ToString() + LastComm.ToString(); 
						Resp = Resp + WONT.ToString() + LastComm.ToString(); 
					}
					if (Com == WILL)
					{
						strOption = IAC.ToString() + DONT.ToString() + LastComm.ToString(); 
						Resp = Resp + DONT.ToString() + LastComm.ToString();
					}
					if (Com == WONT)
					{
						strOption = IAC.ToString() + DONT.ToString() + LastComm.ToString(); 
						Resp = Resp + DONT.ToString() + LastComm.ToString();
					}
				}

				// CommandSent reports the option we just sent in text and numeric form
				if (OnCommandSent != null)
				{
					// Each reply is reported on its own here, although RespondToOptions later
					// sends them all together.
					OnCommandSent(DisplayOptions(strOption));
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Does the same conversion and send as SendData, but does not clear m_ReceivedCurrent or
		/// read again after sending. Pending input is still drained first, which can send option
		/// replies ahead of this text.
		/// </summary>
		private void ReSendData(string messageText)
		{
			// This method retransmits the given data
			try
			{
				ReceiveData();

				byte[] message = new byte[messageText.Length];
				for (int i = 0; i < messageText.Length; i++)
				{
					message[i] = System.Convert.ToByte(messageText[i]);
				}

				this.Send(message, 0, message.Length, SocketFlags.None);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion
	}
}
