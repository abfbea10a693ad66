/*
 * Builds the EXEC call that deletes one ID row by its key, through ProcedureCall.Exec.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class Ids
    {
        public static string Delete(int uniq)
        {
            return ProcedureCall.Exec("Resources.Ids.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
