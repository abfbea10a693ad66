/*
 * Builds command text for archive stored procedures: one purge and inserts for mobility updates,
 * group and site affiliations, ARC_RIDUnaffAct rows and radio status traffic. Each insert method
 * puts its arguments into a ParamStatement as DbParam entries with explicit SQL types and returns
 * the statement's ToString result. Callers therefore get a string back, not an executed command.
 * The {n} markers in each EXEC text line up by index with the order of the Params list, and every
 * insert passes @record_Id as a literal null.
 */
using System;
using System.Data;
using DorneFen.Packets.Archiving.GET.Enums;
using DorneFen.Packets.RENVIREX;
using Genesis.Database;

namespace DorneFen.Packets.Archiving.GET
{
    /// <summary>
    /// Holds no state; each call builds a fresh ParamStatement.
    /// </summary>
    public static class PacketProccessor
    {
        /// <summary>
        /// Internal, so only code in this assembly can get the purge text, which takes no
        /// parameters.
        /// </summary>
        internal static string PurgeArchiveTables()
        {
            var sql = @"EXEC dbo.[ArchiveTables_Purge]";

            var statement = new ParamStatement
            {
                CommandText = sql
            };
            return statement.ToString();
        }

        /// <summary>
        /// Thirteen arguments map to markers {0} to {12}. Reordering either the list or the text
        /// shifts every value after the change.
        /// </summary>
        public static string InsertARC_MobilityUpdate(
                                                      int rFSSUniq,
                                                      MobilityUpdateOpCodes opcode,
                                                      int operatingUnitUniq,
                                                      short reqRegType,
                                                      int reqAffGroupUniq,
                                                      int reqSiteUniq,
                                                      short reqProtocol,
                                                      int operatingGroupUniq,
                                                      int announceGroupUniq,
                                                      DateTimeOffset dt,
                                                      int localRFSSUniq,
                                                      short mRResult,
                                                      short mUGenericReason)
        {
            // Uses a named-argument EXEC, so the procedure's own parameter order need not match,
            // but each name must exist on the procedure.
            var sql = @"EXEC dbo.[ARC_MobilityUpdate_Insert] 
                @rFSSUniq = {0}
                , @opcode = {1}
                , @operatingUnitUniq = {2}
                , @reqRegType = {3}
                , @reqAffGroupUniq = {4}
                , @reqSiteUniq = {5}
                , @reqProtocol = {6}
                , @operatingGroupUniq = {7}
                , @announceGroupUniq = {8}
                , @dt = {9}
                , @localRFSSUniq = {10}
                , @mRResult = {11}
                , @mUGenericReason = {12}
                , @record_Id = null";

            var statement = new ParamStatement
            {
                CommandText = sql,
                Params =
                {
	                new DbParam("@rFSSUniq", rFSSUniq, SqlDbType.BigInt),
		            new DbParam("@opcode", (short)opcode, SqlDbType.SmallInt),
		            new DbParam("@operatingUnitUniq", operatingUnitUniq, SqlDbType.BigInt),
		            new DbParam("@reqRegType", reqRegType, SqlDbType.TinyInt),
		            new DbParam("@reqAffGroupUniq", reqAffGroupUniq, SqlDbType.BigInt),
		            new DbParam("@reqSiteUniq", reqSiteUniq, SqlDbType.BigInt),
		            new DbParam("@reqProtocol", reqProtocol, SqlDbType.TinyInt),
		            new DbParam("@operatingGroupUniq", operatingGroupUniq, SqlDbType.BigInt),
		            new DbParam("@announceGroupUniq", announceGroupUniq, SqlDbType.BigInt),
		            new DbParam("@dt", dt, SqlDbType.DateTimeOffset),
		            new DbParam("@localRFSSUniq", localRFSSUniq, SqlDbType.BigInt),
		            new DbParam("@mRResult", mRResult, SqlDbType.TinyInt),
		            new DbParam("@mUGenericReason", mUGenericReason, SqlDbType.TinyInt),
                }
            };

			return statement.ToString();
		}

		/// <summary>
		/// Takes RFSS, group and radio keys plus the time, as markers {0} to {3}.
		/// </summary>
		public static string InsertARC_RIDAffilGroup(int rFSSUniq, int groupIdUniq, int radioIdUniq, DateTimeOffset dt)
		{
			var sql = @"EXEC dbo.[ARC_RIDAffilGroup_Insert] 
                @rFSSUniq = {0}
                , @groupIdUniq = {1}
                , @radioIdUniq = {2}
                , @dt = {3}
                , @record_Id = null";

			var statement = new ParamStatement
			{
				CommandText = sql,
				Params =
				{
					new DbParam("@rFSSUniq", rFSSUniq, SqlDbType.BigInt),
					new DbParam("@groupIdUniq", groupIdUniq, SqlDbType.BigInt),
					new DbParam("@radioIdUniq", radioIdUniq, SqlDbType.BigInt),
					new DbParam("@dt", dt, SqlDbType.DateTimeOffset),
				}
			};

			return statement.ToString();
		}

