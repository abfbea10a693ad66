/*
 * Builds SQL text for the radio-ID selector and for a unit's call history. Both selector entry
 * points feed Select. Select fixes the WACN and system as parameters 0 and 1, appends optional
 * LIKE, exclusion, agency, compatibility and per-user conditions, and numbers each added parameter
 * from the current Params count. History is a fixed seven-parameter statement over the call report
 * view. The remaining methods read RES_IDs_Full, either whole or by system and ID.
 */
using System.Collections.Generic;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>
    /// Radio IDs (units) of a system for the unit ID selector, and the call history of one unit.
    /// A restricted user sees only the IDs of his agencies ([Modules.Security.UserAgencies]).
    /// </summary>
    public class Ids
    {
        public static string BySelectorCriteria(string userName, string wacnId, string systemId, string alias, string id, string address, string cadiAlias, string serialNumber,
            int agencyUniq, bool modulationRequired, bool ignoreCompatibility, GWEnumerations.RESOURCE_ModulationTypes modulationType,
            GWEnumerations.RESOURCE_SecurityTypes securityType, GWEnumerations.RESOURCE_Bands band, IEnumerable<string> excluded)
        {
            // A null userName drops the agency restriction, as in the privilege variant.
            return Select(userName, wacnId, systemId, alias, id, address, cadiAlias, serialNumber, agencyUniq, modulationRequired, ignoreCompatibility, modulationType, securityType, band, excluded);
        }

        public static string BySelectorCriteriaWithViewAllPrivileges(string wacnId, string systemId, string alias, string id, string address, string cadiAlias, string serialNumber,
            int agencyUniq, bool modulationRequired, bool ignoreCompatibility, GWEnumerations.RESOURCE_ModulationTypes modulationType,
            GWEnumerations.RESOURCE_SecurityTypes securityType, GWEnumerations.RESOURCE_Bands band, IEnumerable<string> excluded)
        {
            return Select(null, wacnId, systemId, alias, id, address, cadiAlias, serialNumber, agencyUniq, modulationRequired, ignoreCompatibility, modulationType, securityType, band, excluded);
        }

        /// <summary>
        /// The calls (at most 5000, newest first) that the unit made or received in a time range;
        /// the zone and unit columns are named after the branding. The times are SQL date-time text.
        /// </summary>
        public static string History(string wacnId, string systemId, long unitId, string zoneName, string radioIdName, string fromDt, string toDt)
        {
            ParamStatement ps = new ParamStatement();
            // {0} and {1} sit in alias positions, so the zone and unit column headings come from
            // zoneName and radioIdName. {4} appears twice, so one unitId matches calls made as
            // caller or as target. A call with no display ID shows the raw Unit. Style 121 expects
            // yyyy-mm-dd hh:mi:ss.mmm text, and both bounds are inclusive. TOP 5000 with the
            // descending order keeps the newest calls.
            ps.CommandText = @"SELECT TOP 5000 c.ZoneID AS {0}, c.SiteID AS Site, c.TG_DisplayID AS Talkgroup, ISNULL(c.ID_DisplayID, c.Unit) AS {1},
                    c.TargetUnit AS [Target Unit], c.ActivityType AS Activity, c.StartDT AS [Start DT], c.EndDT AS [End DT]
                FROM ARC_Calls_ReportView c
                WHERE c.WacnId = {2} AND c.SystemId = {3} AND (c.Unit = {4} OR c.TargetUnit = {4})
                    AND c.StartDT >= CONVERT(datetime, {5}, 121) AND c.StartDT <= CONVERT(datetime, {6}, 121)
                ORDER BY c.StartDT DESC";
            // The adds must stay in placeholder order: zoneName is {0}, radioIdName is {1}, and so
            // on through toDt as {6}.
            ps.Params.Add(new DbParam("@zoneName", zoneName, SqlDbType.VarChar, 100));
            ps.Params.Add(new DbParam("@radioIdName", radioIdName, SqlDbType.VarChar, 100));
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@unitId", unitId, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@fromDt", fromDt, SqlDbType.VarChar, 30));
            ps.Params.Add(new DbParam("@toDt", toDt, SqlDbType.VarChar, 30));
            return ps.ToString();
        }

        private static string Select(string userName, string wacnId, string systemId, string alias, string id, string address, string cadiAlias, string serialNumber,
            int agencyUniq, bool modulationRequired, bool ignoreCompatibility, GWEnumerations.RESOURCE_ModulationTypes modulationType,
            GWEnumerations.RESOURCE_SecurityTypes securityType, GWEnumerations.RESOURCE_Bands band, IEnumerable<string> excluded)
        {
            ParamStatement ps = new ParamStatement();
            // These two adds must come before every helper call so that they stay {0} and {1} for
            // the fixed WHERE.
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            string sql = @"SELECT ids.WacnId, ids.SystemId, ids.Uniq, ids.ID, ids.DisplayID, ids.Alias, ids.CADIAlias, ids.Address, ids.SerialNumber,
                    ids.Location, ids.Agency, ids.ModulationType, ids.Band, ids.SecurityType, ids.DefaultGroup, ids.DefaultGroup_Alias
                FROM RES_IDs_Full ids
                WHERE ids.WacnId = {0} AND ids.SystemId = {1}"
                + CommonParams.Like(ps, "ids.Alias", alias)
                + CommonParams.Like(ps, "ids.DisplayID", id)
                + CommonParams.Like(ps, "ids.Address", address)
                + CommonParams.Like(ps, "ids.CADIAlias", cadiAlias)
                + CommonParams.Like(ps, "ids.SerialNumber", serialNumber)
                + CommonParams.Excluding(ps, excluded, "ids.WacnId", "ids.SystemId", "ids.DisplayID");
            // An agencyUniq of 0 adds no agency filter. The index is read after the add: with the
            // two base parameters and one LIKE parameter already present, Count is 4 and the text
            // gets {3}.
            if (agencyUniq != 0)
            {
                ps.Params.Add(new DbParam("@agencyUniq", agencyUniq, SqlDbType.Int));
                sql += " AND ids.AgencyUniq = {" + (ps.Params.Count - 1) + "}";
            }
            // This requires a nonzero modulation only when no specific type is given. A specific
            // type is filtered below, unless ignoreCompatibility is true; in that case a required
            // modulation adds no condition at all.
            if (modulationRequired && modulationType == GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN)
                sql += " AND ids.ModulationType <> 0";
            // With ignoreCompatibility set, modulation, security and band are not filtered. An
            // unknown value, or a band with numeric value 0, also adds nothing.
            if (!ignoreCompatibility)
            {
                if (modulationType != GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN)
                {
                    ps.Params.Add(new DbParam("@modulationType", (int)modulationType, SqlDbType.Int));
                    sql += " AND ids.ModulationType = {" + (ps.Params.Count - 1) + "}";
                }
                if (securityType != GWEnumerations.RESOURCE_SecurityTypes.S_UNKNOWN)
                {
                    ps.Params.Add(new DbParam("@securityType", (int)securityType, SqlDbType.Int));
                    sql += " AND ids.SecurityType = {" + (ps.Params.Count - 1) + "}";
                }
                if ((int)band != 0)
                {
                    ps.Params.Add(new DbParam("@band", (int)band, SqlDbType.Int));
                    sql += " AND ids.Band = {" + (ps.Params.Count - 1) + "}";
                }
            }
            // The same restriction as in Agencies, applied to the ID's agency: only IDs of
            // agencies listed for the user are returned.
            if (userName != null)
            {
                ps.Params.Add(new DbParam("@userName", userName, SqlDbType.VarChar, 128));
                sql += " AND ids.AgencyUniq IN (SELECT AgencyUniq FROM [Modules.Security.UserAgencies] WHERE UserName = {" + (ps.Params.Count - 1) + "})";
            }
            ps.CommandText = sql + " ORDER BY ids.ID";
            return ps.ToString();
        }

        /// <summary>Every radio ID with its system, WACN and agency.</summary>
        public static string Full()
        {
            return "SELECT * FROM RES_IDs_Full ORDER BY Uniq";
        }

        public static string FullBySystemUniqAndId(int systemUniq, long id)
        {
            // The ID is bound as BigInt to match the long parameter.
            return ViewQuery.Select("SELECT * FROM RES_IDs_Full WHERE SystemUniq = {0} AND ID = {1}",
                new DbParam("@systemUniq", systemUniq, SqlDbType.Int), new DbParam("@id", id, SqlDbType.BigInt));
        }
    }
}
