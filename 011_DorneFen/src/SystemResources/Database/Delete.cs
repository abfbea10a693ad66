/*
 * Builds SQL batch text for removing P25 resource records, with one overload per resource type, a
 * type-switching entry point and a whole-table purge. Each overload pairs a fixed T-SQL template
 * that calls a dbo.RES_*_Delete procedure with DbParam values added in the order of the template's
 * numbered placeholders, and returns the string ParamStatement produces. Every per-type batch ends
 * by selecting the procedure's affected-row output, so the caller reads back one integer. Nothing
 * here opens a connection; running the returned text is up to the caller.
 */
using System.Data;
using Genesis.Database;

namespace DorneFen.SystemResources.Database
{
    public static class Delete
    {
        /// <summary>
        /// Routes a base-typed resource to its matching overload by comparing the exact runtime
        /// type, so a subclass of, say, P25Group matches none of the checks and falls through. The
        /// cast is what binds each call to the concrete overload; without it the call would bind
        /// back to this method and recurse. A null resource throws on the first GetType call.
        /// </summary>
        public static string Get(P25BaseResource resource)
        {
            if (resource.GetType() == typeof(P25Wacn))
                return Get((P25Wacn)resource);
            if (resource.GetType() == typeof(P25System))
                return Get((P25System)resource);
            if (resource.GetType() == typeof(P25Rfss))
                return Get((P25Rfss)resource);
            if (resource.GetType() == typeof(P25Site))
                return Get((P25Site)resource);
            if (resource.GetType() == typeof(P25ChannelIdentifier))
                return Get((P25ChannelIdentifier)resource);
            if (resource.GetType() == typeof(P25ChannelSlot))
                return Get((P25ChannelSlot)resource);
            if (resource.GetType() == typeof(P25Group))
                return Get((P25Group)resource);
            if (resource.GetType() == typeof(P25Subscriber))
                return Get((P25Subscriber)resource);

            // Any type without a branch, including P25BaseResource itself, yields an empty string
            // rather than an exception, so an empty result means no delete statement was built.
            return string.Empty;
        }
        public static string Get(P25Wacn resource)
        {
            // @result starts at 0 and receives @affectedRows from the procedure; the trailing
            // SELECT turns that output parameter into a one-row, one-column result, so the count
            // comes back with the batch.
            const string cmdText = @"DECLARE @result int
                SET @result = 0
                EXEC dbo.[RES_Wacns_Delete] 
                    @wacn = {0}
                    , @affectedRows = @result OUTPUT 

                SELECT @result
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            // A WACN sits at the top of the hierarchy, so it is identified by its own WacnId
            // alone, with no parent key.
            ps.Params.Add(new DbParam("@wacn", resource.WacnId, SqlDbType.Int));

            return ps.ToString();
        }
        public static string Get(P25System resource)
        {
            const string cmdText = @"DECLARE @result int
                SET @result = 0
                EXEC dbo.[RES_Systems_Delete] 
                    @wacnUniq = {0}
                    , @system = {1}
                    , @affectedRows = @result OUTPUT 

                SELECT @result
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            // Child resources are keyed by the parent's Uniq plus their own number: a System with
            // SystemId 5 under the WACN whose Uniq is 12 is deleted as wacnUniq 12, system 5.
            // ParentWacn must be set, or this line throws.
            ps.Params.Add(new DbParam("@wacnUniq", resource.ParentWacn.Uniq, SqlDbType.Int));
            ps.Params.Add(new DbParam("@system", resource.SystemId, SqlDbType.Int));

            return ps.ToString();
        }
        public static string Get(P25Rfss resource)
        {
            const string cmdText = @"DECLARE @result int
                SET @result = 0
                EXEC dbo.[RES_Rfsss_Delete] 
                    @systemUniq = {0}
                    , @rfss = {1}
                    , @affectedRows = @result OUTPUT 

                SELECT @result
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            ps.Params.Add(new DbParam("@systemUniq", resource.ParentSystem.Uniq, SqlDbType.Int));
            ps.Params.Add(new DbParam("@rfss", resource.Id, SqlDbType.Int));

            return ps.ToString();
        }
        public static string Get(P25Site resource)
        {
            const string cmdText = @"DECLARE @result int
                SET @result = 0
                EXEC dbo.[RES_Sites_Delete] 
                    @rfssUniq = {0}
                    , @site = {1}
                    , @affectedRows = @result OUTPUT 

                SELECT @result
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            ps.Params.Add(new DbParam("@rfssUniq", resource.ParentRfss.Uniq, SqlDbType.Int));
            ps.Params.Add(new DbParam("@site", resource.Id, SqlDbType.Int));

            return ps.ToString();
        }
        public static string Get(P25ChannelIdentifier resource)
        {
            const string cmdText = @"DECLARE @result int
                SET @result = 0
                EXEC dbo.[RES_ChannelIdentifiers_Delete] 
                    @siteUniq = {0}
                    , @channelIdentifier = {1}
                    , @affectedRows = @result OUTPUT 

                SELECT @result
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            ps.Params.Add(new DbParam("@siteUniq", resource.ParentSite.Uniq, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelIdentifier", resource.Id, SqlDbType.Int));

            return ps.ToString();
        }
        public static string Get(P25ChannelSlot resource)
        {
            const string cmdText = @"DECLARE @result int
                SET @result = 0
                EXEC dbo.[RES_Channels_Delete] 
                    @channelIdentifierUniq = {0}
                    , @channelNumber = {1}
                    , @affectedRows = @result OUTPUT 

                SELECT @result
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            // A channel slot is keyed by its channel number within the parent channel identifier's
            // Uniq, not by its slot number.
            ps.Params.Add(new DbParam("@channelIdentifierUniq", resource.ParentChannelIdentifier.Uniq, SqlDbType.Int));
            ps.Params.Add(new DbParam("@channelNumber", resource.Number, SqlDbType.Int));

            return ps.ToString();
        }
        public static string Get(P25Subscriber resource)
        {
            const string cmdText = @"DECLARE @result int
                SET @result = 0
                EXEC dbo.[RES_RadioIDs_Delete] 
                    @systemUniq = {0}
                    , @id = {1}
                    , @affectedRows = @result OUTPUT 

                SELECT @result
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            // Subscribers and groups both hang off the system's Uniq; only the procedure name and
            // the second parameter name tell the two batches apart.
            ps.Params.Add(new DbParam("@systemUniq", resource.ParentSystem.Uniq, SqlDbType.Int));
            ps.Params.Add(new DbParam("@id", resource.Id, SqlDbType.Int));

            return ps.ToString();
        }
        public static string Get(P25Group resource)
        {
            const string cmdText = @"DECLARE @result int
                SET @result = 0
                EXEC dbo.[RES_Groups_Delete] 
                    @systemUniq = {0}
                    , @group = {1}
                    , @affectedRows = @result OUTPUT 

                SELECT @result
                ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            ps.Params.Add(new DbParam("@systemUniq", resource.ParentSystem.Uniq, SqlDbType.Int));
            ps.Params.Add(new DbParam("@group", resource.Id, SqlDbType.Int));

            return ps.ToString();
        }

        /// <summary>
        /// Calls the purge procedure with no parameters and no result SELECT, so unlike the
        /// per-type deletes it returns no affected-row count; the Get dispatcher never reaches it.
        /// </summary>
        public static string PurgeSystemResources()
        {
            const string cmdText = @"EXEC dbo.[SystemResourceTables_Purge]";
            return new ParamStatement { CommandText = cmdText }.ToString();
        }
    }
}
