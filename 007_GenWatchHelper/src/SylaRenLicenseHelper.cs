/*
 * Builds an indented XML settings string for SylaRen licensing. The root "Settings" element holds
 * the license date, minutes left, status, creation date and GenWatch version, followed by a
 * "Connections" element. AddConnections looks up module IDs for the RSP25 module DLL in the
 * database and keeps only modules whose "SylaRen" restriction in the license is "1". For each
 * child setting named "Connection" under those modules, it writes one Connection element with its
 * site identifiers, an ID format and a channel list, both taken from the loaded license
 * infrastructure, plus extra RSP25 radio fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using GenLicense;
using System.Xml;
using GenWatchHelper.AliasHelper;
using System.Data;
using GenWatchHelper.ModuleSettingsHelper;
using GenWatchHelper.GwDatabase.Views.Core;

namespace GenWatchHelper
{
    public static class SylaRenLicenseHelper
    {
        /// <summary>
        /// 60 * 24 * 7 = 10080 minutes, written as LicenseTimeLeft in every newly generated
        /// document.
        /// </summary>
        private const int LICENSED_USAGE_IN_MINUTES = 60 * 24 * 7; // Seven Days

        public static string GenerateLicense(XmlLicense license)
        {
            // One timestamp feeds both LicenseDate and LicenseCreation, so the two values match.
            // Each is an OLE Automation date formatted with the installed UI culture's number
            // format, so its decimal separator follows that culture.
            DateTime LicensedDate = DateTime.Now;
            XElement root = new XElement("Settings",
                new XElement("LicenseDate", LicensedDate.ToOADate().ToString(System.Globalization.CultureInfo.InstalledUICulture.NumberFormat)),
                new XElement("LicenseTimeLeft", LICENSED_USAGE_IN_MINUTES),
                new XElement("LicenseStatus", "New"),
                new XElement("LicenseCreation", LicensedDate.ToOADate().ToString(System.Globalization.CultureInfo.InstalledUICulture.NumberFormat)),
                new XElement("GenWatchVersion", GenWatchSettings.GetGenWatchFullVersion())
                );

            // Connections is appended after the fixed fields, so it is the last child of Settings.
            AddConnections(root, license);

            StringBuilder output = new StringBuilder();
            using (StringWriter writer = new StringWriter(output))
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(writer);
                xmlWriter.Formatting = Formatting.Indented;
                root.WriteTo(xmlWriter);
                return output.ToString();
            }
        }

        /// <summary>
        /// Returns the module IDs keyed by DLL name. Because every row uses the same key, a query
        /// returning two or more rows makes SortedList.Add throw. Zero rows give an empty list, and
        /// the document then has no Connection elements.
        /// </summary>
        private static SortedList<string, int> getConnectionModuleIds()
        {
            string sqlText = Modules.ByPath(RSP25_MODULE_DLL);
            SortedList<string, int> connections = new SortedList<string, int>();
            DataSet DS = null;
            try
            {
                // Fills DS by reference under the table name "moduleIds", which the loop below
                // reads back.
                Database.ExecuteDataSet(sqlText, ref DS, "moduleIds");
                foreach (DataRow row in DS.Tables["moduleIds"].Rows)
                {
                    connections.Add(RSP25_MODULE_DLL, (int)row["ID"]);
                }
            }
            finally
            {
                // Runs even when the query or Add throws, so the DataSet is always disposed.
                if (DS != null)
                    DS.Dispose();
            }
            return connections;
        }

        private static void AddConnections(XElement license, XmlLicense GWLicense)
        {
            XElement connections = new XElement("Connections");
            // The infrastructure is loaded once here and shared by the ID format and channel
            // lookups for every connection.
            LicenseInfrastructure licInf = new LicenseInfrastructure();
            licInf.LoadInfrastructure(GWLicense);

            var connectionIds = getConnectionModuleIds();
            foreach (var entry in connectionIds)
            {
                // Only an exact "1" includes the module. Any other returned value skips it.
                if (GWLicense.GetModuleRestriction(entry.Key, "SylaRen") == "1")
                {
                    // ReadChildSettings must run before ChildSettings is enumerated below.
                    Setting allInputs = new Setting(entry.Value, 0);
                    allInputs.ReadChildSettings();
                    var inputs = from o in allInputs.ChildSettings.Cast<Setting>()
                                 where GWCommon.StringCompare(o.FieldName, "Connection")
                                 select o;

                    foreach (var input in inputs)
                    {
                        // These four identifiers are written to the element and also used as
                        // lookup keys for the ID format and the channel list.
                        string wacn = input.GetChildSetting("WACNID").FieldValue;
                        string sys = input.GetChildSetting("SystemID").FieldValue;
                        string zone = input.GetChildSetting("RFSSID").FieldValue;
                        string site = input.GetChildSetting("SiteID").FieldValue;
                        string idFormat = getIdFormatOption(licInf, wacn, sys);
                        string channels = getConnectionChannels(licInf, wacn, sys, zone, site);

                        // For DisableFillerPacketThrottle, "0" becomes "False" and any other
                        // value, such as "1", becomes "True".
                        XElement connection = new XElement("Connection",
                            new XElement("ID", input.ID.ToString()),
                            new XElement("Name", input.FieldValue),
                            new XElement("DisableFillerPacketThrottle", (input.GetChildSetting("DisableFillerPacketThrottle").FieldValue != "0").ToString()),
                            new XElement("IdFormatType", idFormat),
                            new XElement("WACNID", wacn),
                            new XElement("SystemID", sys),
                            new XElement("RFSSID", zone),
                            new XElement("SiteID", site),
                            new XElement("Channels", channels)
                            );
                        // InputType comes from the module DLL name, so RSP25 modules get "RSP25".
                        connection.Add(new XAttribute("InputType", getConnectionTypeFromModuleDll(entry.Key)));

                        // Only RSP25 connections get the extra radio fields.
                        if (entry.Key == RSP25_MODULE_DLL)
                            appendRSP25ConnectionDetails(connection, input);
                        
                        connections.Add(connection);
                    }
                }
            }
            // Connections is added even when empty, so the element is always present.
            license.Add(connections);
        }

        /// <summary>
        /// Each sort key is Number followed by Frequency as strings, so ordering is textual. For
        /// example, number "10" with "851.0" gives "10851.0", which sorts before "2852.0". The same
        /// pair appearing twice makes Add throw. A null lookup result yields an empty string.
        /// </summary>
        private static string getConnectionChannels(LicenseInfrastructure LicenseInf, string WACN, string SystemID, string ZoneID, string SiteID)
        {
            StringBuilder channelList = new StringBuilder();

            SortedDictionary<string, string> Channels = new SortedDictionary<string, string>();

            DataRow[] tempChannels = LicenseInf.Resources.GetChannels(WACN, SystemID, ZoneID, SiteID);
            int i;
            if (tempChannels != null)
            {
                for (i = 0; i < tempChannels.GetLength(0); i++)
                {
                    Channels.Add(tempChannels[i]["Number"].ToString() + tempChannels[i]["Frequency"].ToString(), tempChannels[i]["Frequency"].ToString());
                }
            }

            // Joins only the frequencies with commas and no trailing separator. For example,
            // "851.0" and "852.0" become "851.0,852.0".
            SortedDictionary<string, string>.Enumerator sortedDictionaryEnum = Channels.GetEnumerator();
            bool first = true;
            while (sortedDictionaryEnum.MoveNext())
            {
                if (!first)
                {
                    channelList.Append(",");
                }
                else
                {
                    first = false;
                }
                channelList.Append(sortedDictionaryEnum.Current.Value);
            }
            // The enumerator is disposed explicitly because it is not used in a foreach.
            sortedDictionaryEnum.Dispose();
            return channelList.ToString();
        }

        /// <summary>
        /// Returns the IdFormatOption of the first matching system row. When the lookup returns
        /// null or no rows, the default "0" is returned.
        /// </summary>
        private static string getIdFormatOption(LicenseInfrastructure LicenseInf, string WACN, string SystemID)
        {
            string idFormatOption = "0";
            DataRow[] tempSystems = LicenseInf.Resources.GetSystem(WACN, SystemID);

            if (tempSystems != null)
            {
                if (tempSystems.GetLength(0) > 0)
                {
                    idFormatOption = tempSystems[0]["IdFormatOption"].ToString();
                }
            }

            return idFormatOption;
        }

        /// <summary>
        /// Reads settings whose names contain spaces and writes them as element names with
        /// underscores, since XML element names cannot contain spaces.
        /// </summary>
        private static void appendRSP25ConnectionDetails(XElement connection, Setting setting)
        {
            connection.Add(
                new XElement("Increment_Step_Size_RX", setting.GetChildSetting("Increment Step Size RX").FieldValue),
                new XElement("Increment_Step_Size_TX", setting.GetChildSetting("Increment Step Size TX").FieldValue),
                new XElement("Range_Frequency_RX", setting.GetChildSetting("Range Frequency RX").FieldValue ),
                new XElement("Range_Frequency_TX", setting.GetChildSetting("Range Frequency TX").FieldValue),
                new XElement("System_Deviation_RX", setting.GetChildSetting("System Deviation RX").FieldValue),
                new XElement("System_Deviation_TX", setting.GetChildSetting("System Deviation TX").FieldValue),
                new XElement("Modulation", setting.GetChildSetting("Modulation").FieldValue),
                new XElement("IF_Filter", setting.GetChildSetting("IF Filter").FieldValue),
                new XElement("Channel_Bandwidth_RX", setting.GetChildSetting("Channel Bandwidth RX").FieldValue),
                new XElement("Channel_Bandwidth_TX", setting.GetChildSetting("Channel Bandwidth TX").FieldValue),
                new XElement("Control_Channel_1_TX", setting.GetChildSetting("Control Channel 1 TX").FieldValue),
                new XElement("Control_Channel_1_RX", setting.GetChildSetting("Control Channel 1 RX").FieldValue),
                new XElement("Control_Channel_2_TX", setting.GetChildSetting("Control Channel 2 TX").FieldValue),
                new XElement("Control_Channel_2_RX", setting.GetChildSetting("Control Channel 2 RX").FieldValue),
                new XElement("Control_Channel_3_TX", setting.GetChildSetting("Control Channel 3 TX").FieldValue),
                new XElement("Control_Channel_3_RX", setting.GetChildSetting("Control Channel 3 RX").FieldValue),
                new XElement("Control_Channel_4_TX", setting.GetChildSetting("Control Channel 4 TX").FieldValue),
                new XElement("Control_Channel_4_RX", setting.GetChildSetting("Control Channel 4 RX").FieldValue),
                new XElement("APXModem", setting.GetChildSetting("APXModem").FieldValue),
                new XElement("HostName", setting.GetChildSetting("HostName").FieldValue),
                new XElement("SocketPort", setting.GetChildSetting("SocketPort").FieldValue));
        }

        /// <summary>
        /// Only the RSP25 DLL name maps to a type. Any other name yields "Unknown Type".
        /// </summary>
        private static string getConnectionTypeFromModuleDll(string dll)
        {
            switch (dll)
            {
                case RSP25_MODULE_DLL:
                    return "RSP25";
                default:
                    return "Unknown Type";
            }
        }

        /// <summary>
        /// Used as the module path in the query, as the key in the module ID list, and as the
        /// switch case for the type name.
        /// </summary>
        private const string RSP25_MODULE_DLL = "GW_RSP25.dll";
    }
}
