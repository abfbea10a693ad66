/*
 * Builds EXEC calls that add, rename and delete locations through ProcedureCall.Exec. Insert takes
 * only the name, and Update and Delete find the location by @uniq.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class Locations
    {
        /// <summary>Adds a location; the procedure answers the new location's key.</summary>
        public static string Insert(string location)
        {
            return ProcedureCall.Exec("Resources.Locations.Insert", new DbParam("@location", location, SqlDbType.VarChar, 200));
        }

        public static string Update(int uniq, string location)
        {
            // @uniq is added first, so it fills {0} and the name fills {1}.
            return ProcedureCall.Exec("Resources.Locations.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@location", location, SqlDbType.VarChar, 200));
        }

        public static string Delete(int uniq)
        {
            return ProcedureCall.Exec("Resources.Locations.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
