/*
 * Declares event delegates, the XNL connection states, a received-data holder and RFCallObject,
 * which tracks one call or one busy period on an RF channel. Each RFCallObject creates its own
 * SyncTimer with the same 120000 setting. When that timer raises OnSyncElapsed, OnCallTimeout is
 * raised with the object, and Reason holds the text for the kind of timeout.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using Genesis;
using Genesis.Components;
using GenLicense;
using GW_Trbo.Command_Handlers;
using Timer = System.Timers.Timer;

namespace GW_Trbo
{
    public delegate void CustomEventHandler(CustomEventArgs cea);
    public delegate void RequestNewGenWatch3DataPacketHandler(GenWatch3DataPacketArgs rrp);
    public delegate void SendGenWatch3DataPacketHandler(GenWatch3DataPacketArgs rrp);

    public enum XNL_CONNECTION_STATE
    {
        /// <summary>
        /// Values run from 1 up to XNL_INIT_COMPLETE at 7, so a field left at 0 holds none of the
        /// states.
        /// </summary>
        XNL_WAIT_MASTER_BRDCST = 1,
        XNL_WAIT_AUTH_KEY_REPLY,
        XNL_WAIT_CONN_REPLY,
        XNL_WAIT_SYSMAP_BRDCST,
        XNL_WAIT_DEV_INIT_STATUS,
        XNL_WAIT_DEV_INIT_COMPLETE,
        XNL_INIT_COMPLETE
    }

    public class XNLDataPacket
    {
        public string IPAddress;
        public int ChannelNumber;
        public byte[] Buffer;

        public XNLDataPacket(string ipAddress, int channelNumber, byte[] buffer)
        {
            IPAddress = ipAddress;
            ChannelNumber = channelNumber;
            Buffer = buffer;
        }
    }

    public class RFCallObject : IDisposable
    {
        public enum Types { Call, Busy }
        public Types Type;
        public SyncTimer CallTimer;
        public string Reason;
        public delegate void CallTimeoutEventHandler(RFCallObject call);
        public event CallTimeoutEventHandler OnCallTimeout;
        public Channel channel;
        public bool Emergency;
        public int slotNumber;
        public long busyCallIndex;
        public DateTime busyStartTimestamp;
        public string RF_DeviceIPAddress;
        public uint RF_ChannelNumber;


        /// <summary>
        /// Busy record: only the index and start time are set; the channel, slot and device address
        /// stay at their defaults.
        /// </summary>
        public RFCallObject(long ci, DateTime startTime)
        {
            Type = Types.Busy;
            busyCallIndex = ci;
            busyStartTimestamp = startTime;
            CallTimer = new SyncTimer(true, 120000);
            CallTimer.OnSyncElapsed += CallTimer_OnSyncElapsed;
            Reason = "Busy Timeout";
        }

        /// <summary>
        /// Call record: busyCallIndex and busyStartTimestamp stay 0 and DateTime.MinValue, and
        /// neither constructor sets RF_ChannelNumber. The ref parameter is only read here.
        /// </summary>
        public RFCallObject(ref Channel chan, int slot, string deviceIP, bool emergency)
        {
            Type = Types.Call;
            CallTimer = new SyncTimer(true, 120000);
            CallTimer.OnSyncElapsed += CallTimer_OnSyncElapsed;
            Reason = "Call Timeout";
            channel = chan;
            slotNumber = slot;
            RF_DeviceIPAddress = deviceIP;
            Emergency = emergency;
        }

        void CallTimer_OnSyncElapsed(object sender, ElapsedEventArgs e)
        {
            // With no handler attached, the elapse is ignored.
            if (OnCallTimeout != null)
            {
                OnCallTimeout(this);
            }
        }

        public void Dispose()
        {
            // The timer is stopped and this handler removed before the timer is disposed.
            CallTimer.Stop();
            CallTimer.OnSyncElapsed -= CallTimer_OnSyncElapsed;
            CallTimer.Dispose();
        }  
    }
}
