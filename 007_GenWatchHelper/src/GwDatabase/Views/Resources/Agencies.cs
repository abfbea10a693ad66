/*
 * Builds SQL text for reading agencies joined to their locations, ordered by location and then
 * agency. Each query is built in a ParamStatement whose {n} placeholders are positions in its
 * Params list, and the finished statement is returned as a string. Both selector entry points run
 * Select and differ only in whether a user name is passed. UserAgencies appends the per-user
 * restriction for both Select and the pick list.
 */
using System.Collections.Generic;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>
    /// Agencies with their location (Uniq, Location, Agency). A user without the ViewAllAgencies
    /// privilege sees only the agencies given to him in [Modules.Security.UserAgencies].
    /// </summary>
    public class Agencies
    {
        /// <summary>
        /// A null userName here adds no restriction, the same as the privilege variant.
        /// </summary>
        public static string BySelectorCriteria(string location, string agency, IEnumerable<string> excluded, string userName)
        {
            return Select(location, agency, excluded, userName);
        }

        public static string BySelectorCriteriaWithViewAllAgenciesPrivilege(string location, string agency, IEnumerable<string> excluded)
        {
            return Select(location, agency, excluded, null);
        }

        /// <summary>Uniq and "Location:Agency" as Name, for a list to pick an agency from.</summary>
        public static string UniqAndLocationAgencyName(bool viewAllAgencies, string userName)
        {
            ParamStatement ps = new ParamStatement();
            // The base query has no WHERE, so the restriction is joined with " WHERE". When
            // viewAllAgencies is true, userName is ignored. Name comes out as, for example,
            // "North:Fire".
            ps.CommandText = @"SELECT agy.Uniq, loc.Location + ':' + agy.Agency AS Name
                FROM RES_Agencies agy JOIN RES_Locations loc ON agy.LocationUniq = loc.Uniq"
                + (viewAllAgencies ? "" : UserAgencies(ps, userName, " WHERE"))
                + " ORDER BY loc.Location, agy.Agency";
            return ps.ToString();
        }

        private static string Select(string location, string agency, IEnumerable<string> excluded, string userName)
        {
            ParamStatement ps = new ParamStatement();
            // WHERE 1 = 1 lets each optional condition, including the " AND" one from
            // UserAgencies, be appended with no first-clause case. The helpers run left to right
            // and add to ps in that order.
            ps.CommandText = @"SELECT agy.Uniq, loc.Location, agy.Agency
                FROM RES_Agencies agy JOIN RES_Locations loc ON agy.LocationUniq = loc.Uniq
                WHERE 1 = 1"
                + CommonParams.Like(ps, "loc.Location", location)
                + CommonParams.Like(ps, "agy.Agency", agency)
                + CommonParams.Excluding(ps, excluded, "loc.Location", "agy.Agency")
                + (userName == null ? "" : UserAgencies(ps, userName, " AND"))
                + " ORDER BY loc.Location, agy.Agency";
            return ps.ToString();
        }

        private static string UserAgencies(ParamStatement ps, string userName, string join)
        {
            ps.Params.Add(new DbParam("@userName", userName, SqlDbType.VarChar, 128));
            // The placeholder is the index of the parameter just added: if two filter parameters
            // came first, Count becomes 3 and the text reads {2}.
            return join + " agy.Uniq IN (SELECT AgencyUniq FROM [Modules.Security.UserAgencies] WHERE UserName = {" + (ps.Params.Count - 1) + "})";
        }

        /// <summary>Every agency (Uniq, LocationUniq, Agency), for the resource tree.</summary>
        public static string All()
        {
            return "SELECT Uniq, LocationUniq, Agency FROM RES_Agencies ORDER BY Uniq";
        }

        public static string ByKey(int uniq)
        {
            return ViewQuery.Select("SELECT Uniq, LocationUniq, Agency FROM RES_Agencies WHERE Uniq = {0}", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
