using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase
{
    /// <summary>
    /// Parameters that many statements share, added in the order of their {n} placeholders.
    /// </summary>
    public static class CommonParams
    {
        /// <summary>
        /// Adds WACN ID, system ID, zone ID and site ID (four placeholders).
        /// </summary>
        public static void FullyQualifiedSiteId(DbParamCollection parameters, string wacnId, string systemId, int zoneId, int siteId)
        {
            parameters.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            parameters.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            parameters.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            parameters.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
        }
    }
}
