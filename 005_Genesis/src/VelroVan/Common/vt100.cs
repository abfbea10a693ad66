/*
 * Filters received telnet text for display and builds on the Telnet base class. Getvt100Formatted
 * first removes or tags control characters, high characters and lone carriage returns. It then
 * walks the string one escape at a time, turning each VT100 sequence into a short tag passed
 * through AddCode, while text between sequences is copied to the result. Subscribers of
 * OnVT100CommandReceived get every tag, but the returned text holds tags only when ShowCodes is
 * true. An unfinished sequence at the end waits in pendingEscape until the next call.
 */
using System;
using System.Net.Sockets;

namespace VelroVan.Common
{
	/// <summary>
	/// 	Summary description for vt100.
	/// </summary>
	public class vt100: Telnet
	{
		/// <summary>
		/// Both constructors set this to false. Turning it on makes the output carry tags like
		/// &lt;HT&gt; or &lt;SGR:BOLD&gt; where text was stripped.
		/// </summary>
		public bool ShowCodes;

		private VT100CommandReceived cm;

		/// <summary>
		/// Carries an unfinished ESC sequence from one call to the next. It is empty when the last
		/// chunk ended outside a sequence.
		/// </summary>
		private string pendingEscape="";

		public event VT100CommandReceived OnVT100CommandReceived
		{
			add { cm += value; }
			remove { cm -= value; }
		}
		#region Constructors

		public vt100()
		{
			ShowCodes=false;
		}
        
		public vt100(string ipaddress) : base(ipaddress)
		{	
			ShowCodes=false;
		}

		#endregion

		/// <summary>
		/// 		Parse VT100 escape codes and ASCII from a received string 
		/// </summary>
		/// <param name="iput">
		/// 			</param>
		/// <returns>
		/// 		</returns>

		private string GetParam(string iput, int startindex)
		{
			// Collects consecutive digits from startindex; for ESC[?25h from index 3 it returns
			// "25". An empty result becomes "0", so callers always get at least one character
			// whose length they add to find the next index.
			string output="";			
			for(int i=startindex;i < iput.Length;i++)
			{
				if(iput[i] < '0' || iput[i] > '9')break;
				output=output+iput.Substring(i,1);
			}

			if(string.IsNullOrEmpty(output)) output="0";
            
			return output;
		}

