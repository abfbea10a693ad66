/*
 * Builds SQL text for the subsite selector of one site. Both entry points run Select and differ
 * only in whether a user name adds the site restriction. That restriction tests the subsite's
 * SiteUniq, so a restricted user sees the subsites of his permitted sites.
 */
using System.Collections.Generic;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>
    /// The subsites of a site (WacnId, SystemId, ZoneId, SiteId, Uniq, ID, Alias). Without the
    /// ViewAllSites privilege the logged-in user sees only those of his sites ([Modules.Security.UserSites]).
    /// </summary>
    public class Subsites
    {
        public static string BySelectorCriteria(string wacnId, string systemId, int zoneId, int siteId, string id, string alias, IEnumerable<string> excluded, string userName)
        {
            return Select(wacnId, systemId, zoneId, siteId, id, alias, excluded, userName);
        }

        public static string BySelectorCriteriaWithViewAllSitesPrivilege(string wacnId, string systemId, int zoneId, int siteId, string id, string alias, IEnumerable<string> excluded)
        {
            return Select(wacnId, systemId, zoneId, siteId, id, alias, excluded, null);
        }

        private static string Select(string wacnId, string systemId, int zoneId, int siteId, string id, string alias, IEnumerable<string> excluded, string userName)
        {
            ParamStatement ps = new ParamStatement();
            // This runs before CommandText is built. The fixed WHERE uses {0} to {3} for WACN,
            // system, zone and site, so these must be the first parameters.
            CommonParams.FullyQualifiedSiteId(ps.Params, wacnId, systemId, zoneId, siteId);
            // As for sites, the ID is cast for LIKE, and exclusions are matched on five columns
            // with the subsite ID last.
            ps.CommandText = @"SELECT sub.WacnId, sub.SystemId, sub.ZoneId, sub.SiteId, sub.Uniq, sub.ID, sub.Alias
                FROM RES_Subsites_Full sub
                WHERE sub.WacnId = {0} AND sub.SystemId = {1} AND sub.ZoneId = {2} AND sub.SiteId = {3}"
                + CommonParams.Like(ps, "CAST(sub.ID AS VARCHAR(10))", id)
                + CommonParams.Like(ps, "sub.Alias", alias)
                + CommonParams.Excluding(ps, excluded, "sub.WacnId", "sub.SystemId", "sub.ZoneId", "sub.SiteId", "sub.ID")
                + (userName == null ? "" : CommonParams.UserSites(ps, "sub.SiteUniq", userName))
                + " ORDER BY sub.ID";
            return ps.ToString();
        }
    }
}
