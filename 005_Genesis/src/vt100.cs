/*
 * Turns raw terminal text into plain text in which VT100 escape sequences and control characters
 * are removed or, when ShowCodes is set, replaced by readable tags. Getvt100Formatted works in
 * stages. It drops or tags control bytes, drops high bytes and lone carriage returns, then parses
 * escape sequences one at a time. Each tag goes to AddCode, which raises OnVT100CommandReceived
 * and decides whether the tag stays in the text. The class derives from Telnet and sends through
 * its Send.
 */
using System;

namespace Genesis
{
	namespace Net
	{

		//
		// vt100 terminal implementation
		//

		// VT100CommandReceived delegate declaration.
		public delegate void VT100CommandReceived(string command);

		public class vt100 : Telnet
		{		
			// Event declarations
			public event VT100CommandReceived OnVT100CommandReceived;

			// Public variables
			public bool ShowCodes;

			// Constructors
			public vt100()
			{
				// ShowCodes starts false, so by default recognised sequences and control bytes are
				// removed rather than tagged.
				ShowCodes = false;
			}

			// Constructors
			public vt100(string ipaddress) : base(ipaddress)
			{
				ShowCodes = false;
			}

			// Internal methods
			private string GetParam(string iput, int startindex)
			{
				// Collects the run of digits that starts at startindex, or returns "0" when there
				// is none, so its length is 1 even when the parameter is absent.
				string  temp = String.Empty;

				for (int i = startindex;  i < iput.Length ; i++)
				{
					if (iput[i] < '0'  ||  iput[i] > '9')
						break;
					temp = temp + iput.Substring(i, 1);
				}
				if (temp == String.Empty)
					return "0";
				else
					return temp;
			}

			private int ParamLength(string iput, int startindex)
			{
				// Counts the digits at startindex, giving 0 when there are none; unlike GetParam's
				// length, this is the true number of characters to skip.
				int n = 0;
				while (startindex + n < iput.Length && iput[startindex + n] >= '0' && iput[startindex + n] <= '9')
					n++;
				return n;
			}

			public string AddCode(string code, string input)
			{
				//display for developer
				if (OnVT100CommandReceived != null)
				{
					// The event fires for every recognised sequence, whatever ShowCodes is. The
					// tag goes in front of the remaining text; a tag holds no escape character, so
					// the next loop pass moves it into the finished text.
					OnVT100CommandReceived(code);
				}
				
				//display for end user
				if (ShowCodes)
				{
					return code + input;
				}
				else
				{
					return input;
				}
			}

