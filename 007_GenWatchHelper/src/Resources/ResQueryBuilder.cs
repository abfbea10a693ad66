/*
 * Turns identifier strings from callers into query text taken from the GwDatabase resource views,
 * one level of the resource hierarchy per method: WACN, system, zone, site, channel, radio ID and
 * talkgroup. Each method forwards to a single view method. Where that view takes numbers, the
 * strings are parsed first, so non-numeric or out-of-range input throws FormatException or
 * OverflowException before any query is built. The class holds no state, so the methods can be
 * called in any order.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using GenWatchHelper;
using GenNewDB = GenWatchHelper.GwDatabase;


namespace GenWatchHelper.Resources
{
    public static class ResQueryBuilder
    {
        #region wacn queries

        /// <summary>
        /// The WACN ID is passed through as a string with no parsing, unlike the zone, site and
        /// channel lookups.
        /// </summary>
        public static string getWacnByID(string ID)
        {
            return GenNewDB.Views.Resources.Wacns.ById(ID);
        }

        #endregion

        #region systems queries

        public static String getSystems()
        {
            return GenNewDB.Views.Resources.Systems.Full();
        }

        public static String getSystemByID(String wacnID, String ID)
        {
            return GenNewDB.Views.Resources.Systems.FullByWacnAndSystem(wacnID, ID);
        }

        #endregion

        #region zones queries

        public static String getZoneByID(String systemUniq, String ID)
        {
            // Both arguments are parsed as int, so "3" and "12" reach the view as 3 and 12, while
            // "3a" throws.
            return GenNewDB.Views.Resources.Zones.BySystemUniqAndId(int.Parse(systemUniq), int.Parse(ID));
        }

        #endregion

        #region sites queries

        public static String getSiteByID(String zoneUniq, String ID)
        {
            return GenNewDB.Views.Resources.Sites.ByZoneUniqAndId(int.Parse(zoneUniq), int.Parse(ID));
        }

        #endregion

        #region channels queries

        public static String getChannelByKey(String siteUniq, String channelKey)
        {
            return GenNewDB.Views.Resources.Channels.BySiteUniqAndChannelKey(int.Parse(siteUniq), int.Parse(channelKey));
        }

        #endregion

        #region IDs queries

        public static String getIDs()
        {
            return GenNewDB.Views.Resources.Ids.Full();
        }

        public static String getIDbyID(String systemUniq, String ID)
        {
            // The system key is parsed as int but the radio ID as long, so IDs beyond the int
            // range still parse.
            return GenNewDB.Views.Resources.Ids.FullBySystemUniqAndId(int.Parse(systemUniq), long.Parse(ID));
        }

        #endregion

        #region talkgroups queries

        public static String getTalkgroups()
        {
            return GenNewDB.Views.Resources.Talkgroups.Full();
        }

        public static String getTalkgroupByID(String systemUniq, String ID)
        {
            // As with radio IDs, the talkgroup ID is parsed as long and the system key as int.
            return GenNewDB.Views.Resources.Talkgroups.FullBySystemUniqAndId(int.Parse(systemUniq), long.Parse(ID));
        }

        #endregion
    }
}
