/*
 * Builds the SELECT texts for the RES_WACNs table: every row in Uniq order, one row by its Uniq,
 * or the rows whose ID equals the given text, bound as a VarChar of length 5.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>The WACNs (Uniq, Id, Alias, AddChildSystems).</summary>
    public class Wacns
    {
        public static string All()
        {
            return "SELECT * FROM RES_WACNs ORDER BY Uniq";
        }

        public static string ByKey(int uniq)
        {
            ParamStatement ps = new ParamStatement();
            ps.CommandText = "SELECT * FROM RES_WACNs WHERE Uniq = {0}";
            ps.Params.Add(new DbParam("@uniq", uniq, SqlDbType.Int));
            return ps.ToString();
        }

        public static string ById(string id)
        {
            return ViewQuery.Select("SELECT * FROM RES_WACNs WHERE ID = {0}", new DbParam("@id", id, SqlDbType.VarChar, 5));
        }
    }
}
