using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>The values of a message set (Uniq, Position, Description), by position.</summary>
    public class MessageSetValues
    {
        public static string ByMessageSetKey(int messageSetUniq)
        {
            return ViewQuery.Select("SELECT Uniq, Position, Description FROM RES_MessageSetValues WHERE MessageSetUniq = {0} ORDER BY Position",
                new DbParam("@messageSetUniq", messageSetUniq, SqlDbType.Int));
        }
    }
}
