using System.Collections.Generic;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>
    /// The sites of a zone (WacnId, SystemId, ZoneId, Uniq, ID, Alias). Without the ViewAllSites
    /// privilege the logged-in user sees only the sites given to him in [Modules.Security.UserSites].
    /// </summary>
    public class Sites
    {
        public static string BySelectorCriteria(string wacnId, string systemId, int zoneId, string id, string alias, IEnumerable<string> excluded)
        {
            return Select(wacnId, systemId, zoneId, id, alias, excluded, true);
        }

        public static string BySelectorCriteriaWithViewAllSitesPrivilege(string wacnId, string systemId, int zoneId, string id, string alias, IEnumerable<string> excluded)
        {
            return Select(wacnId, systemId, zoneId, id, alias, excluded, false);
        }

        private static string Select(string wacnId, string systemId, int zoneId, string id, string alias, IEnumerable<string> excluded, bool restricted)
        {
            ParamStatement ps = new ParamStatement();
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.CommandText = @"SELECT site.WacnId, site.SystemId, site.ZoneId, site.Uniq, site.ID, site.Alias
                FROM RES_Sites_Full site
                WHERE site.WacnId = {0} AND site.SystemId = {1} AND site.ZoneId = {2}"
                + CommonParams.Like(ps, "CAST(site.ID AS VARCHAR(10))", id)
                + CommonParams.Like(ps, "site.Alias", alias)
                + CommonParams.Excluding(ps, excluded, "site.WacnId", "site.SystemId", "site.ZoneId", "site.ID")
                + (restricted ? " AND site.Uniq IN (SELECT SiteUniq FROM [Modules.Security.UserSites] WHERE UserName = SUSER_SNAME())" : "")
                + " ORDER BY site.ID";
            return ps.ToString();
        }
    }
}
