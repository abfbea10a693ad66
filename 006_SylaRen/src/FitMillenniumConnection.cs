/*
 * Keeps a TCP session open with a Millennium device and turns the framed bytes it receives into
 * packets for the rest of the program. The device is reached either directly (APX) or through a
 * dial-up RAS connection to an XTL radio. Start runs DataThreadExecute on its own thread. Each
 * pass of that loop reconnects if needed (at most every two seconds), sends one queued outgoing
 * packet, or reads the available bytes into a buffer, splits them into frames and dispatches each
 * frame by type. A key request, unlock request and channel initialization handshake must complete
 * in that order before traffic flows, and repeated network-ID timeouts move initialization through
 * the four configured control channels. Trunking and packet-data frames are stamped with the
 * current Nac and pushed onto the shared RSP25 and raw-data queues. Each packet that is sent, or
 * parsed successfully, is reported through OnActivityRxTx; for XTL devices ValidateRas also
 * supplies HostName from the live RAS connection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Collections;

using Genesis.Ras;
using Genesis.Collections;

using GenWatchPacketClasses;
using GenWatchPacketClasses.Millennium;
using GenWatchHelper;
using GenWatchTools.P25;

namespace SylaRen
{
    /// <summary>
    /// Public configuration fields (device type, host, port, RAS device name and channel plan) are
    /// read by the data thread each time it uses them, so a change made after Start takes effect at
    /// its next use. ControlChannelState, Nac, IsConnected and the mh_ fields are written by that
    /// thread for callers to read.
    /// </summary>
    class FitMillenniumConnection
    {
        /// <summary>
        /// Assigned to Nac instead of the reported network ID whenever MillenniumDeviceType is APX.
        /// </summary>
        private const int DEFAULT_NAC_DECIMAL = 293;

        /// <summary>
        /// Unknown until the device reports anything. Scanning while it reports not initialized or
        /// after a network-ID timeout restarts initialization. Rx once a network ID has been
        /// detected.
        /// </summary>
        public enum ControlChannelStates
        {
            Unknown = 0
            , Scanning = 1
            , Rx = 2
        }
        public enum RawDataOptions {DoNotArchive, ArchiveForOneWeek, ArchiveForTwoWeeks, ArchiveForFiveWeeks}
        /// <summary>
        /// Raised synchronously on the data thread: for an outgoing packet after it is written to
        /// the socket, and for an incoming frame once MillenniumPacket.CreatePacket accepts it,
        /// before dispatch. A slow handler delays the read loop.
        /// </summary>
        public event EventHandler<MillenniumActivityEventArgs> OnActivityRxTx;
        /// <summary>
        /// Raised from ValidateRas when XTLDeviceName is empty or no RAS device of that name is
        /// listed, so it can fire on every reconnection attempt while the device stays missing.
        /// </summary>
        public event EventHandler<EventArgs> devicelost;

        private GenWatchHelper.ErrorHandler ErrorHandler;

        /// <summary>
        /// Written only by the data thread from the frames the device sends; it is not reset when a
        /// new socket opens.
        /// </summary>
        public ControlChannelStates ControlChannelState = ControlChannelStates.Unknown;
        /// <summary>
        /// On the XTL path ValidateRas overwrites this on each attempt with the RAS server address,
        /// or empties it when that address is null. On the APX path the value set by the caller is
        /// used as is.
        /// </summary>
        public string HostName = string.Empty;
        public int SocketPort = 8001;
        /// <summary>
        /// Index 1 to 4 of the control channel last sent in a channel initialization.
        /// DataThreadExecute resets it to 0, so the first initialization uses channel 1.
        /// </summary>
        public int CurrentControlChannel = 0; 
        /// <summary>
        /// RAS state for the XTL path: the matched device, its phonebook entry and the connection
        /// object. ValidateRas creates it on first use.
        /// </summary>
        public XTLConnection xConn;
        public string XTLDeviceName = string.Empty;
        /// <summary>
        /// Set while a dial is pending, so ValidateRas counts passes instead of dialing again.
        /// Cleared by the Connected and Disconnected handlers, by error code 668, after three
        /// waiting passes, or when a new phonebook entry is created.
        /// </summary>
        public bool isXTLConnecting = false;

        /// <summary>
        /// Shared with the caller through the constructor; receives a DataPacketObject copy of each
        /// TSBK.
        /// </summary>
        public ThreadQueue RawDataQueue;
        /// <summary>
        /// Filled by callers with MillenniumPacket objects. The data thread dequeues one per pass
        /// and writes it only if it is an IRadioCommandMessage or ITSBK; a packet of any other type
        /// is dequeued without being written.
        /// </summary>
        public ThreadQueue PacketsToSend;
        
        /// <summary>
        /// Set true by DataThreadExecute itself when it starts and passed by reference to
        /// GWCommon.AbortThread by Start and Stop.
        /// </summary>
        private bool DataThreadShouldRun = false;
        private Thread DataThread = null;

        /// <summary>
        /// The constructor replaces this initial queue with the caller's. It receives the
        /// RSP25Packet objects built from TSBK, packet-data header and packet-data block frames.
        /// </summary>
        private ThreadQueue RSP25PacketQ = new ThreadQueue();
        /// <summary>
        /// Receives one error message packet for each check that ValidateRasEntry fails.
        /// </summary>
        private ThreadQueue MessageQ;

        /// <summary>
        /// Last sequence number handed out by NextSequence. NextSequence keeps it within 0 to 255,
        /// although it is stored as a ushort.
        /// </summary>
        private ushort Sequence = 0;

        /// <summary>
        /// The mh_ fields are monitoring mirrors: the thread state (Started, Running, Stopped),
        /// whether the socket was up at the last pass, the text of the last ValidateRas result, and
        /// the details of an exception that ended the thread.
        /// </summary>
        public string mh_DataThreadState = string.Empty;
        public bool mh_IsConnected = false;
        public string mh_ValidateRasResult = string.Empty;
        public string mh_ErrorMessage = string.Empty;

        /// <summary>
        /// Steers each pass of the data loop: false sends it through reconnection, true through
        /// send and receive. It is cleared on any socket failure and when the XTL RAS connection is
        /// no longer listed.
        /// </summary>
        public bool IsConnected = false;
        /// <summary>
        /// Network access code from the last ONetworkIDDetected frame (first data byte high, second
        /// low), or DEFAULT_NAC_DECIMAL on APX. It is stamped on each RSP25Packet and sent back as
        /// TxNac in channel initialization.
        /// </summary>
        public int Nac;
        /// <summary>
        /// Radio settings copied into each IChannelInitialization. The range frequency and step
        /// size fields also select the base and divisor that turn control channel frequencies into
        /// channel increments.
        /// </summary>
        public IChannelInitialization.RangeFrequencies RangeFrequencyRx;
        public IChannelInitialization.RangeFrequencies RangeFrequencyTx;
        public IChannelInitialization.RangeIncrementStepSizes IncrementStepSizeRx;
        public IChannelInitialization.RangeIncrementStepSizes IncrementStepSizeTx;
        public IChannelInitialization.RangeSystemDeviations SystemDeviationRx;
        public IChannelInitialization.RangeSystemDeviations SystemDeviationTx;
        public IChannelInitialization.ModulationTypes Modulation;
        public IChannelInitialization.IfFilterSettings IfFilter;
        public IChannelInitialization.ChannelBandwidths ChannelBandwidthRx;
        public IChannelInitialization.ChannelBandwidths ChannelBandwidthTx;
        /// <summary>
        /// Rx and Tx control channel frequencies, in the same hertz scale as the bases in
        /// GetBaseChannel (for example 451012500). Channels are used in order 1 to 4 and then 1
        /// again.
        /// </summary>
        public double ControlChannel1Tx;
        public double ControlChannel1Rx;
        public double ControlChannel2Tx;
        public double ControlChannel2Rx;
        public double ControlChannel3Tx;
        public double ControlChannel3Rx;
        public double ControlChannel4Tx;
        public double ControlChannel4Rx;

        public enum MillenniumDeviceTypes {APX,XTL}
        /// <summary>
        /// XTL sends every connection attempt through ValidateRas and checks the RAS connection on
        /// every pass. APX connects straight to HostName and replaces the reported NAC.
        /// </summary>
        public MillenniumDeviceTypes MillenniumDeviceType = MillenniumDeviceTypes.XTL;

        /// <summary>
        /// Keeps the caller's three queues as shared instances and creates a private outgoing
        /// queue. Nothing connects until Start is called.
        /// </summary>
        public FitMillenniumConnection(ref ThreadQueue rawDataQueue, ref ThreadQueue RSP25PacketQ,
            ref ThreadQueue MessageQ)
        {
            this.ErrorHandler = new ErrorHandler("SylaRen");
            
            this.RawDataQueue = rawDataQueue;
            this.PacketsToSend = new ThreadQueue();
            this.RSP25PacketQ = RSP25PacketQ;
            this.MessageQ = MessageQ;
        }

        /// <summary>
        /// Any existing data thread is first passed to GWCommon.AbortThread together with the run
        /// flag; then a new named thread runs DataThreadExecute.
        /// </summary>
        public void Start()
        {
            if (this.DataThread != null)
            {
                GWCommon.AbortThread(this.DataThread, ref this.DataThreadShouldRun);
            }
            this.DataThread = new Thread(DataThreadExecute);
            this.DataThread.Name = "SylaRen->DataThread";
            this.DataThread.Start();
        }
        /// <summary>
        /// Ends the data thread and, if a RAS connection object exists, hangs up the dial-up call
        /// as well.
        /// </summary>
        public void Stop()
        {
            if (this.DataThread != null)
            {
                GWCommon.AbortThread(this.DataThread, ref this.DataThreadShouldRun);
            }
            this.DataThread = null;
            if (xConn != null && xConn.rConn != null)
            {
                xConn.rConn.HangUp();
            }
        }
        
        /// <summary>
        /// Handshake flags are locals that are reset each time a new socket opens, because the
        /// device has to see a key request, an unlock request and a channel initialization for
        /// every session. readBuffer keeps the bytes not yet consumed by a complete frame across
        /// passes.
        /// </summary>
        private void DataThreadExecute()
        {
            this.DataThreadShouldRun = true;
            this.mh_DataThreadState = "Started";
            CurrentControlChannel = 0;
            bool isChannelActive = false;
            bool isKeyRequestSent = false;
            bool isUnlocked = false;
            bool isInitPacketSent = false;
            // Counts consecutive ONetworkIDUndetected frames; acknowledgments, detected IDs and
            // data frames reset it.
            int TimeoutCheckCount = 0;
            ValidateRasResultCode rasMessage;
            // MinValue lets the first connection attempt run at once; after that, attempts start
            // at least two seconds apart.
            DateTime changeNetworkErrorTime = DateTime.MinValue;
            TcpClient dataConnection = null;
            List<byte> readBuffer = new List<byte>();
            try
            {
                while (this.DataThreadShouldRun && this.DataThread.IsAlive)
                {
                    this.mh_DataThreadState = "Running";

                    if (!this.IsConnected)
                    {
                        // While the two-second gap since the last attempt is still open, the pass
                        // only sleeps briefly and loops again.
                        if ((DateTime.Now.Subtract(changeNetworkErrorTime)).TotalSeconds < 2)
                        {
                            Thread.Sleep(10);
                            continue;
                        }
                        else
                        {
                            // Stamped before the attempt, so the spacing also holds when
                            // ValidateRas or the TCP connect is slow or fails.
                            changeNetworkErrorTime = DateTime.Now;
                        }

                        this.mh_IsConnected = false;
                        // APX skips RAS validation and is treated as Success.
                        rasMessage = ValidateRasResultCode.Success;
                        if (this.MillenniumDeviceType == MillenniumDeviceTypes.XTL)
                        {
                            // On Success this has also set HostName to the server address of the
                            // live RAS connection.
                            rasMessage = ValidateRas();
                        }
                        if (rasMessage == ValidateRasResultCode.Success || this.MillenniumDeviceType == MillenniumDeviceTypes.APX)
                        {
                            this.mh_ValidateRasResult = "Success";
                            try
                            {
                                // Closes any socket left over from an earlier session before the
                                // new one opens; CloseDataConnection ignores null.
                                this.CloseDataConnection(dataConnection);
                                // Connects synchronously. An invalid host or port surfaces as
                                // ArgumentException and a refused or unreachable host as
                                // SocketException; both are logged below, and the connection is
                                // retried after the two-second gap.
                                dataConnection = new TcpClient(this.HostName, this.SocketPort);
                                
                                this.IsConnected = true;
                                // A new socket means the device must go through the handshake
                                // again, and bytes left from the old stream must not be read as
                                // the start of a new frame.
                                isChannelActive = false;
                                isKeyRequestSent = false;
                                isUnlocked = false;
                                isInitPacketSent = false;
                                readBuffer.Clear();
                            }
                            catch (ArgumentException errArg)
                            {
                                this.ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Millennium Connection", "Failed to connect to Millennium host " + this.HostName + " on port " + this.SocketPort + "\n" + errArg.Message, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
                                CloseDataConnection(dataConnection);
                                this.IsConnected = false;
                            }
                            catch (SocketException errSocket)
                            {
                                this.ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Millennium Connection", "Failed to connect to Millennium host " + this.HostName + " on port " + this.SocketPort + "\n" + errSocket.Message, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
                                CloseDataConnection(dataConnection);
                                this.IsConnected = false;
                            }
                        }
                        else if (rasMessage == ValidateRasResultCode.Device_Null_Empty)
                        {
                            this.mh_ValidateRasResult = "MillConn - ValRasResult: Device_Null_Empty";
                        }
                        else if (rasMessage == ValidateRasResultCode.Device_DNE)
                        {
                            this.mh_ValidateRasResult = "MillConn - ValRasResult: Device_DNE";
                        }
                        else if (rasMessage == ValidateRasResultCode.ServerIPAddress_Null)
                        {
                            this.mh_ValidateRasResult = "MillConn = ValRasResult: ServerIPAddress_Null";
                        }
                        else if (rasMessage == ValidateRasResultCode.Connection_DNE)
                        {
                            this.mh_ValidateRasResult = "MillConn = ValRasResult: Connection_DNE";
                        }
                        else if (rasMessage == ValidateRasResultCode.Connecting)
                        {
                            this.mh_ValidateRasResult = "MillConn = ValRasResult: Connecting";
                        }
                        else if (rasMessage == ValidateRasResultCode.Waiting)
                        {
                            this.mh_ValidateRasResult = "MillConn = ValRasResult: Waiting";
                        }
                    }

                    if (this.IsConnected)
                    {
                        this.mh_IsConnected = true;

                        // For XTL the socket runs over the RAS link. If that entry no longer
                        // appears among the active RAS connections, IsConnected is cleared and a
                        // later pass goes back through ValidateRas and opens a fresh socket.
                        if (this.MillenniumDeviceType == MillenniumDeviceTypes.XTL)
                        {
                            this.IsConnected = false;
                            RasConnection[] xConns = RasConnectionEnumerator.GetConnections();
                            foreach (RasConnection xc in xConns)
                            {
                                if (GWCommon.StringCompare(xc.EntryName, this.xConn.entry.EntryName))
                                {
                                    this.IsConnected = true;
                                    break;
                                }
                            }
                        }

                        // Outgoing work comes first: one packet per pass, and the continue below
                        // skips receiving until the queue is empty.
                        if (this.PacketsToSend.Count > 0)
                        {
                            MillenniumPacket packet = (MillenniumPacket)this.PacketsToSend.Dequeue();
                            if (packet.PacketType == MillenniumPacket.PacketTypes.IRadioCommandMessage)
                            {
                                IRadioCommandMessage rcMsg = (IRadioCommandMessage)packet;
                                // Each outgoing packet takes the next sequence number. A failed
                                // send clears IsConnected, and the next pass reconnects.
                                byte[] packetBytes = rcMsg.GetBytes(NextSequence());
                                if (!SendBytes(ref dataConnection, packetBytes))
                                {
                                    this.IsConnected = false;
                                    continue;
                                }
                                if (this.OnActivityRxTx != null)
                                {
                                    this.OnActivityRxTx(this, new MillenniumActivityEventArgs(rcMsg));
                                }
                            }
                            else if (packet.PacketType == MillenniumPacket.PacketTypes.ITSBK)
                            {
                                ITSBK tsbkMsg = (ITSBK)packet;
                                byte[] packetBytes = tsbkMsg.GetBytes(NextSequence());
                                if (!SendBytes(ref dataConnection, packetBytes))
                                {
                                    this.IsConnected = false;
                                    continue;
                                }
                                if (this.OnActivityRxTx != null)
                                {
                                    this.OnActivityRxTx(this, new MillenniumActivityEventArgs(tsbkMsg));
                                }
                            }
                            continue;
                        }

                        int dataReceived = 0;
                        try
                        {
                            // Available throws SocketException on a broken socket, which closes it
                            // and forces a reconnect.
                            dataReceived = dataConnection.Available;
                        }
                        catch (SocketException)
                        {
                            this.IsConnected = false;
                            CloseDataConnection(dataConnection);
                            continue;
                        }

                        if (dataReceived > 0)
                        {
                            // Reads exactly the byte count already reported as available, so
                            // Receive does not wait for more.
                            byte[] buffer = new byte[dataReceived];
                            try
                            {
                                dataConnection.Client.Receive(buffer);
                                try
                                {
                                    // The raw bytes are written to the log file before parsing; a
                                    // logging failure is recorded but does not stop the read.
                                    GWCommon.WriteDataToLogFile("GW_RSP25-Mil", buffer
                                        , DateTime.Now.ToOADate().ToString() + "\t"
                                        , 14, GWCommon.LogDataFormats.Ascii);
                                }
                                catch (Exception errne)
                                {
                                    if (ErrorHandler != null)
                                    {
                                        ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Millennium Connection"
                                            , "Error at GW_RSP25.MillenniumConnection.DataThreadExecute.WriteDataToLogFile: "
                                            + errne.Message, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
                                    }
                                }
                            }
                            catch (SocketException)
                            {
                                this.IsConnected = false;
                                CloseDataConnection(dataConnection);
                                continue;
                            }
                            catch (ObjectDisposedException)
                            {
                                this.IsConnected = false;
                                CloseDataConnection(dataConnection);
                                continue;
                            }
                            // Bytes accumulate across passes, so a frame split over several reads
                            // is completed when its remaining bytes arrive.
                            readBuffer.AddRange(buffer);

                            // Until a start-of-message byte has been seen, leading bytes are
                            // dropped one at a time, and the SOM is put back as the first byte.
                            // Frames already in the buffer are parsed only on a later pass that
                            // receives data, because parsing is the else branch of this test.
                            if (!isChannelActive)
                            {
                                while (readBuffer.Count > 0 && !isChannelActive)
                                {
                                    byte testByte = readBuffer[0];
                                    readBuffer.RemoveAt(0);
                                    if (testByte == MillenniumPacket.SOM)
                                    {
                                        isChannelActive = true;
                                        readBuffer.Insert(0, testByte);
                                    }
                                }
                            }
                            else
                            {
                                // readPosWarned ends the outer loop once a frame runs past the end
                                // of the buffer. The partial frame stays in readBuffer and is
                                // parsed again from its first byte when more bytes arrive.
                                bool readPosWarned = false;
                                // At least two buffered bytes are needed before a frame is
                                // attempted.
                                while (readBuffer.Count > 1 && !readPosWarned)
                                {
                                    // A frame is SOM, length, sequence, opcode, length data bytes,
                                    // then checksum. Position walks readBuffer from index 0 and
                                    // each iteration consumes one field. With length 2: SOM at 0,
                                    // length at 1, sequence at 2, opcode at 3, data at 4 and 5,
                                    // checksum at 6; then the first seven bytes are removed.
                                    PppPacketClass packet = new PppPacketClass();
                                    while (!packet.PacketRead && packet.Position < readBuffer.Count)
                                    {
                                        packet.Dle = false;
                                        if (!packet.SomRead)
                                        {
                                            packet.Som = readBuffer[packet.Position];
                                            // A byte that is not SOM where a frame should start
                                            // clears isChannelActive, so the next received chunk
                                            // is resynchronised. Within this pass the following
                                            // byte is tried as the start instead, and the skipped
                                            // bytes are removed together with the next complete
                                            // frame.
                                            if (packet.Som != MillenniumPacket.SOM)
                                            {
                                                isChannelActive = false;
                                            }
                                            else
                                            {
                                                packet.SomRead = true;
                                            }
                                        }
                                        else if (!packet.LengthRead)
                                        {
                                            // A length of 0 gives an empty data array and the data
                                            // branch is skipped, so the byte after the opcode is
                                            // read as the checksum.
                                            packet.Length = readBuffer[packet.Position];
                                            packet.DataBytes = new byte[packet.Length];
                                            packet.LengthRead = true;
                                        }
                                        else if (!packet.SequenceRead)
                                        {
                                            packet.Sequence = readBuffer[packet.Position];
                                            packet.SequenceRead = true;
                                        }
                                        else if (!packet.OpcodeRead)
                                        {
                                            packet.Opcode = readBuffer[packet.Position];
                                            packet.OpcodeRead = true;
                                        }
                                        else if (packet.DataBytesRead != packet.Length)
                                        {
                                            // Copies as many data bytes as are buffered in one go.
                                            // Position is left on the last byte copied, so the
                                            // increment at the end of the iteration lands on the
                                            // checksum.
                                            int endPos = packet.Position;
                                            while (packet.DataBytesRead < packet.Length && endPos < readBuffer.Count)
                                            {
                                                packet.Dle = false;
                                                packet.DataBytes[packet.DataBytesRead] = readBuffer[endPos];
                                                packet.DataBytesRead++;
                                                endPos++;
                                                if (endPos >= readBuffer.Count)
                                                {
                                                    // Set as soon as the copy reaches the buffer end,
                                                    // even when the last data byte has just been read,
                                                    // because the checksum has not arrived yet.
                                                    readPosWarned = true;
                                                }
                                            }
                                            packet.Position = (endPos - 1);
                                        }
                                        else if (!packet.ChecksumRead && packet.Position < readBuffer.Count)
                                        {
                                            packet.Checksum = readBuffer[packet.Position];
                                            packet.ChecksumRead = true;
                                        }


                                        // The frame is complete: it, and any bytes skipped before
                                        // its SOM, are removed from the front of readBuffer before
                                        // it is rebuilt as a typed packet.
                                        if (packet.ChecksumRead)
                                        {
                                            packet.PacketRead = true;
                                            readBuffer.RemoveRange(0, packet.Position + 1);
                                            MillenniumPacket newPacket = new MillenniumPacket();
                                            newPacket.StartOfMessage = packet.Som;
                                            newPacket.Length = packet.Length;
                                            newPacket.Sequence = packet.Sequence;
                                            newPacket.Opcode = packet.Opcode;
                                            newPacket.Data.AddRange(packet.DataBytes);
                                            newPacket.Checksum = packet.Checksum;

                                            // CreatePacket returns a typed subclass for the frame,
                                            // or null when it cannot build one. In the null case
                                            // every field is logged, data bytes as two-digit hex
                                            // (10 becomes "0A "), and the continue ends this frame
                                            // because PacketRead is already set, so the outer loop
                                            // moves on to the next frame.
                                            newPacket = MillenniumPacket.CreatePacket(newPacket);
                                            if (newPacket == null)
                                            {
                                                StringBuilder b = new StringBuilder();
                                                for (int x = 0; x < packet.DataBytes.Length; x++)
                                                {
                                                    b.Append(packet.DataBytes[x].ToString("X2") + " ");
                                                }
                                                StringBuilder mesg = new StringBuilder("CreatePacket Failed");
                                                mesg.Append("\nStartOfMsg: " + packet.Som.ToString());
                                                mesg.Append("\nLength " + packet.Length.ToString());
                                                mesg.Append("\nSequence " + packet.Sequence.ToString());
                                                mesg.Append("\nOpcode " + packet.Opcode.ToString());
                                                mesg.Append("\nData " + b);
                                                mesg.Append("\nChecksum: " + packet.Checksum.ToString());   
                                                this.ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "RSP25Comm->MillenniumConnection", mesg.ToString(), GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
                                                continue;
                                            }

                                            if (this.OnActivityRxTx != null)
                                            {
                                                this.OnActivityRxTx(this, new MillenniumActivityEventArgs(newPacket));
                                            }

                                            // The handshake cases take the device from not
                                            // initialized to receiving, and the data cases forward
                                            // decoded traffic. A failed send inside a case only
                                            // leaves the switch: parsing of the buffer goes on,
                                            // and the cleared IsConnected takes effect on a later
                                            // pass.
                                            switch (newPacket.PacketType)
                                            {
                                                // Each not-initialized report marks the device as
                                                // scanning. The first one of a session sends the key
                                                // request; later ones do nothing until the unlock
                                                // acknowledgment sets isUnlocked, and then exactly
                                                // one channel initialization is sent.
                                                case MillenniumPacket.PacketTypes.ONotInitialized:
                                                    ControlChannelState = ControlChannelStates.Scanning;
                                                    if (!isKeyRequestSent)
                                                    {
                                                        IKeyRequest keyRequest = new IKeyRequest();
                                                        byte[] upBytes = keyRequest.GetBytes(NextSequence());
                                                        if (!SendBytes(ref dataConnection, upBytes))
                                                        {
                                                            this.IsConnected = false;
                                                            CloseDataConnection(dataConnection);
                                                            break;
                                                        }
                                                        isKeyRequestSent = true;
                                                        if (this.OnActivityRxTx != null)
                                                        {
                                                            this.OnActivityRxTx(this, new MillenniumActivityEventArgs(keyRequest));
                                                        }
                                                    }
                                                    else if (isUnlocked && !isInitPacketSent)
                                                    {
                                                        IChannelInitialization ciPacket = this.GetChannelInitializationPacket();
                                                        byte[] ciBytes = ciPacket.GetBytes(this.NextSequence());
                                                        if (!SendBytes(ref dataConnection, ciBytes))
                                                        {
                                                            this.IsConnected = false;
                                                            CloseDataConnection(dataConnection);
                                                            break;
                                                        }
                                                        isInitPacketSent = true;
                                                        if (this.OnActivityRxTx != null)
                                                        {
                                                            this.OnActivityRxTx(this, new MillenniumActivityEventArgs(ciPacket));
                                                        }
                                                    }
                                                    break;
                                                case MillenniumPacket.PacketTypes.OKeyRequestAckMessage:
                                                    // Answers the key acknowledgment with an unlock
                                                    // request built from the encrypted key it carries.
                                                    // isUnlocked is set only when the device
                                                    // acknowledges that request.
                                                    IUnlockRequest unlockRequest = new IUnlockRequest();
                                                    byte[] unBytes = unlockRequest.GetBytes(this.NextSequence(), ((OKeyRequestAckMessage)newPacket).GetEncryptedKey());
                                                    if (!SendBytes(ref dataConnection, unBytes))
                                                    {
                                                        this.IsConnected = false;
                                                        CloseDataConnection(dataConnection);
                                                        break;
                                                    }
                                                    if (this.OnActivityRxTx != null)
                                                    {
                                                        this.OnActivityRxTx(this, new MillenniumActivityEventArgs(unlockRequest));
                                                    }
                                                    break;
                                                case MillenniumPacket.PacketTypes.OUnlockRequestAckMessage:
                                                    // No initialization is sent here; it waits for the
                                                    // next ONotInitialized frame.
                                                    isUnlocked = true;
                                                    break;
                                                case MillenniumPacket.PacketTypes.OAckInitialization:
                                                    // Acknowledged initialization and detected network
                                                    // IDs reset the undetected counter, so the channel
                                                    // gets a fresh window before it is changed.
                                                    TimeoutCheckCount = 0;
                                                    break;
                                                case MillenniumPacket.PacketTypes.ONetworkIDDetected:
                                                    this.ControlChannelState = ControlChannelStates.Rx;
                                                    // Two data bytes form the NAC high byte first, so
                                                    // bytes 2 and 74 give 2 * 256 + 74 = 586.
                                                    this.Nac = newPacket.Data[0] << 8;
                                                    this.Nac |= newPacket.Data[1];
                                                    if (MillenniumDeviceType == MillenniumDeviceTypes.APX)
                                                    {
                                                        this.Nac = DEFAULT_NAC_DECIMAL;
                                                    }
                                                    TimeoutCheckCount = 0;
                                                    break;
                                                case MillenniumPacket.PacketTypes.ONetworkIDUndetected:
                                                    // The counter starts at 0 and goes up on the first
                                                    // eleven undetected reports. The twelfth in a row
                                                    // finds it at 11, resets it and re-initializes the
                                                    // device.
                                                    if (TimeoutCheckCount > 10)
                                                    {
                                                        TimeoutCheckCount = 0;
                                                        this.ControlChannelState = ControlChannelStates.Scanning;
                                                        // Re-initialization advances CurrentControlChannel,
                                                        // so repeated timeouts step through channels 1, 2,
                                                        // 3, 4 and back to 1.
                                                        IChannelInitialization ci3 = this.GetChannelInitializationPacket();
                                                        byte[] upBytes3 = ci3.GetBytes(this.NextSequence());
                                                        if (!SendBytes(ref dataConnection, upBytes3))
                                                        {
                                                            this.IsConnected = false;
                                                            CloseDataConnection(dataConnection);
                                                            break;
                                                        }
                                                        isInitPacketSent = true;
                                                        if (this.OnActivityRxTx != null)
                                                        {
                                                            this.OnActivityRxTx(this, new MillenniumActivityEventArgs(ci3));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        TimeoutCheckCount++;
                                                    }
                                                    break;
                                                case MillenniumPacket.PacketTypes.OErrorMessage:
                                                    break;
                                                // TSBK and packet-data frames reset the undetected
                                                // counter and become RSP25Packet objects. The types
                                                // after OPacketDataBlock go to their ProcessPacket
                                                // overloads without touching the counter.
                                                case MillenniumPacket.PacketTypes.OTSBK:
                                                    OTSBK tsbk = newPacket as OTSBK;
                                                    TimeoutCheckCount = 0;
                                                    this.ProcessPacket(tsbk);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OPacketDataHeader:
                                                    OPacketDataHeader pdHeader = newPacket as OPacketDataHeader;
                                                    TimeoutCheckCount = 0;
                                                    this.ProcessPacket(pdHeader);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OPacketDataBlock:
                                                    OPacketDataBlock pdBlock = newPacket as OPacketDataBlock;
                                                    TimeoutCheckCount = 0;
                                                    this.ProcessPacket(pdBlock);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OLC:
                                                    OLC lc = newPacket as OLC;
                                                    this.ProcessPacket(lc);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OLCFailedDecode:
                                                    OLCFailedDecode lcf = newPacket as OLCFailedDecode;
                                                    this.ProcessPacket(lcf);
                                                    break;
                                                case MillenniumPacket.PacketTypes.ONormalEntryVoiceDetected:
                                                    ONormalEntryVoiceDetected ned = newPacket as ONormalEntryVoiceDetected;
                                                    this.ProcessPacket(ned);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OLateEntryVoiceDetected:
                                                    OLateEntryVoiceDetected led = newPacket as OLateEntryVoiceDetected;
                                                    this.ProcessPacket(led);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OLateEntryESYNCDetected:
                                                    OLateEntryESYNCDetected lpd = newPacket as OLateEntryESYNCDetected;
                                                    this.ProcessPacket(lpd);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OLSD:
                                                    OLSD lsd = newPacket as OLSD;
                                                    this.ProcessPacket(lsd);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OLSDFailedDecode:
                                                    OLSDFailedDecode lsf = newPacket as OLSDFailedDecode;
                                                    this.ProcessPacket(lsf);
                                                    break;
                                                case MillenniumPacket.PacketTypes.ORadioStatus:
                                                    ORadioStatus rs = newPacket as ORadioStatus;
                                                    this.ProcessPacket(rs);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OVoiceUndetected:
                                                    OVoiceUndetected vd = newPacket as OVoiceUndetected;
                                                    this.ProcessPacket(vd);
                                                    break;
                                                case MillenniumPacket.PacketTypes.ODataReceivedAckMessage:
                                                    ODataReceivedAckMessage dra = newPacket as ODataReceivedAckMessage;
                                                    this.ProcessPacket(dra);
                                                    break;
                                                case MillenniumPacket.PacketTypes.ORadioCommandAckMessage:
                                                    ORadioCommandAckMessage rca = newPacket as ORadioCommandAckMessage;
                                                    this.ProcessPacket(rca);
                                                    break;
                                                case MillenniumPacket.PacketTypes.OModemCommandAckMessage:
                                                    OModemCommandAckMessage mca = newPacket as OModemCommandAckMessage;
                                                    this.ProcessPacket(mca);
                                                    break;
                                                default:
                                                    // Any type without a case is logged with its type
                                                    // name, and parsing continues with the next frame.
                                                    string mesg = "Unhandled Millennium Packet Type" + "\nPacket Type: " + newPacket.PacketType.ToString();
                                                    if (this.ErrorHandler != null)
                                                    {
                                                        this.ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Millennium Connection", mesg, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
                                                    }
                                                    break;
                                            }
                                        }

                                        // Moves on to the next byte. If the buffer runs out before
                                        // the frame is complete, readPosWarned ends the outer loop
                                        // and the partial frame waits in readBuffer.
                                        packet.Position++;
                                        if (!packet.PacketRead && packet.Position >= readBuffer.Count)
                                        {
                                            readPosWarned = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A socket that polls readable but has no bytes available has been
                            // closed by the peer, so the connection is dropped and rebuilt;
                            // otherwise the loop idles for 10 ms.
                            if (dataConnection.Client.Poll(1000, SelectMode.SelectRead) && (dataConnection.Available == 0))
                            {
                                this.IsConnected = false;
                                CloseDataConnection(dataConnection);
                                continue;
                            }
                            else
                            {
                                Thread.Sleep(10);
                            }
                        }
                    }
                    else
                    {
                        // Reached when this pass's reconnection attempt failed; the short sleep
                        // keeps the loop from spinning.
                        Thread.Sleep(10);
                    }
                }
            }
            catch (Exception e)
            {
                // Builds a monitoring message from the exception text, its stack trace and every
                // entry in its Data dictionary before logging it. The thread then leaves the loop
                // for good.
                this.mh_ErrorMessage = "Message: " + e.Message + ErrorHandler.GetStackTraceMessage(e);
                ArrayList keys = new ArrayList(e.Data.Keys);
                for (int x = 0; x < keys.Count; x++)
                {
                    this.mh_ErrorMessage += "\n" + keys[x] + ": " + e.Data[keys[x]];
                }
                this.ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "RSP25Comm", e, string.Empty, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
            }
            // Runs after the loop exits or after the catch block has logged, so the socket is
            // closed before the state reads Stopped.
            CloseDataConnection(dataConnection);
            this.mh_DataThreadState = "Stopped";
        }

        /// <summary>
        /// Tolerates null and a client whose socket is already gone. It shuts the socket down only
        /// if it is still connected, then closes the socket and the client, so it can be called on
        /// the same client more than once.
        /// </summary>
        private void CloseDataConnection(TcpClient dataConnection)
        {
            if (dataConnection != null)
            {
                if (dataConnection.Client != null)
                {
                    if (dataConnection.Client.Connected)
                    {
                        dataConnection.Client.Shutdown(SocketShutdown.Both);
                    }
                    dataConnection.Client.Close();
                }
                dataConnection.Close();
                dataConnection = null;
            }
        }

        /// <summary>
        /// Runs the XTL path step by step: find the named device, keep a valid phonebook entry or
        /// create one, attach to or dial the RAS connection, then read the server address into
        /// HostName. Each early return names the first step that is not ready. It may block for
        /// seconds because of the one-second sleeps after deleting, disposing and dialing.
        /// </summary>
        private ValidateRasResultCode ValidateRas()
        {
            if (this.xConn == null)
            {
                this.xConn = new XTLConnection();
            }

            // An empty device name tears down any device, entry and connection held so far, with a
            // pause after each removal, reports the device as lost, and stops here.
            if (string.IsNullOrEmpty(this.XTLDeviceName))
            {
                if (this.xConn.device != null)
                {
                    this.xConn.device = null;
                }

                if (this.xConn.entry != null)
                {
                    RasEntry.DeleteEntry(this.xConn.entry.EntryName);
                    Thread.Sleep(1000);
                    this.xConn.entry = null;
                }

                if (this.xConn.rConn != null)
                {
                    this.xConn.rConn.Dispose();
                    Thread.Sleep(1000);
                    this.xConn.rConn = null;
                }

                if (this.devicelost != null)
                {
                    devicelost(this, new EventArgs());
                }
                return ValidateRasResultCode.Device_Null_Empty;
            }

            bool isEstablished = false;

            //Get the RAS device
            DeviceInfo[] devices = DeviceInfo.GetDevices();
            // Looks for the RAS device whose name matches XTLDeviceName under
            // GWCommon.StringCompare; the first match is kept.
            foreach (DeviceInfo d in devices)
            {
                if (GWCommon.StringCompare(d.DeviceName, this.XTLDeviceName))
                {
                    isEstablished = true;
                    this.xConn.device = d;
                    
                    break;
                }
            }
            // A missing device is reported as lost, and any connection object is hung up and
            // disposed, so a new one is built once the device returns.
            if (!isEstablished)
            {
                if (this.devicelost != null)
                {
                    devicelost(this, new EventArgs());
                }

                if (this.xConn.rConn != null)
                {
                    this.xConn.rConn.HangUp();
                    this.xConn.rConn.Dispose();
                    this.xConn.rConn = null;
                }
                return ValidateRasResultCode.Device_DNE;
            }

            isEstablished = false;
            
            //Check if an Entry with DevicaName exists
            //On mobile - Some devices are deleted when disconnected.
            //Other rasEntries were experienced with Ras = modem in DeviceType field.
            RasEntry[] entries = RasEntry.GetEntrys();
            // Scans the phonebook. The entry named after the device is kept only if
            // ValidateRasEntry accepts it; otherwise its call is hung up and the entry deleted so
            // that a correct one is created below.
            foreach (RasEntry entry in entries)
            {
                if (entry == null)
                {
                    continue;
                }
                else if (GWCommon.StringCompare(entry.EntryName, this.xConn.device.DeviceName))
                {
                    if (this.ValidateRasEntry(entry))
                    {
                        isEstablished = true;
                        this.xConn.entry = entry;
                    }
                    else
                    {
                        if (this.xConn != null && this.xConn.rConn != null)
                        {
                            this.xConn.rConn.HangUp();
                        }
                        RasEntry.DeleteEntry(entry.EntryName);
                    }
                    continue;
                }
                else if (entry.EntryName.Contains("Motorola XTL Series Mobile Radio")
                    && !GWCommon.StringCompare(entry.DeviceName, entry.EntryName))
                {
                    RasConnection[] conns = RasConnectionEnumerator.GetConnections();
                    foreach (RasConnection con in conns)
                    {
                        if (GWCommon.StringCompare(con.EntryName, entry.EntryName))
                        {
                            con.HangUp();
                            con.Dispose();
                            Thread.Sleep(1000);
                            break;
                        }
                    }

                    RasEntry.DeleteEntry(entry.EntryName);
                }
            }
            // With no valid entry, GetRasEntry creates one, and any pending dial state is dropped
            // so that the new entry is dialed.
            if (!isEstablished)
            {
                this.xConn.entry = this.GetRasEntry();
                isXTLConnecting = false;
            }

            isEstablished = false;
            // If the entry already has an active RAS connection, it is adopted once, and the
            // Connected, Disconnected and Error handlers are attached to keep isXTLConnecting
            // current.
            RasConnection[] rasConns = RasConnectionEnumerator.GetConnections();
            foreach (RasConnection conn in rasConns)
            {
                if (GWCommon.StringCompare(conn.EntryName, this.xConn.entry.EntryName))
                {
                    isEstablished = true;
                    if (this.xConn.rConn == null)
                    {
                        this.xConn.rConn = conn;
                        this.xConn.rConn.Connected += new EventHandler(rasConn_Connected);
                        this.xConn.rConn.Disconnected += new EventHandler(rasConn_Disconnected);
                        this.xConn.rConn.Error += new RasErrorEventHandler(rasConn_Error);
                    }
                    break;
                }
            }

            if (!isEstablished)
            {
                if (this.xConn.rConn == null)
                {
                    // The first time, a connection object with number "1" is only prepared and its
                    // handlers attached. It is dialed on a later pass that still finds no active
                    // connection.
                    this.xConn.rConn = new RasConnection("1", null, null, null);
                    this.xConn.rConn.EntryName = this.xConn.entry.EntryName;
                    this.xConn.rConn.CallbackNumber = null;
                    this.xConn.rConn.Phonebook = null;
                    this.xConn.rConn.Connected += new EventHandler(rasConn_Connected);
                    this.xConn.rConn.Disconnected += new EventHandler(rasConn_Disconnected);
                    this.xConn.rConn.Error += new RasErrorEventHandler(rasConn_Error);
                }
                else
                {
                    if (this.xConn.rConn.EntryName != this.xConn.entry.EntryName)
                    {
                        this.xConn.rConn.EntryName = this.xConn.entry.EntryName;
                    }

                    // Dials only when no dial is pending. While one is pending, each pass adds to
                    // connectionTimeout; the third such pass hangs up and clears the flag, so the
                    // following pass dials again.
                    if (!isXTLConnecting)
                    {
                        this.isXTLConnecting = true;
                        this.xConn.rConn.HangUp();
                        this.xConn.rConn.Dial();
                        Thread.Sleep(1000);
                        this.xConn.dialed = true;
                    }
                    else
                    {
                        this.xConn.connectionTimeout++;
                        if (this.xConn.connectionTimeout > 2)
                        {
                            this.isXTLConnecting = false;
                            this.xConn.rConn.HangUp();
                            this.xConn.connectionTimeout = 0;
                        }
                    }
                }
            }

            isEstablished = false;
            // Takes the server address of the active connection for the entry as HostName; a null
            // address empties HostName and the attempt fails until the link reports one.
            rasConns = RasConnectionEnumerator.GetConnections();
            foreach (RasConnection conn in rasConns)
            {
                if (GWCommon.StringCompare(conn.EntryName, this.xConn.rConn.EntryName))
                {
                    isEstablished = true;
                    this.isXTLConnecting = true;
                    IPAddress ip = conn.ServerIpAddress;
                    if (ip == null)
                    {
                        this.HostName = string.Empty;
                        return ValidateRasResultCode.ServerIPAddress_Null;
                    }
                    else
                    {
                        this.HostName = ip.ToString();
                    }
                }
            }
            if (!isEstablished)
            {
                return ValidateRasResultCode.Connection_DNE;
            }
            return ValidateRasResultCode.Success;
        }

        /// <summary>
        /// Checks an entry against the settings GetRasEntry writes, in order: names, phone number
        /// "1", device type "modem", IPv4 or IPv6, country code and ID 1, phone entry type, and
        /// option flags. The first failing check queues an error message and returns false; a null
        /// entry fails at once.
        /// </summary>
        private bool ValidateRasEntry(RasEntry re)
        {
            if (re == null)
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-RasEntry is Null", MessagePacketType.Error));
                return false;
            }
            else if (!GWCommon.StringCompare(re.DeviceName, this.xConn.device.DeviceName))
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-" + this.XTLDeviceName
                    + " Device Names Differ: Entry=" + re.DeviceName + ", XTLConnection=" + this.xConn.device.DeviceName,
                    MessagePacketType.Error));
                return false;
            }
            else if (!GWCommon.StringCompare(re.EntryName, this.xConn.device.DeviceName))
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-" + this.XTLDeviceName
                    + " RasEntry.EntryName Differs from XTLConnection.DevciceName: RasEntry="
                    + re.DeviceName + ", XTLConnection=" + this.xConn.device.DeviceName, 
                    MessagePacketType.Error));
                return false;
            }
            else if (!GWCommon.StringCompare(re.LocalPhoneNumber, "1"))
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-" + this.XTLDeviceName
                    + " RasEntry.LocalPhoneNumber = " + re.LocalPhoneNumber + " when 1 was expected.",
                    MessagePacketType.Error));
                return false;
            }
            else if (!GWCommon.StringCompare(re.DeviceType, "modem"))
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-" + this.XTLDeviceName
                    + " RasEntry.DeviceType = " + re.DeviceType + " when modem was expected.",
                    MessagePacketType.Error));
                return false;
            }
            // Each protocol counts only if its whole flag value is present in NetProtocols; one
            // protocol is enough.
            bool IpV4 = (re.NetProtocols & (int)RasEntry.RasNetProtocols.IpV4) == (int)RasEntry.RasNetProtocols.IpV4;
            bool IpV6 = (re.NetProtocols & (int)RasEntry.RasNetProtocols.IpV6) == (int)RasEntry.RasNetProtocols.IpV6;
            if (!IpV4 && !IpV6)
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-" + this.XTLDeviceName
                    + " expected RasEntry.NetProtocols to provide IPv4 and/or IPv6.",
                    MessagePacketType.Error));
                return false;
            }
            else if (re.CountryCode != 1)
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-" + this.XTLDeviceName
                    + " RasEntry.CountryCode = " + re.CountryCode + " when 1 was expected",
                    MessagePacketType.Error));
                return false;
            }
            else if (re.CountryID != 1)
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-" + this.XTLDeviceName
                    + " RasEntry.CountryID = " + re.CountryID + " when 1 was expected",
                    MessagePacketType.Error));
                return false;
            }
            else if (re.Type != EntryTypes.RASET_Phone)
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-" + this.XTLDeviceName
                    + " RasEntry.Type = " + re.Type.ToString() + " when " + EntryTypes.RASET_Phone.ToString() + " was expected",
                    MessagePacketType.Error));
                return false;
            }

            // Two option sets are accepted, and Options must equal one of them exactly. The second
            // set adds RequireDataEncryption and ModemLights to the first, so an extra or missing
            // flag fails the check.
            UInt32 win7Opts = Convert.ToUInt32(EntryOptions.RASEO_RemoteDefaultGateway
                | EntryOptions.RASEO_SpecificIpAddr | EntryOptions.RASEO_DisableLcpExtensions
                | EntryOptions.RASEO_TerminalBeforeDial | EntryOptions.RASEO_TerminalAfterDial | EntryOptions.RASEO_RequireMsEncryptedPw);
            UInt32 winXPOpts = Convert.ToUInt32(EntryOptions.RASEO_RemoteDefaultGateway
                | EntryOptions.RASEO_SpecificIpAddr | EntryOptions.RASEO_DisableLcpExtensions
                | EntryOptions.RASEO_TerminalBeforeDial | EntryOptions.RASEO_TerminalAfterDial | EntryOptions.RASEO_RequireMsEncryptedPw
                | EntryOptions.RASEO_RequireDataEncryption | EntryOptions.RASEO_ModemLights);

            if (re.Options != win7Opts && re.Options != winXPOpts)
            {
                this.MessageQ.Enqueue(FitHelper.CreateMessagePacket("ValidateRasEntry: Failed-" + this.XTLDeviceName
                    + " RasEntry.Options = " + GWCommon.IntToHex(Convert.ToInt32(re.Options)).ToString()
                    + " when " + GWCommon.IntToHex(Convert.ToInt32(win7Opts)).ToString() + " or "
                    + GWCommon.IntToHex(Convert.ToInt32(winXPOpts)).ToString() + " was expected",
                    MessagePacketType.Error));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates and saves a phonebook entry named after the device with the settings
        /// ValidateRasEntry expects, using the larger option set, so the entry passes validation on
        /// later passes.
        /// </summary>
        private RasEntry GetRasEntry()
        {
            RasEntry re = new RasEntry(this.xConn.device.DeviceName, "1", "modem", this.xConn.device.DeviceName);
            re.NetProtocols = System.Convert.ToInt32(RasEntry.RasNetProtocols.IpV4 | RasEntry.RasNetProtocols.IpV6);
            re.CountryCode = 1;
            re.CountryID = 1;
            re.Type = EntryTypes.RASET_Phone;
            re.Options = Convert.ToUInt32(EntryOptions.RASEO_RemoteDefaultGateway
                | EntryOptions.RASEO_SpecificIpAddr | EntryOptions.RASEO_DisableLcpExtensions
                | EntryOptions.RASEO_TerminalBeforeDial | EntryOptions.RASEO_TerminalAfterDial | EntryOptions.RASEO_RequireMsEncryptedPw
                | EntryOptions.RASEO_RequireDataEncryption | EntryOptions.RASEO_ModemLights);
            RasEntry.SetEntry(re);
            return re;
        }

        /// <summary>
        /// Advances before returning, so after 0 the first number is 1. The value wraps after 255:
        /// 255 becomes 256, which is reset to 0.
        /// </summary>
        private ushort NextSequence()
        {
            this.Sequence++;
            if (this.Sequence > byte.MaxValue)
            {
                this.Sequence = 0;
            }
            return this.Sequence;
        }

        /// <summary>
        /// A null client returns false without logging. A SocketException closes the socket, logs
        /// the host and port, and returns false; every caller then clears IsConnected.
        /// </summary>
        private bool SendBytes(ref TcpClient DataConnection, byte[] packetBytes)
        {
            if (DataConnection == null)
            {
                return false;
            }

            try
            {
                DataConnection.Client.Send(packetBytes);
            }
            catch (SocketException)
            {
                CloseDataConnection(DataConnection);
                if (this.ErrorHandler != null)
                {
                    this.ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Millennium Connection", "Failed to send packet to Millennium host " + HostName + " on port " + SocketPort, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a channel initialization from the configured radio settings for the next control
        /// channel in rotation. Each call advances the rotation, including the first packet of a
        /// session and every network-ID timeout.
        /// </summary>
        private IChannelInitialization GetChannelInitializationPacket()
        {
            IChannelInitialization ci = new IChannelInitialization();
            ci.RxRangeSystemDeviation = this.SystemDeviationRx;
            ci.TxRangeSystemDeviation = this.SystemDeviationTx ;
            ci.RxRangeFrequency = this.RangeFrequencyRx;
            ci.TxRangeFrequency = this.RangeFrequencyTx;
            ci.RxChannelBandwidth = this.ChannelBandwidthRx;
            ci.TxChannelBandwidth = this.ChannelBandwidthTx;
            ci.RxRangeIncementStepSize = this.IncrementStepSizeRx;
            ci.TxRangeIncementStepSize = this.IncrementStepSizeTx;
            // Rotation wraps from 4 back to 1; starting from the reset value 0, the first call
            // gives 1.
            this.CurrentControlChannel++;
            if (CurrentControlChannel == 5)
            {
                this.CurrentControlChannel = 1;
            }
            // The base is the lower edge of the selected band in hertz and the divisor is the step
            // in hertz. A band or step outside the listed cases gives 0, and a divisor of 0 makes
            // the integer division below throw DivideByZeroException.
            int BaseChannelRx = GetBaseChannel(true);
            int BaseChannelTx = GetBaseChannel(false);
            int StepDivisorRx = GetStepDivisor(true);
            int StepDivisorTx = GetStepDivisor(false);
            switch (CurrentControlChannel)
            {
                case 1:
                    ci.ChannelIncrementRx = Convert.ToInt32((this.ControlChannel1Rx - BaseChannelRx));
                    ci.ChannelIncrementTx = Convert.ToInt32((this.ControlChannel1Tx - BaseChannelTx));
                    break;
                case 2:
                    ci.ChannelIncrementRx = Convert.ToInt32((this.ControlChannel2Rx - BaseChannelRx));
                    ci.ChannelIncrementTx = Convert.ToInt32((this.ControlChannel2Tx - BaseChannelTx));
                    break;
                case 3:
                    ci.ChannelIncrementRx = Convert.ToInt32((this.ControlChannel3Rx - BaseChannelRx));
                    ci.ChannelIncrementTx = Convert.ToInt32((this.ControlChannel3Tx - BaseChannelTx));
                    break;
                case 4:
                    ci.ChannelIncrementRx = Convert.ToInt32((this.ControlChannel4Rx - BaseChannelRx));
                    ci.ChannelIncrementTx = Convert.ToInt32((this.ControlChannel4Tx - BaseChannelTx));
                    break;
                default:
                    break;
            }
            // Integer division gives a step count. With base 375000000, control channel 451012500
            // and 6250 Hz steps: (451012500 - 375000000) / 6250 = 76012500 / 6250 = 12162.
            ci.ChannelIncrementRx = ci.ChannelIncrementRx / StepDivisorRx;
            ci.ChannelIncrementTx = ci.ChannelIncrementTx / StepDivisorTx;
            // Echoes the NAC last detected, or the APX default, back to the device.
            ci.TxNac = this.Nac;
            ci.IfFilterSetting = this.IfFilter;
            ci.ModulationType = this.Modulation;
            return ci;
        }
        
        private void ProcessPacket( OModemCommandAckMessage packet)
        {
        }
        private void ProcessPacket( ORadioCommandAckMessage packet)
        {
        }
        private void ProcessPacket( ODataReceivedAckMessage packet)
        {
        }
        private void ProcessPacket( OVoiceUndetected packet)
        {
        }
        private void ProcessPacket( ORadioStatus packet)
        {
        }
        private void ProcessPacket( OLSDFailedDecode packet)
        {
        }
        private void ProcessPacket( OLSD packet)
        {
        }
        private void ProcessPacket( OLateEntryESYNCDetected packet)
        {
        }
        private void ProcessPacket( OLateEntryVoiceDetected packet)
        {
        }
        private void ProcessPacket( ONormalEntryVoiceDetected packet)
        {
        }
        private void ProcessPacket( OLCFailedDecode packet)
        {
        }
        private void ProcessPacket( OLC packet)
        {
        }
        /// <summary>
        /// Packet-data blocks are forwarded as multiple-block RSP25 packets carrying the current
        /// NAC and the frame's timestamp.
        /// </summary>
        private void ProcessPacket( OPacketDataBlock packet)
        {
            RSP25Packet rspPacket = new RSP25Packet(DataUnitType.Multiple_Block_Packet, packet.PacketDataBlock);
            rspPacket.NetworkID.NAC = this.Nac;
            rspPacket.Timestamp = packet.Timestamp;
            this.RSP25PacketQ.Enqueue(rspPacket);
        }
        /// <summary>
        /// The header of a packet-data transfer is also forwarded as a multiple-block RSP25 packet,
        /// so consumers see header and blocks in arrival order on the same queue.
        /// </summary>
        private void ProcessPacket(OPacketDataHeader packet)
        {
            RSP25Packet rspPacket = new RSP25Packet(DataUnitType.Multiple_Block_Packet, packet.Header);
            rspPacket.NetworkID.NAC = this.Nac;
            rspPacket.Timestamp = packet.Timestamp;
            this.RSP25PacketQ.Enqueue(rspPacket);
        }
        /// <summary>
        /// A TSBK is forwarded twice: as a single-block RSP25Packet on the RSP25 queue, and as a
        /// raw byte copy on RawDataQueue.
        /// </summary>
        private void ProcessPacket(OTSBK packet)
        {
            RSP25Packet rspPacket = new RSP25Packet(DataUnitType.Single_Block_Packet, packet.TSBK);
            rspPacket.NetworkID.NAC = this.Nac;
            rspPacket.Timestamp = packet.Timestamp;
            this.RSP25PacketQ.Enqueue(rspPacket);

            // Copies rdaBytes byte by byte into the DataPacketObject buffer and records its length
            // and the packet's timestamp.
            byte[] buffer = rspPacket.rdaBytes();
            DataPacketObject packetOb = new DataPacketObject();
            for (int x = 0; x < buffer.Length; x++)
            {
                packetOb.buffer[x] = buffer[x];
            }
            packetOb.Count = buffer.Length;
            packetOb.receivedDT = rspPacket.Timestamp;
            this.RawDataQueue.Enqueue(packetOb);
        }

        /// <summary>
        /// A completed or lost dial ends the pending state, so ValidateRas may dial again.
        /// </summary>
        void rasConn_Disconnected(object sender, EventArgs e)
        {
            isXTLConnecting = false;
        }
        void rasConn_Connected(object sender, EventArgs e)
        {
            isXTLConnecting = false;
        }
        /// <summary>
        /// Error code 756 keeps isXTLConnecting set, so ValidateRas counts timeout passes instead
        /// of redialing; 668 clears it, so the next pass dials. Other codes leave the flag
        /// unchanged.
        /// </summary>
        void rasConn_Error(object sender, RasErrorEventArgs e)
        {
            if (e.ErrorCode == (uint)756)
            {
                isXTLConnecting = true;
            }
            else if (e.ErrorCode == (uint)668)
            {
                isXTLConnecting = false;
            }
        }

        /// <summary>
        /// Maps the configured step size to hertz: 2.5, 3.125, 5.0 or 6.25 kHz become 2500, 3125,
        /// 5000 or 6250, and anything else becomes 0.
        /// </summary>
        private int GetStepDivisor(bool isRx)
        {
            int divisor = 0;
            IChannelInitialization.RangeIncrementStepSizes StepSize;
            if (isRx)
            {
                StepSize = this.IncrementStepSizeRx;
            }
            else
            {
                StepSize = this.IncrementStepSizeTx;
            }

            switch (StepSize)
            {
                case IChannelInitialization.RangeIncrementStepSizes.ri2_5Khz:
                    divisor = 2500;
                    break;
                case IChannelInitialization.RangeIncrementStepSizes.ri3_125Khz:
                    divisor = 3125;
                    break;
                case IChannelInitialization.RangeIncrementStepSizes.ri5_0Khz:
                    divisor = 5000;
                    break;
                case IChannelInitialization.RangeIncrementStepSizes.ri6_25Khz:
                    divisor = 6250;
                    break;
                default:
                    break;
            }
            return divisor;
        }

        /// <summary>
        /// Maps the configured band to the hertz value of its lower edge, for example rf375To525 to
        /// 375000000; an unlisted band gives 0, so the increment is then the full frequency.
        /// </summary>
        private int GetBaseChannel(bool isRx)
        {
            int baseChannel = 0;
            IChannelInitialization.RangeFrequencies Frequency;
            if(isRx)
            {
                Frequency = this.RangeFrequencyRx;
            }
            else
            {
                Frequency = this.RangeFrequencyTx;
            }

            switch (Frequency)
            {
                case IChannelInitialization.RangeFrequencies.rf103To230:
                    baseChannel = 103000000;
                    break;
                case IChannelInitialization.RangeFrequencies.rf20To55_0025:
                    baseChannel = 20000000;
                    break;
                case IChannelInitialization.RangeFrequencies.rf375To525:
                    baseChannel = 375000000;
                    break;
                case IChannelInitialization.RangeFrequencies.rf63To93:
                    baseChannel = 63000000;
                    break;
                case IChannelInitialization.RangeFrequencies.rf740To870:
                    baseChannel = 740000000;
                    break;
                case IChannelInitialization.RangeFrequencies.rf801To963_835:
                    baseChannel = 801000000;
                    break;
                default:
                    break;

            }
            return baseChannel;
        }

        /// <summary>
        /// Disposes the error handler first and then stops the thread and hangs up the RAS call
        /// through Stop.
        /// </summary>
        public void Dispose()
        {
            if (this.ErrorHandler != null)
            {
                this.ErrorHandler.Dispose();
            }
            this.Stop();
        }
    }
}
