/*
 * Builds the calls that add, change and remove sites under a zone, and a query for a site's key by
 * zone and ID. The procedures go through ProcedureCall.Exec, while KeyByZoneKeyAndId reads
 * RES_Sites directly.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class Sites
    {
        /// <summary>Adds a site under a zone; the procedure answers the new site's key.</summary>
        public static string Insert(int zoneUniq, int id, bool addChildChannels, string alias, double latitude, double longitude, double coverageRadius, int channelKeyType)
        {
            // Eight named parameters: latitude, longitude and coverageRadius as Float,
            // addChildChannels as Bit, alias as VarChar 200, and the rest as Int.
            return ProcedureCall.Exec("Resources.Sites.Insert",
                new DbParam("@zoneUniq", zoneUniq, SqlDbType.Int),
                new DbParam("@id", id, SqlDbType.Int),
                new DbParam("@addChildChannels", addChildChannels, SqlDbType.Bit),
                new DbParam("@alias", alias, SqlDbType.VarChar, 200),
                new DbParam("@latitude", latitude, SqlDbType.Float),
                new DbParam("@longitude", longitude, SqlDbType.Float),
                new DbParam("@coverageRadius", coverageRadius, SqlDbType.Float),
                new DbParam("@channelKeyType", channelKeyType, SqlDbType.Int));
        }

        public static string Update(int uniq, bool addChildChannels, string alias, double latitude, double longitude, double coverageRadius)
        {
            // Finds the site by @uniq. Unlike Insert, it sends no zone, ID or channelKeyType, so
            // those are passed only when the site is added.
            return ProcedureCall.Exec("Resources.Sites.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@addChildChannels", addChildChannels, SqlDbType.Bit),
                new DbParam("@alias", alias, SqlDbType.VarChar, 200),
                new DbParam("@latitude", latitude, SqlDbType.Float),
                new DbParam("@longitude", longitude, SqlDbType.Float),
                new DbParam("@coverageRadius", coverageRadius, SqlDbType.Float));
        }

        public static string Delete(int uniq)
        {
            return ProcedureCall.Exec("Resources.Sites.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }

        public static string KeyByZoneKeyAndId(int zoneKey, int id)
        {
            ParamStatement ps = new ParamStatement();
            // Answers the site's Uniq, or no row when the zone has no site with this ID. For
            // zoneKey 4 and id 101, {0} takes 4 and {1} takes 101.
            ps.CommandText = "SELECT Uniq FROM RES_Sites WHERE ZoneUniq = {0} AND ID = {1}";
            ps.Params.Add(new DbParam("@zoneKey", zoneKey, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.Int));
            return ps.ToString();
        }
    }
}
