/*
 * Declares plain value types for channel handling: a state enum numbered 0 to 20, two structs made
 * only of public fields, and an enum for kinds of data channel update. None of these types has
 * logic, so callers read, store and compare them directly.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using GenLicense;
using GenWatchHelper.AliasHelper;
using GenEnum = GenEnumerationLib;

namespace GenWatchHelper.ChannelHelper
{
    /// <summary>
    /// Every member has an explicit number, so casting an int to this enum gives a fixed member,
    /// and renumbering a member would change what an existing int means.
    /// </summary>
    public enum ChannelStates
    {
        GroupVoice = 0,
        GroupData = 1,
        GroupDataRevert = 2,
        PrivateVoice = 3,
        PrivateData = 4,
        PrivateDataRevert = 5,
        Telephone = 6,
        Patch = 7,
        Multigroup = 8,
        Multiselect = 9,
        SiteOnly = 10,
        SiteWide = 11,
        Emergency = 12,
        Control = 13,
        SecondaryControl = 14,
        BSI = 15,
        Inactive = 16,
        Diagnostic = 17,
        Conventional = 18,
        RFSSWide = 19,
        SystemWide = 20,
    }
    public struct ConsoleBlock
    {
        public int Id;
        public int Block;

    }

    /// <summary>
    /// ChannelPosition is the only non-flag field, and all the flags are false in a
    /// default-initialized struct.
    /// </summary>
    public struct ChannelCapabilities
    {
        public int ChannelPosition;
        public bool PMStaticDataCall;
        public bool QAM25StaticDataCall;
        public bool QAM50StaticDataCall;
        public bool FullRate;
        public bool Multislot;
        public bool eTetraExtendedBand;
        public bool SecondaryControlChannel;
        public bool PhysicalChannelReserved;
    }

    /// <summary>
    /// Unknown is 0, so a default value of this enum reads as Unknown.
    /// </summary>
    public enum DataChannelUpdateTypes
    {
        Unknown = 0,
        StaticDataChannel = 1,
        eTETRACapableChannel = 2,
        CapabilitiesforChannel = 3,
    }

}
