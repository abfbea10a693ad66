using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>The values of a status set (Uniq, Position, Description), by position.</summary>
    public class StatusSetValues
    {
        public static string ByStatusSetKey(int statusSetUniq)
        {
            return ViewQuery.Select("SELECT Uniq, Position, Description FROM RES_StatusSetValues WHERE StatusSetUniq = {0} ORDER BY Position",
                new DbParam("@statusSetUniq", statusSetUniq, SqlDbType.Int));
        }
    }
}
