/*
 * Holds the state of one radio call, with a timer whose expiry is reported through
 * OnTACDETTExpire. The state covers identifiers, timing, channel data and service flags.
 * TACDETTTimeOut_Start sets the timer interval, hooks the elapsed handler and starts the timer.
 * TACDETTTimeOut_ContinueCall restarts the timer, and TACDETTTimeOut_Release stops it and drops
 * every subscriber. When the timer elapses, each subscriber receives this object. BusyKey and
 * CallType build string keys from the identifier and flag properties.
 */
using Genesis;
using Genesis.Components;
using System;
using GenWatchHelper;
using GenWatchPacketClasses;
using GenWatchTools;
using GenWatchTools.P25;
using System.Text;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace SylaRen
{
    public class CallObject : ICallObject
    {
        #region Support Objects

        #region Delegates

        public delegate void OnTACDETTExpireEvent(CallObject sender);

        #endregion Delegates

        #region Events

        /// <summary>
        /// Backing delegate for OnTACDETTExpire. The accessors below replace it atomically, and
        /// TACDETTTimeOut_Release sets it to null.
        /// </summary>
        private OnTACDETTExpireEvent _OnTACDETTExpire;

        public event OnTACDETTExpireEvent OnTACDETTExpire
        {
            add
            {
                OnTACDETTExpireEvent prev_Event;
                OnTACDETTExpireEvent current_Event = _OnTACDETTExpire;

                // Lock-free add: combine the handler into the delegate read last, then store the
                // result only if no other thread changed the field in between. If another thread
                // won, CompareExchange returns the newer value and the loop retries with it.
                do
                {
                    prev_Event = current_Event;
                    OnTACDETTExpireEvent newEvent = (OnTACDETTExpireEvent)Delegate.Combine(prev_Event, value);
                    current_Event = System.Threading.Interlocked.CompareExchange<OnTACDETTExpireEvent>(ref _OnTACDETTExpire, newEvent, prev_Event);
                }
                while (current_Event != prev_Event);
            }
            remove
            {
                OnTACDETTExpireEvent prev_Event;
                OnTACDETTExpireEvent current_Event = _OnTACDETTExpire;

                // Same retry loop as add, using Delegate.Remove. Removing a handler that was never
                // subscribed leaves the delegate unchanged.
                do
                {
                    prev_Event = current_Event;
                    OnTACDETTExpireEvent newEvent = (OnTACDETTExpireEvent)Delegate.Remove(prev_Event, value);
                    current_Event = System.Threading.Interlocked.CompareExchange<OnTACDETTExpireEvent>(ref _OnTACDETTExpire, newEvent, prev_Event);
                }
                while (current_Event != prev_Event);
            }
        }

        #endregion Events

        #endregion

        #region Public Properties

        public ChannelTypes ChannelType { get; set; }
        public string Key { get; set; }
        public string PacketType { get; set; }
        public int TargetID { get; set; }
        public int UnitId { get; set; }
        public int GroupId { get; set; }
        public int Supergroup { get; set; }
        public int TargetId { get; set; }
        public DateTime LastContact { get; set; }
        public DateTime StartTime { get; set; }
        public double Frequency { get; set; }
        public string SystemId { get; set; }
        public string RFSS { get; set; }
        public string Site { get; set; }

        public string GUID
        {
            [ExcludeFromCodeCoverage]
            get
            {
                return guid.ToString();
            }
        }

        /// <summary>
        /// A nonzero GroupId wins, even a negative one: GroupId 5 gives "TG 5". With GroupId 0 and
        /// UnitId 42 the key is "ID 42". With GroupId 0 and UnitId 0 or below, the getter throws.
        /// </summary>
        public string BusyKey
        {
            get
            {
                if (this.GroupId != 0)
                    return "TG " + this.GroupId;

                if (this.UnitId > 0)
                    return "ID " + this.UnitId;

                throw new Exception("CallObject: Invalid Busy Key.  Missing GroupID and UnitID.");
            }
        }

        /// <summary>
        /// The parts are joined with no separator, ints as numbers and bools as 1 or 0. For
        /// example:
        /// "Talkgroup_5Supergroup_0UnitId_42TargetId_0Interconnect_0Group_1Private_0Multigroup_0Multiselect_0Patch_0Emergency_1Coded_0".
        /// </summary>
        public string CallType
        {
            get
            {
                StringBuilder key = new StringBuilder();
                key.Append("Talkgroup_" + GroupId);
                key.Append("Supergroup_" + Supergroup);
                key.Append("UnitId_" + UnitId);
                key.Append("TargetId_" + TargetId);
                key.Append("Interconnect_" + Interconnect);
                key.Append("Group_" + Group);
                key.Append("Private_" + Private);
                key.Append("Multigroup_" + (Multigroup ? "1" : "0"));
                key.Append("Multiselect_" + (Multiselect ? "1" : "0"));
                key.Append("Patch_" + (Patch ? "1" : "0"));
                key.Append("Emergency_" + (Emergency ? "1" : "0"));
                key.Append("Coded_" + (Coded ? "1" : "0"));

                return key.ToString();
            }
        }

        public bool isSecondWord { get; set; }
        public bool isSecondWordUnknown { get; set; }

        public ServiceOption ServiceOptions { get; set; }

        public bool Multislot { get; set; }
        public int SlotNumber { get; set; }
        public int Group { get; set; }
        public int Private { get; set; }
        public int Interconnect { get; set; }
        public int Priority { get; set; }
        public bool Duplex { get; set; }
        public bool Mode { get; set; }
        public bool Multigroup { get; set; }
        public bool Multiselect { get; set; }
        public bool Patch { get; set; }
        public bool Emergency { get; set; }
        public bool Coded { get; set; }

        public bool CallActivityReceived { get; set; }
        public long CallIndex { get; set; }
        public DateTime TimeStamp { get; set; }
        public int SOCs { get; set; }
        public int CAs { get; set; }
        public SyncTimer TACDETTTimeOut { get; set; }
        /// <summary>
        /// True only when Group is exactly 1 and UnitId is positive. Group 2, or UnitId 0, gives
        /// false.
        /// </summary>
        public bool IsTypeIStartOfCallOrChannelAssignment { get { return Group == 1 && UnitId > 0; } }
        #endregion

        #region Private Properties

        /// <summary>
        /// Last duration passed to TACDETTTimeOut_Start, in the units of the timer's Interval. It
        /// is 250 until that method is called.
        /// </summary>
        private int _TACDETTDuration = 250;
        private Guid guid = Guid.NewGuid();

        #endregion

        #region Constructor / Destructor

        public CallObject()
        {
            TimeStamp = StartTime = LastContact = DateTime.Now;
            Key = string.Empty;
            ChannelType = ChannelTypes.FDMA125Khz1SlotHalfRate;
            PacketType = string.Empty;
            TimeStamp = DateTime.Now;

            TACDETTTimeOut = new SyncTimer(true);
        }

        #endregion Constructor / Destructor

        #region TACDETT Events

        [ExcludeFromCodeCoverage]
        private void TACDETTTimeOut_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Exceptions thrown by subscribers are logged to the service log instead of escaping
            // the timer callback.
            try
            {
                if (_OnTACDETTExpire != null)
                {
                    _OnTACDETTExpire(this);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler d = new ErrorHandler("GenWatchServiceLog");

                d.LogError(MethodBase.GetCurrentMethod(), "SylaRen.CallObject", ex.Message, SysLogPacket.SysLogLevels.Error);
                d.Dispose();
            }
        }

        [ExcludeFromCodeCoverage]
        public void TACDETTTimeOut_ContinueCall()
        {
            // Restart The Timer
            TACDETTTimeOut.Stop();
            TACDETTTimeOut.Start();
        }

        [ExcludeFromCodeCoverage]
        public void TACDETTTimeOut_Release()
        {
            // Kill the Timer and release the CallObjectEvent.
            TACDETTTimeOut.Stop();
            // Nulling the field drops every OnTACDETTExpire subscriber at once, not just one.
            _OnTACDETTExpire = null;
        }

        [ExcludeFromCodeCoverage]
        public void TACDETTTimeOut_Start(int TACDETTDuration)
        {
            _TACDETTDuration = TACDETTDuration;
            // Interval is set before Start, so the first expiry already uses the new duration.
            TACDETTTimeOut.Interval = _TACDETTDuration;
            TACDETTTimeOut.OnSyncElapsed += new EventHandler<System.Timers.ElapsedEventArgs>(TACDETTTimeOut_Elapsed);
            TACDETTTimeOut.Start();
        }

        #endregion TACDETT Events

        [ExcludeFromCodeCoverage]
        public void Dispose()
        {
            // Only the timer is disposed here. Subscribers to OnTACDETTExpire stay attached until
            // TACDETTTimeOut_Release is called.
            if (TACDETTTimeOut != null)
            {
                TACDETTTimeOut.Dispose();
            }
        }
    }
}
