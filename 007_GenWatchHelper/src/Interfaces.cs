/*
 * Declares two contracts. One turns a packet into an activity string and has a tenths toggle. The
 * other reads typed fields and settings from a packet by name, and it also tests the packet's
 * absolute type and its site and connection modes.
 */
using System;
using System.Data.SqlClient;
using GenWatchHelper;
using GenWatchPacketClasses;
using GenLicense;
namespace GenWatchHelper
{
    public interface ISystemWatchIIStringFormatter
    {
        bool ShowTenths { get; set; }
        string GetSystemWatchIIActivityString(IGenWatch3DataPacket packet);
    }

    public interface IGenWatch3DataPacketHelper
    {
        void SetChannelKeyType(GenWatchHelper.AliasHelper.SiteResource.ChannelKeyTypes ChannelKeyType);
        string GetAbsolutePacketType();
        string GetFieldString(string fieldName);
        /// <summary>
        /// Most getters come in pairs, where the second form takes the value to return in place of
        /// the fixed fallback.
        /// </summary>
        string GetFieldString(string fieldName, string defaultValue);
        string GetSettingString(string settingName);
        string GetSettingString(string settingName, string defaultValue);
        int GetSettingInt(string settingName);
        int GetSettingInt(string settingName, int defaultValue);
        bool GetFieldBool(string fieldName);
        int GetFieldInt(string fieldName);
        int GetFieldInt(string fieldName, int defaultValue);
        Int64 GetFieldInt64(string fieldName);
        /// <summary>
        /// Here the default is an int, not an Int64, so a caller cannot supply a default beyond the
        /// int range.
        /// </summary>
        Int64 GetFieldInt64(string fieldName, int defaultValue);
        DateTime GetFieldDateTime(string fieldName);
        double GetFieldDouble(string fieldName);
        UInt32 GetFieldUInt(string fieldName);
        bool AbsolutePacketTypeIs(string query);
        /// <summary>
        /// AbsolutePacketTypeIs checks against one string, and AbsolutePacketTypeIn takes an array
        /// of strings for a test against several.
        /// </summary>
        bool AbsolutePacketTypeIn(string[] query);
        bool IsConventional();
        bool isDigitalConventionalPatch();
        GWEnumerations.SiteNetworkConnectionModes NetworkConnection();
        GWEnumerations.SiteDataModes DataMode();
        int GetSlotsUsed();
        bool SiteIsMcc7500Console(string siteId);
    }
}
