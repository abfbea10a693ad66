/*
 * Turns a decoded packet into display strings: talkgroup, radio and target IDs, channel, adjacent
 * site, reported system ID and a readable timestamp. The raw IDs are kept alongside versions
 * formatted with the IdFormatOptions chosen at construction. All of the work happens in the
 * constructor.
 */
using System;
using System.Globalization;
using GenWatchHelper;
using GenWatchPacketClasses;
using static GenWatchHelper.AliasHelper.SystemResource;

namespace SylaRen.Models
{
    #region SylaRenDisplayPacket

    internal class SylaRenDisplayPacket
    {
        #region Public properties

        public string GroupId { get; set; }
        public string RadioId { get; set; }
        public string TargetId { get; set; }
        public string DisplayGroupId { get; set; }
        public string DisplayRadioId { get; set; }
        public string DisplayTargetId { get; set; }
        public string Channel { get; set; }
        public string Timestamp { get; set; }
        public string AdjacentSite { get; set; }
        public string ReportedSystemId { get; set; }

        #endregion

        #region Private properties

        private IdFormatOptions IdFormat { get; set; }

        #endregion

        #region Constructors

        public SylaRenDisplayPacket(IGenWatch3DataPacket packet, IdFormatOptions idFormat)
        {
            IdFormat = idFormat;

            // A talkgroup of "0" is treated as no talkgroup, so DisplayGroupId stays empty for it.
            GroupId = GWCommon.GetArrayValue("Talkgroup", packet.Decoder.Fields, string.Empty);

            if (GroupId == "0")
                GroupId = string.Empty;

            RadioId = GWCommon.GetArrayValue("ID", packet.Decoder.Fields, string.Empty);
            TargetId = string.Empty;

            // NameValueCollection returns null for an absent key, so Target ID wins and Requester
            // ID is the fallback; with neither present, TargetId stays empty.
            if (packet.Decoder.Fields["Target ID"] != null)
                TargetId = GWCommon.GetArrayValue("Target ID", packet.Decoder.Fields, string.Empty);
            else if (packet.Decoder.Fields["Requester ID"] != null)
                TargetId = GWCommon.GetArrayValue("Requester ID", packet.Decoder.Fields, string.Empty);

            Channel = GWCommon.GetArrayValue("Channel Key", packet.Decoder.Fields, string.Empty);
            Timestamp = GWCommon.GetArrayValue("Timestamp", packet.Decoder.Fields, string.Empty);
            AdjacentSite = GWCommon.GetArrayValue("Adjacent Site", packet.Decoder.Fields, string.Empty);
            ReportedSystemId = GWCommon.GetArrayValue("Reported System ID", packet.Decoder.Fields, string.Empty);

            // The field holds an OLE Automation date number parsed with the current culture. It
            // must be present and numeric, or double.Parse throws and the packet cannot be built.
            DateTime dtTimestamp = DateTime.FromOADate(double.Parse(Timestamp));
            Timestamp = dtTimestamp.ToShortDateString() + " " + dtTimestamp.ToLongTimeString();

            DisplayGroupId = string.Empty;
            // Each ID must parse as an int when present; an empty ID gives an empty display
            // string.
            if (!string.IsNullOrEmpty(GroupId))
                DisplayGroupId = FormatDisplayId(int.Parse(GroupId), true);
            DisplayRadioId = string.Empty;
            if (!string.IsNullOrEmpty(RadioId))
                DisplayRadioId = FormatDisplayId(int.Parse(RadioId), false);
            DisplayTargetId = string.Empty;
            if (!string.IsNullOrEmpty(TargetId))
                DisplayTargetId = FormatDisplayId(int.Parse(TargetId), false);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Example with id 42: f_I7T8 gives "T800042" for a group and "I700042" for a radio, and
        /// f_78 gives "800042" or "700042". f_Hex gives "2A", and any other option gives "42". D5
        /// pads to at least five digits but never truncates longer IDs.
        /// </summary>
        internal string FormatDisplayId(int id, bool isGroup)
        {
            switch (IdFormat)
            {
                case IdFormatOptions.f_I7T8:
                    string result = "";
                    if (isGroup)
                        result += "T8";
                    else
                        result += "I7";
                    return result + id.ToString("D5");

                case IdFormatOptions.f_78:
                    string result1 = "";
                    if (isGroup)
                        result1 += "8";
                    else
                        result1 += "7";

                    return result1 + id.ToString("D5");

                case IdFormatOptions.f_Hex:
                    return id.ToString("X");

                default:
                    return id.ToString(CultureInfo.InvariantCulture);
            }
        }


        #endregion
    }
    #endregion
}
