/*
 * Wraps the Resources.StatusSets stored procedures: each method packs its arguments into typed
 * DbParams and returns the string from ProcedureCall.Exec.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class StatusSets
    {
        /// <summary>Adds a status set; the procedure answers the new set's key.</summary>
        public static string Insert(string name)
        {
            return ProcedureCall.Exec("Resources.StatusSets.Insert", new DbParam("@name", name, SqlDbType.VarChar, 200));
        }

        /// <summary>
        /// Sends the set's key uniq and the new name, which goes as VarChar(200) just as in Insert.
        /// </summary>
        public static string Update(int uniq, string name)
        {
            return ProcedureCall.Exec("Resources.StatusSets.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@name", name, SqlDbType.VarChar, 200));
        }

        /// <summary>Deletes the set (and its values).</summary>
        public static string Delete(int uniq)
        {
            // Only the key is sent.
            return ProcedureCall.Exec("Resources.StatusSets.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
