/*
 * The tool's per-user settings store. SylaRenPropertiesProvider reads and writes the first
 * eighteen keys by name (each value scrambled), TRBOPropertySettingsProvider keeps the TRBO
 * connection element in TRBOConnection. Every key starts empty, which the providers read as
 * "not set".
 */
using System.Configuration;

namespace SylaRen.Properties
{
    /// <summary>
    /// ApplicationSettingsBase keeps each property below in the user's configuration; changes stay
    /// in memory until Save is called.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One instance for the whole process, wrapped by Synchronized so that reads and writes
        /// from several threads are locked.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Callers go through Default rather than creating instances, so all of them see the same
        /// in-memory values.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// UserScopedSetting makes the value per user and writable at run time; an
        /// application-scoped setting would be read-only.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string FormSizeAndPosition
        {
            // The indexer key must be spelled exactly like the property, since a name with no
            // matching setting throws SettingsPropertyNotFoundException.
            get { return (string)this["FormSizeAndPosition"]; }
            set { this["FormSizeAndPosition"] = value; }
        }

        /// <summary>
        /// DefaultSettingValue("") makes a key that was never saved read back as an empty string
        /// rather than null.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ActivityVisible
        {
            get { return (string)this["ActivityVisible"]; }
            set { this["ActivityVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ActivityColumnWidths
        {
            // The widths are stored as one string here; turning them into numbers is the reader's
            // work.
            get { return (string)this["ActivityColumnWidths"]; }
            set { this["ActivityColumnWidths"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ChannelVisible
        {
            get { return (string)this["ChannelVisible"]; }
            set { this["ChannelVisible"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ChannelHeight
        {
            get { return (string)this["ChannelHeight"]; }
            set { this["ChannelHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string BusyColumnWidths
        {
            get { return (string)this["BusyColumnWidths"]; }
            set { this["BusyColumnWidths"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string BusyWidth
        {
            get { return (string)this["BusyWidth"]; }
            set { this["BusyWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MessageHeight
        {
            get { return (string)this["MessageHeight"]; }
            set { this["MessageHeight"] = value; }
        }

        /// <summary>
        /// Even flags such as this one are kept as text, not as bool.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SuppressDuplicates
        {
            get { return (string)this["SuppressDuplicates"]; }
            set { this["SuppressDuplicates"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Throttle
        {
            get { return (string)this["Throttle"]; }
            set { this["Throttle"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PreviouslyLicensed
        {
            get { return (string)this["PreviouslyLicensed"]; }
            set { this["PreviouslyLicensed"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PacketFilters
        {
            get { return (string)this["PacketFilters"]; }
            set { this["PacketFilters"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CurrentConnectionId
        {
            get { return (string)this["CurrentConnectionId"]; }
            set { this["CurrentConnectionId"] = value; }
        }

        /// <summary>
        /// Param1 through Param5 follow the same pattern and are read and written by name like the
        /// keys above.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Param1
        {
            get { return (string)this["Param1"]; }
            set { this["Param1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Param2
        {
            get { return (string)this["Param2"]; }
            set { this["Param2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Param3
        {
            get { return (string)this["Param3"]; }
            set { this["Param3"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Param4
        {
            get { return (string)this["Param4"]; }
            set { this["Param4"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Param5
        {
            get { return (string)this["Param5"]; }
            set { this["Param5"] = value; }
        }

        /// <summary>
        /// Holds the TRBO element as unformatted XML text, which XElement.Parse turns back into the
        /// element.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string TRBOConnection
        {
            get { return (string)this["TRBOConnection"]; }
            // Setting the value alone does not persist it; TRBOPropertySettingsProvider calls
            // Settings.Default.Save right after.
            set { this["TRBOConnection"] = value; }
        }
    }
}
