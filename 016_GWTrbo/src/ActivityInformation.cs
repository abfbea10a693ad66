using System;

namespace GW_Trbo 
{
    /// <summary>
    /// Collection of data pertaining to channel activity information.
    /// </summary>
    public class ActivityInformation 
    {
        /// <summary>
        /// Repeater site the physical channel activity is at.  
        /// </summary>
        public uint siteID;

        /// <summary>
        /// Physical channel number activity is at. should start at zero.
        /// </summary>
        public uint ChannelPosition;

        /// <summary>
        /// Frequency (in Hz) of the channel where the activity exists.
        /// </summary>
        public uint Frequency;

        /// <summary>
        /// Repeater site of the physical channel the initiating activity is transmitted from (zero if not known or not from a repeater).
        /// </summary>
        public uint sourceSiteID;

        /// <summary>
        /// Zone Number the physical channel is operating in (minus one)
        /// </summary>
        public int sourceZoneID;

        /// <summary>
        /// If the associated call used or needs a data revert flag to acknowledge the initiator.
        /// </summary>
        public bool DataRevert;

        /// <summary>
        /// Flag to determine if the call is from a satellite system.  Typically, CP calls are always tagged as if they are from a satellite system to 
        /// avoid ID conflict (CP and satellite operation conflict).
        /// </summary>
        public bool isSatellite;

        /// <summary>
        /// The ID used when transmitting or receive traffic.  This is typically not set, but allows for tracking which satellite receiver is used for a given call.
        /// </summary>
        public uint SatelliteReceiverID;

        /// <summary>
        /// Flags that determine if information should be reported in an Activity Information message to help distinguish a given call.
        /// </summary>
        public bool ReportChannelPosition = true;
        public bool ReportFrequency = true;
        public bool ReportSiteID = true;

        public ActivityInformation()
        {
        }
    }
}
