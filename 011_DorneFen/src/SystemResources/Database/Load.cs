/*
 * Builds a parameterised SELECT that reads back one channel identifier row, along with a
 * dispatcher that accepts the base resource type.
 */
using System.Data;
using Genesis.Database;

namespace DorneFen.SystemResources.Database
{
    public class Load
    {
        public static string Get(P25BaseResource resource)
        {
            // Only channel identifiers can be loaded; every other resource type, matched by exact
            // runtime type, returns an empty string instead of a query.
            if (resource.GetType() == typeof(P25ChannelIdentifier))
                return Get((P25ChannelIdentifier)resource);

            return string.Empty;
        }

        public static string Get(P25ChannelIdentifier resource)
        {
            const string cmdText = @"SELECT [ServerId]
                  ,[Uniq]
                  ,[SiteUniq]
                  ,[ChannelIdentifier]
                  ,[AccessType]
                  ,[Bandwidth]
                  ,[SlotsPerCarrier]
                  ,[Vocoder]
                  ,[TransmitterOffset]
                  ,[ChannelSpacing]
                  ,[BaseFrequency]
                  ,[Sync]
              FROM 
                [dbo].[RES_ChannelIdentifiers]
              WHERE 
                Uniq = {0}
            ";
            ParamStatement ps = new ParamStatement { CommandText = cmdText };

            // The row is located by Uniq alone, so the resource must already carry the identifier
            // it got when it was inserted.
            ps.Params.Add(new DbParam("@uniq", resource.Uniq, SqlDbType.Int));

            return ps.ToString();
        }
    }
}