			public string Getvt100Formatted(string iput)
			{
				// Example with ShowCodes set: "A\x1b[5Bz" becomes "A<CUD:5>z". An exception ends
				// only the stage it occurs in. In the parsing stage, the remaining text, from the
				// unfinished sequence onward, is appended unparsed.
				string   output = iput;
				string   temp = string.Empty;
				int      i;
				string	 j;
				string   param2;
				string   displaystring;
				string   postfix;

				//remove CR and control codes we do not do anything with
				try
				{
					// Codes 0 to 31 are removed or tagged, except ESC (27), which the parser below
					// needs, and LF (10) and CR (13), which the line-ending stage handles.
					for (int asciicode = 0; asciicode < 32; asciicode++)
					{
						switch (asciicode)
						{
							case 7:
								if (ShowCodes) displaystring = "<BELL>";
								else displaystring = "";
								output = output.Replace(Convert.ToString((char)asciicode), displaystring);
								break;
							case 8:
								if (ShowCodes) displaystring = "<BACKSPACE>";
								else displaystring = "";
								output = output.Replace(Convert.ToString((char)asciicode), displaystring);
								break;
							case 9:
								if (ShowCodes) displaystring = "<HT>";
								else displaystring = "";
								output = output.Replace(Convert.ToString((char)asciicode), displaystring);
								break;
							case 24:
								if (ShowCodes) displaystring = "<VT>";
								else displaystring = "";
								output = output.Replace(Convert.ToString((char)asciicode), displaystring);
								break;
							case 14:
								if (ShowCodes) displaystring = "<SO>";
								else displaystring = "";
								output = output.Replace(Convert.ToString((char)asciicode), displaystring);
								break;
							case 15:
								if (ShowCodes) displaystring = "<SI>";
								else displaystring = "";
								output = output.Replace(Convert.ToString((char)asciicode), displaystring);
								break;
							case 27:
								break;
							case 10:
								break;
							case 13:
								break;
							default:
								if (ShowCodes) displaystring = "<CHAR:" + asciicode.ToString() + ">";
								else displaystring = "";
								output = output.Replace(Convert.ToString((char)asciicode), displaystring);
								break;
						}
					}
				}
				catch
				{
				}
				try
				{
					// Bytes 127 to 255 are removed or tagged as CHAR with their number.
					for (int asciicode = 127; asciicode < 256; asciicode++)
					{
						if (ShowCodes) displaystring = "<CHAR:" + asciicode.ToString() + ">";
						else displaystring = "";
						output = output.Replace(Convert.ToString((char)asciicode), displaystring);
					}
				}
				catch
				{
				}

				//remove \r, convert \r\n to  special place holder then restore after char removal
				try
				{
					// CRLF pairs are parked under a placeholder so that only lone CRs are removed,
					// then restored.
					output = output.Replace("\r\n", "<THIS IS A TEMPORARY PLACEHOLDER FOR CRLF>");
					output = output.Replace("\r", "");
					output = output.Replace("<THIS IS A TEMPORARY PLACEHOLDER FOR CRLF>", "\r\n");
				}
				catch
				{

				}
				
				//gather control codes
				try
				{
					while (output.IndexOf(Convert.ToString((char)27)) >= 0)
					{
						// Output shorter than two characters that still holds an ESC is just that
						// ESC, which cannot start a sequence, so it is dropped.
						if (output.Length < 2)
						{
							output = string.Empty;
							break;
						}
						// Text before the escape moves to temp, leaving the sequence at index 0 of
						// output.
						i = output.IndexOf(Convert.ToString((char)27));
						if (i > 0)
						{
							//put non control sequence text into temp buffer
							temp += output.Substring(0, i);
							//remove non control sequence text from output buffer
							output = output.Remove(0, i);
						}
					
						//traverse control sequence
						if (output.Substring(1, 1) == "[")
						{
							// These four one-letter finals are checked before any parameter
							// parsing, so ESC [ m gives <?[m> while ESC [ 0 m reaches the SGR
							// table below.
							if (output.Substring(2, 1) == "c")
							{
								postfix = output.Substring(2, 1);
								output = output.Remove(0, 3);
								output = AddCode("<DA>", output);
							}
							else if (output.Substring(2, 1) == "m")
							{
								postfix = output.Substring(2, 1);
								output = output.Remove(0, 3);
								output = AddCode("<?[m>", output);
							}
							else if (output.Substring(2, 1) == "H")
							{
								postfix = output.Substring(2, 1);
								output = output.Remove(0, 3);
								output = AddCode("<?[H>", output);
							}
							else if (output.Substring(2, 1) == "J")
							{
								postfix = output.Substring(2, 1);
								output = output.Remove(0, 3);
								output = AddCode("<?[J>", output);
							}
							else if (output.Substring(2, 1) == "?")
							{
								//gather first param
								i = GetParam(output, 3).Length;
								// The private-mode form takes one or two parameters. For ESC [ ?
								// 25 h, the parameter is 25, the final is h, six characters are
								// removed and the tag is <?h:25>.
								j = GetParam(output, 3).ToString();
								if (output.Substring(i + 3, 1) == ";")
								{
									//gather second param
									param2 = GetParam(output, 4 + j.Length);
									i = param2.Length;

									//grab next character to determine type of escape
									postfix = output.Substring(3 + j.Length + 1 + i, 1);
									//remove characters used in this escape from buffer
									output = output.Remove(0, 3 + j.Length + 2 + i);
									displaystring = "<?" + postfix + ":" + j + ":" + param2 + ">";
									output = AddCode(displaystring, output);
								}
								else
								{
									postfix = output.Substring(i+3, 1);
									//remove characters used in this escape from buffer
									output = output.Remove(0, 3 + j.Length + 1);
									displaystring = "<?" + postfix + ":" + j + ">";
									output = AddCode(displaystring, output);
								}
							}
							else
							{
								//gather first param
								i = ParamLength(output, 2);
								// For ESC [ 12 ; 40 H: i is 2 and j is "12". The semicolon at
								// index 4 leads to the second parameter, 40, at index 5. The final
								// H sits at index 7, so eight characters are removed and the tag
								// is <CUP:12:40>.
								j = GetParam(output, 2).ToString();
								if (output.Substring(i + 2, 1) == ";")
								{
									//gather second param
									i = i + 3;
									param2 = GetParam(output, i);
									i += ParamLength(output, i);
									//gather any further params
									while (output.Substring(i, 1) == ";")
									{
										// Each further parameter is joined to param2 with a colon,
										// so ESC [ 1 ; 2 ; 3 r gives <DECSTBM:1:2:3>.
										i++;
										param2 = param2 + ":" + GetParam(output, i);
										i += ParamLength(output, i);
									}

									//grab next character to determine type of escape
									postfix = output.Substring(i, 1);
									//remove characters used in this escape from buffer
									output = output.Remove(0, i + 1);
									if (postfix == "H") displaystring = "<CUP:" + j + ":" + param2 + ">";
									else if (postfix == "f") displaystring = "<HVP:" + j + ":" + param2 + ">";
									else if (postfix == "r") displaystring = "<DECSTBM:" + j + ":" + param2 + ">";
									else displaystring = "<?" + postfix + ":" + j + ":" + param2 + ">";
									output = AddCode(displaystring, output);
								}
								else
								{
									// Without a semicolon the final follows the first parameter.
									// An empty parameter reads as "0", so ESC [ K becomes
									// <EL:CUEOL>.
									postfix = output.Substring(i+2, 1);
									//remove characters used in this escape from buffer
									output = output.Remove(0, 2 + i + 1);
									if (postfix == "A") displaystring = "<CUU:" + j + ">";
									else if (postfix == "B") displaystring = "<CUD:" + j + ">";
									else if (postfix == "C") displaystring = "<CUF:" + j + ">";
									else if (postfix == "D") displaystring = "<CUB:" + j + ">";
									else if (postfix == "J") 
									{
										if (j == "0") displaystring = "<ED:CUEOD>";
										else if (j == "1") displaystring = "<ED:BODCU>";
										else if (j == "2") displaystring = "<ED:FD>";
										else displaystring = "<ED:" + j + ">";
									}
									else if (postfix == "K") 
									{
										if (j == "0") displaystring = "<EL:CUEOL>";
										else if (j == "1") displaystring = "<EL:BOLCU>";
										else if (j == "2") displaystring = "<EL:FL>";
										else displaystring = "<EL:" + j + ">";
									}
									else if (postfix == "g") 
									{
										if (j == "0") displaystring = "<TBC:CP>";
										else if (j == "3") displaystring = "<TBC:ALL>";
										else displaystring = "<TBC:" + j + ">";
									}
									else if (postfix == "l") displaystring = "<RM:" + j + ">";
									else if (postfix == "h") 
									{
										if (j == "4") displaystring = "<SM:IRM>";
										else if (j == "20") displaystring = "<SM:LNM>";
										else if (j == "1") displaystring = "<SM:DECCKM>";
										else if (j == "6") displaystring = "<SM:DECOM>";
										else if (j == "7") displaystring = "<SM:DECAWM>";
										else displaystring = "<SM:" + j + ">";
									}
									else if (postfix == "m") 
									{
										if (j == "0") displaystring = "<SGR:NORMAL>";
										else if (j == "1") displaystring = "<SGR:BOLD>";
										else if (j == "4") displaystring = "<SGR:UNDERLINED>";
										else if (j == "5") displaystring = "<SGR:BLINKING>";
										else if (j == "7") displaystring = "<SGR:REVERSE>";
										else displaystring = "<SGR:" + j + ">";
									}
									else displaystring = "<?" + postfix + ":" + j + ">";
									output = AddCode(displaystring, output);
								}
							}
						}
						else if (output.Substring(1,1) == "(") 
						{
							// The three-character designator ESC ( X takes the set name from X; A
							// and B both give ASCII Set.
							postfix = output.Substring(1,1);
							j = output.Substring(2,1);
							//remove characters used in this escape from buffer
							output = output.Remove(0, 3);
							displaystring = "<SCS:";
							if (j == "A") displaystring = displaystring + "ASCII Set>";
							else if (j == "B") displaystring = displaystring + "ASCII Set>";
							else if (j == "0") displaystring = displaystring + "Special Graphics Set>";
							else displaystring = displaystring + "Undefined>";
							output = AddCode(displaystring, output);
						}
						else if (output.Substring(1,1) == ")") 
						{
							postfix = output.Substring(1,1);
							j = output.Substring(2,1);
							//remove characters used in this escape from buffer
							output = output.Remove(0, 3);
							displaystring = "<?):" + j + ">";
							output = AddCode(displaystring, output);
						}
						else
						{
							// Any other escape is taken as two characters, ESC and one final; ESC
							// 7, for example, gives <DECSAVC>.
							postfix = output.Substring(1, 1);
							//remove characters used in this escape from buffer
							output = output.Remove(0, 2);
													
							if (postfix == "D") displaystring = "<IND>";
							else if (postfix == "E") displaystring = "<NEL>";
							else if (postfix == "H") displaystring = "<HTS>";
							else if (postfix == "M") displaystring = "<RI>";
							else if (postfix == "7") displaystring = "<DECSAVC>";
							else if (postfix == "8") displaystring = "<DECRESC>";
							else if (postfix == ">") displaystring = "<DECKPAM>";
							else if (postfix == "=") displaystring = "<DECKPNM>";
							else if (postfix == "c") displaystring = "<RIS>";
							else displaystring = "<?" + postfix + ">";
							output = AddCode(displaystring, output);
						}
					}
				}
				catch
				{
				}
				//add whatever is left in the output buffer to the temp buffer
				temp += output;
				//transfer temp buffer to control buffer
				return temp;
			}

			public void SendEnter()
			{
				//send enter key
				byte[] output = new byte[2];
				output[0] = 13;
				output[1] = 10;
				// Sends CR (13) and LF (10) together as a single two-byte send.
				Send(output, 0, 2, System.Net.Sockets.SocketFlags.None);
			}
		
		} // vt100 class

	} // Net namespace
} // Genesis namespace
