using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources.StormPlan
{
    /// <summary>
    /// The storm plan commands with their talkgroup (TalkgroupUniq, WacnId, SystemId, TalkgroupId) and failsoft
    /// channel (FailsoftChannelUniq, ZoneId, SiteId, ChannelKey); a uniq of 0 means none.
    /// </summary>
    public class Commands
    {
        public static string Full()
        {
            return "SELECT * FROM RES_StormPlanCommands_Full ORDER BY Uniq";
        }

        public static string FullByKey(int uniq)
        {
            return ViewQuery.Select("SELECT * FROM RES_StormPlanCommands_Full WHERE Uniq = {0}", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
