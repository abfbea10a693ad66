/*
 * Tracks the newest timestamp seen on incoming codeword and channel-free packets, and flags a
 * packet that arrives more than five seconds older than that newest one. Each ProcessPacket
 * overload passes the packet's Dt to one shared check, which either advances the stored latest
 * time or reports that link recovery is needed. DoLinkRecoveryProcessing records the local time
 * and raises the group event, then the private event. CheckLinkRecoveryProcessingInterval measures
 * fifteen minutes from that recorded time.
 */
using System;
using DorneFen.Packets.RENVIREX;
using DorneFen.Packets.RENVIREX.Codeword;

namespace DorneFen.CallProcessing
{
    public class LinkRecoveryEventArgs : EventArgs
    {
        public LinkRecoveryEventArgs()
        {
        }
    }

    public class LinkRecoveryMonitor
    {
        public const int LinkRecoveryProcessingIntervalMinutes 
            = 15;

        public event EventHandler<LinkRecoveryEventArgs> OnDoLinkRecoveryGroup;

        public event EventHandler<LinkRecoveryEventArgs> OnDoLinkRecoveryPrivate;

        public const int LinkRecoveryThresholdSeconds 
            = 5;

        /// <summary>
        /// Starts at the default DateTimeOffset, so the first packet's time is never earlier and
        /// always becomes the latest.
        /// </summary>
        private DateTimeOffset LatestPacketReceivedDt;

        /// <summary>
        /// Holds DateTime.MinValue until DoLinkRecoveryProcessing first runs, so until then the
        /// interval check reports true for any ordinary local time.
        /// </summary>
        private DateTime LastLinkRecoveryProcessingDt;

        internal bool CheckLinkRecoveryProcessingInterval(
            DateTime localDt)
        {
            return localDt.Subtract(
                LastLinkRecoveryProcessingDt).TotalMinutes > 
                    LinkRecoveryProcessingIntervalMinutes;
        }

        internal bool ProcessPacket(
            GetOutboundMultiBlockCodeword packet)
        {
            bool linkRecoveryRequired =
                ProcessDateTimeOffset(
                    packet.Dt);

            return linkRecoveryRequired;
        }

        internal bool ProcessPacket(
            GetOutboundSingleBlockCodeword packet)
        {
            bool linkRecoveryRequired =
                ProcessDateTimeOffset(
                    packet.Dt);
            
            return linkRecoveryRequired;
        }

        internal bool ProcessPacket(
            GetInboundSingleBlockCodeword packet)
        {
            bool linkRecoveryRequired =
                ProcessDateTimeOffset(
                    packet.Dt);  

            return linkRecoveryRequired;
        }

        internal bool ProcessPacket(RenviRexChannelFree packet)
        {
            bool linkRecoveryRequired =
                ProcessDateTimeOffset(
                    packet.Dt);

            return linkRecoveryRequired;
        }

        internal bool ProcessPacket(
            GetInboundMultiBlockCodeword packet)
        {
            bool linkRecoveryRequired =
                ProcessDateTimeOffset(
                    packet.Dt);

            return linkRecoveryRequired;
        }

        private bool ProcessDateTimeOffset(
            DateTimeOffset dt)
        {
            // An older packet never moves the latest time back. With latest 10:00:10, a packet at
            // 10:00:04 is 6 seconds behind and returns true, while one at 10:00:05 is exactly 5
            // behind and returns false. Equal or newer times replace the latest.
            if(dt < 
               LatestPacketReceivedDt)
            {
                TimeSpan span =
                     LatestPacketReceivedDt.Subtract(dt);
                if(span.TotalSeconds > LinkRecoveryThresholdSeconds)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            LatestPacketReceivedDt = dt;
            return false;
        }

        public void DoLinkRecoveryProcessing(DateTime dtLocal)
        {
            // Stored before the events fire, so the next interval check counts from this run.
            LastLinkRecoveryProcessingDt = dtLocal;
            
            OnDoLinkRecoveryGroup?.Invoke(
                this,
                    new LinkRecoveryEventArgs());

            OnDoLinkRecoveryPrivate?.Invoke(
                this,
                    new LinkRecoveryEventArgs());
        }
    }
}
