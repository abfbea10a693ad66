/*
 * The resource facts that one decoded packet carries (where it was heard and on which channel),
 * handed to the resources' AddToList (which adds missing WACNs, systems, zones, sites and channels)
 * and AddAliasInfo (which decorates the packet with their aliases).
 */
namespace GenWatchHelper.AliasHelper
{
    public class ResourceObject
    {
        public string WACNId = string.Empty;
        public string SystemId = string.Empty;
        public int ZoneId;
        public int SiteId;
        /// <summary>The system type's name ("P25", "SmartZone", "TRBO", ...).</summary>
        public string SystemType = string.Empty;
        public string Band = string.Empty;
        public string NameSpace = string.Empty;
        public string AbsolutePacketType = string.Empty;

        public double Frequency;
        public double RxFrequency;
        public double PreviousFrequency;
        public int ChannelPosition;
        /// <summary>-1: the packet does not tell the slot count.</summary>
        public int SlotCount = -1;
        public SiteResource.ChannelKeyTypes ChannelKeyType = SiteResource.ChannelKeyTypes.Unknown;

        public bool Voice;
        public bool ControlChannel;
        public bool RadioData;
        public bool DataRevert;
        public bool XnlMaster;
        /// <summary>Set when the packet's source is a radio (not a repeater or the system).</summary>
        public bool RadioSourced;
        /// <summary>-1: not heard through a satellite receiver.</summary>
        public int SatelliteReceiverId = -1;

        /// <summary>
        /// The channel's key at its site: the channel position or the frequency, as the site keys its channels.
        /// </summary>
        public int ChannelKey
        {
            get { return ChannelKeyType == SiteResource.ChannelKeyTypes.Position ? ChannelPosition : (int)Frequency; }
        }
    }
}
