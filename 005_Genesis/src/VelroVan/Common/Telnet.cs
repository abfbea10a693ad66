/*
 * Wraps a TCP socket as a Telnet client that callers connect and then drive through SendData.
 * SendData drains pending input, writes the text one byte per character, and drains again.
 * ReceiveData takes whatever bytes are available, turns line endings and backspaces into text, and
 * passes it to ProcessOptions. ProcessOptions strips IAC sequences, queues the negotiation ones in
 * mListOptions and raises OnCommandReceived. RespondToOptions then has ArrangeReply build one
 * combined reply in Resp, accepting only echo, suppress go-ahead and terminal type, and sends it
 * back through SendData after the received text has been added to the history fields and passed to
 * OnDataReceived.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Collections;

namespace VelroVan.Common
{
	#region .NET Telnet Class
	///<summary>
	/// The C# Telnet class provides  Telnet functionality to any .NET program.
	///</summary>
	public class Telnet : Socket
	{	
		#region Private Class Constants


		
		// RFC 854 Telnet Command Codes
		const char NUL = '\x000';	//No operation
		/// <summary>
		/// ReceiveData drops every LF and expands every CR into CR LF, so a server line ending of
		/// either CR or CR LF becomes one "\r\n".
		/// </summary>
		const char LF = '\x00A';	//Line Feed
		const char CR = '\x00D';	//Carriage Return
					//Telnet defines the sequence CR LF as the standard representation for starting a new line

		#region ASCII Characters
		const char BEL = '\x007';
		const char BS = '\x008';
		const char HT = '\x009';
		const char VT = '\x00B';
		const char FF = '\x00C';
		#endregion

		#region Command Values
		/// <summary>
		/// Command codes run from 0xEC to 0xFF. ProcessOptions uses them to decide how much follows
		/// an IAC: three characters for WILL, WONT, DO and DONT, everything up to SE for SB, and
		/// two characters for the rest.
		/// </summary>
		const char xEOF = '\x0EC';	//End of file
		const char SUSP = '\x0ED';	//Suspend current process				
		const char ABORT = '\x0EE';	//Abort process
		const char EOR = '\x0EF';	//End of record
		const char SE = '\x0F0';		//Suboption end
		const char NOP = '\x0F1';	//No operation
		const char DM = '\x0F2';		//Data mark
		const char BRK = '\x0F3';	//Break character
		const char IP = '\x0F4';		//Interrupt Process
		const char AO = '\x0F5';		//Abort Output
		const char AYT = '\x0F6';	//Are you there?
		const char EC = '\x0F7';		//Erase character
		const char EL = '\x0F8';		//Erase Line
		const char GA = '\x0F9';		//Go ahead
		const char SB = '\x0FA';		//Suboption begin
		const char WILL = '\x0FB';	//Will perform
		const char WONT = '\x0FC';	//Won't perform
		const char DO = '\x0FD';		//Please Do
		const char DONT = '\x0FE';	//Please Don't
		const char IAC = '\x0FF';	//Interpret as command	
		#endregion

		#region Telnet Command Options

		/// <summary>
		/// Option codes are used to name options in DisplayOptions and, in ArrangeReply, to pick
		/// the three options this client agrees to: ECHO, SGA and TTYPE.
		/// </summary>
		const char TELOPT_BINARY = '\x000';
		const char TELOPT_ECHO = '\x001';	
		const char TELOPT_RCP = '\x002';
		const char TELOPT_SGA = '\x003';
		const char TELOPT_NAMS = '\x004';
		const char TELOPT_STATUS = '\x005';
		const char TELOPT_TM = '\x006';
		const char TELOPT_RCTE = '\x007';
		const char TELOPT_NAOL = '\x008';
		const char TELOPT_NAOP = '\x009';
		const char TELOPT_NAOCRD = '\x00A';
		const char TELOPT_NAOHTS = '\x00B';
		const char TELOPT_NAOHTD = '\x00C';
		const char TELOPT_NAOFFD = '\x00D';
		const char TELOPT_NAOVTS ='\x00E';
		const char TELOPT_NAOVTD = '\x00F';
		const char TELOPT_NAOLFD = '\x010';
		const char TELOPT_XASCII = '\x011';
		const char TELOPT_LOGOUT = '\x012';
		const char TELOPT_BM = '\x013';
		const char TELOPT_DET = '\x014';
		const char TELOPT_SUPDUP = '\x015';
		const char TELOPT_SUPDUPOUTPUT = '\x016';
		const char TELOPT_SNDLOC = '\x017';
		const char TELOPT_TTYPE = '\x018';
		const char TELOPT_EOR = '\x019';
		const char TELOPT_TUID = '\x01A';
		const char TELOPT_OUTMRK = '\x01B';
		const char TELOPT_TTYLOC = '\x01C';
		const char TELOPT_3270REGIME = '\x01D';
		const char TELOPT_X3PAD = '\x01E';
		const char TELOPT_NAWS = '\x01F';
		const char TELOPT_TSPEED = '\x020';
		const char TELOPT_LFLOW = '\x021';
		const char TELOPT_LINEMODE = '\x022';
		const char TELOPT_XDISPLOC = '\x023';
		const char TELOPT_OLD_ENVIRON = '\x024';
		const char TELOPT_AUTHENTICATION = '\x025';
		const char TELOPT_ENCRYPT = '\x026';
		const char TELOPT_NEW_ENVIRON = '\x027';
		const char TELOPT_EXOPL = '\x0FF';
		#endregion

		#region Sub-Negotiation Parameters
		/// <summary>
		/// IS and SEND carry the terminal-type exchange: the server's SB TTYPE SEND is answered
		/// with SB TTYPE IS followed by the terminal name.
		/// </summary>
		const char IS = '\x000';
		const char SEND = '\x001';
		const char INFO = '\x002';
		#endregion

		#region NEW-ENVIRON Sub-Command Codes
		const char VAR = '\x000';
		const char VALUE = '\x001';
		const char ESC = '\x002';
		const char USERVAR = '\x003';
		#endregion
		#endregion
		#region Private Class Variables

		/// <summary>
		/// Backing delegates for the three events; they are read directly and invoked when raising,
		/// and they stay null while nobody has subscribed.
		/// </summary>
		private CommandReceived onCommandReceived;
		private CommandSent onCommandSent;
		private DataReceived onDataReceived;

		#endregion

		#region Public Class Events

		///<summary>
		/// The OnCommandReceived delegate event that can be passed to an event handler.
		///</summary>
		public event CommandReceived OnCommandReceived
		{
			// Lock-free subscribe: the loop reads the current delegate, builds the combined one,
			// and stores it only if the field still holds what was read; otherwise it retries.
			// Concurrent subscribers therefore cannot overwrite each other.
			add
			{
				CommandReceived previousHandler;
				do
				{
					previousHandler = this.onCommandReceived;
				} while (Interlocked.CompareExchange(
					ref this.onCommandReceived, 
					(CommandReceived)Delegate.Combine(previousHandler, value), 
					previousHandler) 
                    != previousHandler);
			}
			// Same retry loop using Delegate.Remove; removing a handler that was never added
			// leaves the list as it was.
			remove
			{
				CommandReceived previousHandler;
				do
				{
					previousHandler = this.onCommandReceived;
				} while (Interlocked.CompareExchange(
					ref this.onCommandReceived, 
					(CommandReceived)Delegate.Remove(previousHandler, value), 
					previousHandler) 
					!= previousHandler);
			}
		}
		
		///<summary>
		/// The OnCommandSent delegate event that can be passed to an event handler.
		///</summary>
		public event CommandSent OnCommandSent
		{
			// Same compare-exchange retry as OnCommandReceived, applied to the sent-command
			// delegate.
			add
			{
				CommandSent previousHandler;
				do
				{
					previousHandler = this.onCommandSent;
				} while (Interlocked.CompareExchange(
					ref this.onCommandSent, 
					(CommandSent)Delegate.Combine(previousHandler, value), 
					previousHandler) 
					!= previousHandler);
			}
			remove
			{
				CommandSent previousHandler;
				do
				{
					previousHandler = this.onCommandSent;
				} while (Interlocked.CompareExchange(
					ref this.onCommandSent, 
					(CommandSent)Delegate.Remove(previousHandler, value), 
					previousHandler) 
					!= previousHandler);
			}
		}

		///<summary>
		/// The OnDataReceived delegate event that can be passed to an event handler.
		///</summary>
		public event DataReceived OnDataReceived
		{
			// Same compare-exchange retry, applied to the data delegate that ReceiveData invokes
			// with each processed chunk.
			add 
			{
				DataReceived previousHandler;
				do
				{
					previousHandler = this.onDataReceived;
				} while (Interlocked.CompareExchange(
					ref this.onDataReceived, 
					(DataReceived)Delegate.Combine(previousHandler, value), 
					previousHandler) 
					!= previousHandler);
			}
			remove
			{
				DataReceived previousHandler;
				do
				{
					previousHandler = this.onDataReceived;
				} while (Interlocked.CompareExchange(
					ref this.onDataReceived, 
					(DataReceived)Delegate.Remove(previousHandler, value), 
					previousHandler) 
					!= previousHandler);
			}
		}
		#endregion

		#region Public Class Variables

		///<summary>
		/// The FormattedHist variable is commonly used to display the formatted value of ReceivedHist when necessary.
		///</summary>
		public string FormattedHist;

		///<summary>
		/// The ReceivedHist contains the entire value of all data received since Telnet was last connected.
		///</summary>
		public string ReceivedHist
		{
			// ReceiveData appends to whatever is stored here, so assigning an empty string through
			// this setter restarts the history.
			get { return m_ReceivedHist;}
			set { m_ReceivedHist = value; }
		}
		
		///<summary>
		/// The ReceivedCurrent variable contains the value of data received since the last SendData call. It will evaluate to
		/// string.Empty in between the calls and therefore holds the value of the data received after issuing a 
		/// SendData() 
		///</summary>
		public string ReceivedCurrent
		{
			// SendData resets this to empty and ReceiveData appends each chunk. A negotiation
			// reply goes out through a nested SendData, which resets it again, so after a
			// negotiation round it holds only text read after the reply.
			get {return m_ReceivedCurrent;}
		}
		
		///<summary>
		/// The ReceivedLast variables contains the data that was returned from the last SendData call. it will change
		/// after every call to SendData()
		///</summary>
		public string ReceivedLast
		{
			// Holds just the most recent chunk ReceiveData processed, which after a nested
			// negotiation reply is the chunk read by that inner call.
			get { return m_ReceivedLast; }
		}
		
		/// <summary>
		/// Starts null. ArrangeReply appends to it and RespondToOptions sends it and then sets it
		/// to "". From then on it is never null, so every processed chunk is followed by a further
		/// SendData call that keeps reading while data is available.
		/// </summary>
		private string Resp;//string used to send responses back
		/// <summary>
		/// Connect parses this with IPAddress.Parse, so it must be a literal IP address; a host
		/// name makes Connect throw.
		/// </summary>
		public string IPAddress;
		public int Port;
		/// <summary>
		/// When set, each received byte is taken from the ASCII-decoded string, where bytes above
		/// 0x7F become '?'. IAC sequences then reach ProcessOptions as '?' and are not recognised.
		/// When clear, the raw byte value is used.
		/// </summary>
		public bool Direct;

		public ArrayList Steps = new ArrayList();

		#endregion

		#region Private Class Variables

		///<summary>
		/// The m_ReceiveBuffer variable is used to create the buffer that will store data received from the server.
		///</summary>
		byte[] m_ReceiveBuffer=new byte[32767];

		///<summary>
		/// The m_ReceivedHistory variable contains the value of all data received during a telnet session since the last
		/// Connect() call.
		///</summary>
		private string m_ReceivedHist="";

		///<summary>
		/// The m_ReceivedLast variable contains the data that was returned from the last SendData call. 
		/// It will change after every call to SendData()
		///</summary>
		private string m_ReceivedLast="";

		///<summary>
		/// The m_ReceivedCurrent variable contains the value of data received since the last SendData call. It will evaluate to
		/// null in between the calls and therefore holds the value of the data received after issuing a 
		/// SendData()
		///</summary>
		private string m_ReceivedCurrent="";
		
		///<summary>
		/// mListOptions contains the received option sequences that still need a reply 
		///</summary>
		private ArrayList mListOptions = new ArrayList();

		#endregion

		#region Class Constructors

		///<summary>
		/// Constructor used to create an Telnet object. Used if you plan on using the SetupHost and 
		/// SetupPort calls to connect to a system.
		///</summary>
		public Telnet() : base(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)
		{
			// Port stays 0 here, so the caller sets both IPAddress and Port before calling the
			// parameterless Connect.
			IPAddress="";
		}
		
		///<summary>
		/// Constructor used to quickly connect to a host at a particular IP or DNS address.
		///</summary>
		public Telnet(string ipaddress) : base(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)
		{
			// Only stores the address and opens no connection; Port stays 0 unless set, whereas
			// Connect(string) fills in 23.
			IPAddress=ipaddress;
		}

		///<summary>
		/// The connect function issues a  <see cref="Socket.Blocking"/> <see cref="Socket.Connect(EndPoint)"/> call
		/// to the host.
		///</summary>
		public void Connect(string ipaddress)
		{
			this.IPAddress = ipaddress;
			// 23 is the well-known Telnet port.
			this.Port = 23;
			this.Connect();
		}
		
		///<summary>
		/// The connect function issues a  <see cref="Socket.Blocking"/> <see cref="Socket.Connect(EndPoint)"/> call
		/// to the host. 
		///</summary>
		public void Connect(string ipaddress, int port)
		{
			this.IPAddress=ipaddress;
			this.Port=port;
			this.Connect();
		}
		
		///<summary>
		/// The connect function issues a  <see cref="Socket.Blocking"/> <see cref="Socket.Connect(EndPoint)"/> call
		/// to the host. This call should be used using the alternate connect functions or after a call to
		/// Telnet.IPAddress and Telnet.Port.
		///</summary>
		public void Connect()
		{
			Exception ex;
			try
			{
				// This parse only validates the address. Any parse failure is replaced by an
				// exception carrying the address in its message, and the original exception is
				// discarded.
				System.Net.IPAddress.Parse(IPAddress);
			}
			catch
			{
				ex=new Exception("'" + IPAddress + "' is not a valid TCP/IP address.");
				throw(ex);
			}

			IPEndPoint ep=new IPEndPoint(System.Net.IPAddress.Parse(IPAddress), Port);

			// If the socket is already connected, the new endpoint is ignored and the existing
			// connection is kept.
			if ( !this.Connected )
			{
				base.Connect(ep);
			}
		}

		#endregion

		#region Sending Functions
		
		///<summary>
		/// SendData() is the main method used to exchange commands via the Telnet protocol
		///</summary>
		public void SendData(string messageText)
		{
			try
			{
				// Resetting before the first drain means ReceivedCurrent collects only output read
				// during this call, including any answers to negotiation that was pending.
				m_ReceivedCurrent=string.Empty;
				// Drains and answers anything the server sent earlier so that it does not mix with
				// the output of this command.
				ReceiveData();
				byte[] sendBytes=new byte[messageText.Length];
				
				// Each char becomes one byte through Convert.ToByte, which throws
				// OverflowException above 255. Codes 128 to 255, such as IAC in Resp, go out as
				// single bytes. For example, "ls\r\n" becomes 4 bytes.
				for (int i=0; i<messageText.Length; i++)
					sendBytes[i]=Convert.ToByte(messageText[i]);
							
				this.Send(sendBytes, 0, sendBytes.Length, SocketFlags.None);
			}
			catch(Exception ex)
			{
				throw(ex);
			}

			// Available does not wait, so this second drain collects only output that has already
			// arrived; slower output is picked up by the next SendData or ReceiveData call.
			ReceiveData();
		}
		#endregion

		#region ReceiveData Functions

		///<summary>
		/// Issued after every SendData() call and is responsible for receiving data and raising delegate events
		///</summary>
		public void ReceiveData()
		{
			// Nothing happens and no events fire when no bytes are waiting.
			int Avail=this.Available;
			int Counter= -1;
	
			if ( Avail > 0 )
			{
				// Avail is overwritten with the count Receive actually returned, and only that
				// many bytes are decoded. Bytes beyond the buffer size stay queued for the next
				// call.
				m_ReceiveBuffer=new byte[32767];
				Avail=this.Receive(m_ReceiveBuffer);
				
				string strData = System.Text.Encoding.ASCII.GetString(m_ReceiveBuffer,0,Avail);
				string Temp="";
				for (int  Count= 0; Count < Avail; Count++)
				{
					char chr;
					if(Direct)
						chr = strData[Count];
					else
						chr = Convert.ToChar(m_ReceiveBuffer[Count]);



					switch (chr)
					{
						// LF is discarded and CR becomes "\r\n". For example, "a\r\nb" yields
						// "a\r\nb", but "a\nb" yields "ab".
						case LF:
							break;
						case CR:
							Temp=Temp+"\r\n";
							break;
						// A backspace removes only the previous character of this chunk; at the
						// start of a chunk it is dropped and the history is left untouched.
						case BS:
							if ( Temp.Length > 0 )
								Temp=Temp.Remove(Temp.Length-1,1);
							break;
						case HT:
							Temp=Temp+Convert.ToString(chr);
							break;
						default:
							Temp=Temp+Convert.ToString(chr);
							break;
					}
				}
				
				try
				{

					Counter=Temp.Length;

					// A chunk that reduces to nothing, for example one made only of LF characters,
					// is reported as a single "\r\n".
					if ( Counter==0 )
					{
						Temp=Convert.ToString("\r\n");
					}

					// Filling mListOptions is a side effect of ProcessOptions, so RespondToOptions
					// runs after it; the returned text has the Telnet commands removed.
					m_ReceivedLast=ProcessOptions(Temp);
					m_ReceivedHist=m_ReceivedHist+m_ReceivedLast;
					m_ReceivedCurrent=m_ReceivedCurrent+m_ReceivedLast;
					

					// Handlers run on the calling thread before the negotiation reply for this
					// chunk is sent.
					if ( onDataReceived != null ) onDataReceived(m_ReceivedLast); 
					
					RespondToOptions();
				}
				catch (Exception ex)
				{
					throw (ex);
				}
			}
		}
		/// <summary>
		/// Repeatedly finds the first IAC, keeps the text before it, removes the command sequence
		/// and loops until no IAC remains, then appends the rest without its NULs. Any
		/// exception, such as an IAC at the very end so that Temp[pos+1] is out of range, is
		/// swallowed by the empty catch and the text collected so far is returned.
		/// </summary>
		private string ProcessOptions(string Temp)
		{
			string returnStr="";
			string strOption="";
			bool Loop=false;
			int pos=0;
            int sbPos=0;
			try
			{
				while (!Loop)//endChar
				{
					//There are potentially 7 sequences of values that need to be handle here.
					//First check for the IAC, followed by the second char in a seq, followed by third char 
					//(if applicable), followed by further checks

					pos=Temp.IndexOf( Convert.ToString(IAC) );//See if the return string contains IAC, if it is returns index else -1
					if ( pos>Temp.Length) pos=Temp.Length;
					if ( pos!=-1 )
					{
                        returnStr += Temp.Substring(0, pos);
						char TChar=Temp[ ( pos+1 ) ];


                        switch (TChar)
						{
							case DO: //0xFD
							case DONT: //0xFE
							case WILL: //0xFB
							case WONT: //0xFC
								

								// A verb sequence is always IAC, verb, option, for example IAC DO
								// TTYPE. It is queued as one 3-character string for ArrangeReply.
								strOption=Temp.Substring(pos, 3);
								this.mListOptions.Add(strOption);
								
								Temp=Temp.Substring(pos + 3);
								

								break;

							case IAC: //0xFF
								
								// For a doubled IAC, the first IAC is taken as the option and the
								// second is kept as a data character.
								strOption=Temp.Substring(pos, 1);
								returnStr+=Temp.Substring(pos + 1, 1);
								Temp=Temp.Substring(pos + 2);
								

								break;
                            case SB: //0xFA

                                // Subnegotiation runs from IAC SB to SE. For IAC SB TTYPE SEND IAC
                                // SE at index 0, sbPos is 5, so strOption is IAC SB TTYPE SEND IAC
                                // and Temp continues after SE; ArrangeReply then reads SB, TTYPE
                                // and SEND at indexes 1 to 3.
                                sbPos = Temp.IndexOf(Convert.ToString(SE));
                                strOption = Temp.Substring(pos, sbPos - pos);
                                this.mListOptions.Add(strOption);
                              

                                Temp = Temp.Substring(sbPos+1);

                                break;

                            case xEOF:
                            case SUSP:
                            case ABORT:
                            case EOR:
                            case NOP:
                            case DM:
                            case BRK:
                            case IP:
                            case AO:
                            case AYT:
                            case EC:
                            case EL:
                            case GA:
                                // Two-character commands such as IAC NOP or IAC GA are removed
                                // without being queued, so they are only reported through
                                // OnCommandReceived.
                                strOption = Temp.Substring(pos, 2);
                                Temp = Temp.Substring(pos + 2);
							
                                break;
							
						}

						// Listeners receive the readable form, for example "IAC DO TERMINAL-TYPE".
						if (onCommandReceived != null) 
							onCommandReceived(this.DisplayOptions(strOption));
					}
					else
					{
                        // With no IAC left, the NULs are dropped and the text around them kept;
                        // "ok\0more" contributes "okmore".
                        returnStr += Temp.Replace(Convert.ToString(Convert.ToChar(0)), "");
						Loop=true;
					}
				}
			}
			catch{}
			
			return returnStr;
		}
		/// <summary>
		/// Renders an option string as words: the first character as "IAC" or its number, the
		/// second as a command name, the third as an option name, and any further characters as
		/// space-separated decimals. IAC SB TTYPE SEND IAC gives "IAC SB TERMINAL-TYPE 1 255".
		/// Unknown verb or option codes are appended without a separating space.
		/// </summary>
		private string DisplayOptions(string Option) //method to take the options and show the values
		{
			string str="";
			char[] chrArray=new char[1000];
			chrArray = Option.ToCharArray();
			 
			for(int i=0;i<Option.Length;i++)
			{
				if(i==0)
				{
					if(chrArray[i] == IAC)
						str="IAC";
					else
						str=((uint)chrArray[i]).ToString();
				}
				else if(i==1)//we are concerned with the IAC +WILL, WONT, DO, DONT, or SB (plus IS) values
				{
					switch(chrArray[i])
					{
						case xEOF:
							str += " xEOF"; break;
						case SUSP:
							str += " SUSP"; break;
						case ABORT:
							str += " ABORT"; break;
						case EOR:
							str += " EOR"; break;
						case SE:
							str += " SE"; break;
						case NOP:
							str += " NOP"; break;
						case DM:
							str += " DM"; break;
						case BRK:
							str += " BRK"; break;
						case IP:
							str += " IP"; break;
						case AO:
							str += " AO"; break;
						case AYT:
							str += " AYT"; break;
						case EC:
							str += " EC"; break;
						case EL:
							str += " EL"; break;
						case GA:
							str += " GA"; break;
						case SB:
							str += " SB"; break;
						case WILL:
							str += " WILL"; break;
						case WONT:
							str += " WONT"; break;
						case DO:
							str += " DO"; break;
						case DONT:
							str += " DONT"; break;
						case IAC:
							str += " IAC"; break;
						default:
							str+=((uint)chrArray[i]).ToString();
							break;
					}
				}
				else if(i==2)
				{
					switch(chrArray[i])
					{
						case TELOPT_BINARY:
							str+=" TRANSMIT-BINARY"; break;
						case TELOPT_ECHO:
							str+=" ECHO"; break;
						case TELOPT_RCP:
							str+=" Reconnection"; break;
						case TELOPT_SGA:
							str+=" SUPPRESS-GO-AHEAD"; break;
						case TELOPT_NAMS:
							str+=" AMSN"; break;
						case TELOPT_STATUS:
							str+=" STATUS"; break;
						case TELOPT_TM:
							str+=" TIMING-MARK"; break;
						case TELOPT_RCTE:
							str+=" RCTE"; break;
						case TELOPT_NAOL:
							str+=" OLW"; break;
						case TELOPT_NAOP:
							str+=" OPS"; break;
						case TELOPT_NAOCRD:
							str+=" NAOCRD"; break;
						case TELOPT_NAOHTS:
							str+=" NAOHTS"; break;
						case TELOPT_NAOHTD:
							str+=" NAOHTD"; break;
						case TELOPT_NAOFFD:
							str+=" NAOFFD"; break;
						case TELOPT_NAOVTS:
							str+=" NAOVTS"; break;
						case TELOPT_NAOVTD:
							str+=" NAOVTD"; break;
						case TELOPT_NAOLFD:
							str+=" NAOLFD"; break;
						case TELOPT_XASCII:
							str+=" ExASCII"; break;
						case TELOPT_LOGOUT:
							str+=" LOGOUT"; break;
						case TELOPT_BM:
							str+=" BM"; break;
						case TELOPT_DET:
							str+=" DET"; break;
						case TELOPT_SUPDUP:
							str+=" SUPDUP"; break;
						case TELOPT_SUPDUPOUTPUT:
							str+=" SUPDUP-OUTPUT"; break;
						case TELOPT_SNDLOC:
							str+=" SEND-LOCATION"; break;
						case TELOPT_TTYPE:
							str+=" TERMINAL-TYPE"; break;
						case TELOPT_EOR:
							str+=" END-OF-RECORD"; break;
						case TELOPT_TUID:
							str+=" TUID"; break;
						case TELOPT_OUTMRK:
							str+=" OUTMRK"; break;
						case TELOPT_TTYLOC:
							str+=" TTYLOC"; break;
						case TELOPT_3270REGIME:
							str+=" Telnet3270"; break;
						case TELOPT_X3PAD:
							str+=" X.3PAD"; break;
						case TELOPT_NAWS:
							str+=" NAWS"; break;
						case TELOPT_TSPEED:
							str+=" TS"; break;
						case TELOPT_LFLOW:
							str+=" RFC"; break;
						case TELOPT_LINEMODE:
							str+=" Linemode"; break;
						case TELOPT_XDISPLOC:
							str+=" XDL"; break;
						case TELOPT_OLD_ENVIRON:
							str+=" EO"; break;
						case TELOPT_AUTHENTICATION:
							str+=" AUTH"; break;
						case TELOPT_ENCRYPT:
							str+=" EncOp"; break;
						case TELOPT_NEW_ENVIRON:
							str+=" NEO"; break;
						// Codes that have no constant are matched by literal value, with their
						// names written inline.
						case '\x028':
							str+=" TN3270E"; break;
						case '\x029':
							str+=" XAUTH"; break;
						case '\x02A':
							str+=" CHARSET"; break;
						case '\x02B':
							str += " RSP"; break;
						case '\x02C':
							str += " COM"; break;
						case '\x02D':
							str += " SLE"; break;
						case '\x02E':
							str += " TLS"; break;
						case '\x02F':
							str += " KERMIT"; break;
						case '\x030':
							str += " SEND-URL"; break;
						case '\x031':
							str += " FORWARD_X"; break;
						case '\x08A':
							str += " TPL"; break;
						case '\x08B':
							str += " TSL"; break;
						case '\x08C':
							str += " TPH"; break;
						case TELOPT_EXOPL:
							str+=" EXOPL"; break;
						default:
							str+=((uint)chrArray[i]).ToString();break;
					}
				}
				else
				{
					str=str+" "+((uint)chrArray[i]).ToString();
				}
			}
			return str;
		}
		/// <summary>
		/// Walks the queued sequences in arrival order, lets ArrangeReply append each reply to
		/// Resp, clears both Resp and the queue, then sends all the replies in one SendData call,
		/// or nothing when no reply was built.
		/// </summary>
		private void RespondToOptions() 
		{
			try
			{
				for (int Ctr = 0; Ctr < this.mListOptions.Count; Ctr++) 
				{
					// Get the next option string:
					string strOption = (string)this.mListOptions[Ctr];
                
					// Add a disposition for this option string onto the response: 
					this.ArrangeReply(strOption);}
              
				// Clear the response and options variables before the send, which re-enters
				// ReceiveData, so a nested receive answers only what arrives meanwhile
				string reply = Resp;
				Resp = ""; 
				this.mListOptions.Clear();

				// Send the response, if there is one
				if (!string.IsNullOrEmpty(reply))
					this.SendData(reply); 
			}
			catch(Exception ex)
			{
				throw (ex);
			}
		}
		#endregion

		#region  ArrangeReply Function
		/// <summary>
		/// Builds the reply for one queued sequence. For ECHO, SGA and TTYPE it agrees (DO gets
		/// WILL, WILL gets DO, DONT gets WONT, WONT gets DONT). Every other option is refused (DO
		/// or DONT gets WONT, WILL or WONT gets DONT). For example, IAC WILL ECHO adds IAC DO ECHO
		/// to Resp, and IAC DO NAWS adds IAC WONT NAWS.
		/// </summary>
		private void ArrangeReply(string strOption) 
		{
			try
			{ 
				char req, opt, opt2;
				bool IsValid = false; 
			
				// did we sent invalid data
				if(strOption.Length < 3)
					return;

				// verb = what the server wants us to do:
				req = strOption[1];
			
				// opt = the command option:
				opt = strOption[2];

				// Only these three options are accepted; any other option code leaves IsValid
				// false and is refused.
				switch(opt)
				{
					case TELOPT_ECHO: 
					case TELOPT_SGA: 
					case TELOPT_TTYPE: 
						IsValid = true;
						break;
				}  
				 
				//add  IAC
				Resp +=IAC;

				if(IsValid)
				{
					if(req == DO) //253
					{ 

						strOption = IAC.ToString() + WILL.ToString() + opt.ToString(); 
						
						Resp += WILL.ToString() + opt.ToString(); 
						
					}
					if(req == DONT) //254
					{ 

						strOption = IAC.ToString() + WONT.ToString() + opt.ToString();  
						
						Resp += WONT.ToString() + opt.ToString(); 
						
					}
					if(req == WILL) //251
					{
						strOption = IAC.ToString() + DO.ToString() + opt.ToString();  
						
						Resp += DO.ToString() + opt.ToString();  
						
					}
					if(req == WONT) //252
					{

						strOption = IAC.ToString() + DONT.ToString() + opt.ToString();  
						
						Resp += DONT.ToString() + opt.ToString();  
						
					}
					// The IAC is already in Resp, so only SB onward is appended. IAC SB TTYPE SEND
					// is answered with IAC SB TTYPE IS "VT100" IAC SE; other subnegotiations get
					// no body after that IAC.
					if(req == SB)//250 :: 24 -should equal IAC SB TERMINAL-TYPE
					{ 
						opt2 = strOption[3]; //1
						if( opt2 == SEND && opt == TELOPT_TTYPE) 
						{ 							
							strOption = IAC.ToString() +
								SB.ToString() + 
								opt +
								IS.ToString() +//IS
								"VT100" +
								IAC.ToString() + 
								SE.ToString(); //should equal IAC + SB + TELOPT_TTYPE + '\0' + 'VT100' + IAC + SE


							Resp += SB.ToString() +								
								opt +
								IS.ToString() +//IS
								"VT100" +
								IAC.ToString() + 
								SE.ToString(); //should equal SB + TELOPT_TTYPE + '\0' + 'VT100' + IAC + SE
						}
					}
				}
				else
				{
					// Refusal branch: the client never agrees to enable an option it does not
					// accept, whichever verb the server used.
					if(req == DO) //253
					{ 
					
						strOption = IAC.ToString() + WONT.ToString() + opt.ToString();//'\xFF' + '\xFC' + opt  
						
						Resp += WONT.ToString() + opt.ToString(); 
						
					}
					if(req == DONT) //254
					{ 
						//'ÿ' + 'ü' + opt'
                        strOption = IAC.ToString() + WONT.ToString() + opt.ToString();  
						
						Resp += WONT.ToString() + opt.ToString(); 
						
					}
					if(req == WILL) //251
					{

                        strOption = IAC.ToString() + DONT.ToString() + opt.ToString();  
						
						Resp += DONT.ToString() + opt.ToString();   
						
					}
					if(req == WONT) //252
					{

                        strOption = IAC.ToString() + DONT.ToString() + opt.ToString();  
						
						Resp += DONT.ToString() + opt.ToString();   
						
					}
				}
				// Raised once per sequence with the readable reply, for example "IAC WONT NAWS",
				// before the combined Resp is actually sent by RespondToOptions.
				if (this.onCommandSent != null) 
					this.onCommandSent(this.DisplayOptions(strOption));
			}
			catch(Exception ex)
			{
				throw (ex);
			}
		}
		#endregion
	}
	#endregion
}
