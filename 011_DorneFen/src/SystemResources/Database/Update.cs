/*
 * Builds SQL batch text that changes existing records through dbo update and alias-upsert
 * procedures. The per-type overloads locate their row by the resource's database Uniq and send
 * only the columns each procedure takes. The two upsert methods take plain numbers and locate the
 * record by WACN, system and id instead. None of these batches selects a result, so running them
 * returns no count or identifier.
 */
using System.Data;
using Genesis.Database;

namespace DorneFen.SystemResources.Database
{
    public class Update
    {
        /// <summary>
        /// Only channel identifiers, channel slots and groups have update statements; exact type
        /// matching sends every other type, and subclasses of these three, to the empty-string
        /// return.
        /// </summary>
        public static string Get(P25BaseResource resource)
        {
            if (resource.GetType() == typeof(P25ChannelIdentifier))
                return Update.Get((P25ChannelIdentifier)resource);
            if (resource.GetType() == typeof(P25ChannelSlot))
                return Update.Get((P25ChannelSlot)resource);
            if (resource.GetType() == typeof(P25Group))
                return Update.Get((P25Group)resource);
            return string.Empty;
        }
        public static string Get(P25ChannelIdentifier resource)
        {
            // Only the Uniq and five band-plan values are passed; the vocoder, access type and
            // parent site are not part of this statement.
            const string cmdText = @"EXEC dbo.[RES_ChannelIdentifiers_Update] 
                @Uniq  = {0}
                , @Bandwidth = {1}
                , @SlotsPerCarrier = {2}
                , @TransmitterOffset = {3}
                , @ChannelSpacing = {4}
                , @BaseFrequency = {5}
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            ps.Params.Add(new DbParam("@uniq", resource.Uniq, SqlDbType.Int));
            ps.Params.Add(new DbParam("@bandwidth", resource.Bandwidth, SqlDbType.Int));
            ps.Params.Add(new DbParam("@slotsPerCarrier", resource.Slots, SqlDbType.TinyInt));
            ps.Params.Add(new DbParam("@transmitterOffset", resource.TransmitOffset, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelSpacing", resource.ChannelSpacing, SqlDbType.Int));
            ps.Params.Add(new DbParam("@baseFrequency", resource.BaseFrequency, SqlDbType.Int));

            return ps.ToString();
        }
        public static string Get(P25ChannelSlot resource)
        {
            // Frequency is the only value a channel slot update carries besides the Uniq that
            // locates the row.
            const string cmdText = @"EXEC dbo.[RES_Channels_Update] 
                @Uniq  = {0}
                , @Frequency = {1}
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            ps.Params.Add(new DbParam("@uniq", resource.Uniq, SqlDbType.Int));
            ps.Params.Add(new DbParam("@frequency", resource.Frequency, SqlDbType.Int));

            return ps.ToString();
        }
        public static string Get(P25Group resource)
        {
            const string cmdText = @"EXEC dbo.[RES_Groups_Update] 
                @Uniq  = {0}
                , @IsAnnouncementGroup = {1}
                , @MultiGroupUniq = {2}
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            ps.Params.Add(new DbParam("@uniq", resource.Uniq, SqlDbType.Int));
            // IsAnnouncementGroup travels as a Bit, mapping to SQL's 0/1 flag; this is the path
            // that changes the values the group insert fixed at 0.
            ps.Params.Add(new DbParam("@IsAnnouncementGroup", resource.IsAnnouncementGroup, SqlDbType.Bit));
            ps.Params.Add(new DbParam("@MultiGroupUniq", resource.MultiGroupUniq, SqlDbType.BigInt));

            return ps.ToString();
        }

        /// <summary>
        /// Keyed by the wacnId, systemId and id numbers rather than Uniq values, so an alias can be
        /// written without the resource objects loaded; the alias is sent as VarChar of length 200.
        /// </summary>
        public static string GetRadioIDsUpsertAliasById(int wacnId, int systemId, int id, string alias)
        {
            const string cmdText = @"EXEC dbo.[RES_RadioIDs_UpsertAliasById] 
                @wacnId  = {0}
                , @systemId = {1}
                , @id = {2}
                , @alias = {3}
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.Int));
            ps.Params.Add(new DbParam("@alias", alias, SqlDbType.VarChar, 200));

            return ps.ToString();
        }

        /// <summary>
        /// Same shape and parameters as the radio ID upsert, but it calls the groups procedure, so
        /// the id here is a group id.
        /// </summary>
        public static string GetGroupsUpsertAliasById(int wacnId, int systemId, int id, string alias)
        {
            const string cmdText = @"EXEC dbo.[RES_Groups_UpsertAliasById] 
                @wacnId  = {0}
                , @systemId = {1}
                , @id = {2}
                , @alias = {3}
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            ps.Params.Add(new DbParam("@wacnId", wacnId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@systemId", systemId, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", id, SqlDbType.Int));
            ps.Params.Add(new DbParam("@alias", alias, SqlDbType.VarChar, 200));

            return ps.ToString();
        }
    }
}
