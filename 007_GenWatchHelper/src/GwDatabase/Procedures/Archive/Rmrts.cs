using System;
using Genesis.Database;
using System.Data;

namespace GenWatchHelper.GwDatabase.Procedures.Archive
{
    public class Rmrts
    {
        /// <summary>
        /// Builds the parameter-request insert. It is one of only two methods here that take a
        /// SessionGUID, sent as UniqueIdentifier; the other is CommandInsert. The parameter
        /// argument is a short sent as SmallInt, and id is a long sent as BigInt.
        /// </summary>
        public static string ParameterInsert(string wacnId, string systemId, int zoneId, int siteId, DateTime dt, long id, short parameter, int seconds, bool silent, double frequency, int slot, int channelPosition, int channelKey, Guid SessionGUID)
        {
            // Placeholder {4} is @dt, so the fifth Add must stay the @dt parameter. The string
            // itself is only a template and is not formatted with any values in this method.
            string sql = @"EXEC dbo.[Archive.RMRTs.Parameter.Insert] 
                @wacnId = {0}
                , @systemId = {1}
                , @zoneId = {2}
                , @siteId = {3}
                , @dt = {4}
                , @id = {5}
                , @parameter = {6}
                , @seconds = {7}
                , @silent = {8}
                , @frequency = {9}
                , @slot = {10}
                , @channelPosition = {11}
                , @channelKey = {12}
                , @SessionGUID = {13}
                ";

            // A new local ParamStatement is made on each call, so no state is shared between calls
            // or methods. CommandText is set to the template before the parameter list is filled
            // and ToString is read.
            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            // wacnId is declared VarChar of length 5 and systemId VarChar of length 4, the same
            // sizes every method in this class uses. No null or length check happens before they
            // are handed to DbParam.
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@parameter", parameter, SqlDbType.SmallInt));
            ps.Params.Add(new DbParam("@seconds", seconds, SqlDbType.Int));
            ps.Params.Add(new DbParam("@silent", silent, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@frequency", frequency, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@slot", slot, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelPosition", channelPosition, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelKey", channelKey, SqlDbType.Int));
            ps.Params.Add(new DbParam("@SessionGUID", SessionGUID, SqlDbType.UniqueIdentifier));
            // Whatever ParamStatement.ToString renders from the template and the fourteen
            // parameters is returned, and executing it is left to the caller.
            return ps.ToString();
        }

