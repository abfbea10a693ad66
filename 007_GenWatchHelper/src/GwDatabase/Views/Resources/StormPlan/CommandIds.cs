using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources.StormPlan
{
    /// <summary>The radio IDs of a storm plan command (IdUniq, UnitId).</summary>
    public class CommandIds
    {
        /// <summary>The IDs of the storm plan command whose key is given (the command reloads its IDs with it).</summary>
        public static string FullByStormPlanKey(int commandUniq)
        {
            return ViewQuery.Select("SELECT * FROM RES_StormPlanCommandIds_Full WHERE CommandUniq = {0} ORDER BY UnitId",
                new DbParam("@commandUniq", commandUniq, SqlDbType.Int));
        }
    }
}
