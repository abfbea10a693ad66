/*
 * Builds the EXEC calls of four procedures, each taking only the system's key. The caller picks
 * the method that matches the ID format the system now uses, and the procedure does the rewriting.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    /// <summary>
    /// Rewrites the display IDs of a system's talkgroups and radio IDs in the system's new ID format.
    /// </summary>
    public class Resources
    {
        public static string DisplayIdUpdateToI7T8(int systemUniq)
        {
            // The methods differ only in the procedure they name. For systemUniq 5, the text holds
            // @systemUniq = {0}, with 5 as Params[0].
            return ProcedureCall.Exec("Resources.DisplayIdUpdateToI7T8", new DbParam("@systemUniq", systemUniq, SqlDbType.Int));
        }

        public static string DisplayIdUpdateTo78(int systemUniq)
        {
            return ProcedureCall.Exec("Resources.DisplayIdUpdateTo78", new DbParam("@systemUniq", systemUniq, SqlDbType.Int));
        }

        public static string DisplayIdUpdateToNumeric(int systemUniq)
        {
            return ProcedureCall.Exec("Resources.DisplayIdUpdateToNumeric", new DbParam("@systemUniq", systemUniq, SqlDbType.Int));
        }

        public static string DisplayIdUpdateToHex(int systemUniq)
        {
            return ProcedureCall.Exec("Resources.DisplayIdUpdateToHex", new DbParam("@systemUniq", systemUniq, SqlDbType.Int));
        }
    }
}
