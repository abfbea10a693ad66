/*
 * Builds the SQL text that archives TN9400 traffic. Each static method wraps one stored procedure
 * of the DIP schema in a ParamStatement, adds typed parameters, and returns the statement's string
 * form without running it. The parameters come partly from ids the caller has already resolved
 * (the *Uniq arguments) and partly from codes, call ids and counters read off a RenviRex packet.
 * No method keeps or shares state, so the methods can be called in any order, and the purge method
 * is the one that needs no input.
 */
using System;
using System.Data;
using Genesis.Database;
using DorneFen.Packets.RENVIREX;

namespace DorneFen.Packets.Archiving.TN9400
{
	public class PacketProcessor
	{
		#region Cleanup Old Data

		/// <summary>
		/// Takes no input and adds no parameters, so the returned text is the bare procedure call.
		/// It is internal, so only code in the same assembly can build it.
		/// </summary>
		internal static string PurgeTn9400Tables()
		{
            var statement = new ParamStatement()
            {
                CommandText = @"EXEC [DIP].[Tn9400Tables_Purge]"
            };
            // The string form of the statement is the method's whole result; the ParamStatement
            // object itself is not kept anywhere.
            return statement.ToString();
		}

		#endregion Cleanup Old Data

		/// <summary>
		/// Expects packet.End to be set with its Type and Reason, whose DipString codes go out as
		/// two-character NChar values. rfssUniq is an id the caller has already resolved, declared
		/// as BigInt.
		/// </summary>
		public static string InsertCALLEND(DateTimeOffset dt, int rfssUniq, RenviRexCallEnd packet)
		{
			// Placeholders {0} to {4} line up one for one with the five Params added below, in the
			// same order. @record_Id is written into the text as a literal and gets no parameter,
			// so keep the count and order in step when editing either side.
			string commandText = @"EXEC [DIP].[CALLEND_Insert] 
                @dt = {0}
                , @rfssUniq = {1}
                , @type = {2}
                , @callId = {3}
                , @reason = {4}
                , @record_Id = 0
                ";

			// record id is an output from SQL that is not really necessary. Passing 0 to make process easier
			var statement = new ParamStatement();
			statement.CommandText = commandText;

			statement.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTimeOffset));
			statement.Params.Add(new DbParam("@rfssUniq", rfssUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@type", packet.End.Type.DipString, SqlDbType.NChar, 2));
			// The call id is declared as NVarChar of size 100, while Type and Reason above and
			// below are fixed two-character codes.
			statement.Params.Add(new DbParam("@callId", packet.End.CallId, SqlDbType.NVarChar, 100));
			statement.Params.Add(new DbParam("@reason", packet.End.Reason.DipString, SqlDbType.NChar, 2));

			return statement.ToString();
		}

		/// <summary>
		/// suidUniq is nullable and is handed to DbParam unchanged, null included. Unlike the call
		/// inserts, this row is tied to a site id rather than an RFSS id, and the two octet
		/// counters are read straight from packet.End.
		/// </summary>
		public static string InsertDATAEND(DateTimeOffset dt, int? suidUniq, int siteUniq, RenviRexDataEnd packet)
		{
			string commandText = @"EXEC [DIP].[DATAEND_Insert] 
                @dt = {0}
                , @SuidUniq = {1}
                , @octetsToSu = {2}
                , @octetsFromSu = {3}
                , @siteUniq = {4}
                , @record_Id = 0
                ";

			// record id is an output from SQL that is not really necessary. Passing 0 to make process easier
			var statement = new ParamStatement();
			statement.CommandText = commandText;

			statement.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTimeOffset));
			statement.Params.Add(new DbParam("@SuidUniq", suidUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@octetsToSu", packet.End.OctetsToSu, SqlDbType.Int));
			statement.Params.Add(new DbParam("@octetsFromSu", packet.End.OctetsFromSu, SqlDbType.Int));
			statement.Params.Add(new DbParam("@SiteUniq", siteUniq, SqlDbType.BigInt));

			return statement.ToString();
		}

		/// <summary>
		/// Needs four ids resolved by the caller, two of them nullable destinations. Each null is
		/// passed through unchanged, so as far as this code goes a request may carry a subscriber
		/// destination, a group destination, both or neither.
		/// </summary>
		public static string InsertCALLPTTREQUEST(DateTimeOffset dt, int rfssUniq, int originatingIdUniq, int? destinationSubscriberAddressUniq, int? destinationGroupAddressUniq, RenviRexCallPttRequest packet)
		{
			// Ten placeholders, {0} to {9}, matched by ten parameters added below in the same
			// order.
			string commandText = @"EXEC [DIP].[CALLPTTREQUEST_Insert] 
                @dt = {0}
                , @rfssUniq = {1}
                , @type = {2}
                , @originatingIdUniq = {3}
                , @originatingType = {4}
                , @destinationSubscriberAddressUniq = {5}
                , @destinationGroupAddressUniq = {6}
                , @dialedNumber = {7}
                , @callId = {8}
                , @reason = {9}
                , @record_Id = 0
                ";

			// record id is an output from SQL that is not really necessary. Passing 0 to make process easier
			var statement = new ParamStatement();
			statement.CommandText = commandText;

			statement.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTimeOffset));
			statement.Params.Add(new DbParam("@rfssUniq", rfssUniq, SqlDbType.BigInt));
			// Type, OriginatorType and Reason each go out as two-character codes; the dialed
			// number and call id go out as NVarChar of size 100.
			statement.Params.Add(new DbParam("@type", packet.CallPtt.Type.DipString, SqlDbType.NChar, 2));
			statement.Params.Add(new DbParam("@originatingIdUniq", originatingIdUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@originatingType", packet.CallPtt.OriginatorType.DipString, SqlDbType.NChar, 2));
			statement.Params.Add(new DbParam("@destinationSubscriberAddressUniq", destinationSubscriberAddressUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@destinationGroupAddressUniq", destinationGroupAddressUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@dialedNumber", packet.CallPtt.DialedNumber, SqlDbType.NVarChar, 100));
			statement.Params.Add(new DbParam("@callId", packet.CallPtt.CallId, SqlDbType.NVarChar, 100));
			statement.Params.Add(new DbParam("@reason", packet.CallPtt.Reason.DipString, SqlDbType.NChar, 2));

			return statement.ToString();
		}

		/// <summary>
		/// isExplicit comes from the packet as a bool sent as a SQL Bit, while the transmit and
		/// receive channel ids must be resolved by the caller before this is called.
		/// </summary>
		public static string InsertChannelAllocated(DateTimeOffset dt, int siteUniq, int txChannelUniq, int rxChannelUniq, RenviRexChannelAllocated packet)
		{
			string commandText = @"EXEC [DIP].[ChannelAllocated_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @isExplicit = {2}
                , @txChannelUniq = {3}
                , @rxChannelUniq = {4}
                , @record_Id = 0
                ";

			// record id is an output from SQL that is not really necessary. Passing 0 to make process easier
			var statement = new ParamStatement();
			statement.CommandText = commandText;

			statement.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTimeOffset));
			statement.Params.Add(new DbParam("@siteUniq", siteUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@isExplicit", packet.ChannelAllocated.IsExplicit, SqlDbType.Bit));
			statement.Params.Add(new DbParam("@txChannelUniq", txChannelUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@rxChannelUniq", rxChannelUniq, SqlDbType.BigInt));

			return statement.ToString();
		}

		/// <summary>
		/// Same shape as InsertChannelAllocated plus linkRecovery, a flag that the caller supplies
		/// rather than one read from the packet. It is sent as a sixth Bit parameter matching
		/// placeholder {5}.
		/// </summary>
		public static string InsertChannelFree(DateTimeOffset dt, int siteUniq, int txChannelUniq, int rxChannelUniq, bool linkRecovery, RenviRexChannelFree packet)
		{
			string commandText = @"EXEC [DIP].[ChannelFree_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @isExplicit = {2}
                , @txChannelUniq = {3}
                , @rxChannelUniq = {4}
                , @LinkRecovery = {5}
                , @record_Id = 0
                ";

			var statement = new ParamStatement();
			statement.CommandText = commandText;

			statement.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTimeOffset));
			statement.Params.Add(new DbParam("@siteUniq", siteUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@isExplicit", packet.ChannelFree.IsExplicit, SqlDbType.Bit));
			statement.Params.Add(new DbParam("@txChannelUniq", txChannelUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@rxChannelUniq", rxChannelUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@LinkRecovery", linkRecovery, SqlDbType.Bit));

			return statement.ToString();
		}

		/// <summary>
		/// The subscriber and group ids are nullable and declared as Int here. The response code
		/// from packet.Affiliation is the only value taken from the packet.
		/// </summary>
		public static string InsertSubscriberAffiliations(DateTimeOffset dt, int rfssUniq, int? subscriberUniq, int? groupUniq, RenviRexSubscriberAffiliation packet)
		{
			string commandText = @"EXEC [DIP].[SubscriberAffiliations_Insert] 
                @dt = {0}
                , @rfssUniq = {1}
                , @subscriberUniq = {2}
                , @groupUniq = {3}
                , @response = {4}
                , @record_Id = 0
                ";

			var statement = new ParamStatement();
			statement.CommandText = commandText;

			statement.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTimeOffset));
			statement.Params.Add(new DbParam("@rfssUniq", rfssUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@subscriberUniq", subscriberUniq, SqlDbType.Int));
			statement.Params.Add(new DbParam("@groupUniq", groupUniq, SqlDbType.Int));
			statement.Params.Add(new DbParam("@response", packet.Affiliation.Response.DipString, SqlDbType.NChar, 2));

			return statement.ToString();
		}

		/// <summary>
		/// Mirrors InsertSubscriberAffiliations field for field, reading Response from
		/// packet.Deaffiliation instead.
		/// </summary>
		public static string InsertSubscriberDeaffiliations(DateTimeOffset dt, int rfssUniq, int? subscriberUniq, int? groupUniq, RenviRexSubscriberDeaffiliation packet)
		{
			string commandText = @"EXEC [DIP].[SubscriberDeaffiliations_Insert] 
                @dt = {0}
                , @rfssUniq = {1}
                , @subscriberUniq = {2}
                , @groupUniq = {3}
                , @response = {4}
                , @record_Id = 0
                ";

			var statement = new ParamStatement();
			statement.CommandText = commandText;

			statement.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTimeOffset));
			statement.Params.Add(new DbParam("@rfssUniq", rfssUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@subscriberUniq", subscriberUniq, SqlDbType.Int));
			statement.Params.Add(new DbParam("@groupUniq", groupUniq, SqlDbType.Int));
			statement.Params.Add(new DbParam("@response", packet.Deaffiliation.Response.DipString, SqlDbType.NChar, 2));

			return statement.ToString();
		}

		/// <summary>
		/// Sends the registration period as an Int beside the response code. There is no group id
		/// here, unlike the affiliation inserts.
		/// </summary>
		public static string InsertSubscriberRegistrations(DateTimeOffset dt, int rfssUniq, int? subscriberUniq, RenviRexSubscriberRegistration packet)
		{
			string commandText = @"EXEC [DIP].[SubscriberRegistrations_Insert] 
                @dt = {0}
                , @rfssUniq = {1}
                , @subscriberUniq = {2}
                , @period = {3}
                , @response = {4}
                , @record_Id = 0
                ";

			var statement = new ParamStatement();
			statement.CommandText = commandText;

			statement.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTimeOffset));
			statement.Params.Add(new DbParam("@rfssUniq", rfssUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@subscriberUniq", subscriberUniq, SqlDbType.Int));
			statement.Params.Add(new DbParam("@period", packet.Registration.Period, SqlDbType.Int));
			statement.Params.Add(new DbParam("@response", packet.Registration.Response.DipString, SqlDbType.NChar, 2));

			return statement.ToString();
		}

		public static string InsertSubscriberDeregistrations(DateTimeOffset dt, int rfssUniq, int? subscriberUniq, RenviRexSubscriberDeregistration packet)
		{
			string commandText = @"EXEC [DIP].[SubscriberDeregistrations_Insert] 
                @dt = {0}
                , @rfssUniq = {1}
                , @subscriberUniq = {2}
                , @response = {3}
                , @record_Id = 0
                ";

			var statement = new ParamStatement();
			statement.CommandText = commandText;

			statement.Params.Add(new DbParam("@dt", dt, SqlDbType.DateTimeOffset));
			statement.Params.Add(new DbParam("@rfssUniq", rfssUniq, SqlDbType.BigInt));
			statement.Params.Add(new DbParam("@subscriberUniq", subscriberUniq, SqlDbType.Int));
			statement.Params.Add(new DbParam("@response", packet.Deregistration.Response.DipString, SqlDbType.NChar, 2));

			return statement.ToString();
		}
	}
}
