/*
 * The radio systems that the licence allows, and the resource rows (systems, channels) of those
 * systems. The licence names them under /License/Infrastructure, one System element each:
 *   <System><WACNID>BEE00</WACNID><SystemID>1A2</SystemID><Talkgroups>100,200</Talkgroups></System>
 * A Talkgroups element limits the system to the talkgroups it lists. A licence without such
 * elements allows no system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using GenLicense;

namespace GenWatchHelper.AliasHelper
{
    public class LicenseInfrastructure : IDisposable
    {
        private readonly ArrayList wacnAndSystemIds = new ArrayList();
        private readonly Dictionary<string, HashSet<long>> talkgroupsBySystem = new Dictionary<string, HashSet<long>>(StringComparer.OrdinalIgnoreCase);

        public LicensedResources Resources = new LicensedResources();

        /// <summary>
        /// Reads the licensed systems from the licence, then their resource rows from the database.
        /// </summary>
        public void LoadInfrastructure(XmlLicense license)
        {
            wacnAndSystemIds.Clear();
            talkgroupsBySystem.Clear();
            XmlNode infrastructure = license == null ? null : license.GetLicenseRestriction("Infrastructure");
            if (infrastructure != null)
            {
                foreach (XmlNode system in infrastructure.SelectNodes("System"))
                {
                    string key = Key(Text(system, "WACNID"), Text(system, "SystemID"));
                    if (!wacnAndSystemIds.Contains(key)) { wacnAndSystemIds.Add(key); }
                    XmlNode talkgroups = system.SelectSingleNode("Talkgroups");
                    if (talkgroups != null)
                    {
                        HashSet<long> ids = new HashSet<long>();
                        foreach (string id in talkgroups.InnerText.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            ids.Add(Convert.ToInt64(id.Trim()));
                        }
                        talkgroupsBySystem[key] = ids;
                    }
                }
            }
            Resources.Load();
        }

        /// <summary>
        /// The licensed systems as "WACN-SystemID" strings.
        /// </summary>
        public ArrayList GetWacnAndSystemIdsList()
        {
            return new ArrayList(wacnAndSystemIds);
        }

        /// <summary>
        /// True when the licence limits the system to a list of talkgroups.
        /// </summary>
        public bool LicensedByTalkgroup(string wacnId, string systemId)
        {
            return talkgroupsBySystem.ContainsKey(Key(wacnId, systemId));
        }

        /// <summary>
        /// True when the talkgroup is on the system's licensed list.
        /// </summary>
        public bool HasTalkgroup(string wacnId, string systemId, long talkgroup)
        {
            HashSet<long> ids;
            return talkgroupsBySystem.TryGetValue(Key(wacnId, systemId), out ids) && ids.Contains(talkgroup);
        }

        public void Dispose()
        {
            Resources.Dispose();
        }

        private static string Key(string wacnId, string systemId)
        {
            return (wacnId ?? string.Empty).Trim() + "-" + (systemId ?? string.Empty).Trim();
        }

        private static string Text(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? string.Empty : child.InnerText;
        }

        /// <summary>
        /// The systems (RES_Systems_Full) and channels (RES_Channels_Full) of the database.
        /// </summary>
        public class LicensedResources : IDisposable
        {
            private DataSet resources;

            public void Load()
            {
                DataSet ds = new DataSet();
                try
                {
                    Database.ExecuteDataSet("SELECT * FROM RES_Systems_Full", ref ds, "Systems");
                    Database.ExecuteDataSet("SELECT * FROM RES_Channels_Full", ref ds, "Channels");
                }
                catch (Exception)
                {
                    // without the database the lookups find nothing
                }
                resources = ds;
            }

            public DataRow[] GetSystem(string wacnId, string systemId)
            {
                return Select("Systems", "WacnId = '" + Quote(wacnId) + "' AND Id = '" + Quote(systemId) + "'");
            }

            public DataRow[] GetChannels(string wacnId, string systemId, string zoneId, string siteId)
            {
                return Select("Channels", "WacnId = '" + Quote(wacnId) + "' AND SystemId = '" + Quote(systemId) + "' AND ZoneId = " + Convert.ToInt32(zoneId) + " AND SiteId = " + Convert.ToInt32(siteId));
            }

            public void Dispose()
            {
                if (resources != null) { resources.Dispose(); }
            }

            private DataRow[] Select(string table, string filter)
            {
                if (resources == null || !resources.Tables.Contains(table)) { return null; }
                return resources.Tables[table].Select(filter);
            }

            private static string Quote(string value)
            {
                return (value ?? string.Empty).Replace("'", "''");
            }
        }
    }
}