		/// <summary>
		/// Notifies subscribers with code, then returns the text the parser continues with: code
		/// put in front of input when ShowCodes is on, otherwise input unchanged. Because the tag
		/// rides inside the remaining input, it reaches the result together with the next stretch
		/// of plain text.
		/// </summary>
		public string AddCode(string code, string input)
		{
			if (cm!=null) {cm(code);}		
			if(ShowCodes)
			{
				return code+input;
			}
			else
			{
				return input;
			}
		}
		/// <summary>
		/// Takes one received chunk and returns it filtered, so chunks must arrive in order on one
		/// instance because of pendingEscape. Each stage catches its own exceptions, so a string
		/// comes back even for malformed input.
		/// </summary>
		public string Getvt100Formatted(string iput)
		{
			string mid=Convert.ToString(Convert.ToChar(27));
			iput=pendingEscape+iput;
			pendingEscape="";

			string output="";

			string op="";
			string occ;
			string par;
			string par2;

			int pos;

			try
			{
				// Characters 0–31 other than ESC, LF and CR become a tag or nothing. The values 7,
				// 8, 9, 14, 15 and 24 get named tags, and the rest get <CHAR:n>.
				for(int i=0;i < 32;i++)
				{
					if(i == 7)
					{
						if(ShowCodes)
						{
							mid="<BELL>";
						}
						else
						{
							mid="";
						}
						iput=iput.Replace(Convert.ToString(Convert.ToChar(7)),mid);
					}
					else if(i == 8)
					{
						if(ShowCodes)
						{
							mid="<BACKSPACE>";
						}
						else
						{
							mid="";
						}
						iput=iput.Replace(Convert.ToString(Convert.ToChar(8)),mid);
					}
					else if(i == 9)
					{
						if(ShowCodes)
						{
							mid="<HT>";
						}
						else
						{
							mid="";
						}
						iput=iput.Replace(Convert.ToString(Convert.ToChar(9)),mid);
					}
					else if(i == 24)
					{
						if(ShowCodes)
						{
							mid="<VT>";
						}
						else
						{
							mid="";
						}
						iput=iput.Replace(Convert.ToString(Convert.ToChar(24)),mid);
					}
					else if(i == 14)
					{
						if(ShowCodes)
						{
							mid="<SO>";
						}
						else
						{
							mid="";
						}
						iput=iput.Replace(Convert.ToString(Convert.ToChar(14)),mid);
					}
					else if(i == 15)
					{
						if(ShowCodes)
						{
							mid="<SI>";
						}
						else
						{
							mid="";
						}
						iput=iput.Replace(Convert.ToString(Convert.ToChar(15)),mid);
					}
					else if(i != 27 && i != 10 && i != 13)
					{
						if(ShowCodes)
						{
							mid="<CHAR:"+i.ToString()+">";
						}
						else
						{
							mid="";
						}
						iput=iput.Replace(Convert.ToString(Convert.ToChar(i)),mid);
					}
				}
			}
			catch{}

			try
			{
				for(int i= 127;i < 256;i++)
				{	
					if(ShowCodes)
					{
						mid="<CHAR:"+i.ToString()+">";
					}
					else
					{
						mid="";
					}
					iput=iput.Replace(Convert.ToString(Convert.ToChar(i)),mid);
				}
			}
			catch{}

			try
			{
				// Protecting CRLF first means the middle Replace deletes only CRs not followed by
				// LF, so "a\r\nb\rc" becomes "a\r\nbc".
				iput=iput.Replace("\r\n","<THIS IS A TEMPORARY PLACEHOLDER FOR CRLF>");
				iput=iput.Replace("\r","");
				iput=iput.Replace("<THIS IS A TEMPORARY PLACEHOLDER FOR CRLF>","\r\n");
			}
			catch{}

			try
			{
				// Every branch removes at least the ESC itself or leaves the loop, so each pass
				// makes progress.
				while(iput.IndexOf(Convert.ToString(Convert.ToChar(27))) >= 0)
				{
					if(iput.Length < 2)
					{
						pendingEscape=iput;
						iput="";
						break;
					}
					else
					{
						// Text before the ESC goes straight to output, leaving iput starting with
						// ESC so the fixed offsets 1 and 2 below point into the sequence.
						pos=iput.IndexOf(Convert.ToString(Convert.ToChar(27)));

						if(pos > 0)
						{
							output=output+iput.Substring(0,pos);
							iput=iput.Remove(0,pos);
						}

						// CSI form ESC[. The final letters c, m, H and J right after [ are handled
						// before any parameter parsing.
						if(iput.Substring(1,1) == "[")
						{
							if(iput.Substring(2,1) == "c")
							{
								occ=iput.Substring(2,1);
								iput=iput.Remove(0,3);
								iput=AddCode("<DA>",iput);
							}
							else if(iput.Substring(2,1) == "m")
							{
								occ=iput.Substring(2,1);
								iput=iput.Remove(0,3);
								iput=AddCode("<?[m>",iput);
							}
							else if(iput.Substring(2,1) == "H")
							{
								occ=iput.Substring(2,1);
								iput=iput.Remove(0,3);
								iput=AddCode("<?[H>",iput);
							}
							else if(iput.Substring(2,1) == "J")
							{
								occ=iput.Substring(2,1);
								iput=iput.Remove(0,3);
								iput=AddCode("<?[J>",iput);
							}
							else if(iput.Substring(2,1) == "?")
							{
								par=GetParam(iput,3);

								// With a second parameter, for ESC[?1;2h: par is 1, the ; is at 4,
								// par2 is 2 from index 5, the final h is at 6, and seven chars are
								// removed.
								if(iput.Substring(par.Length+3,1) == ";") 
								{
									par2=GetParam(iput,par.Length+4);
									occ=iput.Substring(par.Length+par2.Length+4,1);
									iput=iput.Remove(0,par.Length+par2.Length+5);

									op="<?"+occ+":"+par+":"+par2+">";
									iput=AddCode(op,iput);
								}
								else
								{
									occ=iput.Substring(par.Length+3,1);
									iput=iput.Remove(0,par.Length+4);

									op="<?"+occ+":"+par+">";
									iput=AddCode(op,iput);
								}
							}
							else
							{
								par=GetParam(iput,2);
								// Writes in a 0 when no digits follow [ so that par.Length matches
								// the text. ESC[;5H becomes ESC[0;5H and parses as <CUP:0:5>.
								if(par == "0" && iput.Substring(2,1) != "0") iput=iput.Insert(2,"0");

								if(iput.Substring(par.Length+2,1) == ";") 
								{
									// The next loop adds every further number to par2, recomputing
									// the index from the longer par2 each time.
									par2=GetParam(iput,par.Length+3);
									while(iput.Substring(par.Length+par2.Length+3,1) == ";") par2=par2+";"+GetParam(iput,par.Length+par2.Length+4);
									occ=iput.Substring(par.Length+par2.Length+3,1);
									iput=iput.Remove(0,par.Length+par2.Length+4);

									// Only H, f and r get named tags when there are two or more
									// parameters. Other final letters fall back to the generic
									// <?x:a:b> form.
									if(occ == "H")
									{
										op="<CUP:"+par+":"+par2+">";
									}
									else if(occ == "f")
									{
										op="<HVP:"+par+":"+par2+">";
									}
									else if(occ == "r")
									{
										op="<DECSTBM:"+par+":"+par2+">";
									}
									else
									{
										op="<?"+occ+":"+par+":"+par2+">";
									}

									iput=AddCode(op,iput);
								}
								else
								{
									// The final char sits right after the digits: ESC[2J has par 2
									// at index 2 and J at 3, removes four chars, and is tagged
									// <ED:FD>.
									occ=iput.Substring(par.Length+2,1);
									iput=iput.Remove(0,par.Length+3);

									if(occ == "A")
									{
										op="<CUU:"+par+">";
									}
									else if(occ == "B")
									{
										op="<CUD:"+par+">";
									}
									else if(occ == "C")
									{
										op="<CUF:"+par+">";

									}
									else if(occ == "D")
									{
										op="<CUB:"+par+">";
									}
									else if(occ == "J")
									{
										if(par == "0")
										{
											op="<ED:CUEOD>";
										}
										else if(par == "1")
										{
											op="<ED:BODCU>";
										}
										else if(par == "2")
										{
											op="<ED:FD>";
										}
										else
										{
											op="<ED:"+par+">";
										}

									}
									else if(occ == "K")
									{
										if(par == "0")
										{
											op="<EL:CUEOL>";
										}
										else if(par == "1")
										{
											op="<EL:BOLCU>";
										}
										else if(par == "2")
										{
											op="<EL:FL>";
										}
										else
										{
											op="<EL:"+par+">";
										}
									}
									else if(occ == "g")
									{
										if(par == "0")
										{
											op="<TBC:CP>";
										}
										else if(par == "3")
										{
											op="<TBC:ALL>";
										}
										else
										{
											op="<TBC:"+par+">";
										}
									}
									else if(occ == "l")
									{
										op="<RM:"+par+">";

									}
									else if(occ == "h")
									{
										if(par == "4")
										{
											op="<SM:IRM>";
										}
										else if(par == "20")
										{
											op="<SM:LNM>";
										}
										else if(par == "1")
										{
											op="<SM:DECCKM>";
										}
										else if(par == "6")
										{
											op="<SM:DECOM>";
										}
										else if(par == "7")
										{
											op="<SM:DECAWM>";
										}
										else
										{
											op="<SM:"+par+">";

										}
									}
									else if(occ == "m")
									{
										if(par == "0")
										{
											op="<SGR:NORMAL>";
										}
										else if(par == "1")
										{
											op="<SGR:BOLD>";
										}
										else if(par == "4")
										{
											op="<SGR:UNDERLINED>";
										}
										else if(par == "5")
										{
											op="<SGR:BLINKING>";
										}
										else if(par == "7")
										{
											op="<SGR:REVERSE>";
										}
										else
										{
											op="<SGR:"+par+">";
										}
									}
									else
									{
										op="<?"+occ+":"+par+">";
									}

									iput=AddCode(op,iput);
								}
							}
						}
						else if(iput.Substring(1,1) == "(")
						{
							// ESC ( x is always three chars, and x picks the tag; A and B are both
							// reported as ASCII Set.
							occ=iput.Substring(1,1);
							par=iput.Substring(2,1);
							iput=iput.Remove(0,3);

							op="<SCS:";

							if(par == "A")
							{
								op=op+"ASCII Set>";
							}
							else if(par == "B")
							{
								op=op+"ASCII Set>";
							}
							else if(par == "0")
							{
								op=op+"Special Graphics Set>";
							}
							else
							{
								op=op+"Undefined>";
							}

							iput=AddCode(op,iput);
						}
						else if(iput.Substring(1,1) == ")")
						{
							// ESC ) x is removed the same way but reported only generically, as
							// <?):x>.
							occ=iput.Substring(1,1);
							par=iput.Substring(2,1);
							iput=iput.Remove(0,3);

							op="<?):"+par+">";

							iput=AddCode(op,iput);
						}
						else 
						{
							// Two-char sequences: ESC 7 gives <DECSAVC>, ESC c gives <RIS>, and
							// letters not listed give <?x>.
							occ=iput.Substring(1,1);
							iput=iput.Remove(0,2);

							if(occ == "D")
							{
								op="<IND>";
							}
							else if(occ == "E")
							{
								op="<NEL>";
							}
							else if(occ == "H")
							{
								op="<HTS>";
							}
							else if(occ == "M")
							{
								op="<RI>";
							}
							else if(occ == "7")
							{
								op="<DECSAVC>";
							}
							else if(occ == "8")
							{
								op="<DECRESC>";
							}
							else if(occ == ">")
							{
								op="<DECKPAM>";
							}
							else if(occ == "=")
							{
								op="<DECKPNM>";
							}
							else if(occ == "c")
							{
								op="<RIS>";
							}
							else
							{
								op="<?"+occ+">";
							}

							iput=AddCode(op,iput);
						}
					}
				}
			}
			catch(ArgumentOutOfRangeException)
			{
				// Thrown when an index reaches past the end, which means the sequence was cut off.
				// iput starts with ESC here and is parsed again once the next chunk is added after
				// it.
				pendingEscape=iput;
				iput="";
			}
			catch{}

			// Adds whatever remains after the last sequence, including tags waiting at the front
			// of iput.
			output=output+iput;

			return output;
		}

		/// <summary>
		/// Sends one byte, 13 (CR), through the inherited Send.
		/// </summary>
		public void SendEnter()
		{
			byte[] toByteArray = new byte[1];
            
			toByteArray[0]=13;

			Send(toByteArray);
		}
	}
	public delegate void VT100CommandReceived(string command);
	
}
