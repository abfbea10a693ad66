/*
 * Builds EXEC calls for the values of a status set, each a position and description, through
 * ProcedureCall.Exec, in the same shape as MessageSetValues.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class StatusSetValues
    {
        /// <summary>Adds the description of one position of a status set; the procedure answers the new value's key.</summary>
        public static string Insert(int statusSetUniq, int position, string description)
        {
            // @statusSetUniq ties the new value to its set; it is sent only here, not by Update.
            return ProcedureCall.Exec("Resources.StatusSetValues.Insert",
                new DbParam("@statusSetUniq", statusSetUniq, SqlDbType.Int),
                new DbParam("@position", position, SqlDbType.Int),
                new DbParam("@description", description, SqlDbType.VarChar, 200));
        }

        public static string Update(int uniq, int position, string description)
        {
            // @uniq picks the value; position goes as Int and description as VarChar 200, filling
            // {1} and {2}.
            return ProcedureCall.Exec("Resources.StatusSetValues.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@position", position, SqlDbType.Int),
                new DbParam("@description", description, SqlDbType.VarChar, 200));
        }

        public static string Delete(int uniq)
        {
            return ProcedureCall.Exec("Resources.StatusSetValues.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
