/*
 * Builds EXEC calls on the agency procedures through ProcedureCall.Exec. An agency is added under
 * a location's key, and Update and Delete find the agency by @uniq.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class Agencies
    {
        /// <summary>Adds an agency to a location; the procedure answers the new agency's key.</summary>
        public static string Insert(int locationUniq, string agency)
        {
            return ProcedureCall.Exec("Resources.Agencies.Insert",
                new DbParam("@locationUniq", locationUniq, SqlDbType.Int),
                new DbParam("@agency", agency, SqlDbType.VarChar, 200));
        }

        public static string Update(int uniq, string agency)
        {
            // Update sends no @locationUniq, so only the agency's name is passed for change.
            return ProcedureCall.Exec("Resources.Agencies.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@agency", agency, SqlDbType.VarChar, 200));
        }

        public static string Delete(int uniq)
        {
            return ProcedureCall.Exec("Resources.Agencies.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
