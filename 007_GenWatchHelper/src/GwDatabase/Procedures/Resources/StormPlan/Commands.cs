/*
 * Wraps the Resources.StormPlan.Commands stored procedures: each method turns its arguments into
 * typed DbParams and returns the string from ProcedureCall.Exec. Insert ties a new command to a
 * storm plan key, while Update and Delete address an existing command by its own key.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources.StormPlan
{
    /// <summary>The radio commands of a storm plan (type, talkgroup, failsoft channel, description, priority).</summary>
    public class Commands
    {
        /// <summary>Adds a command to a storm plan; the procedure answers the new command's key.</summary>
        public static string Insert(int stormPlanUniq, int type, int talkgroupUniq, int failsoftChannelUniq, string description, int priority)
        {
            // The talkgroup and failsoft channel travel as integer keys, not names, and type and
            // priority are plain ints; only description is text, as VarChar(200).
            return ProcedureCall.Exec("Resources.StormPlan.Commands.Insert",
                new DbParam("@stormPlanUniq", stormPlanUniq, SqlDbType.Int),
                new DbParam("@type", type, SqlDbType.Int),
                new DbParam("@talkgroupUniq", talkgroupUniq, SqlDbType.Int),
                new DbParam("@failsoftChannelUniq", failsoftChannelUniq, SqlDbType.Int),
                new DbParam("@description", description, SqlDbType.VarChar, 200),
                new DbParam("@priority", priority, SqlDbType.Int));
        }

        /// <summary>
        /// Takes the command's own key in place of the storm plan key, so no plan key is passed;
        /// the other five values match Insert.
        /// </summary>
        public static string Update(int uniq, int type, int talkgroupUniq, int failsoftChannelUniq, string description, int priority)
        {
            return ProcedureCall.Exec("Resources.StormPlan.Commands.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@type", type, SqlDbType.Int),
                new DbParam("@talkgroupUniq", talkgroupUniq, SqlDbType.Int),
                new DbParam("@failsoftChannelUniq", failsoftChannelUniq, SqlDbType.Int),
                new DbParam("@description", description, SqlDbType.VarChar, 200),
                new DbParam("@priority", priority, SqlDbType.Int));
        }

        public static string Delete(int uniq)
        {
            // The command's radio IDs are written through CommandIds, which has its own delete by
            // command key.
            return ProcedureCall.Exec("Resources.StormPlan.Commands.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
