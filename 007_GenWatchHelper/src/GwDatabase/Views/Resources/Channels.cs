/*
 * Builds SQL text for channel reads: every row or one row of RES_Channels_Full by Uniq, or one
 * RES_Channels row by site and channel key.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Resources
{
    /// <summary>Every channel with its site, zone, system and WACN (for the resource tree).</summary>
    public class Channels
    {
        public static string Full()
        {
            return "SELECT * FROM RES_Channels_Full ORDER BY Uniq";
        }

        public static string FullByKey(int uniq)
        {
            ParamStatement ps = new ParamStatement();
            // {0} refers to the first parameter, which is added next.
            ps.CommandText = "SELECT * FROM RES_Channels_Full WHERE Uniq = {0}";
            ps.Params.Add(new DbParam("@uniq", uniq, SqlDbType.Int));
            return ps.ToString();
        }

        public static string BySiteUniqAndChannelKey(int siteUniq, int channelKey)
        {
            // Reads RES_Channels, not the _Full view, matching on the site's Uniq and the channel
            // key.
            return ViewQuery.Select("SELECT * FROM RES_Channels WHERE SiteUniq = {0} AND ChannelKey = {1}",
                new DbParam("@siteUniq", siteUniq, SqlDbType.Int), new DbParam("@channelKey", channelKey, SqlDbType.Int));
        }
    }
}
