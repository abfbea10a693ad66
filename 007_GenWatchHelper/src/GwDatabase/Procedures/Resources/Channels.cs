/*
 * Builds the calls that add, change and remove a site's channels, and a query for a channel's key.
 * Insert, Update and Delete go through ProcedureCall.Exec, which writes each DbParam as @name =
 * {i}. KeyBySiteKeyAndChannelKey queries RES_Channels directly instead.
 */
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Procedures.Resources
{
    public class Channels
    {
        /// <summary>Adds a channel to a site; the procedure answers the new channel's key.</summary>
        public static string Insert(int siteUniq, double frequency, int number, double rxFrequency, bool controlChannel, bool voice, bool data, bool voc, bool offline,
            string alias, int ribTib, int trib, bool failsoft, int slotCount, int channelKey, bool dataRevert)
        {
            // Sixteen parameters, one per argument: doubles go as Float, flags as Bit, counts and
            // keys as Int, and alias as VarChar 200. EXEC binds by name, so each DbParam name must
            // match the procedure's parameter; the order only sets the placeholder index.
            return ProcedureCall.Exec("Resources.Channels.Insert",
                new DbParam("@siteUniq", siteUniq, SqlDbType.Int),
                new DbParam("@frequency", frequency, SqlDbType.Float),
                new DbParam("@number", number, SqlDbType.Int),
                new DbParam("@rxFrequency", rxFrequency, SqlDbType.Float),
                new DbParam("@controlChannel", controlChannel, SqlDbType.Bit),
                new DbParam("@voice", voice, SqlDbType.Bit),
                new DbParam("@data", data, SqlDbType.Bit),
                new DbParam("@voc", voc, SqlDbType.Bit),
                new DbParam("@offline", offline, SqlDbType.Bit),
                new DbParam("@alias", alias, SqlDbType.VarChar, 200),
                new DbParam("@ribTib", ribTib, SqlDbType.Int),
                new DbParam("@trib", trib, SqlDbType.Int),
                new DbParam("@failsoft", failsoft, SqlDbType.Bit),
                new DbParam("@slotCount", slotCount, SqlDbType.Int),
                new DbParam("@channelKey", channelKey, SqlDbType.Int),
                new DbParam("@dataRevert", dataRevert, SqlDbType.Bit));
        }

        public static string Update(int uniq, double frequency, int number, double rxFrequency, bool controlChannel, bool voice, bool data, bool voc, bool offline,
            string alias, int ribTib, int trib, bool failsoft, int slotCount, bool dataRevert)
        {
            // Finds the channel by @uniq. Unlike Insert, it sends neither @siteUniq nor
            // @channelKey, so this call passes no change to the channel's site or key.
            return ProcedureCall.Exec("Resources.Channels.Update",
                new DbParam("@uniq", uniq, SqlDbType.Int),
                new DbParam("@frequency", frequency, SqlDbType.Float),
                new DbParam("@number", number, SqlDbType.Int),
                new DbParam("@rxFrequency", rxFrequency, SqlDbType.Float),
                new DbParam("@controlChannel", controlChannel, SqlDbType.Bit),
                new DbParam("@voice", voice, SqlDbType.Bit),
                new DbParam("@data", data, SqlDbType.Bit),
                new DbParam("@voc", voc, SqlDbType.Bit),
                new DbParam("@offline", offline, SqlDbType.Bit),
                new DbParam("@alias", alias, SqlDbType.VarChar, 200),
                new DbParam("@ribTib", ribTib, SqlDbType.Int),
                new DbParam("@trib", trib, SqlDbType.Int),
                new DbParam("@failsoft", failsoft, SqlDbType.Bit),
                new DbParam("@slotCount", slotCount, SqlDbType.Int),
                new DbParam("@dataRevert", dataRevert, SqlDbType.Bit));
        }

        public static string Delete(int uniq)
        {
            // Removes one channel by its key, the same Uniq that KeyBySiteKeyAndChannelKey
            // answers.
            return ProcedureCall.Exec("Resources.Channels.Delete", new DbParam("@uniq", uniq, SqlDbType.Int));
        }

        public static string KeyBySiteKeyAndChannelKey(int siteKey, int channelKey)
        {
            ParamStatement ps = new ParamStatement();
            // The site key is compared with SiteUniq. The query answers the channel's Uniq, or no
            // row when the site has no channel with this key. For siteKey 12 and channelKey 3, {0}
            // takes 12 and {1} takes 3.
            ps.CommandText = "SELECT Uniq FROM RES_Channels WHERE SiteUniq = {0} AND ChannelKey = {1}";
            ps.Params.Add(new DbParam("@siteKey", siteKey, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelKey", channelKey, SqlDbType.Int));
            return ps.ToString();
        }
    }
}
