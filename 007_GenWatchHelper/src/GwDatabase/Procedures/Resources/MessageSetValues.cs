/*
 * Builds EXEC calls for the values of a message set, each a position with its description, through
 * ProcedureCall.Exec.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class MessageSetValues
    {
        /// <summary>Adds the description of one position of a message set; the procedure answers the new value's key.</summary>
        public static string Insert(int messageSetUniq, int position, string description)
        {
            // The set is named by @messageSetUniq only on insert; position goes as Int and
            // description as VarChar 200.
            return ProcedureCall.Exec("Resources.MessageSetValues.Insert",
                new DbParam("@messageSetUniq", messageSetUniq, SqlDbType.Int),
                new DbParam("@position", position, SqlDbType.Int),
                new DbParam("@description", description, SqlDbType.VarChar, 200));
        }

        public static string Update(int uniq, int position, string description)
        {
            // Changes the position and description of the value found by @uniq. It sends no set
            // key, so it passes no change to the value's set.
            return ProcedureCall.Exec("Resources.MessageSetValues.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@position", position, SqlDbType.Int),
                new DbParam("@description", description, SqlDbType.VarChar, 200));
        }

        public static string Delete(int uniq)
        {
            return ProcedureCall.Exec("Resources.MessageSetValues.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
