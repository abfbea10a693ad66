/*
 * Reads a GenWatch 3 data packet's decoded fields and settings by name: packet.Helper() gives the
 * reader. Values come from Decoder.Fields and Decoder.Settings through the GWCommon.GetArray*
 * rules (a missing field reads as empty, 0 or false; "0" and "FALSE" are false).
 * It is the implementation behind IGenWatch3DataPacketHelper (Interfaces.cs); until that file
 * and the resource model it names are in the build, Helper() returns this class itself.
 */
using System;
using GenWatchPacketClasses;

namespace GenWatchHelper
{
    public static class GenWatch3DataPacketHelperExtensions
    {
        public static GenWatch3DataPacketHelper Helper(this IGenWatch3DataPacket packet)
        {
            return new GenWatch3DataPacketHelper(packet);
        }
    }

    public class GenWatch3DataPacketHelper
    {
        private readonly IGenWatch3DataPacket _packet;

        public GenWatch3DataPacketHelper(IGenWatch3DataPacket packet)
        {
            _packet = packet;
        }

        /// <summary>
        /// The decoded "Packet Type" field, or the packet's own PacketType when the field is empty.
        /// </summary>
        public string GetAbsolutePacketType()
        {
            string packetType = GWCommon.GetArrayString("Packet Type", _packet.Decoder.Fields);
            GenWatchBase.GCPacket gcPacket = _packet as GenWatchBase.GCPacket;
            return string.IsNullOrEmpty(packetType) && gcPacket != null ? gcPacket.PacketType : packetType;
        }

        public bool AbsolutePacketTypeIs(string query)
        {
            return GWCommon.StringCompare(GetAbsolutePacketType(), query);
        }

        public bool AbsolutePacketTypeIn(string[] query)
        {
            return Array.Exists(query, q => AbsolutePacketTypeIs(q));
        }

        public string GetFieldString(string fieldName)
        {
            return GWCommon.GetArrayString(fieldName, _packet.Decoder.Fields);
        }

        public string GetFieldString(string fieldName, string defaultValue)
        {
            return GWCommon.GetArrayValue(fieldName, _packet.Decoder.Fields, defaultValue);
        }

        public string GetSettingString(string settingName)
        {
            return GWCommon.GetArrayString(settingName, _packet.Decoder.Settings);
        }

        public string GetSettingString(string settingName, string defaultValue)
        {
            return GWCommon.GetArrayValue(settingName, _packet.Decoder.Settings, defaultValue);
        }

        public int GetSettingInt(string settingName)
        {
            return GWCommon.GetArrayInt(settingName, _packet.Decoder.Settings);
        }

        public int GetSettingInt(string settingName, int defaultValue)
        {
            return ParseInt(GWCommon.GetArrayValue(settingName, _packet.Decoder.Settings, null), defaultValue);
        }

        public bool GetFieldBool(string fieldName)
        {
            return GWCommon.GetArrayBool(fieldName, _packet.Decoder.Fields);
        }

        public int GetFieldInt(string fieldName)
        {
            return GWCommon.GetArrayInt(fieldName, _packet.Decoder.Fields);
        }

        /// <summary>
        /// A missing, empty or unreadable field gives defaultValue.
        /// </summary>
        public int GetFieldInt(string fieldName, int defaultValue)
        {
            return ParseInt(GWCommon.GetArrayValue(fieldName, _packet.Decoder.Fields, null), defaultValue);
        }

        public Int64 GetFieldInt64(string fieldName)
        {
            return GetFieldInt64(fieldName, 0);
        }

        public Int64 GetFieldInt64(string fieldName, int defaultValue)
        {
            long value;
            return Int64.TryParse(GWCommon.GetArrayValue(fieldName, _packet.Decoder.Fields, null), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Time fields hold OLE automation dates, as the decoders write them.
        /// </summary>
        public DateTime GetFieldDateTime(string fieldName)
        {
            return DateTime.FromOADate(GetFieldDouble(fieldName));
        }

        public double GetFieldDouble(string fieldName)
        {
            double value;
            return Double.TryParse(GWCommon.GetArrayValue(fieldName, _packet.Decoder.Fields, null), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public UInt32 GetFieldUInt(string fieldName)
        {
            return GWCommon.GetArrayUInt(fieldName, _packet.Decoder.Fields);
        }

        private static int ParseInt(string value, int defaultValue)
        {
            int intValue;
            if (Int32.TryParse(value, out intValue)) { return intValue; }
            uint uintValue;
            return UInt32.TryParse(value, out uintValue) ? (int)uintValue : defaultValue;
        }
    }
}
