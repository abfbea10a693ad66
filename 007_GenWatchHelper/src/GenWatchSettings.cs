/*
 * The machine-wide settings of the GenWatch applications, kept as strings under the "GenWatch3"
 * program key of the registry (Genesis.RegistryHelper, as Registry.cs reads them).
 */
using System;
using Genesis;

namespace GenWatchHelper
{
    public static class GenWatchSettings
    {
        private const string ProgramName = "GenWatch3";

        public enum GenWatchSetting
        {
            GenGETServerName,
            GenGETInstance,
            GW3HostMachineList,
            LastLoginName,
            AgencySelector,
            SiteSelector,
            SubsiteSelector,
            TGSelector,
            IDSelector,
            SnmpAgentSelector,
            UnitHistoryFromDT,
            UnitHistoryToDT,
            SerialNumber,
            Ignore_FCC_Signal_Interference,
            /// <summary>The machine of the GenWatch database (Database uses it until a login names another).</summary>
            DatabaseComputerName,
            /// <summary>The SQL login of a module without a user (service); empty means Windows authentication.</summary>
            DatabaseUserName,
            DatabasePassword
        }

        public static string GetSetting(GenWatchSetting setting)
        {
            return GetSetting(setting.ToString());
        }

        /// <summary>
        /// The setting's value, or an empty string when it was never set.
        /// </summary>
        public static string GetSetting(string name)
        {
            string value = string.Empty;
            if (!RegistryHelper.ReadEntry(true, ProgramName, name, ref value))
            {
                return string.Empty;
            }
            return value;
        }

        public static bool SetSetting(GenWatchSetting setting, string value)
        {
            return SetSetting(setting.ToString(), value);
        }

        public static bool SetSetting(string name, string value)
        {
            return RegistryHelper.WriteEntry(ProgramName, name, value ?? string.Empty);
        }

        /// <summary>
        /// The full version (major.minor.build.revision) of the GenWatch libraries.
        /// </summary>
        public static string GetGenWatchFullVersion()
        {
            return typeof(GenWatchSettings).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// True when the setting IPv6Capable is "1": sockets then bind to the IPv6 any-address.
        /// </summary>
        public static bool IPv6Capable()
        {
            return GWCommon.StringCompare(GetSetting("IPv6Capable"), "1");
        }
    }
}
