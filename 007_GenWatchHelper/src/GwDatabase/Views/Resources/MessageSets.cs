/*
 * Builds SQL text for the message sets: either all of them ordered by Uniq, or the one with a
 * given Uniq, bound as an Int through ViewQuery.Select.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>The message sets (Uniq, Name).</summary>
    public class MessageSets
    {
        public static string All()
        {
            return "SELECT Uniq, Name FROM RES_MessageSets ORDER BY Uniq";
        }

        public static string ByKey(int uniq)
        {
            return ViewQuery.Select("SELECT Uniq, Name FROM RES_MessageSets WHERE Uniq = {0}", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
