/*
 * Saves and reads the tool's settings through the application's Settings store, scrambling each
 * value with the Ciphers helper on the way in and reversing it on the way out. Each write is saved
 * to disk at once. The store is keyed by SylaRenSetting, but some keys are stored under neutral
 * names chosen by GetRelativeName.
 */
using System.Diagnostics.CodeAnalysis;
using SylaRen.Properties;
using Genesis;
using SylaRen;

namespace SylaRen
{

    [ExcludeFromCodeCoverage]
    public class SylaRenPropertiesProvider : ISylaRenPropertiesProvider
    {
        public void SetSetting(SylaRenSetting name, string value)
        {
            string relativeName = GetRelativeName(name);
            // The scrambled text, never the plain value, is what lands in the settings store.
            Settings.Default[relativeName] = Ciphers.Obfuscate(value);
            Settings.Default.Save();
        }

        public string GetSetting(SylaRenSetting name)
        {
            string relativeName = GetRelativeName(name);
            var value = Settings.Default[relativeName].ToString();
            string encrypted = Ciphers.Reveal(value);
            // A revealed value of "NOT SET" counts as no value, so callers get an empty string
            // rather than that marker.
            if (encrypted == "NOT SET")
            {
                return string.Empty;
            }

            return encrypted;


        }

        public string GetSetting(SylaRenSetting name, string defaultValue)
        {
            var found = GetSetting(name);
            // Both an empty stored value and the "NOT SET" marker fall through to defaultValue,
            // because GetSetting turns the marker into an empty string.
            if (!string.IsNullOrEmpty(found))
            {
                return found;
            }

            return defaultValue;
        }

        public string GetRelativeName(SylaRenSetting name)
        {
            // Five settings are stored as Param1 to Param5; any other setting keeps its enum name
            // as the key, so CurrentConnectionId is stored under "CurrentConnectionId".
            switch (name)
            {
                case SylaRenSetting.LicenceDate:
                    return "Param1";

                case SylaRenSetting.UpdateDate:
                    return "Param2";
                case SylaRenSetting.TimeRemaining:
                    return "Param3";

                case SylaRenSetting.Comport:
                    return "Param4";

                case SylaRenSetting.Connection:
                    return "Param5";
                default:
                    return name.ToString();
            }

        }


    }
}
