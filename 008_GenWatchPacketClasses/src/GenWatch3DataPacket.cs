/*
 * Models a radio-system data packet: base packet header values, site and system identity,
 * channel-configuration values, a RawDataDecoder whose Settings and Fields name-value collections
 * hold decoded text, and two byte grids. The parameterless constructor creates empty grids, empty
 * strings and a fresh decoder. The copy constructor builds new grids and collections filled from a
 * source packet. AddElapsedTime writes call-duration fields into any packet's decoder, and GetXML
 * flattens the header, Settings, Fields and selected identity values into one XML string. The Apm
 * subclass also stores its identity values as decoder Settings, so they reach the XML through the
 * Settings block.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Serialization;
using GenWatchBase;
using GenWatchTools;

namespace GenWatchPacketClasses
{
    /// <summary>
    /// Serializable, and every value is a public property or field, so the whole packet state is
    /// visible to binary and XML serializers.
    /// </summary>
    [Serializable]
    public class GenWatch3DataPacket : GCPacket, IGenWatch3DataPacket
    {
        public const string NON_OTA_PACKET_FIELD_NAME = "Non-OTA";

        #region public enums

        /// <summary>
        /// Each Description attribute holds display text that differs from the member name, for
        /// example LRRP is shown as "GPS".
        /// </summary>
        public enum DataTypes
        {
            [Description("None")] None = 0,
            [Description("Text Message")] Text = 1,
            [Description("GPS")] LRRP = 2,
            [Description("Telemetry")] Telemetry = 3,
            [Description("ARS")] ARS = 4,
            [Description("File Transfer")] FileTransfer = 5,
            [Description("Packet Data")] PacketData = 6
        }

        /// <summary>
        /// Reject causes are numbered densely from 0 to 15, with 0 meaning no rejection.
        /// </summary>
        public enum ResourceRejectCauses
        {
            None = 0,
            UnitInvalid = 1,
            UnitInhibited = 2,
            SiteAccessDenial = 3,
            GroupAffiliationFailed = 4,
            GroupAffiliationDenied = 5,
            GroupAffiliationRefused = 6,
            LocationRegistrationDenied = 7,
            LocationRegistrationRefused = 8,
            UnitRegistrationDenied = 9,
            UnitRegistrationRefused = 10,
            UnitNotRegistered = 11,
            UnitNotAffiliated = 12,
            TgInvalid = 13,
            TgDisabled = 14,
            UnitNotAuthorizedForTg = 15
        }

        #endregion

        #region public fields

        /// <summary>
        /// Holds the Settings and Fields collections that GetXML writes out and AddElapsedTime adds
        /// to.
        /// </summary>
        public RawDataDecoder Decoder { get; set; }

        /// <summary>
        /// Sized 3 by 4 in both constructors; the copy constructor reads exactly that many cells
        /// from its source.
        /// </summary>
        public Genesis.Components.TwoDimByteArray statement { get; set; }

        /// <summary>
        /// Sized 3 by 7 in both constructors, matching the copy loop bounds.
        /// </summary>
        public Genesis.Components.TwoDimByteArray rawStatement { get; set; }

        public string hardware { get; set; }

        public string bandwidth { get; set; }

        public string FleetMap { get; set; }

        public string band { get; set; }

        public bool splinter { get; set; }

        /// <summary>
        /// GetXML writes this as text without changing it, while SystemID is converted to
        /// hexadecimal.
        /// </summary>
        public string WacnID { get; set; }

        public UInt16 SystemID { get; set; }

        public int SiteID { get; set; }

        public int IdFormatOption { get; set; }

        public UInt16 SystemType { get; set; }

        public string equipment { get; set; }

        public int ZoneID { get; set; }

        public bool international { get; set; }

        public bool reband { get; set; }

        public bool shuffle { get; set; }

        public string filter { get; set; }

        public bool isInternal { get; set; }

        public bool ThrottleExempt { get; set; }

        public int CC1 { get; set; }

        public int CC2 { get; set; }

        public int CC3 { get; set; }

        public int CC4 { get; set; }

        public bool VOC { get; set; }

        public bool PublicAddressCapable { get; set; }

        public bool FallBack { get; set; }

        public bool OBT { get; set; }

        public int rxCC1 { get; set; }

        public int rxCC2 { get; set; }

        public int rxCC3 { get; set; }

        public int rxCC4 { get; set; }

        public int txCC1 { get; set; }

        public int txCC2 { get; set; }

        public int txCC3 { get; set; }

        public int txCC4 { get; set; }

        public UInt16 rxspacing1 { get; set; }

        public UInt16 rxspacing2 { get; set; }

        public UInt16 rxspacing3 { get; set; }

        public UInt16 txspacing1 { get; set; }

        public UInt16 txspacing2 { get; set; }

        public UInt16 txspacing3 { get; set; }

        public double rxbase1 { get; set; }

        public double rxbase2 { get; set; }

        public double rxbase3 { get; set; }

        public double txbase1 { get; set; }

        public double txbase2 { get; set; }

        public double txbase3 { get; set; }

        public UInt16 rxoffset1 { get; set; }

        public UInt16 rxoffset2 { get; set; }

        public UInt16 rxoffset3 { get; set; }

        public UInt16 txoffset1 { get; set; }

        public UInt16 txoffset2 { get; set; }

        public UInt16 txoffset3 { get; set; }

        public bool rxblockenable1 { get; set; }

        public bool txblockenable1 { get; set; }

        public bool rxblockenable2 { get; set; }

        public bool txblockenable2 { get; set; }

        public bool rxblockenable3 { get; set; }

        public bool txblockenable3 { get; set; }

        /// <summary>
        /// A public field rather than a property, and the only member given a default at
        /// declaration, so every new packet starts with Archive set to true.
        /// </summary>
        public bool Archive = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets the reference-typed string properties to empty and creates the decoder and grids,
        /// so GetXML and the copy constructor can read them without null checks on a freshly built
        /// packet.
        /// </summary>
        public GenWatch3DataPacket()
            : base()
        {
            Decoder = new RawDataDecoder();
            statement = new Genesis.Components.TwoDimByteArray(3, 4);
            rawStatement = new Genesis.Components.TwoDimByteArray(3, 7);
            hardware = string.Empty;
            bandwidth = string.Empty;
            FleetMap = string.Empty;
            band = string.Empty;
            equipment = string.Empty;
            filter = string.Empty;
        }

        /// <summary>
        /// Makes an independent copy: the grids and decoder collections are rebuilt, so later edits
        /// to the copy's cells or fields do not show in the source. The source must be non-null,
        /// must have a decoder with non-null Settings and Fields, and its grids must be at least 3
        /// by 4 and 3 by 7.
        /// </summary>
        public GenWatch3DataPacket(GenWatch3DataPacket copySource)
            : base()
        {
            Core = copySource.Core;
            ControllerType = copySource.ControllerType;
            Message = copySource.Message;
            Namespace = copySource.Namespace;
            PacketType = copySource.PacketType;
            Sequence = copySource.Sequence;
            Source = copySource.Source;
            Target = copySource.Target;
            Version = copySource.Version;
            Decoder = new RawDataDecoder();
            statement = new Genesis.Components.TwoDimByteArray(3, 4);
            // Cell-by-cell copy into the new grid, so the two packets never share grid storage.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    statement[i, j] = copySource.statement[i, j];
                }
            }
            rawStatement = new Genesis.Components.TwoDimByteArray(3, 7);
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    rawStatement[i, j] = copySource.rawStatement[i, j];
                }
            }
            TimeStamp = copySource.TimeStamp;
            // NameValueCollection's copy constructor copies every key with all of its values; both
            // branches leave Settings as a new collection that does not belong to the source.
            if (copySource.Decoder.Settings.Count > 0)
            {
                Decoder.Settings = new NameValueCollection(copySource.Decoder.Settings);
            }
            else
            {
                Decoder.Settings = new NameValueCollection();
            }
            if (copySource.Decoder.Fields.Count > 0)
            {
                Decoder.Fields = new NameValueCollection(copySource.Decoder.Fields);
            }
            else
            {
                Decoder.Fields = new NameValueCollection();
            }
            hardware = copySource.hardware;
            bandwidth = copySource.bandwidth;
            FleetMap = copySource.FleetMap;
            band = copySource.band;
            splinter = copySource.splinter;
            WacnID = copySource.WacnID;
            SystemID = copySource.SystemID;
            SiteID = copySource.SiteID;
            IdFormatOption = copySource.IdFormatOption;
            SystemType = copySource.SystemType;
            equipment = copySource.equipment;
            ZoneID = copySource.ZoneID;
            international = copySource.international;
            reband = copySource.reband;
            shuffle = copySource.shuffle;
            filter = copySource.filter;
            isInternal = copySource.isInternal;
            ThrottleExempt = copySource.ThrottleExempt;
            CC1 = copySource.CC1;
            CC2 = copySource.CC2;
            CC3 = copySource.CC3;
            CC4 = copySource.CC4;
            VOC = copySource.VOC;
            PublicAddressCapable = copySource.PublicAddressCapable;
            FallBack = copySource.FallBack;
            OBT = copySource.OBT;
            rxCC1 = copySource.rxCC1;
            rxCC2 = copySource.rxCC2;
            rxCC3 = copySource.rxCC3;
            rxCC4 = copySource.rxCC4;
            txCC1 = copySource.txCC1;
            txCC2 = copySource.txCC2;
            txCC3 = copySource.txCC3;
            txCC4 = copySource.txCC4;
            rxspacing1 = copySource.rxspacing1;
            rxspacing2 = copySource.rxspacing2;
            rxspacing3 = copySource.rxspacing3;
            txspacing1 = copySource.txspacing1;
            txspacing2 = copySource.txspacing2;
            txspacing3 = copySource.txspacing3;
            rxbase1 = copySource.rxbase1;
            rxbase2 = copySource.rxbase2;
            rxbase3 = copySource.rxbase3;
            txbase1 = copySource.txbase1;
            txbase2 = copySource.txbase2;
            txbase3 = copySource.txbase3;
            rxoffset1 = copySource.rxoffset1;
            rxoffset2 = copySource.rxoffset2;
            rxoffset3 = copySource.rxoffset3;
            txoffset1 = copySource.txoffset1;
            txoffset2 = copySource.txoffset2;
            txoffset3 = copySource.txoffset3;
            rxblockenable1 = copySource.rxblockenable1;
            txblockenable1 = copySource.txblockenable1;
            rxblockenable2 = copySource.rxblockenable2;
            txblockenable2 = copySource.txblockenable2;
            rxblockenable3 = copySource.rxblockenable3;
            txblockenable3 = copySource.txblockenable3;
            Archive = copySource.Archive;
        }

        /// <summary>
        /// Stores the call duration twice: "Elapsed Time" as the raw millisecond count and "Display
        /// Elapsed Time" as hours:minutes:seconds.milliseconds. For example, an elapsed time of
        /// 3,723,456 ms gives "3723456" and "01:02:03.456".
        /// </summary>
        public static void AddElapsedTime(DateTime startofcall, DateTime updatetime, IGenWatch3DataPacket apacket)
        {
            TimeSpan elapsedTime = updatetime - startofcall;

            double elapsed = elapsedTime.TotalMilliseconds;
            // Rounds to three decimal places of a millisecond, using away-from-zero for midpoints,
            // before the display TimeSpan is built.
            TimeSpan ts = TimeSpan.FromMilliseconds(Math.Round(elapsedTime.TotalMilliseconds, 3, MidpointRounding.AwayFromZero));
            const string formatString = "{0}:{1}:{2}.{3}";
            // Hours come from TotalHours, not Hours, so durations of a day or more are not
            // wrapped: 26 hours shows as "26", not "02".
            string displayelapsedtime = string.Format(formatString, ((int)ts.TotalHours).ToString("D2"), ts.Minutes.ToString("D2"), ts.Seconds.ToString("D2"), ts.Milliseconds.ToString("D3"));
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Elapsed Time", elapsed.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Display Elapsed Time", displayelapsedtime, true);
        }

        #endregion

        /// <summary>
        /// Builds the XML by string concatenation under a root tag named after the packet type.
        /// Most header and identity values are written only when non-empty or positive, while Core,
        /// international, IdFormatOption and SystemType are written whatever their value.
        /// </summary>
        public string GetXML()
        {
            System.Text.StringBuilder xmlstr = new System.Text.StringBuilder();
            // A "Packet Type" entry in the decoder Fields takes precedence over the PacketType
            // property when choosing the root tag name.
            string packetTypeStr = (string.IsNullOrEmpty(Decoder.Fields["Packet Type"])) ? PacketType : Decoder.Fields["Packet Type"];
            packetTypeStr = packetTypeStr.Replace(" ", "_"); // no spaces allowed in xml tag names
            xmlstr.Append("<" + packetTypeStr + ">");
            xmlstr.Append("<Core>" + (Core ? "1" : "0") + "</Core>");
            if (!string.IsNullOrEmpty(Message))
            {
                xmlstr.Append("<Message>" + Message + "</Message>");
            }
            if (!string.IsNullOrEmpty(Namespace))
            {
                xmlstr.Append("<Namespace>" + Namespace + "</Namespace>");
            }
            if (!string.IsNullOrEmpty(PacketType))
            {
                xmlstr.Append("<PacketType>" + PacketType + "</PacketType>");
            }
            // Zero or negative sequence numbers are left out of the output.
            if (Sequence > 0)
            {
                xmlstr.Append("<Sequence>" + Sequence + "</Sequence>");
            }
            if (!string.IsNullOrEmpty(Source))
            {
                xmlstr.Append("<Source>" + Source + "</Source>");
            }
            if (!string.IsNullOrEmpty(Target))
            {
                xmlstr.Append("<Target>" + Target + "</Target>");
            }
            if (!string.IsNullOrEmpty(Version))
            {
                xmlstr.Append("<Version>" + Version + "</Version>");
            }
            if (TimeStamp > 0)
            {
                xmlstr.Append("<TimeStamp>" + TimeStamp + "</TimeStamp>");
            }
            #region Settings fields
            if (Decoder.Settings.Count > 0)
            {
                xmlstr.Append("<Settings>");
                // Keys[j] lists each distinct key once, and the indexer then returns all values
                // for that key joined with commas. Only values go through SecurityElement.Escape;
                // keys only have spaces changed to underscores, so "Site ID" becomes <Site_ID>.
                for (int j = 0; j < Decoder.Settings.Count; j++)
                {
                    string key = Decoder.Settings.Keys[j];
                    string keyFixed = key.Replace(" ", "_");
                    xmlstr.Append("<" + keyFixed + ">" + System.Security.SecurityElement.Escape(Decoder.Settings[key]) + "</" + keyFixed + ">");
                }
                xmlstr.Append("</Settings>");
            }
            #endregion
            #region decoder fields
            // Emitted after Settings and in the collection's key order, following the same
            // escaping and tag-naming rule.
            if (Decoder.Fields.Count > 0)
            {
                xmlstr.Append("<Fields>");
                for (int j = 0; j < Decoder.Fields.Count; j++)
                {
                    string key = Decoder.Fields.Keys[j];
                    string keyFixed = key.Replace(" ", "_");
                    xmlstr.Append("<" + keyFixed + ">" + System.Security.SecurityElement.Escape(Decoder.Fields[key]) + "</" + keyFixed + ">");
                }
                xmlstr.Append("</Fields>");
            }
            #endregion
            if (!string.IsNullOrEmpty(hardware))
            {
                xmlstr.Append("<hardware>" + hardware + "</hardware>");
            }
            if (!string.IsNullOrEmpty(bandwidth))
            {
                xmlstr.Append("<bandwidth>" + bandwidth + "</bandwidth>");
            }
            if (!string.IsNullOrEmpty(WacnID))
            {
                xmlstr.Append("<WacnID>" + WacnID + "</WacnID>");
            }
            if (SystemID > 0)
            {
                // Written in upper-case hexadecimal, for example 418 becomes "1A2".
                xmlstr.Append("<SystemID>" + Convert.ToString(SystemID, 16).ToUpper() + "</SystemID>");
            }
            if (SiteID > 0)
            {
                xmlstr.Append("<SiteID>" + SiteID + "</SiteID>");
            }
            xmlstr.Append("<international>" + (international ? "1" : "0") + "</international>");
            xmlstr.Append("<IdFormatOption>" + IdFormatOption + "</IdFormatOption>");
            xmlstr.Append("<SystemType>" + SystemType + "</SystemType>");
            if (!string.IsNullOrEmpty(equipment))
            {
                xmlstr.Append("<equipment>" + equipment + "</equipment>");
            }
            if (ZoneID > 0)
            {
                xmlstr.Append("<ZoneID>" + ZoneID + "</ZoneID>");
            }
            xmlstr.Append("<international>" + (international ? "1" : "0") + "</international>");
            xmlstr.Append("</" + packetTypeStr + ">");
            return xmlstr.ToString();
        }
    }

    #region V4 apm additions

    namespace Apm
    {
        using SeltaTo.Packets;

        public class ApmTrafficGenWatch3DataPacket : GenWatch3DataPacket
        {
            /// <summary>
            /// Kept only on this subclass; GetXML does not write it directly, only through the
            /// "Subsite ID" setting added in the constructor.
            /// </summary>
            public int SubsiteId;

            /// <summary>
            /// Returns the inherited SystemID as upper-case hexadecimal, the same text GetXML
            /// writes for it.
            /// </summary>
            public string SystemId
            {
                get
                {
                    return Convert.ToString(SystemID, 16).ToUpper();
                }
            }

            public ApmTrafficPacket TrafficPacket;

            /// <summary>
            /// The base parameterless constructor runs first, so Decoder already exists when the
            /// settings are set. Each identity value is stored both as a property and as a decoder
            /// Setting. The system ID is stored as a hex string, for example 4660 becomes "1234".
            /// </summary>
            public ApmTrafficGenWatch3DataPacket(string wacnId, ushort systemId, int zoneId, int siteId, int subsiteId, ApmTrafficPacket trafficPacket)
            {
                WacnID = wacnId;
                SystemID = systemId;
                ZoneID = zoneId;
                SiteID = siteId;
                SubsiteId = subsiteId;
                Decoder.SetSettingByName("Wacn ID", wacnId);
                Decoder.SetSettingByName("System ID", systemId.ToString("X").ToUpper());
                Decoder.SetSettingByName("Zone ID", zoneId.ToString());
                Decoder.SetSettingByName("Site ID", siteId.ToString());
                Decoder.SetSettingByName("Subsite ID", subsiteId.ToString());
                // Only the reference is stored, and the base copy constructor has no counterpart
                // for this field.
                TrafficPacket = trafficPacket;
            }


        }
    }

    #endregion
}
