/*
 * Builds the SELECT texts for zones: all zones, and one zone by Uniq, come from the RES_Zones_Full
 * view, while the lookup by system key and zone ID reads the RES_Zones table instead.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>Every zone with its system and WACN (for the resource tree).</summary>
    public class Zones
    {
        public static string Full()
        {
            return "SELECT * FROM RES_Zones_Full ORDER BY Uniq";
        }

        public static string FullByKey(int uniq)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = "SELECT * FROM RES_Zones_Full WHERE Uniq = {0}";
            ps.Params.Add(new DbParam("@uniq", uniq, SqlDbType.Int));
            return ps.ToString();
        }

        public static string BySystemUniqAndId(int systemUniq, int id)
        {
            // Placeholder {0} takes the system key and {1} the zone ID, in the order the
            // parameters are passed.
            return ViewQuery.Select("SELECT * FROM RES_Zones WHERE SystemUniq = {0} AND ID = {1}",
                new DbParam("@systemUniq", systemUniq, SqlDbType.Int), new DbParam("@id", id, SqlDbType.Int));
        }
    }
}
