/*
 * Keeps the link-establishment session with one remote peer in a repeater IP network, and builds
 * and queues the packets sent to it. A single SyncTimer calls timer_Elapsed. In Registration state
 * each tick sends a registration request. In Established state each tick counts keep-alives that
 * went unanswered, services the RDAC slave device and wireline registration, and sends a
 * keep-alive. The LEState setter ties it together: each transition raises
 * PeerConnectionStatusChanged, retunes or starts the timer, builds or stops the RDAC XNLDevice,
 * and on Deregistered stops the peer. Every outgoing packet goes through Send onto the shared
 * PeerOut queue addressed to ipEndPoint, and GenesisPeer supplies the local IDs, mode, services
 * and versions written into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Timers;
using System.Reflection;
using GenWatchHelper;
using Genesis.Collections;
using Genesis.Components;
using Genesis;
using static GenWatchPacketClasses.SysLogPacket;

namespace GW_Trbo
{
    /// <summary>
    /// Thread use is not synchronised here: the timer callback and outside callers read and write
    /// LEState, the counters and ipEndPoint without locks.
    /// </summary>
    public class Peer : BasePeer
    {
        /// <summary>
        /// Registration retry period in seconds. SendRegistrationRequest turns it into a 15000 ms
        /// timer interval.
        /// </summary>
        public const int REGISTRATION_ATTEMPT_INTERVAL = 15;
        /// <summary>
        /// Keep-alive period in seconds while Established. The constructor overwrites it with its
        /// firewalltimer argument and divides 40 or 60 by it, so a value of 0 makes the constructor
        /// throw DivideByZeroException.
        /// </summary>
        private int FirewallOpenTimerInterval = 6; //6 seconds
        /// <summary>
        /// Minimum number of seconds between wireline registration requests. It is compared with
        /// the time elapsed since lastWirelineRegistrationSent.
        /// </summary>
        public const int WIRELINE_REGISTRATION_ATTEMPT_INTERVAL = 30;

        public const int VOTING_MAP_REFRESH_INTERVAL_IN_HOURS = 1;
        public const int MINIMUM_SECONDS_BETWEEN_VOTING_MAP_REQUESTS = 5;


        /// <summary>
        /// Registration, Established and Deregistered take the implicit values 0, 1 and 2. Because
        /// Registration is 0, an unassigned lestate already reads as Registration, so the first
        /// Start raises no transition event.
        /// </summary>
        public enum LEStates
        {
            Registration,
            Established,
            Deregistered,
            // None and Disconnect are read by PeerManager/SortedPeerList but set nowhere; their values are not known from the code.
            None = 0x100,
            Disconnect = 0x101
        }
        /// <summary>
        /// Outbound queue handed in by reference from the constructor's caller. Every Send enqueues
        /// here, and the RDAC slave device is given the same queue.
        /// </summary>
        private ThreadQueue PeerOut;
        /// <summary>
        /// Holds two entries, one per timeslot. The constructor creates both as Idle and
        /// ChannelAvailable for the peer's ID.
        /// </summary>
        public List<Channel> Channels;

        /// <summary>
        /// The only timer for this peer. Its interval switches between 15000 ms while registering
        /// and FirewallOpenTimerInterval * 1000 ms while established.
        /// </summary>
        private SyncTimer timer;

        #region Wireline-related members

        /// <summary>
        /// Incremented before each wireline registration request, so the first request carries 1.
        /// </summary>
        uint wirelinePduNumber = 0;
        public uint WirelineCallId;
        public bool WirelineRegistrationHasFailed;
        /// <summary>
        /// Both arrays have four entries, so a status and its update time can be read at the same
        /// index.
        /// </summary>
        public WL_CHNL_STATUS.ChannelStatuses[] WirelineChannelStatuses = new WL_CHNL_STATUS.ChannelStatuses[4];
        public DateTime[] WirelineChannelStatusLastUpdatedUtc = new DateTime[4];
        /// <summary>
        /// Starts at DateTime.MinValue. The first elapsed-time check therefore yields a very large
        /// number of seconds, and the first wireline registration goes out on the first eligible
        /// tick.
        /// </summary>
        DateTime lastWirelineRegistrationSent;

        #endregion

        /// <summary>
        /// Handed to the RDAC XNLDevice when the setter builds one.
        /// </summary>
        XNLKey Key;

        /// <summary>
        /// Writing this field directly skips every side effect in the LEState setter. Go through
        /// the property whenever events, timer changes or RDAC handling should happen.
        /// </summary>
        private LEStates lestate;

        /// <summary>
        /// Assigning a value runs the setter's switch even when the state does not change.
        /// Re-assigning Established still resets KeepAliveCounter and checks the RDAC device, but
        /// raises no PeerAdded event.
        /// </summary>
        public LEStates LEState
        {
            get
            {
                return lestate;
            }
            set
            {
                // The old state is captured before the overwrite so each case can react only to
                // particular transitions, such as Established -> Registration.
                LEStates prevState = lestate;
                lestate = value;

                switch (lestate)
                {
                    case (LEStates.Established):
                        if (prevState == LEStates.Registration || prevState == LEStates.Deregistered)
                        {
                            //Only send the LE Status "Registered" for LE State transitions of Registration -> Established and Deregistered -> Established
                            //Experimentation shows that additional LE Registration Requests will cause established peer to revert to Registration state
                            //This addtional check works identically to prior behavior but prevents "closing-opening" of GCAP of GCP connections with repeaters

                            PeerListChangedEventArgs e = new PeerListChangedEventArgs(PeerListChangedEventArgs.ChangeTypes.PeerAdded, this, ModeAndServices);

                            // Raises PeerAdded carrying the peer's current ModeAndServices.
                            // Handlers run synchronously on the thread that set the state.
                            if (PeerConnectionStatusChanged != null)
                                    PeerConnectionStatusChanged(this, e);

                            // Switches the timer from the 15000 ms registration period to the
                            // keep-alive period. For example, a firewall interval of 6 gives 6000
                            // ms.
                            if (timer.Interval != FirewallOpenTimerInterval * 1000)
                            {
                                timer.Interval = FirewallOpenTimerInterval * 1000;
                            }

                            // The timer may have been stopped by a Deregistered transition or by
                            // Stop, so it is started again here before keep-alives are expected.
                            if (timer.TimerState == SyncTimer.SyncTimerState.Stopped)
                            {
                                timer.Start();
                            }
                        }

                        // Clears the missed keep-alive count on every assignment of Established,
                        // not only on transitions. Setting Established again is therefore what
                        // keeps the peer from timing out.
                        KeepAliveCounter = 0;

                        // Only a peer whose mode reports XnlMaster gets an RDAC slave device. For
                        // other peers ManageRDACConnection also does nothing.
                        if (ModeAndServices.XnlMaster)
                        {
                            #region RDAC slave device

                            // Builds a new device when none exists or the old one is no longer
                            // started. A non-started old device is stopped and dropped first, so
                            // two devices are not left active for the same endpoint.
                            if (RdacSlave == null || !RdacSlave.Started)
                            {
                                ThreadQueue rdacOut = new ThreadQueue();
                                if (RdacSlave != null)
                                {
                                    RdacSlave.Stop();
                                    RdacSlave = null;
                                }
                                // The device targets this peer's current address and port, writes
                                // to the same PeerOut and GenericPacketsOut queues, and identifies
                                // itself with the local GenesisPeer identifier and Key.
                                RdacSlave = new XNLDevice(ipEndPoint.Address.ToString(), (uint)ipEndPoint.Port, 0, true, ref rdacOut, true, ref PeerOut, ref GenericPacketsOut, GenesisPeer.PeerIdentifier, Key);
                                // The master query is queued before Start is called on the device.
                                RdacSlave.Send_XNL_Device_Master_Query();
                                RdacSlave.Start();
                            }
                            #endregion
                        }

                        break;

                    case (LEStates.Registration):

                        // PeerRemoved is raised only when leaving Established. Going from
                        // Registration to Registration, as Start does, stays silent.
                        if (prevState == LEStates.Established)
                        {

                            PeerListChangedEventArgs e = new PeerListChangedEventArgs(PeerListChangedEventArgs.ChangeTypes.PeerRemoved, this, ModeAndServices);

                            if (PeerConnectionStatusChanged != null)
                                    PeerConnectionStatusChanged(this, e);
                        }



                        #region RDAC slave device

                        // The device is stopped but the reference is kept. The next Established
                        // assignment sees Started as false and replaces it with a fresh XNLDevice.
                        if (RdacSlave != null && RdacSlave.Started)
                        {
                            RdacSlave.Stop();
                        }
                        #endregion


                        break;

                    case (LEStates.Deregistered):
                        if (prevState == LEStates.Established)
                        {
                            PeerListChangedEventArgs e = new PeerListChangedEventArgs(PeerListChangedEventArgs.ChangeTypes.PeerRemoved, this, ModeAndServices);

                            if (PeerConnectionStatusChanged != null)
                                PeerConnectionStatusChanged(this, e);
                        }
                        // A peer that reaches Deregistered stops its timer and RDAC device, and
                        // sends nothing more until Start, ReconnectTo or RestartTimer runs the
                        // timer again.
                        Stop();
                        break;
                }
            }
        }

        /// <summary>
        /// Whole seconds since construction, truncated to uint and taken from local DateTime.Now.
        /// The CSBK builders use it as the RTP timestamp.
        /// </summary>
        public uint TimeSinceStartup
        {
            get
            {
                return (uint)(DateTime.Now.Subtract(StartTime).TotalSeconds);
            }
        }

        public bool PreambleIsLastPacketInBurst
        {
            get
            {
                // Firmware older than Build28 yields true, and Build28 or newer yields false.
                // SendCommandsAfterStartOfPreamble always returns the opposite.
                return (AcceptedFirmwareVersion < IP.FirmwareVersion.Build28) ? true : false;
            }
        }

        public bool SendCommandsAfterStartOfPreamble
        {
            get
            {
                return (AcceptedFirmwareVersion < IP.FirmwareVersion.Build28) ? false : true;
            }
        }

        /// <summary>
        /// Chooses master or peer forms of the registration and keep-alive messages. It also
        /// decides the keep-alive timeout result: a master falls back to Registration, a non-master
        /// goes to Deregistered.
        /// </summary>
        public bool isMaster;

        /// <summary>
        /// Passed to GetPeerServices. When true, the advertised services switch to the RDAC-only
        /// set.
        /// </summary>
        public bool RDACOnlyConnection;

        /// <summary>
        /// Set this to true so that wireline registration requests will be sent to this peer.
        /// </summary>
        public bool UseWirelineInterface;

        /// <summary>
        /// Destination of every Send. ReconnectTo replaces it, and an RDAC device already built
        /// keeps the address it was given.
        /// </summary>
        public IPEndPoint ipEndPoint;

        /// <summary>
        /// The local gateway's identity. Its PeerID, RadioId, mode, services and firmware versions
        /// are written into every registration, keep-alive and CSBK.
        /// </summary>
        private BasePeer GenesisPeer;

        public delegate void RSSIChangedHandler(object sender, uint peerid);

        public delegate void DiagEventHandler(object sender, XCMP.alarm_data_with_peer_id a);
        public event DiagEventHandler DiagReceived;

        public bool IsSatellite;
        public PeerIDField ParentVotingPeerId = null;

        public delegate void PeerConnectionStatusChangedHandler(object sender, PeerListChangedEventArgs e);
        /// <summary>
        /// Raised with PeerAdded, PeerRemoved or PeerStatusChanged. The code checks for null before
        /// each raise, so having no subscriber is allowed.
        /// </summary>
        public event PeerConnectionStatusChangedHandler PeerConnectionStatusChanged;

        /// <summary>
        /// DateTime.MinValue means no voting map has been received yet.
        /// </summary>
        public DateTime LastVotingMapReceivedUtcTimestamp = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue means no voting map has been requested yet.
        /// </summary>
        public DateTime LastVotingMapRequestUtcTimestamp = DateTime.MinValue;

        //Convert peerconnectionresult to peer
        public Peer(uint id, bool ismaster, IPEndPoint remoteAddress, ref BasePeer gp, ref ThreadQueue po, TrboConnection.Sources connType, bool usesAuth, bool rdacOnly,
                    int firewalltimer, IP.FirmwareVersion currentFirmware, IP.FirmwareVersion oldestFirmware, 
                    WirelineProtocolVersion currentWirelineVersion, WirelineProtocolVersion oldestWirelineVersion, bool useWireline, XNLKey key)
        {

            ConnectionType = connType;
            Key = key;
            
            // Mode and services start from the connection type alone. usesAuth may set Auth on
            // them a few steps later.
            ModeAndServices = new PeerModeAndServices(ConnectionType);

            // Two channel entries are created, one per timeslot, both with the same peer ID.
            Channels = new List<Channel>();
            Channels.Add(new Channel(id));
            Channels[0].Status = RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.Idle; //Assume they are idle at first
            Channels[0].callType = Channel.CallType.ChannelAvailable;
            Channels.Add(new Channel(id));
            Channels[1].Status = RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.Idle; //Assume they are idle at first
            Channels[1].callType = Channel.CallType.ChannelAvailable;

            StartTime = DateTime.Now;

            AcceptedFirmwareVersion = currentFirmware;
            OldestFirmwareVersion = oldestFirmware;
            // The connection type decides the system ID paired with both the accepted and the
            // oldest firmware version. Any source other than CapacityPlus or LinkedCapacityPlus is
            // treated as IPSiteConnect.
            if (ConnectionType == TrboConnection.Sources.CapacityPlus)
            {
                acceptedVersionConnType = IP.LinkProtocolSystemID.CapacityPlus;
                oldestVersionConnType = IP.LinkProtocolSystemID.CapacityPlus;
            }
            else if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
            {
                acceptedVersionConnType = IP.LinkProtocolSystemID.LinkedCapacityPlus;
                oldestVersionConnType = IP.LinkProtocolSystemID.LinkedCapacityPlus;
            }
            else
            {
                acceptedVersionConnType = IP.LinkProtocolSystemID.IPSiteConnect;
                oldestVersionConnType = IP.LinkProtocolSystemID.IPSiteConnect;
            }

            PeerIdentifier.PeerID = id;
            isMaster = ismaster;
            RDACOnlyConnection = rdacOnly;
            UseWirelineInterface = useWireline;

            ipEndPoint = remoteAddress;
            GenesisPeer = gp;

            CurrentWirelineProtocolVersion = currentWirelineVersion;
            OldestWirelineProtocolVersion = oldestWirelineVersion;

            // Auth is only ever switched on here, so a false usesAuth leaves whatever default
            // PeerModeAndServices set.
            if (usesAuth)
            {
                ModeAndServices.Auth = true;
            }

            // The generic packet queue and the error handler are shared with the local GenesisPeer
            // rather than created per peer.
            GenericPacketsOut = gp.GenericPacketsOut;
            ErrorHandler = gp.ErrorHandler;
            PeerOut = po;

            // A 1-second first interval makes the first registration request go out about a second
            // after Start. SendRegistrationRequest then widens the interval to 15 seconds.
            UInt16 peerKeepAliveTime = 1;
            FirewallOpenTimerInterval = firewalltimer;

            // Integer division sets how many missed keep-alives are tolerated. With a 6 s interval
            // a master gets 40/6 = 6 and a non-master 60/6 = 10, so the non-master times out when
            // the counter reaches 11, roughly 66 seconds.
            if (ismaster)
            {
                KeepAliveCounterLimit = (short)(40 / FirewallOpenTimerInterval);
            }
            else
            {
                KeepAliveCounterLimit = (short)(60 / FirewallOpenTimerInterval);
            }

            // Intervals longer than 40 s for a master or 60 s for a non-master divide to 0. The
            // limit is raised to 1 so at least two misses are needed.
            if (KeepAliveCounterLimit < 1)
                KeepAliveCounterLimit = 1;

            // The timer is only created here. Start, RestartTimer or ReconnectTo must run before
            // any tick occurs.
            timer = new SyncTimer(false, peerKeepAliveTime * 1000);

            timer.OnSyncElapsed += new EventHandler<System.Timers.ElapsedEventArgs>(timer_Elapsed);

            // The seed is the current millisecond, 0 to 999, so peers constructed in the same
            // millisecond get the same starting sequence number.
            Random rn = new Random(Convert.ToUInt16(DateTime.Now.Millisecond));

            // Random.Next excludes its upper bound, so the first RTP sequence number lies between
            // 10 and 65534.
            RTP_PacketSequenceNumber = (UInt16)rn.Next(10,UInt16.MaxValue);
        }

        /// <summary>
        /// Resumes ticking in whatever state the peer holds, without changing LEState or the
        /// interval.
        /// </summary>
        public void RestartTimer()
        {
            if (null == timer)
            {
                return;
            }
            timer.Start();
        }

        /// <summary>
        /// Send the specified datagram to our peer.
        /// </summary>
        /// <param name="d"></param>
        public void Send(Datagram d)
        {
            // Only the datagram's bytes are carried over. The destination is always this peer's
            // current ipEndPoint, whatever identifier the Datagram was built with.
            PeerDatagram pd = new PeerDatagram(d.Data, ipEndPoint.Address, (uint)ipEndPoint.Port);
            PeerOut.Enqueue(pd);
        }

        /// <summary>
        /// The timer is started before the state is set. On a peer that is already in Registration
        /// the assignment raises no event, and the next tick sends a registration request.
        /// </summary>
        public void Start()
        {
            timer.Start();

            LEState = LEStates.Registration;

        }

        /// <summary>
        /// Does not change LEState. A stopped peer that is still Established would resume
        /// keep-alives on RestartTimer.
        /// </summary>
        public void Stop()
        {
            //First kill the RDAC channel...
            if (RdacSlave != null)
            {
                RdacSlave.Stop();
            }


            //...then the XNL and LocationEvent channels
            timer.Stop();

        }

        /// <summary>
        /// If the peer was Established, the Registration assignment raises PeerRemoved and stops
        /// the RDAC device.
        /// </summary>
        public void ReconnectTo(IPEndPoint remAddress)
        {
            //Stop timer so that another register request isn't sent before
            //putting the status to registration
            timer.Stop();

            //Set the IP address
            ipEndPoint = remAddress;

            //Re-register
            LEState = LEStates.Registration;

            //Start the timer
            timer.Start();
        }

        /// <summary>
        /// Only queues the request carrying the local peer ID. LEState and the timer are left
        /// unchanged.
        /// </summary>
        public void Deregister()
        {
            LE_DEREGISTRATION_REQUEST req = new LE_DEREGISTRATION_REQUEST(GenesisPeer.PeerIdentifier.PeerID);

            Send(new Datagram(req.Bytes, PeerIdentifier));

        }

        /// <summary>
        /// Runs once per Established tick, after the keep-alive miss count is updated. Each tick
        /// does at most one stage: restart a device that never became ready, react to an inactive
        /// XNL link, or poll and refill repeater data.
        /// </summary>
        private void ManageRDACConnection()
        {
            if (ModeAndServices.XnlMaster && RdacSlave != null)
            {
                if (RdacSlave.Ready)
                {
                    //XNL is connected, check if we have to do any rdac stuff

                    string err = String.Empty;

                    // Counts consecutive ticks on which the remote peer reports no XNL connection.
                    // The third such tick, about 18 seconds at a 6 s interval, logs a critical
                    // error and stops the device.
                    if (!ModeAndServices.XnlConn)
                    {
                        ++RdacSlave.XnlNotConnectedCounter;
                        if (RdacSlave.XnlNotConnectedCounter >= 3)
                        {
                            string capacityPlusInfoMsg = String.Empty;
                            if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                                capacityPlusInfoMsg = String.Format("Site ID {0}, ", PeerIdentifier.SiteID);

                            err = String.Format("The RDAC connection with IP endpoint {0}:{1} ({2}Peer ID {3}) has been stopped due to the remote peer reporting that the XNL connection is inactive. {4} will attempt to reestablish the connection automatically.",
                                ipEndPoint.Address.ToString(),
                                ipEndPoint.Port.ToString(),
                                capacityPlusInfoMsg,
                                PeerIdentifier.PeerID.ToString(), AppBranding.Instance.GetBrandedModuleName("GW_Trbo"));
                            ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "RDAC Connection Inactive", err, SysLogLevels.CRITICAL);

                            //Stop and restart the RDAC connection
                            RdacSlave.Stop();
                        }

                        //No reason to keep going
                        return;
                    }
                    else
                        RdacSlave.XnlNotConnectedCounter = 0;


                    // The alarm query is re-sent on every tick until the device reports it is
                    // subscribed.
                    if (!RdacSlave.SubscribedToAlarms)
                        RdacSlave.Send_XCMP_Alm_Ctrl_Req(XCMP.alarm_function.Query);

                    // Each repeater field still empty or zero is requested again on every tick
                    // until the device fills it in.
                    if (RdacSlave.RepeaterInfo != null)
                    {
                        if (String.IsNullOrEmpty(RdacSlave.RepeaterInfo.FirmwareVersion))
                        {
                            RdacSlave.Send_XCMP_Version_Info_Request(0);
                        }
                        if (String.IsNullOrEmpty(RdacSlave.RepeaterInfo.RadioAlias))
                        {
                            RdacSlave.Send_XCMP_Radio_Status_Request(REGISTRATION_ATTEMPT_INTERVAL);
                        }
                        // A RadioID of 0 is taken to mean the repeater's identity has not yet been
                        // read.
                        if (RdacSlave.RepeaterInfo.RadioID == 0)
                        {
                            //A value of 14 and 13 will provide the repeater's SN and EID
                            RdacSlave.Send_XCMP_Radio_Status_Request(14);
                            RdacSlave.Send_XCMP_Radio_Status_Request(13);
                            RdacSlave.Send_XCMP_Repeater_Operation_Request(XCMP.RosFunctions.Query,
                                RDACFields.EnabledStates.Enable, RDACFields.KnockdownStates.Repeat,
                                RDACFields.LockedStates.Unlocked, RDACFields.RepeatStates.NormalRepeat);
                        }

                    }

                    // Zone and channel both at UInt16.MaxValue mean neither is known yet, so a
                    // selection request is sent. Otherwise missing frequencies are read for the
                    // known zone and channel.
                    if (RdacSlave.RDACZoneNumber == UInt16.MaxValue && RdacSlave.RDACChannelNumber == UInt16.MaxValue)
                    {
                        //Mode A voice
                        RdacSlave.Send_XCMP_Chan_Zone_Selection_Request(128, 0, 0); //zone 1 channel 1
                    }
                    else
                    {
                        if (RdacSlave.RepeaterInfo != null)
                        {
                            if (RdacSlave.RepeaterInfo.RxFrequency == 0 || RdacSlave.RepeaterInfo.TxFrequency == 0)
                                RdacSlave.Read_Repeater_Frequencies(RdacSlave.RDACZoneNumber, RdacSlave.RDACChannelNumber);
                        }
                    }

                    // Each tick below 2 sends one power status request and increments the counter.
                    // If the counter is not lowered between ticks, ticks one and two send requests
                    // and the third logs a timeout and stops the device.
                    if (RdacSlave.RDACTimeoutCounter >= 2)
                    {
                        //RDAC timed out, restart

                        string capacityPlusInfoMsg = String.Empty;
                        if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                            capacityPlusInfoMsg = String.Format("Site ID {0}, ", PeerIdentifier.SiteID);

                        err = String.Format("The RDAC connection with IP endpoint {0}:{1} ({2}Peer ID {3}) has timed out due to a lack of responses to RSSI requests. {4} will attempt to reestablish the connection automatically.", 
                            ipEndPoint.Address.ToString(), 
                            ipEndPoint.Port.ToString(), 
                            capacityPlusInfoMsg,
                            PeerIdentifier.PeerID.ToString(), AppBranding.Instance.GetBrandedModuleName("GW_Trbo"));
                        ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "RDAC Timeout", err, SysLogLevels.CRITICAL);
                        RdacSlave.Stop();


                    }
                    else
                    {
                        RdacSlave.Send_XCMP_Radio_Status_Request(2); //No safe number, so request rf power which all repeaters have
                        RdacSlave.RDACTimeoutCounter++;
                    }

                }
                else
                {
                    //RDAC has NOT been fully established...
                    ++RdacSlave.RDACNotReadyCounter;

                    //...keep a running tally and if we cross the limit, restart the connection
                    if (RdacSlave.RDACNotReadyCounter >= 10)
                    {
                        // Reset before stopping so the next device gets a full 10 ticks, about 60
                        // seconds at a 6 s interval, to become ready.
                        RdacSlave.RDACNotReadyCounter = 0;
                        RdacSlave.Stop();
                    }

                }


            }
        }
        /// <summary>
        /// Called on each Established tick after ManageRDACConnection. A request is sent only when
        /// the peer uses the wireline interface, is data-enabled, has no failed registration, is
        /// not fully registered on both slots, and the 30-second spacing has passed.
        /// </summary>
        private void ManageWirelineConnection()
        {
            //Don't do anything if this peer isn't using the wireline interface (which is defined in the peers.ini file)
            if (!UseWirelineInterface)
                return;

            //Don't do anything if the peer is not enabled for data
            if (!ModeAndServices.DataCfsEnabled)
                return;

            //Check when we last sent a RQ by checking  the lastWirelineRegistrationSent variable
            double timeSinceLastWlReg = (DateTime.Now - lastWirelineRegistrationSent).TotalSeconds;

            //See if we have had a failure performing the data gateway registration.  If this channel has not
            //failed a registration then continue.
            if (!WirelineRegistrationHasFailed)
            {
                #region Create and send the WL_REGISTRATION_REQUEST packet if we are not registered to the peer

                // Once both slots report wireline service enabled, no further requests are sent.
                // If only one slot is enabled, requests for both slots keep going out.
                if (!(ModeAndServices.WirelineServiceEnabledSlot1 && ModeAndServices.WirelineServiceEnabledSlot2))
                {
                    // A peer ID of 0 or a data-revert peer never gets a request. Example: with the
                    // last request sent 31 s ago, 31 > 30 allows a new one, while 30 s exactly
                    // does not.
                    if (PeerIdentifier.PeerID != 0 && !IsDataRevert() && timeSinceLastWlReg > WIRELINE_REGISTRATION_ATTEMPT_INTERVAL)
                    {
                        //Let's also send out the RQ's even IF we don't have info in our Peers lists, b/c in the case of the
                        //AZ repeaters, their RAL files are missing the repeaters, so they will definitely NOT be in the Peers list.
                        List<WirelineRegistrationEntry> registrationEntries = new List<WirelineRegistrationEntry>();
                        // A single individual-call entry is registered, with the local radio ID in
                        // both ID fields.
                        WirelineRegistrationEntry wre = new WirelineRegistrationEntry(
                                WirelineRegistrationEntry.AddressTypes.IndividualCall, 
                                GenesisPeer.RadioId,
                                GenesisPeer.RadioId,
                                new VoiceAttributes(false, false), 
                                new CsbkAttributes(false, true));
                        registrationEntries.Add(wre);

                        // The PDU number goes up only when a request is actually built, so skipped
                        // ticks leave gaps in neither direction.
                        wirelinePduNumber++;

                        // Convert.ToUInt16 throws OverflowException if the local PeerID exceeds
                        // 65535.
                        WL_REGISTRATION_REQUEST wlReg = new WL_REGISTRATION_REQUEST(GenesisPeer.PeerIdentifier.SiteAndPeerID,
                            WL_REGISTRATION_REQUEST.RegistrationSlotNumbers.BothSlots,
                            wirelinePduNumber, Convert.ToUInt16(GenesisPeer.PeerIdentifier.PeerID),
                            new WirelineChannelStatusFlag(true), registrationEntries, CurrentWirelineProtocolVersion, OldestWirelineProtocolVersion);

                        Datagram d = new Datagram(wlReg.GetBytes().ByteList.ToArray(), PeerIdentifier);
                        Send(d);
                        // The timestamp is taken after queueing, so the 30-second spacing counts
                        // from when the request was handed to Send.
                        lastWirelineRegistrationSent = DateTime.Now;
                    }

                }

                #endregion

            }
        }
        /// <summary>
        /// Runs on every Registration tick and forces the interval to 15000 ms, including the first
        /// tick after Start, which used the 1-second constructor interval.
        /// </summary>
        private void SendRegistrationRequest()
        {
            //Send the registration every 15 seconds until the registration accept 
            //is received
            if (timer.Interval != REGISTRATION_ATTEMPT_INTERVAL * 1000)
            {
                timer.Interval = REGISTRATION_ATTEMPT_INTERVAL * 1000;
            }


            if (isMaster)
            {
                // LinkedCapacityPlus uses the V3 request with the local V3 mode and services as
                // stored. Other connection types rebuild the services on every request through
                // GetPeerServices.
                if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    LE_MASTER_REGISTRATION_REQUEST_V3 reg = new LE_MASTER_REGISTRATION_REQUEST_V3(GenesisPeer.PeerIdentifier.PeerID,
                    GenesisPeer.ModeAndServices.peerModeV3,
                    0, // Peer Repeat
                    GenesisPeer.ModeAndServices.peerServicesV3,
                    GenesisPeer.AcceptedFirmwareVersion, GenesisPeer.acceptedVersionConnType,
                    GenesisPeer.OldestFirmwareVersion, GenesisPeer.oldestVersionConnType);
                    Send(new Datagram(reg.Bytes, GenesisPeer.PeerIdentifier));
                }
                else
                {
                    LE_MASTER_REGISTRATION_REQUEST reg = new LE_MASTER_REGISTRATION_REQUEST(GenesisPeer.PeerIdentifier.PeerID,
                        GenesisPeer.ModeAndServices.peerMode,
                        GetPeerServices(ConnectionType, GenesisPeer.AcceptedFirmwareVersion,
                                GenesisPeer.ModeAndServices.Auth, RDACOnlyConnection),
                        GenesisPeer.AcceptedFirmwareVersion, GenesisPeer.acceptedVersionConnType,
                        GenesisPeer.OldestFirmwareVersion, GenesisPeer.oldestVersionConnType);
                    Send(new Datagram(reg.Bytes, GenesisPeer.PeerIdentifier));
                }
            }
            else
            {
                // A non-master also counts misses while registering. Once the counter exceeds the
                // limit the peer goes to Deregistered, and the request below is still built and
                // sent on that same tick.
                if (KeepAliveResponseReceived == false)
                {
                    KeepAliveCounter++;
                }

                if (KeepAliveCounter > KeepAliveCounterLimit)
                {
                    LEState = LEStates.Deregistered;
                }
                LE_PEER_REGISTRATION_REQUEST reg = new LE_PEER_REGISTRATION_REQUEST(GenesisPeer.PeerIdentifier.PeerID, GenesisPeer.AcceptedFirmwareVersion,
                        GenesisPeer.acceptedVersionConnType, GenesisPeer.OldestFirmwareVersion, GenesisPeer.oldestVersionConnType);

                Send(new Datagram(reg.Bytes, GenesisPeer.PeerIdentifier));
            }

        }

        /// <summary>
        /// Returns true if the peer is a repeater, false if it is not.
        /// </summary>
        /// <returns>True if the peer is a repeater, false if it is not.</returns>
        public bool IsRepeater()
        {
            // Being an XNL master is the only test used for "repeater".
            if (ModeAndServices.XnlMaster == true)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns true if the peer is both enabled and is a repeater, false if it is not.
        /// </summary>
        /// <returns>True if the peer is both enabled and is a repeater, false if it is not.</returns>
        public bool IsEnabledRepeater()
        {
            // All three must hold. An established repeater whose status is anything other than
            // Enabled returns false.
            if (IsRepeater() && LEState == LEStates.Established && ModeAndServices.Status == IP.PeerStatuses.Enabled)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns true if the peer is allowing data revert.
        /// </summary>
        /// <returns>True if the peer is allowing data revert, false if it is not</returns>
        public bool IsDataRevert()
        {
            // For LinkedCapacityPlus, either slot assigned as a local or wide data revert channel
            // is enough. For every other connection type, either slot's CapacityPlus data revert
            // flag decides.
            if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
            {
                if (ModeAndServices.Slot1AssignmentLCP == IP.SlotAssignmentsLCP.LCPLocalDataRevertChannel ||
                    ModeAndServices.Slot1AssignmentLCP == IP.SlotAssignmentsLCP.LCPWideDataRevertChannel ||
                    ModeAndServices.Slot2AssignmentLCP == IP.SlotAssignmentsLCP.LCPLocalDataRevertChannel ||
                    ModeAndServices.Slot2AssignmentLCP == IP.SlotAssignmentsLCP.LCPWideDataRevertChannel)
                {
                    return true;
                }
            }
            else if (ModeAndServices.Slot1CapacityPlusDataRevert ||
                        ModeAndServices.Slot2CapacityPlusDataRevert)
            {
                return true;
            }
            return false;
        }

        public bool IsMnis()
        {
            if (ModeAndServices.Mnis == true)
                return true;
            else
                return false;
        }

        public bool HasCallSupport()
        {
            // Both slots must support calls. If either slot is NoCallSupport, the method returns
            // false for any connection type.
            if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
            {
                if (ModeAndServices.Slot1AssignmentLCP != IP.SlotAssignmentsLCP.NoCallSupport &&
                    ModeAndServices.Slot2AssignmentLCP != IP.SlotAssignmentsLCP.NoCallSupport)
                {
                    return true;
                }
            }
            else if (ModeAndServices.Slot1Assignment != IP.SlotAssignments.NoCallSupport &&
                ModeAndServices.Slot2Assignment != IP.SlotAssignments.NoCallSupport)
                return true;
            else
                return false;
            return false;
        }


        /// <summary>
        /// This function returns the correct services for the peer based on the connection, peer version, and
        /// whether there is authentication.
        /// </summary>
        /// <param name="connType">The connection type (IP Site Connect, Capacity Plus, Linked Capacity Plus)</param>
        /// <param name="version">The firmware version of the gateway application</param>
        /// <param name="usesAuth">Whether the gateway application has authentication enabled</param>
        /// <returns>An IP.PeerServices object to be sent to the peer.</returns>
        public static IP.PeerService GetPeerServices(TrboConnection.Sources connType, IP.FirmwareVersion version, bool usesAuth, bool RDACOnly)
        {

            //The statistics that the GW requests
            bool notUse = false;
            // Only auth comes from the caller. rdac and jitterBuffers are always true, and the
            // status, call, statistics and wireline flags are always false.
            bool auth = usesAuth;
            bool rdac = true;
            bool status = false;
            bool call = false;
            bool congestStats = false;
            bool callStats = false;
            bool wirelineVoice = false;
            bool wirelineData = false;
            bool wirelineHardwareKeymonStatusQueries = false;
            bool dataCfs = false;
            bool callCfs = false;
            bool callSpanning = true;
            bool CapacityPlusC3k = true;
            bool extendedVotingMap = false;
            bool wirelineFallbackOnly = false;
            bool capacityPlusDataRevert = false;
            bool voteType = false;
            bool repeaterVoting = false;
            bool linkedCapacityPlusDataGatewayRevert = false;
            bool linkedCapacityPlusVoiceGatewayRevert = false;
            bool jitterBuffers = true;


            // RDACOnly wins over version: callSpanning true, C3k false. Build2 or newer:
            // callSpanning and C3k true. Older CapacityPlus: everything false. Older IPSC or LCP:
            // dataCfs, callCfs and extendedVotingMap true.
            if (RDACOnly)
            {
                dataCfs = false;
                callCfs = false;
                callSpanning = true;
                CapacityPlusC3k = false;
                extendedVotingMap = false;
            }
            else
            {
                if (version >= IP.FirmwareVersion.Build2)
                {
                    dataCfs = false;
                    callCfs = false;
                    callSpanning = true;
                    CapacityPlusC3k = true;
                    extendedVotingMap = false;
                }
                else //v3 or earlier
                {
                    if (connType == TrboConnection.Sources.CapacityPlus)
                    {
                        dataCfs = false;
                        callCfs = false; //Not supported in v3 or earlier so always false here
                        callSpanning = false;
                        CapacityPlusC3k = false;
                        extendedVotingMap = false;
                    }
                    else //ipsc or lcp
                    {
                        dataCfs = true;
                        callCfs = true;
                        callSpanning = false;
                        CapacityPlusC3k = false;
                        extendedVotingMap = true;
                    }
                }
            }

            // Arguments are positional, so their order must follow the IP.PeerService constructor
            // exactly. Swapping two booleans compiles silently and advertises different services.
            IP.PeerService services = new IP.PeerService(notUse, 
                                                        dataCfs, 
                                                        callCfs, 
                                                        auth, 
                                                        rdac, 
                                                        status, 
                                                        call, 
                                                        congestStats, 
                                                        callStats, 
                                                        wirelineVoice, 
                                                        wirelineData, 
                                                        false, 
                                                        callSpanning, 
                                                        CapacityPlusC3k, 
                                                        extendedVotingMap, 
                                                        wirelineHardwareKeymonStatusQueries, 
                                                        wirelineFallbackOnly, 
                                                        capacityPlusDataRevert, 
                                                        false, 
                                                        IP.MnisStatuses.Normal, 
                                                        voteType, 
                                                        repeaterVoting, 
                                                        linkedCapacityPlusDataGatewayRevert, 
                                                        linkedCapacityPlusVoiceGatewayRevert, 
                                                        jitterBuffers);

            return services;
        }
        /// <summary>
        /// Checks to see if the new mode and services results in a change of status. Also determines
        /// if this is the initial connect of this peer or not.
        /// </summary>
        /// <param name="newModeAndServices">A new mode and set of services for a certain peer. If it is different than the current peers, the change event 
        /// will be thrown</param>
        /// <param name="initialConnect">If this is the initial connect of this peer</param>
        public void FirePeerStatusChangeEventIfNeeded(PeerModeAndServices newModeAndServices, bool initialConnect)
        {
            // Nothing is raised while the peer is registering or deregistered, even when
            // initialConnect is true.
            if (LEState != LEStates.Established)
                return;

            // This method does not store newModeAndServices into ModeAndServices. Until the caller
            // updates it, the same difference raises the event again on every call.
            if (initialConnect || !ModeAndServices.IsEqualTo(newModeAndServices))
            {
                PeerListChangedEventArgs e = new PeerListChangedEventArgs(PeerListChangedEventArgs.ChangeTypes.PeerStatusChanged, this, newModeAndServices);

                if (PeerConnectionStatusChanged != null)
                    PeerConnectionStatusChanged(this, e);
            }
        }

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Deregistered has no case, so a tick arriving after that transition does nothing.
            switch (LEState)
            {
                case (LEStates.Registration):
                    SendRegistrationRequest();
                    break;

                case (LEStates.Established):

                    // Re-applied every tick in case a registration tick left the timer at 15000
                    // ms.
                    if (timer.Interval != FirewallOpenTimerInterval * 1000)
                    {
                        timer.Interval = FirewallOpenTimerInterval * 1000;
                    }

                    // A miss is counted when the flag is still false from the previous keep-alive.
                    // The flag is cleared again just before each new keep-alive is sent.
                    if (KeepAliveResponseReceived == false)
                    {
                        KeepAliveCounter++;
                    }

                    // Both helpers run before the timeout check. On the tick that ends the session
                    // they still send RDAC and wireline traffic.
                    ManageRDACConnection();
                    ManageWirelineConnection();
                    // Exceeding the limit sends a master back to Registration, so its next tick
                    // re-registers. A non-master goes to Deregistered, which stops the timer. In
                    // both cases the keep-alive below is still sent on this tick.
                    if (KeepAliveCounter > KeepAliveCounterLimit)
                    {
                        if (isMaster == true)
                            LEState = LEStates.Registration;
                        else
                            LEState = LEStates.Deregistered;
                    }

                    if (isMaster == true)
                    {
                        #region Master keep alive
                        // LinkedCapacityPlus uses V3 keep-alives with the local V3 mode and
                        // services. Other types compute services per tick from this peer's
                        // ConnectionType, AcceptedFirmwareVersion and Auth.
                        if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                        {
                            LE_MASTER_KEEP_ALIVE_REQUEST_V3 ka = new LE_MASTER_KEEP_ALIVE_REQUEST_V3(GenesisPeer.PeerIdentifier.PeerID,
                            GenesisPeer.ModeAndServices.peerModeV3,
                            GenesisPeer.ModeAndServices.peerServicesV3,
                            0, // Peer Repeat
                            AcceptedFirmwareVersion,
                            acceptedVersionConnType,
                            GenesisPeer.OldestFirmwareVersion, GenesisPeer.oldestVersionConnType);
                            KeepAliveResponseReceived = false;
                            Send(new Datagram(ka.Bytes, GenesisPeer.PeerIdentifier));
                        }
                        else
                        {
                            LE_MASTER_KEEP_ALIVE_REQUEST ka = new LE_MASTER_KEEP_ALIVE_REQUEST(GenesisPeer.PeerIdentifier.PeerID,
                            GenesisPeer.ModeAndServices.peerMode,
                            GetPeerServices(ConnectionType, AcceptedFirmwareVersion, ModeAndServices.Auth, RDACOnlyConnection),
                            AcceptedFirmwareVersion,
                            acceptedVersionConnType,
                            GenesisPeer.OldestFirmwareVersion, GenesisPeer.oldestVersionConnType);
                            KeepAliveResponseReceived = false;
                            Send(new Datagram(ka.Bytes, GenesisPeer.PeerIdentifier));
                        }
                        #endregion
                    }
                    else
                    {
                        #region Peer keep alive
                        if (ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                        {
                            LE_PEER_KEEP_ALIVE_REQUEST_V3 ka = new LE_PEER_KEEP_ALIVE_REQUEST_V3(GenesisPeer.PeerIdentifier.PeerID,
                            GenesisPeer.ModeAndServices.peerModeV3,
                            GenesisPeer.ModeAndServices.peerServicesV3,
                            AcceptedFirmwareVersion,
                            acceptedVersionConnType,
                            GenesisPeer.OldestFirmwareVersion, GenesisPeer.oldestVersionConnType);
                            KeepAliveResponseReceived = false;
                            Send(new Datagram(ka.Bytes, GenesisPeer.PeerIdentifier));
                        }
                        else
                        {
                            // The non-V3 peer keep-alive carries only the accepted firmware
                            // version, without the connection system ID or the oldest version.
                            LE_PEER_KEEP_ALIVE_REQUEST ka = new LE_PEER_KEEP_ALIVE_REQUEST(GenesisPeer.PeerIdentifier.PeerID,
                            GenesisPeer.ModeAndServices.peerMode,
                            GetPeerServices(ConnectionType, AcceptedFirmwareVersion, ModeAndServices.Auth, RDACOnlyConnection),
                            AcceptedFirmwareVersion);
                            KeepAliveResponseReceived = false;
                            Send(new Datagram(ka.Bytes, GenesisPeer.PeerIdentifier));
                        }
                        #endregion
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds an extended-function CSBK, either a command or an acknowledgement. Operations not
        /// listed in either case group send nothing.
        /// </summary>
        public void SendExtFncCSBK(ExtendedFunction.Operations op, UInt32 tgtAddress, int slot, byte sequenceNumber, bool lastPacket)
        {
            switch (op)
            {
                case ExtendedFunction.Operations.Check:
                case ExtendedFunction.Operations.Uninhibit:
                case ExtendedFunction.Operations.Inhibit:
                case ExtendedFunction.Operations.IPConsoleUninhibit:
                case ExtendedFunction.Operations.IPConsoleInhibit:
                    CSBK_ExtFncCmd cmd = new CSBK_ExtFncCmd();

                    cmd.i_opcode = IP.Opcodes.IP_PVT_DATA_CALL;
                    cmd.i_peerID = GenesisPeer.PeerIdentifier.PeerID;
                    cmd.i_CallSeqNumber = sequenceNumber;
                    cmd.i_SrcID = GenesisPeer.RadioId;
                    cmd.i_TgtID = tgtAddress;
                    cmd.i_CallPriority = IP.CallPriorities.Data;
                    cmd.i_FloorControlTag = UInt16.MaxValue; //This value has no meaning for data calls
                    // Slot 1 maps to 0 and any other slot value to 1.
                    cmd.i_CallControlInfo = new IP.CallControlInformation(false, lastPacket, (byte)(slot == 1 ? 0 : 1), false);
                    cmd.r_Version = 2;
                    cmd.r_Padding = 0;
                    cmd.r_Extension = 0;
                    cmd.r_CSRCCount = 0;
                    cmd.r_Marker = 0;
                    cmd.r_PayloadType = RTPHeader.PayloadTypes.IsLastFrame;
                    // The current sequence number is used, then incremented. This counter is
                    // shared with SendCSBK, so interleaved sends take consecutive numbers.
                    cmd.r_SequenceNumber = RTP_PacketSequenceNumber;
                    RTP_PacketSequenceNumber++;
                    cmd.r_Timestamp = TimeSinceStartup;
                    cmd.r_SSRC = 0;

                    // Only a slot value of exactly 2 sets the first flag, so a slot of 3 sets the
                    // call-control slot bit to 1 but this flag to false.
                    cmd.b_dataStatus = new RepeaterBurstHeader.DataStatus(slot == 2, true, false, false, false);
                    cmd.b_dataType = RepeaterBurstHeader.DataTypes.CSBK;
                    // lengthInWords should be the minimum required to go arond the speified data, which is minimum of 9 for 9 byte CSBKs
                    cmd.b_lengthInWords = 0x09;
                    cmd.b_SigBits = new RepeaterBurstHeader.EmbSigBits(true, false, true, RepeaterBurstHeader.EmbSigBits.SyncType.DataSync);
                    cmd.b_dataSize = 96;
                    cmd.b_slotType = new RepeaterBurstHeader.SlotType(RepeaterBurstHeader.SlotType.DataTypes.CSBK, 0);

                    cmd.c_Opcode = CSBKHeader.CSBKHeaderOpcodes.ExtFnctCmd;
                    cmd.c_Protected = false;
                    cmd.c_LastBlock = true;
                    cmd.c_MFID = CSBKHeader.ManufacturerIDs.MotorolaProprietary;

                    // The extended function always names the local radio ID. The tgtAddress goes
                    // only into the surrounding addressing fields.
                    cmd.c_ExtFnc = new ExtendedFunction(0, op, GenesisPeer.RadioId);

                    // In a command the given address is written as the CSBK target.
                    cmd.c_TargetAddress = tgtAddress;
                    Send(new Datagram(cmd.Bytes, GenesisPeer.PeerIdentifier));

                    break;

                case ExtendedFunction.Operations.CheckAck:
                case ExtendedFunction.Operations.IPConsoleUninhibitAck:
                case ExtendedFunction.Operations.IPConsoleInhibitAck:
                case ExtendedFunction.Operations.UninhibitAck:
                case ExtendedFunction.Operations.InhibitAck:

                    CSBK_ExtFncRsp response = new CSBK_ExtFncRsp();

                    response.i_opcode = IP.Opcodes.IP_PVT_DATA_CALL;
                    response.i_peerID = GenesisPeer.PeerIdentifier.PeerID;
                    response.i_CallSeqNumber = sequenceNumber;
                    response.i_SrcID = GenesisPeer.RadioId;
                    response.i_TgtID = tgtAddress;
                    response.i_CallPriority = IP.CallPriorities.Data;
                    response.i_FloorControlTag = UInt16.MaxValue; //This value has no meaning for data calls
                    response.i_CallControlInfo = new IP.CallControlInformation(false, lastPacket, (byte)(slot == 1 ? 0 : 1), false);
                    response.r_Version = 2;
                    response.r_Padding = 0;
                    response.r_Extension = 0;
                    response.r_CSRCCount = 0;
                    response.r_Marker = 0;
                    response.r_PayloadType = RTPHeader.PayloadTypes.IsLastFrame;
                    response.r_SequenceNumber = RTP_PacketSequenceNumber;
                    RTP_PacketSequenceNumber++;
                    response.r_Timestamp = TimeSinceStartup;
                    response.r_SSRC = 0;

                    response.b_dataStatus = new RepeaterBurstHeader.DataStatus(slot == 2, true, false, false, false);
                    response.b_dataType = RepeaterBurstHeader.DataTypes.CSBK;
                    // lengthInWords should be the minimum required to go arond the speified data, which is minimum of 9 for 9 byte CSBKs
                    response.b_lengthInWords = 0x09;
                    response.b_SigBits = new RepeaterBurstHeader.EmbSigBits(true, false, true, RepeaterBurstHeader.EmbSigBits.SyncType.DataSync);
                    response.b_dataSize = 96;
                    response.b_slotType = new RepeaterBurstHeader.SlotType(RepeaterBurstHeader.SlotType.DataTypes.CSBK, 0);

                    // The response reuses the ExtFnctCmd header opcode. The acknowledgement
                    // operation inside c_ExtFnc is what distinguishes it from a command.
                    response.c_Opcode = CSBKHeader.CSBKHeaderOpcodes.ExtFnctCmd;
                    response.c_Protected = false;
                    response.c_LastBlock = true;
                    response.c_MFID = CSBKHeader.ManufacturerIDs.MotorolaProprietary;

                    response.c_ExtFnc = new ExtendedFunction(0, op, GenesisPeer.RadioId);

                    // In a response the given address is written as the CSBK source rather than
                    // the target.
                    response.c_SourceAddress = tgtAddress;
                    Send(new Datagram(response.Bytes, GenesisPeer.PeerIdentifier));

                    break;
            }
        }

        /// <summary>
        /// Shorthand for a single CSBK with no blocks to follow, marked as the last packet.
        /// </summary>
        public void SendCSBK(CSBKHeader.CSBKHeaderOpcodes op, ExtendedFunction.Operations efop, uint sourceID, uint targetID, int targetSlot, byte sequenceNumber)
        {
            SendCSBK(op, efop, sourceID, targetID, targetSlot, 0, sequenceNumber, true);
        }

        /// <summary>
        /// Sends nothing for opcodes other than the five handled cases. For ExtFnctCmd, sourceID
        /// and blocksToFollow are ignored and SendExtFncCSBK uses the local radio ID instead.
        /// </summary>
        public void SendCSBK(CSBKHeader.CSBKHeaderOpcodes op, ExtendedFunction.Operations efop, uint sourceID, uint targetID, int targetSlot, byte blocksToFollow, byte sequenceNumber, bool lastPacket)
        {
            //We're probably not going to use any of the following so set them accordingly
            bool callInfoFlagUsingASeparateChannel = false;
            RepeaterBurstHeader.EmbSigBits.SyncType unusedSyncType = RepeaterBurstHeader.EmbSigBits.SyncType.DataSync;


            // Seeded with the current millisecond, so two calls within the same millisecond draw
            // the same floor control tag.
            Random rnd = new Random(DateTime.Now.Millisecond);

            switch (op)
            {
                case CSBKHeader.CSBKHeaderOpcodes.Preamble:
                    CSBK_Preamble preamble = new CSBK_Preamble();

                    //The IP_PVT_DATA_CALL header is going to be replaced in XnlDevice
                    preamble.i_opcode = IP.Opcodes.IP_PVT_DATA_CALL;
                    preamble.i_peerID = GenesisPeer.PeerIdentifier.PeerID;
                    preamble.i_CallSeqNumber = sequenceNumber;
                    preamble.i_SrcID = sourceID; //This should always be the peer ID of the gateway we're using
                    preamble.i_TgtID = targetID;
                    preamble.i_CallPriority = IP.CallPriorities.Data; //This value not used for Data calls
                    // Random.Next returns 0 to int.MaxValue - 1, so dividing by 65535 gives 0 to
                    // 32768. For example, 1,000,000 / 65535 = 15.
                    preamble.i_FloorControlTag = (uint)(rnd.Next() / UInt16.MaxValue);
                    preamble.i_CallControlInfo = new IP.CallControlInformation(false, lastPacket, (byte)(targetSlot == 1 ? 0 : 1), false);
                    preamble.r_Version = 2;
                    preamble.r_Padding = 0;
                    preamble.r_Extension = 0;
                    preamble.r_CSRCCount = 0;
                    // The preamble is the only CSBK here sent with marker 1 and IsNotLastFrame.
                    // The other opcodes use marker 0 and IsLastFrame.
                    preamble.r_Marker = 1;
                    preamble.r_PayloadType = RTPHeader.PayloadTypes.IsNotLastFrame;
                    preamble.r_SequenceNumber = RTP_PacketSequenceNumber;
                    RTP_PacketSequenceNumber++;
                    preamble.r_Timestamp = TimeSinceStartup;
                    preamble.r_SSRC = 0;

                    preamble.b_dataStatus = new RepeaterBurstHeader.DataStatus(targetSlot == 2,
                        true, false, false, false);
                    // Only the preamble sets b_SlotNumber: slot 2 gives 1, and anything else gives
                    // 0.
                    preamble.b_SlotNumber = (byte)(targetSlot == 2 ? 1 : 0);
                    preamble.b_dataType = RepeaterBurstHeader.DataTypes.CSBK;
                    // lengthInWords should be the minimum required to go arond the speified data, which is minimum of 9 for 9 byte CSBKs
                    preamble.b_lengthInWords = 0x09;
                    preamble.b_SigBits = new RepeaterBurstHeader.EmbSigBits(true, callInfoFlagUsingASeparateChannel,
                        true, unusedSyncType);
                    preamble.b_dataSize = 96;
                    preamble.b_slotType = new RepeaterBurstHeader.SlotType(RepeaterBurstHeader.SlotType.DataTypes.CSBK, 0);

                    //The CSBK header
                    preamble.c_Opcode = op;
                    preamble.c_Protected = false;
                    preamble.c_LastBlock = true;
                    // The preamble uses the Standard manufacturer ID and carries blocksToFollow.
                    // The other CSBKs use the proprietary ID and leave blocks-to-follow unset.
                    preamble.c_MFID = CSBKHeader.ManufacturerIDs.Standard;
                    preamble.c_BlocksToFollow = blocksToFollow;
                    preamble.c_TargetAddress = targetID;
                    preamble.c_SourceAddress = sourceID;
                    Send(new Datagram(preamble.Bytes, GenesisPeer.PeerIdentifier));

                    break;

                case CSBKHeader.CSBKHeaderOpcodes.AckRspU:

                    CSBK_AckRspU ackrsp = new CSBK_AckRspU();

                    ackrsp.i_opcode = IP.Opcodes.IP_PVT_DATA_CALL;
                    ackrsp.i_peerID = GenesisPeer.PeerIdentifier.PeerID;
                    ackrsp.i_CallSeqNumber = sequenceNumber;
                    ackrsp.i_SrcID = sourceID; //This should always be the peer ID of the gateway we're using
                    ackrsp.i_TgtID = targetID;
                    ackrsp.i_CallPriority = IP.CallPriorities.Data; //This value not used for Data calls
                    ackrsp.i_FloorControlTag = (uint)(rnd.Next() / UInt16.MaxValue);
                    ackrsp.i_CallControlInfo = new IP.CallControlInformation(false, lastPacket, (byte)(targetSlot == 1 ? 0 : 1), false);
                    ackrsp.r_Version = 2;
                    ackrsp.r_Padding = 0;
                    ackrsp.r_Extension = 0;
                    ackrsp.r_CSRCCount = 0;
                    ackrsp.r_Marker = 0;
                    ackrsp.r_PayloadType = RTPHeader.PayloadTypes.IsLastFrame;
                    ackrsp.r_SequenceNumber = RTP_PacketSequenceNumber;
                    RTP_PacketSequenceNumber++;
                    ackrsp.r_Timestamp = TimeSinceStartup;
                    ackrsp.r_SSRC = 0;

                    ackrsp.b_dataStatus = new RepeaterBurstHeader.DataStatus(targetSlot == 2,
                        true, false, false, false);
                    ackrsp.b_dataType = RepeaterBurstHeader.DataTypes.CSBK;
                    // lengthInWords should be the minimum required to go arond the speified data, which is minimum of 9 for 9 byte CSBKs
                    ackrsp.b_lengthInWords = 0x09;
                    // Unlike the preamble, call alert and radio monitor builders, the
                    // acknowledgement passes false as the first signalling-bit argument.
                    ackrsp.b_SigBits = new RepeaterBurstHeader.EmbSigBits(false, callInfoFlagUsingASeparateChannel,
                        true, unusedSyncType);
                    ackrsp.b_dataSize = 96;
                    ackrsp.b_slotType = new RepeaterBurstHeader.SlotType(RepeaterBurstHeader.SlotType.DataTypes.CSBK, 0);

                    ackrsp.c_Opcode = op;
                    ackrsp.c_Protected = false;
                    ackrsp.c_LastBlock = true;
                    ackrsp.c_MFID = CSBKHeader.ManufacturerIDs.MotorolaProprietary;
                    ackrsp.c_TargetAddress = targetID;
                    ackrsp.c_SourceAddress = sourceID;
                    Send(new Datagram(ackrsp.Bytes, GenesisPeer.PeerIdentifier));

                    break;

                case CSBKHeader.CSBKHeaderOpcodes.CallAlertReq:

                    // Same framing as the acknowledgement except for the first signalling-bit
                    // argument. Source and target IDs come straight from the caller.
                    CSBK_CallAlertReq req = new CSBK_CallAlertReq();

                    req.i_opcode = IP.Opcodes.IP_PVT_DATA_CALL;
                    req.i_peerID = GenesisPeer.PeerIdentifier.PeerID;
                    req.i_CallSeqNumber = sequenceNumber;
                    req.i_SrcID = sourceID; //This should always be the peer ID of the gateway we're using
                    req.i_TgtID = targetID;
                    req.i_CallPriority = IP.CallPriorities.Data; //This value not used for Data calls
                    req.i_FloorControlTag = (uint)(rnd.Next() / UInt16.MaxValue);
                    req.i_CallControlInfo = new IP.CallControlInformation(false, lastPacket, (byte)(targetSlot == 1 ? 0 : 1), false);
                    req.r_Version = 2;
                    req.r_Padding = 0;
                    req.r_Extension = 0;
                    req.r_CSRCCount = 0;
                    req.r_Marker = 0;
                    req.r_PayloadType = RTPHeader.PayloadTypes.IsLastFrame;
                    req.r_SequenceNumber = RTP_PacketSequenceNumber;
                    RTP_PacketSequenceNumber++;
                    req.r_Timestamp = TimeSinceStartup;
                    req.r_SSRC = 0;

                    req.b_dataStatus = new RepeaterBurstHeader.DataStatus(targetSlot == 2,
                        true, false, false, false);
                    req.b_dataType = RepeaterBurstHeader.DataTypes.CSBK;
                    // lengthInWords should be the minimum required to go arond the speified data, which is minimum of 9 for 9 byte CSBKs
                    req.b_lengthInWords = 0x09;
                    req.b_SigBits = new RepeaterBurstHeader.EmbSigBits(true, callInfoFlagUsingASeparateChannel,
                        true, unusedSyncType);
                    req.b_dataSize = 96;
                    req.b_slotType = new RepeaterBurstHeader.SlotType(RepeaterBurstHeader.SlotType.DataTypes.CSBK, 0);

                    req.c_Opcode = op;
                    req.c_Protected = false;
                    req.c_LastBlock = true;
                    req.c_MFID = CSBKHeader.ManufacturerIDs.MotorolaProprietary;
                    req.c_TargetAddress = targetID;
                    req.c_SourceAddress = sourceID;
                    Send(new Datagram(req.Bytes, GenesisPeer.PeerIdentifier));

                    break;

                case CSBKHeader.CSBKHeaderOpcodes.ExtFnctCmd:

                    this.SendExtFncCSBK(efop, targetID, targetSlot, sequenceNumber, lastPacket);

                    break;

                case CSBKHeader.CSBKHeaderOpcodes.RadMonCom:

                    // Framed like the call alert request, with an additional transmit multiplier
                    // field.
                    CSBK_RadMonCmd rmc = new CSBK_RadMonCmd();

                    rmc.i_opcode = IP.Opcodes.IP_PVT_DATA_CALL;
                    rmc.i_peerID = GenesisPeer.PeerIdentifier.PeerID;
                    rmc.i_CallSeqNumber = sequenceNumber;
                    rmc.i_SrcID = sourceID; //This should always be the peer ID of the gateway we're using
                    rmc.i_TgtID = targetID;
                    rmc.i_CallPriority = IP.CallPriorities.Data; //This value not used for Data calls
                    rmc.i_FloorControlTag = (uint)(rnd.Next() / UInt16.MaxValue);
                    rmc.i_CallControlInfo = new IP.CallControlInformation(false, lastPacket, (byte)(targetSlot == 1 ? 0 : 1), false);
                    rmc.r_Version = 2;
                    rmc.r_Padding = 0;
                    rmc.r_Extension = 0;
                    rmc.r_CSRCCount = 0;
                    rmc.r_Marker = 0;
                    rmc.r_PayloadType = RTPHeader.PayloadTypes.IsLastFrame;
                    rmc.r_SequenceNumber = RTP_PacketSequenceNumber;
                    RTP_PacketSequenceNumber++;
                    rmc.r_Timestamp = TimeSinceStartup;
                    rmc.r_SSRC = 0;

                    rmc.b_dataStatus = new RepeaterBurstHeader.DataStatus(targetSlot == 2,
                        true, false, false, false);
                    rmc.b_dataType = RepeaterBurstHeader.DataTypes.CSBK;
                    // lengthInWords should be the minimum required to go arond the speified data, which is minimum of 9 for 9 byte CSBKs
                    rmc.b_lengthInWords = 0x09;
                    rmc.b_SigBits = new RepeaterBurstHeader.EmbSigBits(true, callInfoFlagUsingASeparateChannel,
                        true, unusedSyncType);
                    rmc.b_dataSize = 96;
                    rmc.b_slotType = new RepeaterBurstHeader.SlotType(RepeaterBurstHeader.SlotType.DataTypes.CSBK, 0);

                    rmc.c_Opcode = op;
                    rmc.c_Protected = false;
                    rmc.c_LastBlock = true;
                    rmc.c_MFID = CSBKHeader.ManufacturerIDs.MotorolaProprietary;
                    rmc.c_TXMultiplier = 3; //Default value
                    rmc.c_TargetAddress = targetID;
                    rmc.c_SourceAddress = sourceID;
                    Send(new Datagram(rmc.Bytes, GenesisPeer.PeerIdentifier));

                    break;
            }
        }
    }
}
