using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources.StormPlan
{
    /// <summary>The radio IDs a storm plan command is sent to.</summary>
    public class CommandIds
    {
        public static string Insert(int commandUniq, long unitId, int idUniq)
        {
            return ProcedureCall.Exec("Resources.StormPlan.CommandIds.Insert",
                new DbParam("@commandUniq", commandUniq, SqlDbType.Int),
                new DbParam("@unitId", unitId, SqlDbType.BigInt),
                new DbParam("@idUniq", idUniq, SqlDbType.Int));
        }

        /// <summary>Removes every radio ID of a command (before they are written again).</summary>
        public static string DeleteByCommandKey(int commandUniq)
        {
            return ProcedureCall.Exec("Resources.StormPlan.CommandIds.DeleteByCommandKey", new DbParam("@commandUniq", commandUniq, SqlDbType.Int));
        }
    }
}
