/*
 * Builds the SELECT texts for talkgroups and multigroups from the RES_Talkgroups_Full view. Both
 * selector entry points feed one private builder. It always filters by WACN and system, then
 * appends a condition for each criterion that is set. Each condition adds its parameter to one
 * ParamStatement and points its placeholder at that parameter's position. A user name limits rows
 * to that user's agencies; the privileged entry point passes none. The other methods read the
 * whole view, or one group by system key and ID.
 */
using System.Collections.Generic;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>
    /// The talkgroups and multigroups of a system for the talkgroup selector. A user without the
    /// ViewAllGroups privilege sees only the groups of his agencies ([Modules.Security.UserAgencies]).
    /// </summary>
    public class Talkgroups
    {
        /// <summary>The GlobalSettings.ResourcesSql of systems whose groups carry modulation, band and security type.</summary>
        public const string GET_TALKGROUPS_ZENTATRO = "GET_TALKGROUPS_ZENTATRO";

        public static string BySelectorCriteria(string wacnId, string systemId, string userName, string alias, string id, string cadiAlias, int agencyUniq,
            bool ignoreCompatibility, GWEnumerations.RESOURCE_ModulationTypes modulationType, GWEnumerations.RESOURCE_SecurityTypes securityType,
            IEnumerable<string> excluded, bool excludeMultigroups, bool excludeTalkgroups, bool excludeTalkgroupsInMultigroups)
        {
            // Passes the user name on, so the result holds only groups of the agencies listed for
            // that user.
            return Select(wacnId, systemId, userName, alias, id, cadiAlias, agencyUniq, ignoreCompatibility, modulationType, securityType,
                excluded, excludeMultigroups, excludeTalkgroups, excludeTalkgroupsInMultigroups);
        }

        public static string BySelectorCriteriaWithViewAllGroupsPrivilege(string wacnId, string systemId, string alias, string id, string cadiAlias, int agencyUniq,
            bool ignoreCompatibility, GWEnumerations.RESOURCE_ModulationTypes modulationType, GWEnumerations.RESOURCE_SecurityTypes securityType,
            IEnumerable<string> excluded, bool excludeMultigroups, bool excludeTalkgroups, bool excludeTalkgroupsInMultigroups)
        {
            // A null user name makes the builder skip the agency membership condition, so any
            // group of the system can match.
            return Select(wacnId, systemId, null, alias, id, cadiAlias, agencyUniq, ignoreCompatibility, modulationType, securityType,
                excluded, excludeMultigroups, excludeTalkgroups, excludeTalkgroupsInMultigroups);
        }

        private static string Select(string wacnId, string systemId, string userName, string alias, string id, string cadiAlias, int agencyUniq,
            bool ignoreCompatibility, GWEnumerations.RESOURCE_ModulationTypes modulationType, GWEnumerations.RESOURCE_SecurityTypes securityType,
            IEnumerable<string> excluded, bool excludeMultigroups, bool excludeTalkgroups, bool excludeTalkgroupsInMultigroups)
        {
            ParamStatement ps = new ParamStatement();
            // These two parameters must be added first, because the fixed WHERE text refers to
            // them as {0} and {1}.
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            string sql = @"SELECT tg.WacnId, tg.SystemId, tg.Uniq, tg.ID, tg.DisplayId, tg.Alias, tg.CADIAlias,
                    tg.ModulationType, tg.Band, tg.SecurityType, tg.Location, tg.Agency
                FROM RES_Talkgroups_Full tg
                WHERE tg.WacnId = {0} AND tg.SystemId = {1}"
                + CommonParams.Like(ps, "tg.Alias", alias)
                + CommonParams.Like(ps, "tg.DisplayId", id)
                + CommonParams.Like(ps, "tg.CADIAlias", cadiAlias)
                + CommonParams.Excluding(ps, excluded, "tg.WacnId", "tg.SystemId", "tg.ID");
            // Zero means no agency filter.
            if (agencyUniq != 0)
            {
                ps.Params.Add(new DbParam("@agencyUniq", agencyUniq, SqlDbType.Int));
                // Count - 1 is the parameter just added: with no Like or Excluding parameters
                // before it, the placeholder becomes {2}.
                sql += " AND tg.AgencyUniq = {" + (ps.Params.Count - 1) + "}";
            }
            // Skipped when compatibility is ignored or the type is M_UNKNOWN.
            if (!ignoreCompatibility && modulationType != GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN)
            {
                ps.Params.Add(new DbParam("@modulationType", (int)modulationType, SqlDbType.Int));
                sql += " AND tg.ModulationType = {" + (ps.Params.Count - 1) + "}";
            }
            if (!ignoreCompatibility && securityType != GWEnumerations.RESOURCE_SecurityTypes.S_UNKNOWN)
            {
                ps.Params.Add(new DbParam("@securityType", (int)securityType, SqlDbType.Int));
                sql += " AND tg.SecurityType = {" + (ps.Params.Count - 1) + "}";
            }
            // Setting both excludeMultigroups and excludeTalkgroups adds IsMultigroup = 0 and
            // IsMultigroup = 1, so no row matches.
            if (excludeMultigroups)
                sql += " AND tg.IsMultigroup = 0";
            if (excludeTalkgroups)
                sql += " AND tg.IsMultigroup = 1";
            // Keeps only groups that belong to no multigroup, treating NULL and 0 alike.
            if (excludeTalkgroupsInMultigroups)
                sql += " AND (tg.MultigroupUniq IS NULL OR tg.MultigroupUniq = 0)";
            if (userName != null)
            {
                ps.Params.Add(new DbParam("@userName", userName, SqlDbType.VarChar, 128));
                sql += " AND tg.AgencyUniq IN (SELECT AgencyUniq FROM [Modules.Security.UserAgencies] WHERE UserName = {" + (ps.Params.Count - 1) + "})";
            }
            // Rows come back in ID order, whatever filters were applied.
            ps.CommandText = sql + " ORDER BY tg.ID";
            return ps.ToString();
        }

        /// <summary>Every talkgroup and multigroup with its system, WACN and agency.</summary>
        public static string Full()
        {
            return "SELECT * FROM RES_Talkgroups_Full ORDER BY Uniq";
        }

        public static string FullBySystemUniqAndId(int systemUniq, long id)
        {
            return ViewQuery.Select("SELECT * FROM RES_Talkgroups_Full WHERE SystemUniq = {0} AND ID = {1}",
                new DbParam("@systemUniq", systemUniq, SqlDbType.Int), new DbParam("@id", id, SqlDbType.BigInt));
        }
    }
}
