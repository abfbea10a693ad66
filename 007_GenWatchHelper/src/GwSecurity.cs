/*
 * What one GenWatch user may see, read from the security tables of the GenWatch database: his role
 * ([Modules.Security.Users]), his agencies ([Modules.Security.UserAgencies]) and sites
 * ([Modules.Security.UserSites]). His groups are the talkgroups of his agencies (his group filter),
 * his radio IDs those whose default group is one of his groups, his systems those that hold his
 * groups. The administrator role ("Admin") holds every privilege (ViewAllSites, ViewAllAgencies,
 * ViewAllGroups).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Genesis.Database;

namespace GenWatchHelper
{
    public class GwSecurity : IDisposable
    {
        public const string AdministratorRole = "Admin";

        /// <summary>The password of the user logged in to this GUI (set by the login).</summary>
        public static string GuiPassword = string.Empty;

        public string UserName;
        public string ModuleName;
        public string Role = string.Empty;
        /// <summary>The user's systems, keyed "wacn-system".</summary>
        public Hashtable Systems = new Hashtable();

        private readonly Dictionary<string, SortedList<long, string>> groups = new Dictionary<string, SortedList<long, string>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, SortedList<long, string>> radioIds = new Dictionary<string, SortedList<long, string>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, SortedList<int, string>> sites = new Dictionary<string, SortedList<int, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Loads the user's profile. The third argument is not used.
        /// </summary>
        public GwSecurity(string userName, string moduleName, string unused)
        {
            UserName = userName;
            ModuleName = moduleName;

            object role = Scalar("SELECT Role FROM [Modules.Security.Users] WHERE UserName = {0}");
            Role = role == null || role == DBNull.Value ? string.Empty : Convert.ToString(role);

            Read("SELECT WacnId, SystemId, ID, DisplayId FROM RES_Talkgroups_Full WHERE AgencyUniq IN (SELECT AgencyUniq FROM [Modules.Security.UserAgencies] WHERE UserName = {0})", row =>
            {
                string key = Key(row["WacnId"], row["SystemId"]);
                Systems[key] = key;
                List(groups, key)[Convert.ToInt64(row["ID"])] = Display(row["DisplayId"], row["ID"]);
            });
            Read("SELECT WacnId, SystemId, ID, DisplayID, DefaultGroup FROM RES_IDs_Full WHERE AgencyUniq IN (SELECT AgencyUniq FROM [Modules.Security.UserAgencies] WHERE UserName = {0})", row =>
            {
                string key = Key(row["WacnId"], row["SystemId"]);
                if (row["DefaultGroup"] != DBNull.Value && groups.ContainsKey(key) && groups[key].ContainsKey(Convert.ToInt64(row["DefaultGroup"])))
                {
                    List(radioIds, key)[Convert.ToInt64(row["ID"])] = Display(row["DisplayID"], row["ID"]);
                }
            });
            Read("SELECT Uniq, WacnId, SystemId, ZoneId, ID FROM RES_Sites_Full WHERE Uniq IN (SELECT SiteUniq FROM [Modules.Security.UserSites] WHERE UserName = {0})", row =>
            {
                string key = Key(row["WacnId"], row["SystemId"]);
                List(sites, key)[Convert.ToInt32(row["Uniq"])] = key + "-" + row["ZoneId"] + "-" + row["ID"];
            });
        }

        public bool HasPrivilege(string privilege)
        {
            return GWCommon.StringCompare(Role, AdministratorRole);
        }

        public bool HasSystem(string wacnId, string systemId)
        {
            return Systems.ContainsKey(Key(wacnId, systemId));
        }

        public bool HasID(string wacnId, string systemId, long id)
        {
            SortedList<long, string> list;
            return radioIds.TryGetValue(Key(wacnId, systemId), out list) && list.ContainsKey(id);
        }

        /// <summary>The user's sites of the system: site key to "wacn-system-zone-site".</summary>
        public SortedList<int, string> GetSiteList(string wacnId, string systemId)
        {
            SortedList<int, string> list;
            return sites.TryGetValue(Key(wacnId, systemId), out list) ? list : new SortedList<int, string>();
        }

        /// <summary>The user's groups of the system: ID to display ID.</summary>
        public SortedList<long, string> GetFormattedGroupList(string wacnId, string systemId)
        {
            SortedList<long, string> list;
            return groups.TryGetValue(Key(wacnId, systemId), out list) ? list : new SortedList<long, string>();
        }

        /// <summary>The user's radio IDs of the system: ID to display ID.</summary>
        public SortedList<long, string> GetFormattedRadioIdList(string wacnId, string systemId)
        {
            SortedList<long, string> list;
            return radioIds.TryGetValue(Key(wacnId, systemId), out list) ? list : new SortedList<long, string>();
        }

        /// <summary>
        /// The names of the GenWatch users, in name order when sorted is set.
        /// </summary>
        public static void GetUserList(bool sorted, ref ArrayList users)
        {
            using (SqlDataReader reader = Database.ExecuteReader("SELECT UserName FROM [Modules.Security.Users]" + (sorted ? " ORDER BY UserName" : "")))
            {
                while (reader != null && reader.Read())
                {
                    users.Add(Convert.ToString(reader["UserName"]));
                }
            }
        }

        public void Dispose()
        {
            Systems.Clear();
            groups.Clear();
            radioIds.Clear();
            sites.Clear();
        }

        private string Statement(string sql)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@userName", UserName, SqlDbType.VarChar, 128));
            return ps.ToString();
        }

        private object Scalar(string sql)
        {
            try
            {
                return Database.ExecuteScalar(Statement(sql));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void Read(string sql, Action<SqlDataReader> row)
        {
            using (SqlDataReader reader = Database.ExecuteReader(Statement(sql)))
            {
                while (reader != null && reader.Read())
                {
                    row(reader);
                }
            }
        }

        private static string Key(object wacnId, object systemId)
        {
            return Convert.ToString(wacnId).Trim() + "-" + Convert.ToString(systemId).Trim();
        }

        private static string Display(object displayId, object id)
        {
            string text = displayId == DBNull.Value ? string.Empty : Convert.ToString(displayId);
            return String.IsNullOrEmpty(text) ? Convert.ToString(id) : text;
        }

        private static SortedList<TKey, string> List<TKey>(Dictionary<string, SortedList<TKey, string>> lists, string key)
        {
            SortedList<TKey, string> list;
            if (!lists.TryGetValue(key, out list))
            {
                list = new SortedList<TKey, string>();
                lists[key] = list;
            }
            return list;
        }
    }
}
