/*
 * Builds SQL text that reads systems from RES_Systems_Full: all of them ordered by Uniq, one by
 * WACN and system ID, or one by Uniq.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>Every system with its WACN (for the resource tree).</summary>
    public class Systems
    {
        public static string Full()
        {
            return "SELECT * FROM RES_Systems_Full ORDER BY Uniq";
        }

        public static string FullById(string wacnId, string systemId)
        {
            ParamStatement ps = new ParamStatement();
            // The view's ID column is compared with systemId, together with the WACN. WACN is {0}
            // and the system is {1}, in add order.
            ps.CommandText = "SELECT * FROM RES_Systems_Full WHERE WacnId = {0} AND ID = {1}";
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            return ps.ToString();
        }

        public static string ByKey(int uniq)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = "SELECT * FROM RES_Systems_Full WHERE Uniq = {0}";
            ps.Params.Add(new DbParam("@uniq", uniq, SqlDbType.Int));
            return ps.ToString();
        }

        public static string FullByWacnAndSystem(string wacnId, string systemId)
        {
            // Returns exactly the statement that FullById builds.
            return FullById(wacnId, systemId);
        }
    }
}
