/*
 * Builds SQL batch text for the call-processing database and returns it as strings; nothing here
 * opens a connection or runs a command. The detail and link-recovery getters wrap fixed SELECTs
 * over dbo views in a ParamStatement that has no parameters. The Insert builders and the
 * Set...ProcessedByUniqs builders pair a CommandText carrying numbered placeholders with DbParam
 * entries added in the same order as those placeholders. Each method is static and builds its own
 * ParamStatement, so calls share no state and can be made in any order. Insert batches end by
 * selecting the record id the stored procedure writes to its OUTPUT argument, and Set builders
 * join one EXEC per key into a single batch.
 */
namespace DorneFen.CallProcessing.Database
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using Genesis.Database;

    /// <summary>
    /// Holder for static query and command builders. Every member returns the text that
    /// ParamStatement.ToString produces, so the caller decides when and where it runs. The members
    /// fall into three groups: detail readers, aircall inserts with their child rows, and markers
    /// that tag source packet rows as processed against an aircall key.
    /// </summary>
    internal class PacketProcessor
    {
        /// <summary>
        /// Selects 21 columns from the group call detail view with no WHERE clause, so every row
        /// the view exposes comes back on each run. Any narrowing is left to the view or to the
        /// caller. The statement carries no DbParam entries.
        /// </summary>
        public static string GetGroupCallDetail()
        {
            // Column order matters to any reader that maps fields by ordinal. Here Emergency sits
            // between OSP_DT and FullDuplex, and both TxChannelUniq and RxChannelUniq are present.
            string sqlCommand = @"SELECT [PTT_Uniq]
                  ,[PTT_DT]
                  ,[PTT_OriginatingIdUniq]
                  ,[PTT_DestinationGroupAddressUniq]
                  ,[PTT_CallId]
                  ,[PTT_RfssUniq]
                  ,[ISP_Uniq]
                  ,[ISP_SiteUniq]
                  ,[OSP_Uniq]
                  ,[OSP_DT]
                  ,[Emergency]
                  ,[FullDuplex]
                  ,[Protected]
                  ,[TxChannelUniq]
                  ,[RxChannelUniq]
                  ,[OSP_SiteUniq]
                  ,[CALLEND_Uniq]
                  ,[CALLEND_Reason]
                  ,[CALLEND_DT]
                  ,[PTTEnd]
                  ,[CF_Uniq]
              FROM 
                  [dbo].[CallProcessing_GroupCallDetail]
            ";

            // The object initializer sets only CommandText; no parameters are added because the
            // query has no placeholders.
            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            // Nothing varies between calls, so repeated calls give the same text.
            return statement.ToString();
        }

        /// <summary>
        /// Reads all rows of the private call detail view, 19 columns. Compared with the group
        /// query it selects PTT_DestinationSubscriberAddressUniq instead of a group address and has
        /// no Emergency or RxChannelUniq column. It also places FullDuplex and Protected ahead of
        /// ISP_SiteUniq, so a positional reader cannot share one mapping with the group query.
        /// </summary>
        public static string GetPrivateCallDetail()
        {
            string sqlCommand = @"SELECT [PTT_Uniq]
                  ,[PTT_DT]
                  ,[PTT_OriginatingIdUniq]
                  ,[PTT_DestinationSubscriberAddressUniq]
                  ,[PTT_CallId]
                  ,[PTT_RfssUniq]
                  ,[ISP_Uniq]
                  ,[FullDuplex]
                  ,[Protected]
                  ,[ISP_SiteUniq]
                  ,[OSP_Uniq]
                  ,[OSP_DT]
                  ,[TxChannelUniq]
                  ,[OSP_SiteUniq]
                  ,[CALLEND_Uniq]
                  ,[CALLEND_Reason]
                  ,[CALLEND_DT]
                  ,[PTTEnd]
                  ,[CF_Uniq]
              FROM 
                [dbo].[CallProcessing_PrivateCallDetail]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }

        /// <summary>
        /// Returns the 18-column ended-busy layout. It has the queue fields Q_Uniq and Q_DT, a
        /// single SiteUniq in place of separate ISP and OSP site columns, and ReasonCode alongside
        /// CALLEND_Reason. Both the group and the subscriber destination columns are returned.
        /// </summary>
        public static string GetPrivateCallEndedBusyDetail()
        {
            string sqlCommand = @"SELECT [ISP_Uniq]
                  ,[OSP_DT]
                  ,[Q_DT]
                  ,[OSP_Uniq]
                  ,[Q_Uniq]
                  ,[SiteUniq]
                  ,[PTT_CallId]
                  ,[PTT_OriginatingIdUniq]
                  ,[PTT_RfssUniq]
                  ,[CALLEND_DT]
                  ,[PTT_DT]
                  ,[CALLEND_Reason]
                  ,[CALLEND_Uniq]
                  ,[ReasonCode]
                  ,[Protected]
                  ,[Emergency]
                  ,[PTT_DestinationGroupAddressUniq]
                  ,[PTT_DestinationSubscriberAddressUniq]
              FROM 
                [dbo].[CallProcessing_PrivateCallEndedBusyDetail]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }
        /// <summary>
        /// Column list and order match GetPrivateCallEndedBusyDetail exactly; only the view name
        /// differs. Keep the two lists in step if a single reader handles both result sets.
        /// </summary>
        public static string GetPrivateCallEndedBusyByDeregistrationDetail()
        {
            string sqlCommand = @"SELECT [ISP_Uniq]
                  ,[OSP_DT]
                  ,[Q_DT]
                  ,[OSP_Uniq]
                  ,[Q_Uniq]
                  ,[SiteUniq]
                  ,[PTT_CallId]
                  ,[PTT_OriginatingIdUniq]
                  ,[PTT_RfssUniq]
                  ,[CALLEND_DT]
                  ,[PTT_DT]
                  ,[CALLEND_Reason]
                  ,[CALLEND_Uniq]
                  ,[ReasonCode]
                  ,[Protected]
                  ,[Emergency]
                  ,[PTT_DestinationGroupAddressUniq]
                  ,[PTT_DestinationSubscriberAddressUniq]
              FROM 
                [dbo].[CallProcessing_PrivateCallEndedBusyByDeregistrationDetail]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }
        /// <summary>
        /// Another reader with the 18-column ended-busy layout, here over the group call ended-busy
        /// view. It still returns PTT_DestinationSubscriberAddressUniq next to the group address.
        /// </summary>
        public static string GetGroupCallEndedBusyDetail()
        {
            string sqlCommand = @"SELECT [ISP_Uniq]
                  ,[OSP_DT]
                  ,[Q_DT]
                  ,[OSP_Uniq]
                  ,[Q_Uniq]
                  ,[SiteUniq]
                  ,[PTT_CallId]
                  ,[PTT_OriginatingIdUniq]
                  ,[PTT_RfssUniq]
                  ,[CALLEND_DT]
                  ,[PTT_DT]
                  ,[CALLEND_Reason]
                  ,[CALLEND_Uniq]
                  ,[ReasonCode]
                  ,[Protected]
                  ,[Emergency]
                  ,[PTT_DestinationGroupAddressUniq]
                  ,[PTT_DestinationSubscriberAddressUniq]
              FROM 
                [dbo].[CallProcessing_GroupCallEndedBusyDetail]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }
        /// <summary>
        /// Ended-busy reader for data calls with 16 columns. It omits ISP_Uniq and Q_Uniq, so the
        /// list starts at OSP_DT, and from SiteUniq onward each column sits two positions earlier
        /// than in the 18-column readers (SiteUniq is 4th here and 6th there).
        /// </summary>
        public static string GetDataCallEndedBusyDetail()
        {
            string sqlCommand = @"SELECT [OSP_DT]
                  ,[Q_DT]
                  ,[OSP_Uniq]
                  ,[SiteUniq]
                  ,[PTT_CallId]
                  ,[PTT_OriginatingIdUniq]
                  ,[PTT_RfssUniq]
                  ,[CALLEND_DT]
                  ,[PTT_DT]
                  ,[CALLEND_Reason]
                  ,[CALLEND_Uniq]
                  ,[ReasonCode]
                  ,[Protected]
                  ,[Emergency]
                  ,[PTT_DestinationGroupAddressUniq]
                  ,[PTT_DestinationSubscriberAddressUniq]
              FROM 
                [dbo].[CallProcessing_DataCallEndedBusyDetail]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }
        /// <summary>
        /// A further reader on the 18-column ended-busy layout, over the group deregistration view.
        /// Apart from the view name it matches GetGroupCallEndedBusyDetail column for column.
        /// </summary>
        public static string GetGroupCallEndedBusyByDeregistrationDetail()
        {
            string sqlCommand = @"SELECT [ISP_Uniq]
                  ,[OSP_DT]
                  ,[Q_DT]
                  ,[OSP_Uniq]
                  ,[Q_Uniq]
                  ,[SiteUniq]
                  ,[PTT_CallId]
                  ,[PTT_OriginatingIdUniq]
                  ,[PTT_RfssUniq]
                  ,[CALLEND_DT]
                  ,[PTT_DT]
                  ,[CALLEND_Reason]
                  ,[CALLEND_Uniq]
                  ,[ReasonCode]
                  ,[Protected]
                  ,[Emergency]
                  ,[PTT_DestinationGroupAddressUniq]
                  ,[PTT_DestinationSubscriberAddressUniq]
              FROM 
                [dbo].[CallProcessing_GroupCallEndedBusyByDeregistrationDetail]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }
        /// <summary>
        /// Data call detail reader, 17 columns. It has no destination address and no ISP_Uniq,
        /// ISP_SiteUniq or OSP_Uniq. It ends with CF_Uniq before PTTEnd, the reverse of the order
        /// used by the group, private and interconnect detail queries.
        /// </summary>
        public static string GetDataCallDetail()
        {
            string sqlCommand = @"SELECT [PTT_Uniq]
                    ,[PTT_DT]
                    ,[PTT_OriginatingIdUniq]
                    ,[PTT_CallId]
                    ,[PTT_RfssUniq]
                    ,[OSP_SiteUniq]
                    ,[OSP_DT]
                    ,[Emergency]
                    ,[FullDuplex]
                    ,[Protected]
                    ,[TxChannelUniq]
                    ,[RxChannelUniq]
                    ,[CALLEND_Uniq]
                    ,[CALLEND_Reason]
                    ,[CALLEND_DT]
                    ,[CF_Uniq]
                    ,[PTTEnd]
                FROM 
                    [dbo].[CallProcessing_DataCallDetail]
            ";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }
        /// <summary>
        /// 19 columns over the PstnToGroup interconnect view. Unlike the group call query it has no
        /// ISP_Uniq or ISP_SiteUniq, and OSP_SiteUniq comes right after OSP_Uniq rather than after
        /// RxChannelUniq.
        /// </summary>
        public static string GetInterconnectCallDetailPstnToGroup()
        {
            string sqlCommand = @"SELECT [PTT_Uniq]
                    ,[PTT_DT]
                    ,[PTT_OriginatingIdUniq]
                    ,[PTT_DestinationGroupAddressUniq]
                    ,[PTT_CallId]
                    ,[PTT_RfssUniq]
                    ,[OSP_Uniq]
                    ,[OSP_SiteUniq]
                    ,[OSP_DT]
                    ,[Emergency]
                    ,[FullDuplex]
                    ,[Protected]
                    ,[TxChannelUniq]
                    ,[RxChannelUniq]
                    ,[CALLEND_Uniq]
                    ,[CALLEND_Reason]
                    ,[CALLEND_DT]
                    ,[PTTEnd]
                    ,[CF_Uniq]
                FROM 
                    [dbo].[CallProcessing_InterconnectCallDetailPstnToGroup]
            ";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }

        /// <summary>
        /// The widest detail query, with 22 columns. Besides the group destination it returns
        /// PTT_DialedNumber as the fifth column and ISP_SourceAddressUniq right after ISP_Uniq.
        /// </summary>
        public static string GetInterconnectCallDetailUnitToPstn()
        {
            string sqlCommand = @"SELECT [PTT_Uniq]
                    ,[PTT_DT]
                    ,[PTT_OriginatingIdUniq]
                    ,[PTT_DestinationGroupAddressUniq]
                    ,[PTT_DialedNumber]
                    ,[PTT_CallId]
                    ,[PTT_RfssUniq]
                    ,[ISP_Uniq]
                    ,[ISP_SourceAddressUniq]
                    ,[OSP_Uniq]
                    ,[OSP_SiteUniq]
                    ,[OSP_DT]
                    ,[Emergency]
                    ,[FullDuplex]
                    ,[Protected]
                    ,[TxChannelUniq]
                    ,[RxChannelUniq]
                    ,[CALLEND_Uniq]
                    ,[CALLEND_Reason]
                    ,[CALLEND_DT]
                    ,[PTTEnd]
                    ,[CF_Uniq]
                FROM 
                    [dbo].[CallProcessing_InterconnectCallDetailUnitToPstn]
            ";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }

        /// <summary>
        /// 20 columns, with the subscriber destination instead of the group one. ISP_Uniq is kept
        /// but there is no ISP_SiteUniq. This method is internal while the neighbouring detail
        /// readers are public, so only code in the same assembly can call it.
        /// </summary>
        internal static string GetInterconnectCallDetailPstnToUnit()
        {
            string sqlCommand = @"SELECT [PTT_Uniq]
                    ,[PTT_DT]
                    ,[PTT_OriginatingIdUniq]
                    ,[PTT_DestinationSubscriberAddressUniq]
                    ,[PTT_CallId]
                    ,[PTT_RfssUniq]
                    ,[ISP_Uniq]
                    ,[OSP_Uniq]
                    ,[OSP_SiteUniq]
                    ,[OSP_DT]
                    ,[Emergency]
                    ,[FullDuplex]
                    ,[Protected]
                    ,[TxChannelUniq]
                    ,[RxChannelUniq]
                    ,[CALLEND_Uniq]
                    ,[CALLEND_Reason]
                    ,[CALLEND_DT]
                    ,[PTTEnd]
                    ,[CF_Uniq]
                FROM 
                    [dbo].[CallProcessing_InterconnctCallDetailPstnToUnit]
            ";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }

        /// <summary>
        /// Another reader on the shared 18-column ended-busy layout, here for PstnToUnit
        /// interconnect calls.
        /// </summary>
        public static string GetInterconnectPstnToUnitCallEndedBusyDetail()
        {
            string sqlCommand = @"SELECT [ISP_Uniq]
                  ,[OSP_DT]
                  ,[Q_DT]
                  ,[OSP_Uniq]
                  ,[Q_Uniq]
                  ,[SiteUniq]
                  ,[PTT_CallId]
                  ,[PTT_OriginatingIdUniq]
                  ,[PTT_RfssUniq]
                  ,[CALLEND_DT]
                  ,[PTT_DT]
                  ,[CALLEND_Reason]
                  ,[CALLEND_Uniq]
                  ,[ReasonCode]
                  ,[Protected]
                  ,[Emergency]
                  ,[PTT_DestinationGroupAddressUniq]
                  ,[PTT_DestinationSubscriberAddressUniq]
              FROM 
                [dbo].[CallProcessing_InterconnectPstnToUnitCallEndedBusyDetail]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }

        /// <summary>
        /// 19 columns: the ended-busy layout plus PTT_DialedNumber inserted after PTT_DT. As a
        /// result CALLEND_Reason and every later column sit one position further right than in the
        /// 18-column readers (CALLEND_Reason is 13th here, 12th there).
        /// </summary>
        public static string GetInterconnectUnitToPstnCallEndedBusyDetail()
        {
            string sqlCommand = @"SELECT [ISP_Uniq]
                  ,[OSP_DT]
                  ,[Q_DT]
                  ,[OSP_Uniq]
                  ,[Q_Uniq]
                  ,[SiteUniq]
                  ,[PTT_CallId]
                  ,[PTT_OriginatingIdUniq]
                  ,[PTT_RfssUniq]
                  ,[CALLEND_DT]
                  ,[PTT_DT]
                  ,[PTT_DialedNumber]
                  ,[CALLEND_Reason]
                  ,[CALLEND_Uniq]
                  ,[ReasonCode]
                  ,[Protected]
                  ,[Emergency]
                  ,[PTT_DestinationGroupAddressUniq]
                  ,[PTT_DestinationSubscriberAddressUniq]
              FROM 
                [dbo].[CallProcessing_InterconnectUnitToPstnCallEndedBusyDetail]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }

        /// <summary>
        /// Busy reader with its own 13-column shape. It uses CallId rather than PTT_CallId and a
        /// single TargetAddressUniq. It adds Type, AC_Uniq and Duration, which none of the call
        /// detail queries return.
        /// </summary>
        public static string GetBusyDetail()
        {
            string sqlCommand = @"SELECT [Q_Uniq]
                  ,[Q_DT]
                  ,[TargetAddressUniq]
                  ,[ReasonCode]
                  ,[Emergency]
                  ,[Protected]
                  ,[SiteUniq]
                  ,[PTT_Uniq]
                  ,[Type]
                  ,[CallId]
                  ,[PTT_DT]
                  ,[AC_Uniq]
                  ,[Duration]
              FROM 
                [dbo].[CallProcessing_BusyDetail]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }

        internal static string InsertAircall(Aircall aircall)
        {
            // The DECLARE, EXEC and SELECT run as one batch, so the local that receives the output
            // id exists only for that execution.
            string sql = @"DECLARE @Id bigint
                EXEC [dbo].[ARC_Aircall_Insert] 
                    @RFSSUniq = {0}
                    , @RadioIDUniq = {1}
                    , @DT = {2}
                    , @Exported = {3}
                    , @CallType = {4}
                    , @Type = {5}
                    , @Duration = {6}
                    , @AirSec = {7}
                    , @ChanSec = {8}
                    , @TargetRadioIDUniq = {9}
                    , @TargetGroupIDUniq = {10}
                    , @DialedNumber = {11}
                    , @Emergency = {12}
                    , @MultiGroup = {13}
                    , @Regroup = {14}
                    , @MSEL = {15}
                    , @Interconnect = {16}
                    , @Coded = {17}
                    , @LandLine = {18}
                    , @AudioPatch = {19}
                    , @Transpond = {20}
                    , @Sitewide = {21}
                    , @SiteOnly = {22}
                    , @RepeatDisable = {23}
                    , @GridOperator = {24}
                    , @ContRFSSID = {25}
                    , @CZ_UCN = {26}
                    , @EndReason = {27}
                    , @TDMA = {28}
                    , @FDMA = {29}
                    , @SlotSec = {30}
                    , @record_id = @id OUTPUT
                
                SELECT @id
                ";
            // Parameters are added in placeholder order: index 0 is @RFSSUniq and index 30 is
            // @SlotSec.
            var statement = new ParamStatement();
            statement.CommandText = sql;
            statement.Params.Add(new DbParam("@RFSSUniq", aircall.RFSSUniq, SqlDbType.BigInt));
            statement.Params.Add(new DbParam("@RadioIDUniq", aircall.RadioIDUniq, SqlDbType.BigInt));
            statement.Params.Add(new DbParam("@DT", aircall.DT, SqlDbType.DateTimeOffset));
            // @Exported is always sent as 0, whatever the aircall object holds.
            statement.Params.Add(new DbParam("@Exported", 0, SqlDbType.Bit));
            // Maps the enum to a one-character code. Group gives G, Data gives D, and Private
            // gives P. The three interconnect variants (PstnToGroup, UnitToPstn, PstnToUnit) all
            // become I. A CallType outside these six values matches no branch, and no @CallType
            // entry is added.
            if (aircall.CallType == Aircall.CallTypes.Group)
                statement.Params.Add(new DbParam("@CallType", "G", SqlDbType.Char, 1));
            else if (aircall.CallType == Aircall.CallTypes.Data)
                statement.Params.Add(new DbParam("@CallType", "D", SqlDbType.Char, 1));
            else if (aircall.CallType == Aircall.CallTypes.InterconnectPstnToGroup || aircall.CallType == Aircall.CallTypes.InterconnectUnitToPstn || aircall.CallType == Aircall.CallTypes.InterconnectPstnToUnit)
                statement.Params.Add(new DbParam("@CallType", "I", SqlDbType.Char, 1));
            else if (aircall.CallType == Aircall.CallTypes.Private)
                statement.Params.Add(new DbParam("@CallType", "P", SqlDbType.Char, 1));
            // @Type is a separate SmallInt value, distinct from the CallType letter chosen above.
            statement.Params.Add(new DbParam("@Type", aircall.Type, SqlDbType.SmallInt));
            statement.Params.Add(new DbParam("@Duration", aircall.Duration, SqlDbType.Int));
            statement.Params.Add(new DbParam("@AirSec", aircall.AirSec, SqlDbType.Int));
            statement.Params.Add(new DbParam("@ChanSec", aircall.ChanSec, SqlDbType.Int));
            // Both TargetRadioIDUniq and TargetGroupIDUniq are bound for every call type; neither
            // is cleared based on CallType.
            statement.Params.Add(new DbParam("@TargetRadioIDUniq", aircall.TargetRadioIDUniq, SqlDbType.BigInt));
            statement.Params.Add(new DbParam("@TargetGroupIDUniq", aircall.TargetGroupIDUniq, SqlDbType.BigInt));
            // DialedNumber is bound as VarChar sized 100; CZ_UCN further down is VarChar sized 50.
            statement.Params.Add(new DbParam("@DialedNumber", aircall.DialedNumber, SqlDbType.VarChar, 100));
            statement.Params.Add(new DbParam("@Emergency", aircall.Emergency, SqlDbType.Bit));
            // Ten flags are fixed false: MultiGroup, Regroup, MSEL, LandLine, AudioPatch,
            // Transpond, Sitewide, SiteOnly, RepeatDisable and GridOperator. Only Emergency,
            // Interconnect, Coded, TDMA and FDMA come from the aircall.
            statement.Params.Add(new DbParam("@MultiGroup", false, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@Regroup", false, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@MSEL", false, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@Interconnect", aircall.Interconnect, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@Coded", aircall.Coded, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@LandLine", false, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@AudioPatch", false, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@Transpond", false, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@Sitewide", false, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@SiteOnly", false, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@RepeatDisable", false, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@GridOperator", false, SqlDbType.Bit));
            // ContRFSSID is sent as SmallInt and EndReason as TinyInt, so their values must fit
            // -32768..32767 and 0..255 respectively.
            statement.Params.Add(new DbParam("@ContRFSSID", aircall.ContRFSSID, SqlDbType.SmallInt));
            statement.Params.Add(new DbParam("@CZ_UCN", aircall.CZ_UCN, SqlDbType.VarChar, 50));
            statement.Params.Add(new DbParam("@EndReason", aircall.EndReason, SqlDbType.TinyInt));
            statement.Params.Add(new DbParam("@TDMA", aircall.TDMA, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@FDMA", aircall.FDMA, SqlDbType.Bit));
            statement.Params.Add(new DbParam("@SlotSec", aircall.SlotSec, SqlDbType.Int));
            // Returns the batch text; to obtain the id, the caller must execute it and read the
            // single selected value.
            return (statement.ToString());
        }

        /// <summary>
        /// Builds the batch for one source row under an aircall. ARC_AircallSource_Insert receives
        /// the aircallUniq argument plus the source's sequence, channels, radio and time span. The
        /// record id is selected back the same way as in InsertAircall. Eight placeholders, {0} to
        /// {7}, match the eight Params.Add calls in order.
        /// </summary>
        internal static string InsertAircallSource(long aircallUniq, AirCallSource source)
        {
            // @result is local to the batch; it receives the procedure's @record_id output before
            // the SELECT returns it.
            string sql = @"DECLARE @result bigint
                EXEC [dbo].[ARC_AircallSource_Insert]                     
                @AirCallUniq    = {0}  
                ,@Sequence      = {1}  
                ,@TxChannelUniq = {2}  
                ,@RxChannelUniq = {3}  
                ,@RadioIDUniq   = {4}  
                ,@DT            = {5}  
                ,@DTEnd         = {6}  
                ,@Emergency     = {7}  
                ,@record_id     = @result OUTPUT
                
                SELECT @result
            ";

            var statement = new ParamStatement();
            statement.CommandText = sql;
            // The aircall key comes from the argument, not from the source object, so every source
            // row built with the same aircallUniq carries the same key.
            statement.Params.Add(new DbParam("@AirCallUniq", aircallUniq, SqlDbType.BigInt));
            statement.Params.Add(new DbParam("@Sequence", source.Sequence, SqlDbType.Int));
            statement.Params.Add(new DbParam("@TxChannelUniq", source.TxChannelUniq, SqlDbType.BigInt));
            statement.Params.Add(new DbParam("@RxChannelUniq", source.RxChannelUniq, SqlDbType.BigInt));
            statement.Params.Add(new DbParam("@RadioIDUniq", source.RadioIdUniq, SqlDbType.BigInt));
            // DT and DTEnd are both bound as DateTimeOffset. They are not compared here, so a
            // DTEnd earlier than DT reaches the procedure unchanged.
            statement.Params.Add(new DbParam("@DT", source.DT, SqlDbType.DateTimeOffset));
            statement.Params.Add(new DbParam("@DTEnd", source.DTEnd, SqlDbType.DateTimeOffset));
            statement.Params.Add(new DbParam("@Emergency", source.Emergency, SqlDbType.Bit));


            return (statement.ToString());
        }

        /// <summary>
        /// Builds the ARC_AircallChannelUse_Insert batch for one channel-use interval of an
        /// aircall: sequence, start and end times, and the channel key. Five placeholders are
        /// matched by five parameters, and the output id is selected as the result.
        /// </summary>
        internal static string InsertAircallChannelUse(long aircallUniq, AirCallChannelUse channelUse)
        {
            string sql = @"DECLARE @result bigint
                EXEC [dbo].[ARC_AircallChannelUse_Insert]       
                @AirCallUniq   = {0}  
                ,@Sequence     = {1}  
                ,@DT           = {2}  
                ,@DTEnd        = {3}  
                ,@ChannelUniq  = {4}   
                ,@record_id    = @result OUTPUT
                
                SELECT @result
            ";

            var statement = new ParamStatement();
            statement.CommandText = sql;
            statement.Params.Add(new DbParam("@AirCallUniq", aircallUniq, SqlDbType.BigInt));
            // Sequence is bound as Int here, as in InsertAircallSource, whereas InsertAircallBusy
            // binds its Sequence as SmallInt.
            statement.Params.Add(new DbParam("@Sequence", channelUse.Sequence, SqlDbType.Int));
            statement.Params.Add(new DbParam("@DT", channelUse.DT, SqlDbType.DateTimeOffset));
            statement.Params.Add(new DbParam("@DTEnd", channelUse.DTEnd, SqlDbType.DateTimeOffset));
            statement.Params.Add(new DbParam("@ChannelUniq", channelUse.ChannelUniq, SqlDbType.BigInt));

            return (statement.ToString());
        }

        internal static string InsertAircallBusy(AircallBusy aircallBusy)
        {
            string sql = @"DECLARE @Id bigint
                EXEC [dbo].[ARC_AirCallBusy_Insert] 
                    @AircallUniq = {0}
                    , @Sequence = {1}
                    , @DT = {2}
                    , @DTEnd = {3}
                    , @Status = {4}
                    , @Reason = {5}
                    , @ResourceBitMap = {6}
                    , @RFSSContriFlag = {7}
                    , @record_id = @id OUTPUT
                
                SELECT @id
                ";
            var statement = new ParamStatement();
            statement.CommandText = sql;
            statement.Params.Add(new DbParam("@AircallUniq", aircallBusy.AircallUniq, SqlDbType.BigInt));
            statement.Params.Add(new DbParam("@Sequence", aircallBusy.Sequence, SqlDbType.SmallInt));
            statement.Params.Add(new DbParam("@DT", aircallBusy.DT, SqlDbType.DateTimeOffset));
            // The object's EndDT property feeds the @DTEnd parameter.
            statement.Params.Add(new DbParam("@DTEnd", aircallBusy.EndDT, SqlDbType.DateTimeOffset));
            // Status, Reason and RFSSContriFlag are TinyInt (0..255); Sequence and ResourceBitMap
            // are SmallInt. Values are passed through as held by the object, with no masking or
            // range check here.
            statement.Params.Add(new DbParam("@Status", aircallBusy.Status, SqlDbType.TinyInt));
            statement.Params.Add(new DbParam("@Reason", aircallBusy.Reason, SqlDbType.TinyInt));
            statement.Params.Add(new DbParam("@ResourceBitMap", aircallBusy.ResourceBitMap, SqlDbType.SmallInt));
            statement.Params.Add(new DbParam("@RFSSContriFlag", aircallBusy.RFSSContriFlag, SqlDbType.TinyInt));

            return (statement.ToString());
        }

        internal static string InsertBusySite(long aircallBusyUniq, long siteUniq)
        {
            string sql = @"DECLARE @Id bigint
                EXEC [dbo].[ARC_BusySite_Insert] 
                    @AirCallBusyUniq = {0}
                    , @SiteUniq = {1}
                    , @record_id = @id OUTPUT
                
                SELECT @id
                ";
            var statement = new ParamStatement();
            statement.CommandText = sql;
            statement.Params.Add(new DbParam("@AircallUniq", aircallBusyUniq, SqlDbType.BigInt));
            statement.Params.Add(new DbParam("@SiteUniq", siteUniq, SqlDbType.BigInt));

            return (statement.ToString());
        }

        internal static string SetCALLPTTREQUESTProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            // StringBuilder collects the per-key statements so they are joined in one pass rather
            // than by repeated string concatenation.
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                // @Processed is written as the literal 1 in the text rather than as a parameter,
                // so only {0} and {1} have matching Params entries.
                string commonCommandText = @"EXEC [DIP].[CALLPTTREQUEST_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                // A fresh ParamStatement per key means each EXEC carries just its own two
                // parameters.
                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                // The semicolon and newline end each EXEC, so the concatenated statements stay
                // distinct within one batch.
                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Same per-key pattern for CALLEND rows via DIP.CALLEND_UpdateProcessed. Every key in
        /// uniqs gets its own EXEC with Processed set to 1 and the shared aircallUniq, in list
        /// order.
        /// </summary>
        internal static string SetCALLENDProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[CALLEND_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Marks DATAEND rows processed through DIP.DATAEND_UpdateProcessed. For a list of three
        /// keys, the returned text contains three EXEC statements, each ending in a semicolon and a
        /// newline.
        /// </summary>
        internal static string SetDATAENDProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[DATAEND_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Tags GRP_V_REQ rows with aircallUniq and Processed 1 through
        /// DIP.GRP_V_REQ_UpdateProcessed. Keys are not checked here, so an EXEC is built for every
        /// key, and what happens for a key with no row is up to the procedure.
        /// </summary>
        internal static string SetGRP_V_REQProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[GRP_V_REQ_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Builds per-key EXECs of DIP.GRP_V_CH_GRANT_UpdateProcessed. The result is only text:
        /// building it changes nothing in the database until the caller runs it.
        /// </summary>
        internal static string SetGRP_V_CH_GRANTProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[GRP_V_CH_GRANT_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Builds the ChannelFree marking batch: one DIP.ChannelFree_UpdateProcessed call per key,
        /// all pointing at the same aircallUniq, in the order of uniqs.
        /// </summary>
        internal static string SetChannelFreeProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[ChannelFree_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// UU_V_REQ counterpart of the GRP_V_REQ builder, calling DIP.UU_V_REQ_UpdateProcessed once
        /// for each key in uniqs.
        /// </summary>
        internal static string SetUU_V_REQProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[UU_V_REQ_UpdateProcessed]
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Marks UU_V_CH_GRANT rows via DIP.UU_V_CH_GRANT_UpdateProcessed. With an empty uniqs the
        /// StringBuilder stays empty, and the method returns an empty string.
        /// </summary>
        internal static string SetUU_V_CH_GRANTProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[UU_V_CH_GRANT_UpdateProcessed]
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Builds DIP.TELE_INT_PSTN_REQ_UpdateProcessed calls, one per key. The list is read but
        /// not modified, and its order fixes the order of the EXECs.
        /// </summary>
        internal static string SetTELE_INT_PSTN_REQProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[TELE_INT_PSTN_REQ_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Builds one EXEC of DIP.TELE_INT_ANS_RSP_UpdateProcessed per key. Each ends in a
        /// semicolon and a newline, so the final statement also carries a trailing separator.
        /// </summary>
        internal static string SetTELE_INT_ANS_RSPProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[TELE_INT_ANS_RSP_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Marks TELE_INT_ANS_REQ rows processed under aircallUniq. The batch grows by one EXEC per
        /// key, so a long list yields one long batch rather than several short ones.
        /// </summary>
        internal static string SetTELE_INT_ANS_REQProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[TELE_INT_ANS_REQ_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        internal static string SetTELE_INT_CH_GRANTProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[TELE_INT_CH_GRANT_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Builds the TELE_INT_DIAL_REQ marking batch with DIP.TELE_INT_DIAL_REQ_UpdateProcessed,
        /// one call per key in the order given.
        /// </summary>
        internal static string SetTELE_INT_DIAL_REQProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[TELE_INT_DIAL_REQ_UpdateProcessed] 
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();

        }

        /// <summary>
        /// Marks SN_DATA_CHN_GNT rows by calling DIP.SN_DATA_CHN_GNT_UpdateProcessed for every key.
        /// All of the calls carry the same aircall key.
        /// </summary>
        internal static string SetSN_DATA_CHN_GNTProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[SN_DATA_CHN_GNT_UpdateProcessed]
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();   
        }

        /// <summary>
        /// Marks QUE_RSP rows through DIP.QUE_RSP_UpdateProcessed. A key listed twice produces two
        /// identical EXEC statements, since no de-duplication happens here.
        /// </summary>
        internal static string SetQUE_RSPProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[QUE_RSP_UpdateProcessed]
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Builds per-key DIP.DENY_RSP_UpdateProcessed calls. A null uniqs list throws
        /// NullReferenceException as soon as the foreach begins, before any text is built.
        /// </summary>
        internal static string SetDENY_RSPProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[DENY_RSP_UpdateProcessed]
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Builds DIP.U_DE_REG_ACK_UpdateProcessed calls for each key, in the same form as the
        /// other markers: Processed = 1 plus aircallUniq.
        /// </summary>
        internal static string SetU_DE_REG_ACKProcessedByUniqs(long aircallUniq, List<long> uniqs)
        {
            StringBuilder command = new StringBuilder();
            foreach (long name in uniqs)
            {
                var Uniq = name;

                string commonCommandText = @"EXEC [DIP].[U_DE_REG_ACK_UpdateProcessed]
                    @Uniq = {0}
                    , @Processed = 1
                    , @AircallUniq = {1}
                ";

                var statement = new ParamStatement();
                statement.CommandText = commonCommandText;
                statement.Params.Add("@Uniq", Uniq, SqlDbType.BigInt);
                statement.Params.Add("@AircallUniq", aircallUniq, SqlDbType.BigInt);

                command.Append(statement.ToString() + ";\n");
            }
            return command.ToString();
        }

        /// <summary>
        /// Reads only the AircallUniq column of the LinkRecovery_GetGroupAircallUniqs view, one key
        /// per row. No filter is applied here, so the view alone decides which aircalls are listed.
        /// </summary>
        internal static string GetLinkRecoveryGetGroupAircallUniqs()
        {
            string sqlCommand = @"SELECT AircallUniq FROM [dbo].[LinkRecovery_GetGroupAircallUniqs]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }
        
        /// <summary>
        /// Private counterpart: the same single-column SELECT over
        /// LinkRecovery_GetPrivateAircallUniqs, with no parameters and no filter.
        /// </summary>
        internal static string GetLinkRecoveryGetPrivateAircallUniqs()
        {
            string sqlCommand = @"SELECT AircallUniq FROM [dbo].[LinkRecovery_GetPrivateAircallUniqs]";

            var statement = new ParamStatement
            {
                CommandText = sqlCommand
            };

            return statement.ToString();
        }

        /// <summary>
        /// Builds an EXEC of LinkRecovery_ClearAircallGroupRecordsByAircallUniq for one aircall
        /// key. Unlike the insert builders, this batch adds no SELECT of its own.
        /// </summary>
        internal static string GetClearAircallGroupRecordsByAircallUniq(long aircallUniq)
        {
            string sql = @"EXEC [dbo].[LinkRecovery_ClearAircallGroupRecordsByAircallUniq] 
                    @AirCallUniq = {0}
                ";

            var statement = new ParamStatement();
            statement.CommandText = sql;
            // This is the only parameter and lines up with the lone {0} placeholder, bound as
            // BigInt.
            statement.Params.Add(new DbParam("@AircallUniq", aircallUniq, SqlDbType.BigInt));

            return (statement.ToString());
        }

        /// <summary>
        /// Same single-key shape for LinkRecovery_ClearAircallUnitToUnitRecordsByAircallUniq. One
        /// call targets exactly the aircall passed in, and looping over several keys is left to the
        /// caller.
        /// </summary>
        internal static string GetClearAircallUnitToUnitRecordsByAircallUniq(long aircallUniq)
        {
            string sql = @"EXEC [dbo].[LinkRecovery_ClearAircallUnitToUnitRecordsByAircallUniq] 
                    @AirCallUniq = {0}
                ";

            var statement = new ParamStatement();
            statement.CommandText = sql;
            statement.Params.Add(new DbParam("@AircallUniq", aircallUniq, SqlDbType.BigInt));

            return (statement.ToString());
        }
    }
}