        /// <summary>
        /// Builds the acknowledgement for a parameter request, passing the acknowledgement flag and
        /// its time alongside the locating fields. Unlike ParameterInsert, it carries no dt,
        /// seconds, silent, channel fields or session id.
        /// </summary>
        public static string ParameterAck(string wacnId, string systemId, int zoneId, int siteId, long id, bool parametersAck, DateTime parametersAckDt, double frequency, int slot)
        {
            string sql = @"EXEC dbo.[Archive.RMRTs.Parameter.Ack] 
                @wacnId = {0}
                , @systemId = {1}
                , @zoneId = {2}
                , @siteId = {3}
                , @id = {4}
                , @parametersAck = {5}
                , @parametersAckDt = {6}
                , @frequency = {7}
                , @slot = {8}
                ";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.BigInt));
            // parametersAck and parametersAckDt are sent as Bit and DateTime. The flag is passed
            // as given, so a false value is sent too rather than skipped.
            ps.Params.Add(new DbParam("@parametersAck", parametersAck, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@parametersAckDt", parametersAckDt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@frequency", frequency, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@slot", slot, SqlDbType.Int));
            return ps.ToString();
        }

        /// <summary>
        /// Builds the command insert, the widest call here with eighteen placeholders from {0} to
        /// {17}. It carries both the event time dt and the separate commandDt, the requester id and
        /// talkgroup as BigInt, and an initial commandAck flag, but no acknowledgement time.
        /// CommandAck and CommandTrboAck are the calls that send a commandAckDt.
        /// </summary>
        public static string CommandInsert(DateTime dt, long requesterId, short parameter, int seconds, bool silent, bool commandAck, string wacnId, string systemId, int zoneId, int siteId, long id, DateTime commandDt, double frequency, long talkgroup, int slot, int channelPosition, int channelKey, Guid SessionGUID)
        {
            // Here dt and requesterId come before the locating fields, so the mapping starts with
            // @dt = {0} and @requesterId = {1}. For example, @siteId is {9} and must be the tenth
            // Add.
            string sql = @"EXEC dbo.[Archive.RMRTs.Command.Insert] 
                @dt = {0}
                , @requesterId = {1}
                , @parameter = {2}
                , @seconds = {3}
                , @silent = {4}
                , @commandAck = {5}
                , @wacnId = {6}
                , @systemId = {7}
                , @zoneId = {8}
                , @siteId = {9}
                , @id = {10}
                , @commandDt = {11}
                , @frequency = {12}
                , @talkgroup = {13}
                , @slot = {14}
                , @channelPosition = {15}
                , @channelKey = {16}
                , @SessionGUID = {17}
                ";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@requesterId", requesterId, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@parameter", parameter, SqlDbType.SmallInt));
            ps.Params.Add(new DbParam("@seconds", seconds, SqlDbType.Int));
            ps.Params.Add(new DbParam("@silent", silent, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@commandAck", commandAck, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@commandDt", commandDt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@frequency", frequency, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@talkgroup", talkgroup, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@slot", slot, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelPosition", channelPosition, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelKey", channelKey, SqlDbType.Int));
            ps.Params.Add(new DbParam("@SessionGUID", SessionGUID, SqlDbType.UniqueIdentifier));
            return ps.ToString();
        }

        /// <summary>
        /// Builds an update that resends commandDt, frequency, talkgroup, channelPosition,
        /// channelKey and slot for the record named by the locating fields, with no acknowledgement
        /// or session values. Slot is last here, at {10}, after the channel fields.
        /// </summary>
        public static string CommandUpdate(string wacnId, string systemId, int zoneId, int siteId, long id, DateTime commandDt, double frequency, long talkgroup, int channelPosition, int channelKey, int slot)
        {
            string sql = @"EXEC dbo.[Archive.RMRTs.Command.Update] 
                @wacnId = {0}
                , @systemId = {1}
                , @zoneId = {2}
                , @siteId = {3}
                , @id = {4}
                , @commandDt = {5}
                , @frequency = {6}
                , @talkgroup = {7}
                , @channelPosition = {8}
                , @channelKey = {9}
                , @slot = {10}
                ";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@commandDt", commandDt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@frequency", frequency, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@talkgroup", talkgroup, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@channelPosition", channelPosition, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelKey", channelKey, SqlDbType.Int));
            ps.Params.Add(new DbParam("@slot", slot, SqlDbType.Int));
            return ps.ToString();
        }
        
        /// <summary>
        /// Builds the command acknowledgement: the channel fields and the commandAck flag with its
        /// commandAckDt, together with frequency and slot. It omits the talkgroup and commandDt
        /// that CommandUpdate sends.
        /// </summary>
        public static string CommandAck(string wacnId, string systemId, int zoneId, int siteId, long id, int channelPosition, int channelKey, bool commandAck, DateTime commandAckDt, double frequency, int slot)
        {
            string sql = @"EXEC dbo.[Archive.RMRTs.Command.Ack] 
                @wacnId = {0}
                , @systemId = {1}
                , @zoneId = {2}
                , @siteId = {3}
                , @id = {4}
                , @channelPosition = {5}
                , @channelKey = {6}
                , @commandAck = {7}
                , @commandAckDt = {8}
                , @frequency = {9}
                , @slot = {10}
                ";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@channelPosition", channelPosition, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelKey", channelKey, SqlDbType.Int));
            ps.Params.Add(new DbParam("@commandAck", commandAck, SqlDbType.Bit));
            // The DateTime is passed without conversion, so its kind and precision are left to
            // DbParam and the column type.
            ps.Params.Add(new DbParam("@commandAckDt", commandAckDt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@frequency", frequency, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@slot", slot, SqlDbType.Int));
            return ps.ToString();
        }

        /// <summary>
        /// Builds a single call that carries the command fields of CommandInsert together with the
        /// acknowledgement fields of CommandAck, including commandAckDt, but no SessionGUID. Its
        /// parameter argument is an int sent as Int, whereas ParameterInsert and CommandInsert take
        /// a short sent as SmallInt, so a change to that procedure argument's type touches these
        /// methods differently.
        /// </summary>
        public static string CommandTrboAck(string wacnId, string systemId, int zoneId, int siteId, long id, int channelPosition, int channelKey,
            DateTime dt, long requesterId, DateTime commandDt, int parameter, int seconds, bool silent, double frequency, long talkgroup, bool commandAck, DateTime commandAckDt, int slot)
        {
            // The eighteen placeholders run from the seven locating and channel fields ({0} to
            // {6}) through the command fields to @slot = {17}, and each Add below follows the same
            // order.
            string sql = @"EXEC dbo.[Archive.RMRTs.Command.Trbo.Ack] 
                @wacnId = {0}
                , @systemId = {1}
                , @zoneId = {2}
                , @siteId = {3}
                , @id = {4}
                , @channelPosition = {5}
                , @channelKey = {6}
                , @dt = {7}
                , @requesterId = {8}
                , @commandDt = {9}
                , @parameter = {10}
                , @seconds = {11}
                , @silent = {12}
                , @frequency = {13}
                , @talkgroup = {14}
                , @commandAck = {15}
                , @commandAckDt = {16}
                , @slot = {17}
                ";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@channelPosition", channelPosition, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelKey", channelKey, SqlDbType.Int));
            ps.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@requesterId", requesterId, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@commandDt", commandDt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@parameter", parameter, SqlDbType.Int));
            ps.Params.Add(new DbParam("@seconds", seconds, SqlDbType.Int));
            ps.Params.Add(new DbParam("@silent", silent, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@frequency", frequency, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@talkgroup", talkgroup, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@commandAck", commandAck, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@commandAckDt", commandAckDt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@slot", slot, SqlDbType.Int));
            return ps.ToString();
        }

        /// <summary>
        /// Builds the negative acknowledgement with a nack flag and nackDt. It uses the same
        /// locating fields, frequency and slot as ParameterAck and has the same shape: nine
        /// placeholders, {0} to {8}.
        /// </summary>
        public static string Nack(string wacnId, string systemId, int zoneId, int siteId, long id, bool nack, DateTime nackDt, double frequency, int slot)
        {
            string sql = @"EXEC dbo.[Archive.RMRTs.Nack] 
                @wacnId = {0}
                , @systemId = {1}
                , @zoneId = {2}
                , @siteId = {3}
                , @id = {4}
                , @nack = {5}
                , @nackDt = {6}
                , @frequency = {7}
                , @slot = {8}
                ";

            ParamStatement ps = new ParamStatement();
            ps.CommandText = sql;
            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.VarChar, 5));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.VarChar, 4));
            ps.Params.Add(new DbParam("@zoneId", zoneId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@siteId", siteId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@nack", nack, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@nackDt", nackDt, SqlDbType.DateTime));
            ps.Params.Add(new DbParam("@frequency", frequency, SqlDbType.BigInt));
            ps.Params.Add(new DbParam("@slot", slot, SqlDbType.Int));
            return ps.ToString();
        }
    }
}
