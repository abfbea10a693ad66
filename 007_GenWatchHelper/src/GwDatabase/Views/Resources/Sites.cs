/*
 * Builds SQL text for sites: the whole RES_Sites_Full view, one site by Uniq, one RES_Sites row by
 * zone and ID, and the site selector. Both selector entry points run Select. Select binds WACN,
 * system and zone as parameters 0 to 2 and appends optional filters through CommonParams helpers
 * that receive the same ParamStatement. It adds the per-user restriction only when a user name is
 * given.
 */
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
        /// <summary>Every site with its zone, system and WACN (for the resource tree).</summary>
        public static string Full()
        {
            return "SELECT * FROM RES_Sites_Full ORDER BY Uniq";
        }

        public static string FullByKey(int uniq)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = "SELECT * FROM RES_Sites_Full WHERE Uniq = {0}";
            ps.Params.Add(new DbParam("@uniq", uniq, SqlDbType.Int));
            return ps.ToString();
        }

        public static string BySelectorCriteria(string wacnId, string systemId, int zoneId, string id, string alias, IEnumerable<string> excluded, string userName)
        {
            // A null userName leaves the list unrestricted.
            return Select(wacnId, systemId, zoneId, id, alias, excluded, userName);
        }

        public static string BySelectorCriteriaWithViewAllSitesPrivilege(string wacnId, string systemId, int zoneId, string id, string alias, IEnumerable<string> excluded)
        {
            return Select(wacnId, systemId, zoneId, id, alias, excluded, null);
        }

        private static string Select(string wacnId, string systemId, int zoneId, string id, string alias, IEnumerable<string> excluded, string userName)
        {
            ParamStatement ps = new ParamStatement();
            // These three adds must precede the helper calls so that they stay {0}, {1} and {2} in
            // the fixed WHERE.
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            // The numeric ID is cast to text so that a LIKE pattern can match it. Exclusions are
            // keyed by WACN, system, zone and ID together, and the user restriction tests
            // site.Uniq.
            ps.CommandText = @"SELECT site.WacnId, site.SystemId, site.ZoneId, site.Uniq, site.ID, site.Alias
                FROM RES_Sites_Full site
                WHERE site.WacnId = {0} AND site.SystemId = {1} AND site.ZoneId = {2}"
                + CommonParams.Like(ps, "CAST(site.ID AS VARCHAR(10))", id)
                + CommonParams.Like(ps, "site.Alias", alias)
                + CommonParams.Excluding(ps, excluded, "site.WacnId", "site.SystemId", "site.ZoneId", "site.ID")
                + (userName == null ? "" : CommonParams.UserSites(ps, "site.Uniq", userName))
                + " ORDER BY site.ID";
            return ps.ToString();
        }

        public static string ByZoneUniqAndId(int zoneUniq, int id)
        {
            // Reads RES_Sites rather than the _Full view, keyed by the zone's Uniq and the site
            // ID.
            return ViewQuery.Select("SELECT * FROM RES_Sites WHERE ZoneUniq = {0} AND ID = {1}",
                new DbParam("@zoneUniq", zoneUniq, SqlDbType.Int), new DbParam("@id", id, SqlDbType.Int));
        }
    }
}
