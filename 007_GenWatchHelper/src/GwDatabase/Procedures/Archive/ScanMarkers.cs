using System;
using Genesis.Database;
using System.Data;

namespace GenWatchHelper.GwDatabase.Procedures.Archive
{
    public class ScanMarkers
    {
        public static string Insert(string reportedSystemId, bool auto, bool pTT, DateTime dt, string wacnId, string systemId, int zoneId, int siteId)
        {
            string sql = @"EXEC dbo.[Archive.ScanMarkers.Insert] 
                @reportedSystemId = {0}
                , @auto = {1}
                , @pTT = {2}
                , @dt = {3}
                , @wacnId = {4}
                , @systemId = {5}
                , @zoneId = {6}
                , @siteId = {7}
                ";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            // reportedSystemId gets the same VarChar length 4 as systemId. Both are strings added
            // in placeholder order, at {0} and {5}.
            ps.Params.Add(new DbParam("@reportedSystemId", reportedSystemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@auto", auto, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@pTT", pTT, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
 
            return ps.ToString();
        }
    }
}
