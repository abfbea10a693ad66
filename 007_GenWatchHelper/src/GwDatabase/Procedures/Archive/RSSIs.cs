/*
 * Builds the text of a call to the archive procedure that stores two per-slot signal readings for
 * one channel and receiver, without running it. Insert fills a numbered template, attaches one
 * typed DbParam per placeholder, and returns what ParamStatement.ToString yields.
 */
using System;
using Genesis.Database;
using System.Data;

namespace GenWatchHelper.GwDatabase.Procedures.Archive
{
    public class RSSIs
    {
        public static string Insert(DateTime dt, string wacnId, string systemId, int zoneId, int siteId, int channelKey, int satelliteReceiverId, double RSSISlot1, double RSSISlot2)
        {
            string sql = @"EXEC dbo.[Archive.RSSIs.Insert] 
                @DT = {0}
                , @WacnId = {1}
                , @SystemId = {2}
                , @ZoneId = {3}
                , @SiteId = {4}
                , @ChannelKey = {5}
                , @SatelliteReceiverId = {6}
                , @RSSISlot1 = {7}
                , @RSSISlot2 = {8}
                ";

            // Parameters are added in placeholder order, so the fourth Add (@ZoneId) lines up with
            // {3}. The names here are capitalised, unlike the lower-case names in the other
            // archive builders, so keep both names and order in step with the template when
            // editing.
            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@DT", dt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@WacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@SystemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@ZoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@SiteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@ChannelKey", channelKey, SqlDbType.Int));
            ps.Params.Add(new DbParam("@SatelliteReceiverId", satelliteReceiverId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@RSSISlot1", RSSISlot1, SqlDbType.Decimal));
            ps.Params.Add(new DbParam("@RSSISlot2", RSSISlot2, SqlDbType.Decimal));
 
            return ps.ToString();
        }
    }
}
