/*
 * Converts between a tree of Settings nodes and an array of per-server ServerSettings objects for
 * the Reader module. Translate(Settings) walks each child of the "Servers" node and builds one
 * ServerSettings from it. Translate(ServerSettings[]) rebuilds such a tree under numbered keys.
 * Only each server's local endpoint and clients are written back, so DefaultLocalEndpoint and
 * LocalIPs are read from the top-level node but not stored again.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace DrasaRex.Module.Reader
{
    [Serializable]
    public class ServerSettings
    {
        public const string ModuleName = "Reader";
        public const string ServersSettingName = "Servers";
        public const string ClientsSettingName = "Clients";
        public const string LocalEndpointSettingName = "LocalEndpoint";
        public const string DefaultLocalEndpointSettingName = "DefaultLocalEndpoint";
        public const string LocalIPsSettingName = "LocalIPs";
        public IPEndPoint LocalEndPoint;
        public Settings Setting;
        public List<ClientSettings> Clients = new List<ClientSettings>();
        /// <summary>
        /// Listens on every local address at port 1000 unless Translate(Settings) finds a top-level
        /// DefaultLocalEndpoint.
        /// </summary>
        public IPEndPoint DefaultLocalEndpoint = new IPEndPoint(IPAddress.Any, 1000);
        public List<string> LocalIPs;

        /// <summary>
        /// Starts with a module-level node holding an empty Servers child; Translate(Settings)
        /// later replaces Setting with the server's own child node.
        /// </summary>
        public ServerSettings()
        {
            Setting = new Settings(ServerSettings.ModuleName);
            Setting[ServersSettingName] = new Settings(ServersSettingName);
        }

        public static ServerSettings[] Translate(Settings settings)
        {
            List<ServerSettings> servers = new List<ServerSettings>();

            Settings es = settings[ServersSettingName] as Settings;
            foreach (string serverKey in es.Keys)
            {
                ServerSettings server = new ServerSettings();
                Settings ds = es[serverKey] as Settings;
                if (ds.ContainsKey(LocalEndpointSettingName))
                {
                    server.LocalEndPoint = ds[LocalEndpointSettingName] as IPEndPoint;
                }
                // DefaultLocalEndpoint and LocalIPs come from the top-level node, so every server
                // built in this loop gets the same values.
                if (settings.ContainsKey(DefaultLocalEndpointSettingName))
                {
                    server.DefaultLocalEndpoint = settings[DefaultLocalEndpointSettingName] as IPEndPoint;
                }
                // The as cast yields null when the stored value is not a List<ClientSettings>, and
                // that null replaces the empty list set at construction.
                server.Clients = ds[ClientsSettingName] as List<ClientSettings>;
                if (settings.ContainsKey(LocalIPsSettingName))
                {
                    server.LocalIPs = settings[LocalIPsSettingName] as List<string>;
                }
                server.Setting = ds;
                servers.Add(server);
            }
            return servers.ToArray();
        }

        public static Settings Translate(ServerSettings[] dirs)
        {
            Settings setting = new Settings(ModuleName);
            Settings servers = new Settings(ServersSettingName);
            setting[ServersSettingName] = servers;

            // Keys are numbered from 1 in array order, so three servers are stored under "1", "2"
            // and "3"; the original key names read by Translate(Settings) are not kept.
            int count = 1;
            foreach (ServerSettings s in dirs)
            {
                Settings ds = new Settings(ServersSettingName);
                if (s.LocalEndPoint != null)
                {
                    ds[LocalEndpointSettingName] = s.LocalEndPoint;
                }
                ds[ClientsSettingName] = s.Clients;
                servers[count.ToString()] = ds;
                count++;
            }
            return setting;
        }
    }
}
