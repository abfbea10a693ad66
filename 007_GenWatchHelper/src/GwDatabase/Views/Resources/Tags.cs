/*
 * Builds the SELECT texts for the RES_Tags table: every tag in Uniq order, or the single tag whose
 * Uniq matches, with the key bound through ViewQuery.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>The tags (Uniq, Tag, PlayWaveFile, WaveFilePath).</summary>
    public class Tags
    {
        public static string All()
        {
            return "SELECT Uniq, Tag, PlayWaveFile, WaveFilePath FROM RES_Tags ORDER BY Uniq";
        }

        public static string ByKey(int uniq)
        {
            return ViewQuery.Select("SELECT Uniq, Tag, PlayWaveFile, WaveFilePath FROM RES_Tags WHERE Uniq = {0}", new DbParam("@uniq", uniq, SqlDbType.Int));
        }
    }
}
