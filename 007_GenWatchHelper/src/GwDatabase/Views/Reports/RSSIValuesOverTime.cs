/*
 * Builds the SQL text for a report of per-channel RSSI readings over a time range, read from
 * RSSI_Values_Over_Time_ReportView. Both methods share the same column list and ordering and
 * differ only in whether rows are limited to channels listed in RPT_ReportParameters. Each fills a
 * ParamStatement, adding parameters in the same order as the numbered placeholders {0} to {4}, and
 * returns the text without running it.
 */
using System;
using System.Data;
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Reports
{
    public class RSSIValuesOverTime
    {
         /// <summary>
         /// Same query as SummaryQueryTrbo, plus a filter keeping only channels whose ChannelUniq
         /// has a matching RPT_ReportParameters row with the given source and Type 2.
         /// </summary>
         public static string SummaryQueryFilteredTrbo(
            SystemIdFormats systemIdFormat,
            DateTime startDt,
            DateTime endDt,
            string source)
        {
            // Rows come back sorted by timestamp, then by the network hierarchy, ending with
            // ChannelKey. BETWEEN keeps rows stamped exactly at startDt or endDt. The nolock hint
            // reads the parameter table without taking shared locks.
            const string statementText = @"
                SELECT
                    DT as [Timestamp],
                    WacnId as [Wacn ID],
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(SystemId) ELSE SystemId END as [System ID],
                    ZoneId as [{1} ID],
                    SiteId as [Site ID],
                    Site_Alias as [Site Alias],
                    [Channel Position],
                    Frequency,
                    [Frequency Alias],
                    SatelliteReceiverID as [Sat. Rcv. Id],
                    RSSISlot1 as [Slot 1 RSSI],
                    RSSISlot2 as [Slot 2 RSSI]
                FROM
                    RSSI_Values_Over_Time_ReportView
                WHERE
                    DT BETWEEN {2} AND {3}
                    AND ([ChannelUniq] IN    (Select ID FROM RPT_ReportParameters as RPT2 (nolock) WHERE 
                            RPT2.Source = {4} 
                            AND RPT2.Type = 2
                            AND RPT2.ID = [ChannelUniq])) 
                ORDER BY
                    DT,
                    WacnID,
                    SystemID,
                    ZoneID,
                    SiteID,
                    ChannelKey
                    ";

            var statement = new ParamStatement();
            statement.CommandText = statementText;
            // Fills {0}: when the format value is 0, the CASE turns the hex SystemId text into an
            // integer through dbo.HexToInt; any other value returns SystemId unchanged.
            statement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            // Fills {1}: the zone label from AppBranding becomes part of the zone column header,
            // so the header follows the app's zone name.
            statement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096,
                                             DbParam.StringOptions.AutoQuote));
            statement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime ));
            statement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime ));
            // Fills {4}, the source value matched against RPT2.Source in the channel filter.
            statement.Params.Add(new DbParam("@source", source, SqlDbType.VarChar, 4096 ));

            return statement.ToString();
        }

        /// <summary>
        /// Unfiltered form: returns every channel's rows whose DT lies within startDt to endDt,
        /// inclusive.
        /// </summary>
        public static string SummaryQueryTrbo(
            SystemIdFormats systemIdFormat,
            DateTime startDt,
            DateTime endDt)
        {
            const string statementText = @"
                SELECT
                    DT as [Timestamp],
                    WacnId as [Wacn ID],
                    CASE WHEN {0} = 0 THEN dbo.HexToInt(SystemId) ELSE SystemId END as [System ID],
                    ZoneId as [{1} ID],
                    SiteId as [Site ID],
                    Site_Alias as [Site Alias],
                    [Channel Position],
                    Frequency,
                    [Frequency Alias],
                    SatelliteReceiverID as [Sat. Rcv. Id],
                    RSSISlot1 as [Slot 1 RSSI],
                    RSSISlot2 as [Slot 2 RSSI]
                FROM
                    RSSI_Values_Over_Time_ReportView
                WHERE
                    DT BETWEEN {2} AND {3}
                ORDER BY
                    DT,
                    WacnID,
                    SystemID,
                    ZoneID,
                    SiteID,
                    ChannelKey
                    ";

            var statement = new ParamStatement();
            statement.CommandText = statementText;
            statement.Params.Add(new DbParam("@systemIdFormat", systemIdFormat, SqlDbType.Int));
            statement.Params.Add(new DbParam("@appBrandingZoneIdName", AppBranding.Instance.ZoneName, SqlDbType.VarChar, 4096,
                                             DbParam.StringOptions.AutoQuote));
            statement.Params.Add(new DbParam("@startDt", startDt, SqlDbType.DateTime ));
            statement.Params.Add(new DbParam("@endDt", endDt, SqlDbType.DateTime ));

            // Only builds and returns the statement text; running it is left to the caller.
            return statement.ToString();
        }
            
    }
}
