/*
 * Keeps a TCP session to a controller alive and feeds its incoming bytes through a packet factory.
 * Opening connects, starts a one-second check timer and sends a login. A successful login response
 * sends a monitor request and moves ConnectionState into a keep-alive cycle, in which the timer
 * sends a keep-alive and waits for its reply. If a reply is missing for longer than five seconds,
 * the timer closes and reopens the connection, which starts again at login. Received bytes go
 * through DoDataReceived to ProcessPacket, which splits them into responses and steers the state
 * machine, so ConnectionState is shared between timer ticks and the receive path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Timers;
using System.Diagnostics;
using System.Xml.Serialization;
using DorneFen.Packets.RENVIREX;
using DorneFen.Packets.RENVIREX.Codeword;
using DorneFen.Packets;
using DorneFen.Packets.TN9400;
using DorneFen.Packets.Tn9400;
using DorneFen.Packets.Tn9400.Requests;
using DorneFen.Packets.Tn9400.Responses;
using DorneFen.Packets.Tn9400.ComplexTypes;
using GET_TCP_Reader_Client;
using Genesis.Helper_Classes;
using Genesis.Utility;
using DrasaRex.Net.Poly;
using DorneFen.Packets.Tn9400.Responses.Json;

namespace DorneFen
{
    public class DipReader : TCPReader
    {
        /// <summary>
        /// Per-instance key under which PacketFactory keeps this reader's unfinished bytes between
        /// receives.
        /// </summary>
        private string Guid = System.Guid.NewGuid().ToString();
        /// <summary>
        /// Sent in each login request; stays 0 unless the caller sets it before Open.
        /// </summary>
        public int priority;

        /// <summary>
        /// The states cycle from LoginResponse to KeepAliveRequest, then alternate between
        /// KeepAliveRequest and KeepAliveResponse while replies arrive; a reconnect through
        /// OpenInternal goes back to LoginResponse.
        /// </summary>
        public enum ConnectionStates
        {
            [Description("DipReader waiting for a login response")]
            LoginResponse,
            [Description("DipReader waiting to send a keep alive request")]
            KeepAliveRequest,
            [Description("DipReader waiting to get a keep alive response")]
            KeepAliveResponse
        }

        /// <summary>
        /// Ticks every 1000 ms once OpenInternal enables it, so the timeouts below are checked to
        /// within about a second.
        /// </summary>
        private System.Timers.Timer connectivityCheckTimer = new System.Timers.Timer(1000);
        /// <summary>
        /// Serves both as the gap between keep-alives and as the longest wait for a keep-alive
        /// reply.
        /// </summary>
        private TimeSpan KeepAliveResponseDuration = new TimeSpan(0, 0, 5);
        private TimeSpan NoInputDuration = new TimeSpan(0, 0, 10);
        /// <summary>
        /// An unanswered login is sent again after this much time.
        /// </summary>
        private TimeSpan LoginResponseDuration = new TimeSpan(0, 0, 5);
        /// <summary>
        /// Both start at DateTime.MinValue, so the first time check against either passes at once.
        /// </summary>
        private DateTime dtLastKeepAliveSent, dtLastLoginRequest;
        public ConnectionStates ConnectionState;

		private DipPacketFactory PacketFactory = new DipPacketFactory();

		private PolyLibrary fLibrary;

        public string unitAddress = string.Empty;

        /// <summary>
        /// Only RenviRexReaderSettings carry a unit address; any other settings type leaves
        /// unitAddress as initialised.
        /// </summary>
        public DipReader(TCPReaderClientSettings s) : base(s)
        {
            connectivityCheckTimer.Elapsed += new ElapsedEventHandler(keepAliveTimer_Elapsed);
            if (s is RenviRexReaderSettings)
            {
                var ss = s as RenviRexReaderSettings;
                unitAddress = ss.UnitAddress;
            }
        }

		/// <summary>
		/// Keeps the library so the timer can later reopen the same connection through
		/// OpenInternal.
		/// </summary>
		public override void Open(PolyLibrary library)
		{
			fLibrary = library;
			OpenInternal();
		}

        /// <summary>
        /// Order matters here. The base must connect before SendLoginRequest, which gives up when
        /// not connected. The state is also set before the login goes out, so that the login
        /// response is accepted.
        /// </summary>
        private void OpenInternal()
        {
			// Let base implementation open connection.
			base.Open(fLibrary);

			connectivityCheckTimer.Enabled = true;
            ConnectionState = ConnectionStates.LoginResponse;
            SendLoginRequest();
        }

        /// <summary>
        /// Stops the timer first so no further tick acts on the closing connection. Any exception
        /// from closing is swallowed, so a reconnect from the timer still goes on to OpenInternal.
        /// </summary>
        public override void Close()
        {
            try
            {
                connectivityCheckTimer.Enabled = false;
                base.Close();
            }
            catch (Exception)
            {
                
            }
        }

        private void keepAliveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Ticks come on pool threads; one that starts while another still runs is skipped,
            // so two ticks never close and reopen the connection at once.
            if (!System.Threading.Monitor.TryEnter(connectivityCheckTimer)) return;
            try
            {
                // Example: a keep-alive answered at 3 s returns the state to KeepAliveRequest, and
                // the next keep-alive goes out on the first tick more than 5 s after the last
                // send.
                if (ConnectionState == ConnectionStates.KeepAliveRequest)
                {
                    var dt = DateTime.Now;
                    if (dt.Subtract(dtLastKeepAliveSent) < KeepAliveResponseDuration)
                    {
                        return;
                    }
                    SendKeepAliveRequest();
                }
                else if (ConnectionState == ConnectionStates.KeepAliveResponse)
                {
                    var dt = DateTime.Now;
                    // If the reply is not back within 5 s of the send, the connection is dropped
                    // and reopened. Close disables the timer, and OpenInternal enables it again.
                    if (dt.Subtract(dtLastKeepAliveSent) > KeepAliveResponseDuration)
                    {
                        Close();
                        OpenInternal();
                    }
                    else 
                        Trace.WriteLine("Waiting for Controller Keep Alive Response.");
                }
                else if (ConnectionState == ConnectionStates.LoginResponse)
                {
                    // A login with no response after 5 s is sent again. While not connected, the
                    // send timestamp is not renewed, so the attempt repeats on every tick.
                    if ((DateTime.Now.Subtract(dtLastLoginRequest)) > LoginResponseDuration)
                    {
                        SendLoginRequest();
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(connectivityCheckTimer);
            }
        }

        /// <summary>
        /// Turns received bytes into responses and routes login and keep-alive replies to the state
        /// machine.
        /// </summary>
        private void ProcessPacket(RawPacket packet)
        {
            if (packet == null) return;

            var packetString = new StringBuilder();
            for (int i = 0; i < packet.fData.Length; i++)
            {
                packetString.Append(Convert.ToChar(packet.fData[i]));
            }

            List<BaseResponse> baseResponseList;

			try
			{
				// Bytes left over from an incomplete message stay in the factory under Guid and
				// are joined with the next receive.
				baseResponseList = PacketFactory.ProcessData(this.Guid, packet);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ExceptionHelper.GetCompleteExceptionStackTrace(ex));
				throw ex;
			}

			// One receive can yield zero, one or several responses.
			for (int responseSpot = 0; responseSpot < baseResponseList.Count; responseSpot++)
			{
				var baseResponse = baseResponseList[responseSpot];

                string wacnId = "00000";
                string systemId = "1404";
                int rfssId = 1;

                // A null entry stands for a block that could not be parsed; it is traced with
                // GetByteString once for each value of its last flag.
                if (baseResponse == null)
				{
					Trace.WriteLine(packet.fData.Length + "-byte, malformed or unparsable packet received.");
					Trace.WriteLine(StringHelper.GetByteString(packet.fData, " ", false));
					Trace.WriteLine(StringHelper.GetByteString(packet.fData, " ", true));
				}
				else
				{
                    Trace.WriteLine($"{baseResponse.ResponseType} packet received from: {superConnection.Address}:{superConnection.Port}.");

                    switch (baseResponse.ResponseType)
                    {
                        case BaseResponse.ResponseTypes.Login:
                            ProcessLoginResponse(baseResponse);
                            break;

                        case BaseResponse.ResponseTypes.KeepAlive:
                            ProcessKeepAliveResponse();
                            break;

                        // Network information responses are traced above and otherwise left alone
                        // here.
                        case BaseResponse.ResponseTypes.NetworkInformation:
                            break;
                    }

                    // Codeword notifications are passed to GetCodewordFactory with the fixed
                    // wacnId, systemId and rfssId set above.
                    var codewordNotification = baseResponse as CodewordNotification;
                    if (codewordNotification != null)
                    {
                        var value = GetCodewordFactory.GetGetCodewordByCodewordNotification(baseResponse.RawData, wacnId, systemId, rfssId, codewordNotification);
                        if (value == null) continue;
                    }
				}

			}
		}

        /// <summary>
        /// Only a LoginOk result that arrives while the state is LoginResponse advances the state.
        /// A failed result keeps the state, so the timer logs in again after 5 s.
        /// </summary>
        private void ProcessLoginResponse(BaseResponse parsedPacket)
        {
            if (!(parsedPacket is Packets.Tn9400.Responses.Login))
            {
                Trace.WriteLine("Unable to process packet as a login response packet.");
                return;
            }

            Trace.WriteLine("Processing Login Response");

            var response = parsedPacket as Packets.Tn9400.Responses.Login;
            if (response.ResultCode.Value == Packets.Tn9400.ComplexTypes.ResultCode.ResultCodes.LoginOk)
            {
                if (ConnectionState == ConnectionStates.LoginResponse)
                {
                    // Monitoring is requested before the keep-alive cycle starts. The next tick
                    // then sends the first keep-alive, because the last send time is more than 5 s
                    // old.
                    SendMonitorActivate();
                    ConnectionState = ConnectionStates.KeepAliveRequest;
                }
                else
                {
                    Trace.WriteLine("Unexpected Login packet received.");
                }
            }
            else
            {
                Trace.WriteLine("Login failed:" + response.ResultCode.Value);
            }
        }

        /// <summary>
        /// Traces the product code and software version from a NetworkInformation response; any
        /// other type is rejected with a trace line.
        /// </summary>
        private void ProcessNetworkInformationResponse(BaseResponse parsedPacket)
        {
            if (!(parsedPacket is NetworkInformation))
            {
                Trace.WriteLine("Unable to process packet as a network information response packet.");
                return;
            }

            var response = parsedPacket as NetworkInformation;

            Trace.WriteLine("Product Code: " + response.ProductCode);
            Trace.WriteLine("Software Version: " + response.SoftwareVersion);
        }

        /// <summary>
        /// A reply counts only while one is awaited. It sets the state so the timer sends the next
        /// keep-alive 5 s after the previous send.
        /// </summary>
        public void ProcessKeepAliveResponse()
        {
            if (ConnectionState == ConnectionStates.KeepAliveResponse)
            {
                ConnectionState = ConnectionStates.KeepAliveRequest;
            }
            else
            {
                Trace.WriteLine("Unexpected Keep Alive Response packet received.");
            }
        }

        public void SendLoginRequest()
        {
            if (!isConnected)
            {
                Trace.WriteLine("Not Connected");
                return;
            }

            Trace.WriteLine($"Sending Login Request to: {superConnection.Address}:{superConnection.Port}");

            var address = DorneFen.Packets.Tn9400.ComplexTypes.Address.UnitOrGroupAddress(unitAddress);
            Trace.WriteLine("Using UnitAddress of " + unitAddress);
            // The login carries unitAddress from the settings and the public priority field.
            var request = new Packets.Tn9400.Requests.Login(address, priority);

            var requestXml = request.RenviRexRequestString();

            var data = System.Text.Encoding.ASCII.GetBytes(requestXml);
            // Stamped before sending so the timer measures the 5 s login wait from this point.
            dtLastLoginRequest = DateTime.Now;
            base.Send(data);
        }

        /// <summary>
        /// Sends an ASCII-encoded network information request without checking the connection or
        /// changing state.
        /// </summary>
        public void SendNetworkInformationRequest()
        {
            Trace.WriteLine("Sending Network Information Request");

            var request = new RequestNetworkInformation();

            var requestXml = request.RenviRexRequestString();
            var data = System.Text.Encoding.ASCII.GetBytes(requestXml);
            base.Send(data);
        }

        public void SendMonitorActivate()
        {
            Trace.WriteLine("Sending Monitor Activate");
            
            // Asks to monitor with the All option; this is sent once for each successful login.
            var request = new Monitor(new MonitorOption(MonitorOption.MonitorOptions.All));
            var requestXml = request.RenviRexRequestString();

            var data = System.Text.Encoding.ASCII.GetBytes(requestXml);
            base.Send(data);
        }

        public void SendMonitorCancel()
        {
            Trace.WriteLine("Sending Monitor Cancel");

            // Cancelling goes through a SiteMonitor request, not the Monitor type used to
            // activate.
            var request = new SiteMonitor(new MonitorState(MonitorState.MonitorStates.Cancel));
            var requestXml = request.RenviRexRequestString();

            var data = System.Text.Encoding.ASCII.GetBytes(requestXml);
            base.Send(data);
        }

        public void SendKeepAliveRequest()
        {
            Trace.WriteLine($"Sending Keep Alive Request to: {superConnection.Address}:{superConnection.Port}");
            
            var request = new Packets.Tn9400.Requests.KeepAlive();
            var requestXml = request.RenviRexRequestString();
            
            var data = System.Text.Encoding.ASCII.GetBytes(requestXml);
            // Time and state are set before Send, so a reply that arrives quickly is already
            // expected by ProcessKeepAliveResponse.
            dtLastKeepAliveSent = DateTime.Now;
            ConnectionState = ConnectionStates.KeepAliveResponse;
            base.Send(data);
        }


        protected override void DoDataReceived(byte[] data)
        {
            // Base handling runs first, then the same bytes are parsed here.
            base.DoDataReceived(data);
            
            ProcessPacket(new RawPacket(data));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The timer is disposed after the base, which ends any further ticks.
            connectivityCheckTimer.Dispose();
        }
    }
}
