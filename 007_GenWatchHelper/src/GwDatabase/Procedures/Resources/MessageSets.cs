/*
 * Builds EXEC calls that add, rename and delete message sets through ProcedureCall.Exec, each with
 * at most a key and a name.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class MessageSets
    {
        /// <summary>Adds a message set; the procedure answers the new set's key.</summary>
        public static string Insert(string name)
        {
            return ProcedureCall.Exec("Resources.MessageSets.Insert", new DbParam("@name", name, SqlDbType.VarChar, 200));
        }

        public static string Update(int uniq, string name)
        {
            // @uniq fills {0} and the new name fills {1}.
            return ProcedureCall.Exec("Resources.MessageSets.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@name", name, SqlDbType.VarChar, 200));
        }

        /// <summary>Deletes the set (and its values).</summary>
        public static string Delete(int uniq)
        {
            // Takes only @uniq; MessageSetValues.Delete removes single values instead.
            return ProcedureCall.Exec("Resources.MessageSets.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
