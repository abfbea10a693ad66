/*
 * Converts between a list of per-reader TCP settings and the nested module Settings layout, where
 * a Clients entry holds one entry per reader, named Reader1, Reader2 and so on. Each reader entry
 * keeps its unit address, local endpoint and TCP pipe settings under fixed keys. Both directions
 * must use the same key strings for saved settings to load back.
 */
using System;
using System.Linq;
using System.Net;
using DrasaRex.Module;
using GET_TCP_Reader_Client;

namespace DorneFen
{
    [Serializable]
    public class RenviRexReaderSettings : TCPReaderClientSettings
    {
        public static string UnitAddressSettingName = "UnitAddress";
        /// <summary>
        /// The key text is used as it stands in stored settings; changing it would stop previously
        /// saved pipe settings from being read.
        /// </summary>
        public static string TcpPipeSettingName = "TcpPipeSetttings";

        public DrasaRex.Module.Settings CMAF;

        public RenviRexReaderSettings()
        {
            this.TCPPipe = new TCPPipeSettings();
        }
        public string UnitAddress;
        /// <summary>
        /// Numbering starts at 1 in array order, so three inputs become Reader1 to Reader3; a null
        /// endpoint or pipe value is left out rather than stored.
        /// </summary>
        internal static DrasaRex.Module.Settings Translate(RenviRexReaderSettings[] renviRexReaderSettings)
        {
            DrasaRex.Module.Settings tmpSettings = new DrasaRex.Module.Settings(string.Empty);
            DrasaRex.Module.Settings tmpClients = new DrasaRex.Module.Settings(string.Empty);

            int i = 1;
            string clientName = string.Empty;
            foreach (var renviRexReaderSetting in renviRexReaderSettings)
            {
                clientName = "Reader" + i.ToString();
                DrasaRex.Module.Settings tmpClient = new DrasaRex.Module.Settings(string.Empty);
                tmpClient[UnitAddressSettingName] = renviRexReaderSetting.UnitAddress;
                if (renviRexReaderSetting.LocalEndPoint != null)
                    tmpClient["LocalEndpoint"] = renviRexReaderSetting.LocalEndPoint;
                if (renviRexReaderSetting.TCPPipe != null)
                    tmpClient[TcpPipeSettingName] = renviRexReaderSetting.TCPPipe;
                tmpClients[clientName] = tmpClient;
                ++i;
            }
            tmpSettings["Clients"] = tmpClients;
            
            return tmpSettings;

        }
        /// <summary>
        /// The array length is the number of Clients entries, and only the names Reader1 to ReaderN
        /// are looked up, so two entries named Reader1 and Reader3 give [settings, null]. Absent
        /// keys keep the constructor defaults, such as a fresh TCPPipeSettings. Returns null when
        /// there is no Clients entry.
        /// </summary>
        internal static RenviRexReaderSettings[] Translate(DrasaRex.Module.Settings renviRexReaderSettings)
        {            
            if (!renviRexReaderSettings.ContainsKey("Clients")) return null;
            DrasaRex.Module.Settings tmpClients = (DrasaRex.Module.Settings)renviRexReaderSettings["Clients"];
            int count = tmpClients.Count();
            RenviRexReaderSettings[] tmpResult = new RenviRexReaderSettings[count];
            string clientName = string.Empty;
            for (int i = 0; i < count; ++i)
            {
                clientName = "Reader" + (i+1).ToString();
                if (tmpClients.ContainsKey(clientName))
                {
                    DrasaRex.Module.Settings tmpClient = (DrasaRex.Module.Settings)tmpClients[clientName];
                    RenviRexReaderSettings tmpSetting = new RenviRexReaderSettings();
                    if (tmpClient.ContainsKey("LocalEndpoint"))
                        tmpSetting.LocalEndPoint = (IPEndPoint)tmpClient["LocalEndpoint"];
                    if (tmpClient.ContainsKey(TcpPipeSettingName))
                        tmpSetting.TCPPipe = (TCPPipeSettings)tmpClient[TcpPipeSettingName];
                    if (tmpClient.ContainsKey(UnitAddressSettingName))
                        tmpSetting.UnitAddress = (string)tmpClient[UnitAddressSettingName];
                    tmpResult[i] = tmpSetting;
                }
            }
            return tmpResult;
        }

    }
}
