/*
 * Holds one ISW request while it waits in a connection's queue: the request packet, which queue it
 * sits in, its position there, and flags for what has been sent for it. Three timers (the overall
 * request timeout, the echo wait and the gateway-open wait) are each created on first start and
 * reused after that. When a timer elapses it raises its matching event, and the request timeout
 * also passes the owning queue in its event arguments. Each stop method halts its timer and drops
 * every subscriber of its event, so a handler has to be attached again before a later timeout is
 * reported. GetIspStatusPacket builds the status reply for the request from a copy of the
 * request's own fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GenWatchHelper;
using GenWatchPacketClasses;
using System.Collections.Specialized;

using GenWatchTools;
using GW_Trbo.Properties;
using Genesis.Components;

namespace GW_Trbo
{
    public class ISWPacketQueueObject : IDisposable
	{
		/// <summary>
		/// The identifier the request is tracked by. ProcessISW sets it from the packet's ID field,
		/// or from the Target ID when the packet is a call alert.
		/// </summary>
		public int ID;
        /// <summary>
        /// This is typed with the nested Type enum declared below, not System.Type, because inside
        /// this class the nested name hides the system one.
        /// </summary>
        public Type PacketType;
        /// <summary>
        /// The original request. GetIspStatusPacket copies its decoder fields, so this must be set
        /// before any status is built.
        /// </summary>
        public GenWatch3DataPacket Packet;
        public byte ByteWordCount;
        public Queues Queue;
        /// <summary>
        /// The number of requests already in the connection's queue when this one was added, so the
        /// first request queued gets 0. It is reported only with ENQUEUED statuses.
        /// </summary>
        public int QueuePosition;
        public bool GatewayCommand;
        public bool Sent_Brute_Force = false;
        /// <summary>
        /// Start_GatewayOpen_TimeoutTimer sets this flag and Stop_GatewayOpen_TimeoutTimer clears
        /// it, so it stays true from the start of a gateway-open wait until that wait is stopped.
        /// </summary>
        public bool Open_Gateway_Sent = false;
        public bool RadioBusySent = false;

        /// <summary>
        /// Created on the first start and reused on later starts. Dispose frees it.
        /// </summary>
        private SyncTimer ISWQueueTimeoutTimer;
        public event OnIspTimedOutEventHandler OnIspTimedOut;
		public delegate void OnIspTimedOutEventHandler(object sender, OnIspTimedOutEventArgs e);	
		/// <summary>
		/// Carries the queue the timed-out request belonged to, so a handler can tell which queue
		/// to act on.
		/// </summary>
		public class OnIspTimedOutEventArgs : EventArgs
		{
            public Queues Queue;
        }

        private SyncTimer EchoTimeoutTimer;
        public event OnEchoTimedOutEventHandler OnEchoTimedOut;
        public delegate void OnEchoTimedOutEventHandler(object sender);

        private SyncTimer GatewayOpenTimeoutTimer;
        public event OnGatewayOpenTimedOutEventHandler OnGatewayOpenTimedOut;
        public delegate void OnGatewayOpenTimedOutEventHandler(object sender);
        
		/// <summary>
		/// The outcomes reported back in the "ISP Status" field. The member name, such as
		/// TIMED_OUT, is written rather than its number.
		/// </summary>
		public enum Statuses
		{
			NONE = 0,
			LINK_DOWN = 1,
			INVALID_TARGET_SITE = 2,
			INVALID_TARGET_ID = 3,
			REQUESTS_EXCEEDED = 4,
			INVALID_ISW = 5,
			ENQUEUED = 6,
			SENT = 7,
			SENT_REDUNDANT = 8,
			TIMED_OUT = 9,
			FLUSHED = 10,
			INVALID_GATEWAY = 11,
            TIMED_OUT_ECHO = 12,
            GATEWAY_BUSY = 13,
            ID_NOT_ENABLED_IN_SAC = 14,
            DYNAMIC_REQUEST_DENIED = 15,
            RADIO_BUSY = 16,
            TARGET_NOT_IN_CALL = 17,
            VIRTUAL_PEER_MISSING = 18,
            TARGET_LOCATION_UNKNOWN = 19,
            CHANNEL_BUSY = 20,
        }
		
		public enum Type
		{
			NONE = 0,
			INIT_RFMODEM = 1,
			GENWATCH3_DATA_PACKET = 2,
            ABORT_TASK = 3,
        }

        /// <summary>
        /// The queue the request is placed in. Its value is handed back in the timeout event
        /// arguments.
        /// </summary>
        public enum Queues
        {
            Emergencies,
            StatusesAndMessages,
            ChangeMes,
            LowPriorities
        }
        public ISWPacketQueueObject()
		{
		}

		/// <summary>
		/// Starts a new packet from a copy of the request's fields, so changes made here leave the
		/// request untouched. It then sets "ISP Status" to the status name, and for ENQUEUED it
		/// also adds "Queue Position", e.g. "2" when two requests were ahead. A null Packet makes
		/// this throw.
		/// </summary>
		public GenWatch3DataPacket GetIspStatusPacket(Statuses pStatus)
		{
            GenWatch3DataPacket gwpkt = new GenWatch3DataPacket();
			
            gwpkt.Namespace = "GW_TRBO";
			gwpkt.PacketType = "ISP Status";
			gwpkt.Source = "GW_TRBO";
			gwpkt.TimeStamp = DateTime.Now.ToOADate();
			gwpkt.Decoder.Fields = new NameValueCollection(this.Packet.Decoder.Fields);

			RawDataDecoder.SetField(gwpkt.Decoder.Fields, "ISP Status", pStatus.ToString(), true);

            if (pStatus == Statuses.ENQUEUED)
            {
                RawDataDecoder.SetField(gwpkt.Decoder.Fields, "Queue Position", Convert.ToString(this.QueuePosition), true);
            }

			gwpkt.Increment();
			return gwpkt;
		}

		/// <summary>
		/// Starts the 300000 ms request timeout. Calling again reuses the same timer, and the
		/// elapsed handler is attached only once, when the timer is first created.
		/// </summary>
		public void Start_ISWQueue_TimeoutTimer()
		{
			if (ISWQueueTimeoutTimer == null)
			{
                // 5 minute timeout
                ISWQueueTimeoutTimer = new SyncTimer(true, 300000.0);
                ISWQueueTimeoutTimer.OnSyncElapsed += ISWQueueTimeoutTimer_Elapsed;
			}

            ISWQueueTimeoutTimer.Start();
        }

        public void Start_Echo_TimeoutTimer()
        {
            if (EchoTimeoutTimer == null)
            {
                // 10 second timeout
                EchoTimeoutTimer = new SyncTimer(true, 10000.0);
                EchoTimeoutTimer.OnSyncElapsed += EchoTimeoutTimer_Elapsed;
            }

            EchoTimeoutTimer.Start();
        }

        /// <summary>
        /// Halts the echo wait and clears all OnEchoTimedOut subscribers, so a later
        /// Start_Echo_TimeoutTimer reports nothing until a handler is attached again.
        /// </summary>
        public void Stop_Echo_TimeoutTimer()
        {
            if (EchoTimeoutTimer != null)
            {
                EchoTimeoutTimer.Stop();
            }

            OnEchoTimedOut = null;
        }

        /// <summary>
        /// Marks the gateway-open request as sent before its 5000 ms wait begins.
        /// </summary>
        public void Start_GatewayOpen_TimeoutTimer()
        {
            Open_Gateway_Sent = true;

            if (GatewayOpenTimeoutTimer == null)
            {
                // 5 second timeout
                GatewayOpenTimeoutTimer = new SyncTimer(true, 5000.0);
                GatewayOpenTimeoutTimer.OnSyncElapsed += GatewayOpenTimeoutTimer_Elapsed;
            }

            GatewayOpenTimeoutTimer.Start();
        }

        public void Stop_GatewayOpen_TimeoutTimer()
        {
            Open_Gateway_Sent = false;

            if (GatewayOpenTimeoutTimer != null)
            {
                GatewayOpenTimeoutTimer.Stop();
            }

            OnGatewayOpenTimedOut = null;
        }

        /// <summary>
        /// Ends every pending timeout and detaches all three events. The timers stay allocated
        /// until Dispose.
        /// </summary>
        public void Release()
        {
            if (ISWQueueTimeoutTimer != null)
            {
                ISWQueueTimeoutTimer.Stop();
            }

            OnIspTimedOut = null;

            Stop_Echo_TimeoutTimer();

            Stop_GatewayOpen_TimeoutTimer();
        }

		/// <summary>
		/// Raises OnIspTimedOut with the current Queue value. An exception thrown by a subscriber
		/// is logged instead of leaving the timer callback.
		/// </summary>
		private void ISWQueueTimeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{                
                OnIspTimedOutEventArgs args = new OnIspTimedOutEventArgs();
                args.Queue = Queue;

                if (OnIspTimedOut != null)
                {
                    OnIspTimedOut(this, args);
                }
            }
			catch (Exception ex)
			{
				ErrorHandler errorHandler = new ErrorHandler("GenWatchServiceLog");
				errorHandler.LogError(System.Reflection.MethodBase.GetCurrentMethod(), "GW_TRBO.ISWPacketQeueueObject", ex, string.Empty, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
				errorHandler.Dispose();
			}
		}

        /// <summary>
        /// Follows the same pattern for the echo wait: it notifies subscribers and logs any
        /// exception they throw.
        /// </summary>
        private void EchoTimeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (OnEchoTimedOut != null)
                {
                    OnEchoTimedOut(this);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler errorHandler = new ErrorHandler("GenWatchServiceLog");
                errorHandler.LogError(System.Reflection.MethodBase.GetCurrentMethod(), "GW_TRBO.ISWPacketQueueObject", ex, string.Empty, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
                errorHandler.Dispose();
            }
        }

        private void GatewayOpenTimeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (OnGatewayOpenTimedOut != null)
                {
                    OnGatewayOpenTimedOut(this);
                }
            }
            catch (Exception ex)
            {
                ErrorHandler errorHandler = new ErrorHandler("GenWatchServiceLog");
                errorHandler.LogError(System.Reflection.MethodBase.GetCurrentMethod(), "GW_TRBO.ISWPacketQueueObject", ex, string.Empty, GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
                errorHandler.Dispose();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the three timers only when called with true. Event subscribers are left as they
        /// are; Release is what detaches them.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.ISWQueueTimeoutTimer != null)
                {
                    this.ISWQueueTimeoutTimer.Dispose();
                }

                if (this.EchoTimeoutTimer != null)
                {
                    this.EchoTimeoutTimer.Dispose();
                }

                if (this.GatewayOpenTimeoutTimer != null)
                {
                    this.GatewayOpenTimeoutTimer.Dispose();
                }
            }
        }

        #endregion
    }
}