		/// <summary>
		/// Site affiliation takes no RFSS argument, only site, radio and time.
		/// </summary>
		public static string InsertARC_RIDAffilSite(int siteUniq, int radioIdUniq, DateTimeOffset dt)
		{
			var sql = @"EXEC dbo.[ARC_RIDAffilSite_Insert] 
                @siteUniq = {0}
                , @radioIdUniq = {1}
                , @dt = {2}
                , @record_Id = null";

			var statement = new ParamStatement
			{
				CommandText = sql,
				Params =
				{
					new DbParam("@siteUniq", siteUniq, SqlDbType.BigInt),
					new DbParam("@radioIdUniq", radioIdUniq, SqlDbType.BigInt),
					new DbParam("@dt", dt, SqlDbType.DateTimeOffset),
				}
			};

			return statement.ToString();
		}

		/// <summary>
		/// Same parameter shape as InsertARC_RIDAffilGroup, but calls ARC_RIDUnaffActGroup_Insert.
		/// </summary>
		public static string InsertARC_RIDUnaffActGroup(int rFSSUniq, int groupIdUniq, int radioIdUniq, DateTimeOffset dt)
		{
			var sql = @"EXEC dbo.[ARC_RIDUnaffActGroup_Insert] 
                @rFSSUniq = {0}
                , @groupIdUniq = {1}
                , @radioIdUniq = {2}
                , @dt = {3}
                , @record_Id = null";

			var statement = new ParamStatement
			{
				CommandText = sql,
				Params =
				{
					new DbParam("@rFSSUniq", rFSSUniq, SqlDbType.BigInt),
					new DbParam("@groupIdUniq", groupIdUniq, SqlDbType.BigInt),
					new DbParam("@radioIdUniq", radioIdUniq, SqlDbType.BigInt),
					new DbParam("@dt", dt, SqlDbType.DateTimeOffset),
				}
			};

			return statement.ToString();
		}

		/// <summary>
		/// Same parameter shape as InsertARC_RIDAffilSite, but calls ARC_RIDUnaffActSite_Insert.
		/// </summary>
		public static string InsertARC_RIDUnaffActSite(int siteUniq, int radioIdUniq, DateTimeOffset dt)
		{
			var sql = @"EXEC dbo.[ARC_RIDUnaffActSite_Insert] 
                @siteUniq = {0}
                , @radioIdUniq = {1}
                , @dt = {2}
                , @record_Id = null";

			var statement = new ParamStatement
			{
				CommandText = sql,
				Params =
				{
					new DbParam("@siteUniq", siteUniq, SqlDbType.BigInt),
					new DbParam("@radioIdUniq", radioIdUniq, SqlDbType.BigInt),
					new DbParam("@dt", dt, SqlDbType.DateTimeOffset),
				}
			};

			return statement.ToString();
		}

		public static string InsertARC_RSTraffic(
                                                 int siteUniq,
                                                 int radioIdUniq,
                                                 int secondaryRadioIdUniq,
                                                 int secondaryGroupIdUniq,
                                                 DateTimeOffset dt,
                                                 RadioStatusTrafficOpCodes eventType,
                                                 Int32 message,
                                                 short aPCOUnitStatus,
                                                 Int32 genericReason)
		{
			var sql = @"EXEC dbo.[ARC_RSTraffic_Insert] 
                @siteUniq = {0}
                , @radioIdUniq = {1}
                , @secondaryRadioIdUniq = {2}
                , @secondaryGroupIdUniq = {3}
                , @dt = {4}
                , @event = {5}
                , @message = {6}
                , @aPCOUnitStatus = {7}
                , @genericReason = {8}
                , @record_Id = null";

			var statement = new ParamStatement
			{
				CommandText = sql,
				Params =
				{
					new DbParam("@siteUniq", siteUniq, SqlDbType.BigInt),
					new DbParam("@radioIdUniq", radioIdUniq, SqlDbType.BigInt),
					new DbParam("@secondaryRadioIdUniq", secondaryRadioIdUniq, SqlDbType.BigInt),
					new DbParam("@secondaryGroupIdUniq", secondaryGroupIdUniq, SqlDbType.BigInt),
					new DbParam("@dt", dt, SqlDbType.DateTimeOffset),
					new DbParam("@event", (short)eventType, SqlDbType.SmallInt),
					new DbParam("@message", message, SqlDbType.Int),
					new DbParam("@aPCOUnitStatus", aPCOUnitStatus, SqlDbType.TinyInt),
					new DbParam("@genericReason", genericReason, SqlDbType.Int),
				}
			};

			return statement.ToString();
		}
    }
}
