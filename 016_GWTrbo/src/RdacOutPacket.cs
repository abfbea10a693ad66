using System;
using System.Timers;

using Genesis.Collections;

namespace GW_Trbo
{
    public class RdacOutPacket
    {

        #region Events

        private EventHandler<EventArgs> m_OnAckTimeout;
        public event EventHandler<EventArgs> OnAckTimeout
        {
            add { m_OnAckTimeout += value; }
            remove { m_OnAckTimeout -= value; }
        }

		#endregion
		#region Properties

		private System.Timers.Timer AckTimer;

		public PeerDatagram Packet;
		public int SendAttemptCount;

		private Genesis.Collections.ThreadQueue SendQueue;

		public byte[] XnlBytes;

		#endregion
	

		public RdacOutPacket(byte[] xnlBytes, PeerDatagram apacket, ref Genesis.Collections.ThreadQueue sendQueue)
		{
			this.XnlBytes = xnlBytes;
			this.Packet = apacket;
			this.SendQueue = sendQueue;
		}

		/// <summary>
		/// Send()
		/// Creates the 500 ms ack timer on first use, counts the attempt
		/// and enqueues the packet for sending.
		/// </summary>
		public void Send()
		{			
			if (AckTimer == null)
			{
				AckTimer = new System.Timers.Timer(500);
				AckTimer.Elapsed += new System.Timers.ElapsedEventHandler(AckTimer_Elapsed);
			}

			SendAttemptCount++;
			AckTimer.Start();
			SendQueue.Enqueue(Packet);

		}

		/// <summary>
		/// AckTimer_Elapsed()
		/// Stops the ack timer and raises OnAckTimeout.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AckTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			AckTimer.Stop();

            if (m_OnAckTimeout != null)
            {
                m_OnAckTimeout(this, new EventArgs());
            }	
		}

        public void Dispose()
        {
            if (AckTimer != null)
            {
                AckTimer.Stop();
                AckTimer.Dispose();
            }
            m_OnAckTimeout = null;
        }
	
    }
}
