using System;
using Genesis.Database;
using System.Data;

namespace GenWatchHelper.GwDatabase.Procedures.Archive
{
    public class Selectors
    {
        /// <summary>
        /// Builds the insert with the event time dt and the enable flag. There are no frequency,
        /// slot or session fields here, unlike the record calls in Rmrts.
        /// </summary>
        public static string Insert(string wacnId, string systemId, int zoneId, int siteId, DateTime dt, long id, bool enable)
        {
            string sql = @"EXEC dbo.[Archive.Selectors.Insert] 
                @wacnId = {0}      
                , @systemId = {1}
                , @zoneId = {2}
                , @siteId = {3}
                , @dt = {4}
                , @id = {5}
                , @enable = {6}
                ";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@enable", enable, SqlDbType.Bit));
            return ps.ToString();
        }

        public static string Ack(string wacnId, string systemId, int zoneId, int siteId, long id, bool enable, bool ack, DateTime ackDt)
        {
            string sql = @"EXEC dbo.[Archive.Selectors.Ack] 
                @wacnId = {0}      
                , @systemId = {1}
                , @zoneId = {2}
                , @siteId = {3}
                , @id = {4}
                , @enable = {5}
                , @ack = {6}
                , @ackDt = {7}
                ";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@enable", enable, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@ack", ack, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@ackDt", ackDt, SqlDbType.DateTime));
            return ps.ToString();
        }
    }
}
