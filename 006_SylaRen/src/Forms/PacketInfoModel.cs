/*
 * Builds a sorted table of a packet's decoded fields and settings for display. It drops debug
 * entries, decorates a few key names, and rewrites timestamp and system ID values into readable
 * form.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using GenWatchPacketClasses;

namespace SylaRen.Forms
{
    public class PacketInfoModel : IPacketInfoModel
    {
        public SortedList<string, string> Fields
        {
            get
            {
                return _fields;
            }
        }

        private SortedList<string, string> _fields = new SortedList<string, string>();

        public PacketInfoModel(IGenWatch3DataPacket packet)
        {
            // Fields are merged before Settings; a key that appears in both, after FormatKey,
            // makes SortedList.Add throw.
            MergeNvcIntoFields(packet.Decoder.Fields);
            MergeNvcIntoFields(packet.Decoder.Settings);
        }

        #region Methods

        private void MergeNvcIntoFields(NameValueCollection nvc)
        {
            foreach (string key in nvc.Keys)
            {
                if (KeyIsValidForDisplay(key))
                    _fields.Add(FormatKey(key), FormatValue(key, nvc[key]));
            }
        }

        private bool KeyIsValidForDisplay(string key)
        {
            // The match is case-sensitive, so only keys containing "Debug" with that
            // capitalisation are hidden.
            if (key.IndexOf("Debug") > -1) return false;
            return true;
        }

        #region Formatting Details
        private string FormatKey(string key)
        {
            // Packet Type is wrapped in parentheses and the two function keys in brackets,
            // whatever the case of the original key.
            switch (key.ToUpper())
            {
                case "PACKET TYPE":
                    return String.Format("({0})", key);
                case "EXTENDED FUNCTION":
                case "AFFILIATION FUNCTION":
                    return String.Format("[{0}]", key);
                default:
                    return key;
            }
        }

        private string FormatValue(string key, string value)
        {
            // Timestamp-like values hold OLE Automation date numbers, and the system ID is shown
            // in hexadecimal; for example, "291" becomes "123". Both throw if the value does not
            // parse.
            if ((key.ToUpper().IndexOf("TIMESTAMP") > -1) || (key.ToUpper() == "LAST CONTACT"))
                return Genesis.Localization.GetDateTimeMillisecondString(DateTime.FromOADate(double.Parse(value)));
            else if (key.ToUpper() == "REPORTED SYSTEM ID")
                return int.Parse(value).ToString("X");
            else
                return value;
        }
        #endregion

        #endregion
    }
}
