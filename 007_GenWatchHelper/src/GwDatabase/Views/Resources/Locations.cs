/*
 * Builds SQL text that reads every location ordered by Uniq, or one location by its key.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>The locations (Uniq, Location).</summary>
    public class Locations
    {
        public static string All()
        {
            return "SELECT * FROM RES_Locations ORDER BY Uniq";
        }

        public static string ByKey(int uniq)
        {
            ParamStatement ps = new ParamStatement();
            // {0} is bound as an Int to the uniq parameter added next.
            ps.CommandText = "SELECT * FROM RES_Locations WHERE Uniq = {0}";
            ps.Params.Add(new DbParam("@uniq", uniq, SqlDbType.Int));
            return ps.ToString();
        }
    }
}
