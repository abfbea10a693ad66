/*
 * Builds the text of stored-procedure calls for KPI reports. ImportAll returns a fixed EXECUTE
 * statement. The two report methods fill a ParamStatement with a command template of numbered
 * placeholders and one typed DbParam per placeholder, then return its ToString result.
 * GetAllDateTime lets each date part be left out, in which case its begin value becomes 255;
 * GetAllWindowInterval takes only the range and location filters and writes fixed date-part values
 * into the text.
 */
using System;
using Genesis;
using Genesis.Collections;
using Genesis.Database;
using GenWatchPacketClasses;

namespace GenWatchHelper
{
    namespace GwDatabase
    {
        namespace Procedures
        {
            namespace KPI
            {
                public class Reports
                {
                    /// <summary>
                    /// Sent as the begin value for a date part that is excluded. The same 255
                    /// appears literally in GetAllWindowInterval's template for the year, month,
                    /// day-of-month and day-of-week begin values.
                    /// </summary>
                    private const short SHORT_BEGIN_DEFAULT = 255;
                    private const byte BYTE_BEGIN_DEFAULT = 255;

                    /// <returns>The statement text</returns>
                    public static string ImportAll()
                    {
                        // Takes no parameters, so the statement is the same on every call.
                        return "EXECUTE dbo.[ImportAll]";
                    }

                    
                    /// <param name="beginDate">A DateTime</param>
                    /// <param name="endDate">A DateTime</param>
                    /// <param name="wacn">A string</param>
                    /// <param name="lacn">A string</param>
                    /// <param name="rfss">An int</param>
                    /// <param name="site">An int</param>
                    /// <returns>The statement text</returns>
                    public static string GetAllWindowInterval(DateTime beginDate, DateTime endDate, string wacn, string lacn, int rfss, int site)
                    {
                        // Placeholders {0} to {6} line up, in order, with the seven parameters
                        // added below. The date-part begin values are fixed in the text, with hour
                        // and minute as 0 rather than 255, and no end values are sent.
                        const string statement = 
                            @"EXECUTE dbo.[{0}]
				@bdt = {1}, 
				@edt = {2},  
				@WACNHex = {3}, 
				@SystemHex = {4}, 
				@RFSS = {5}, 
				@Site = {6}, 
				@beginyear = 255, 
				@beginmonth = 255, 
				@beginDOM = 255,
				@beginDOW = 255, 
				@beginHour = 0, 
				@beginMinute = 0";


                        ParamStatement statementOut = new ParamStatement();
                        statementOut.CommandText = statement;
                        // {0} is the procedure name; both report methods use report_All.
                        statementOut.Params.Add(new DbParam("@ProcName", "report_All", System.Data.SqlDbType.VarChar, 255, DbParam.StringOptions.SuppressNullEmptyParam));
                        statementOut.Params.Add(new DbParam("@bdt", beginDate, System.Data.SqlDbType.DateTime));
                        statementOut.Params.Add(new DbParam("@edt", endDate, System.Data.SqlDbType.DateTime));
                        // wacn is bound to @WACNHex and lacn to @SystemHex, both as NVarChar of
                        // length 8.
                        statementOut.Params.Add(new DbParam("@WACNHex", wacn, System.Data.SqlDbType.NVarChar, 8));
                        statementOut.Params.Add(new DbParam("@SystemHex", lacn, System.Data.SqlDbType.NVarChar, 8));
                        statementOut.Params.Add(new DbParam("@RFSS", rfss, System.Data.SqlDbType.Int));
                        statementOut.Params.Add(new DbParam("@Site", site, System.Data.SqlDbType.Int));

                        // The returned text is whatever ParamStatement.ToString produces from the
                        // template and these parameters.
                        return statementOut.ToString();
                    }
                    /// <param name="beginDate">A DateTime</param>
                    /// <param name="endDate">A DateTime</param>
                    /// <param name="wacn">A string</param>
                    /// <param name="lacn">A string</param>
                    /// <param name="rfss">An int</param>
                    /// <param name="site">An int</param>
                    /// <param name="includeYear">A bool</param>
                    /// <param name="beginYear">A short</param>
                    /// <param name="endYear">A short</param>
                    /// <param name="includeMonth">A bool</param>
                    /// <param name="beginMonth">A byte</param>
                    /// <param name="endMonth">A byte</param>
                    /// <param name="includeDOM">A bool</param>
                    /// <param name="beginDOM">A byte</param>
                    /// <param name="endDOM">A byte</param>
                    /// <param name="includeDOW">A bool</param>
                    /// <param name="beginDOW">A byte</param>
                    /// <param name="endDOW">A byte</param>
                    /// <param name="includeHour">A bool</param>
                    /// <param name="beginHour">A byte</param>
                    /// <param name="endHour">A byte</param>
                    /// <param name="includeMinute">A bool</param>
                    /// <param name="beginMinute">A byte</param>
                    /// <param name="endMinute">A byte</param>
                    /// <returns>The statement text</returns>
                    public static string GetAllDateTime(DateTime beginDate, DateTime endDate, string wacn, string lacn, int rfss, int site,
                        bool includeYear, short beginYear, short endYear,
                        bool includeMonth, byte beginMonth, byte endMonth,
                        bool includeDOM, byte beginDOM, byte endDOM,
                        bool includeDOW, byte beginDOW, byte endDOW,
                        bool includeHour, byte beginHour, byte endHour,
                        bool includeMinute, byte beginMinute, byte endMinute)
                    {
                        // Placeholders {7} to {18} are begin/end pairs for year, month, day of
                        // month, day of week, hour and minute. They are added below in the same
                        // order, after the seven shared parameters.
                        const string statement = 
                            @"EXECUTE dbo.[{0}]
				@bdt = {1}, 
				@edt = {2},  
				@WACNHex = {3}, 
				@SystemHex = {4}, 
				@RFSS = {5}, 
				@Site = {6}, 
				@beginyear = {7}, 
				@endyear = {8}, 
				@beginmonth = {9}, 
				@endmonth = {10}, 
				@beginDOM = {11},
				@endDOM = {12}, 
				@beginDOW = {13}, 
				@endDOW = {14}, 
				@beginHour = {15}, 
				@endHour = {16}, 
				@beginMinute = {17}, 
				@endMinute = {18}";


                        ParamStatement statementOut = new ParamStatement();
                        statementOut.CommandText = statement;
                        statementOut.Params.Add(new DbParam("@ProcName", "report_All", System.Data.SqlDbType.VarChar, 255, DbParam.StringOptions.SuppressNullEmptyParam));
                        statementOut.Params.Add(new DbParam("@bdt", beginDate, System.Data.SqlDbType.DateTime));
                        statementOut.Params.Add(new DbParam("@edt", endDate, System.Data.SqlDbType.DateTime));
                        statementOut.Params.Add(new DbParam("@WACNHex", wacn, System.Data.SqlDbType.NVarChar, 8));
                        statementOut.Params.Add(new DbParam("@SystemHex", lacn, System.Data.SqlDbType.NVarChar, 8));
                        statementOut.Params.Add(new DbParam("@RFSS", rfss, System.Data.SqlDbType.Int));
                        statementOut.Params.Add(new DbParam("@Site", site, System.Data.SqlDbType.Int));
                        // Each include flag controls only the begin value: when it is false, begin
                        // becomes 255 while end is still sent as given. For example, includeYear
                        // false with beginYear 10 and endYear 20 sends @beginyear 255 and @endyear
                        // 20.
                        statementOut.Params.Add(new DbParam("@beginyear", includeYear ? beginYear : SHORT_BEGIN_DEFAULT, System.Data.SqlDbType.SmallInt));
                        // Year values are SmallInt and use the short default; every other part is
                        // TinyInt and uses the byte default.
                        statementOut.Params.Add(new DbParam("@endyear", endYear, System.Data.SqlDbType.SmallInt));
                        statementOut.Params.Add(new DbParam("@beginmonth", includeMonth ? beginMonth : BYTE_BEGIN_DEFAULT, System.Data.SqlDbType.TinyInt));
                        statementOut.Params.Add(new DbParam("@endmonth", endMonth, System.Data.SqlDbType.TinyInt));
                        statementOut.Params.Add(new DbParam("@beginDOM", includeDOM ? beginDOM : BYTE_BEGIN_DEFAULT, System.Data.SqlDbType.TinyInt));
                        statementOut.Params.Add(new DbParam("@endDOM", endDOM, System.Data.SqlDbType.TinyInt));
                        statementOut.Params.Add(new DbParam("@beginDOW", includeDOW ? beginDOW : BYTE_BEGIN_DEFAULT, System.Data.SqlDbType.TinyInt));
                        statementOut.Params.Add(new DbParam("@endDOW", endDOW, System.Data.SqlDbType.TinyInt));
                        statementOut.Params.Add(new DbParam("@beginHour", includeHour ? beginHour : BYTE_BEGIN_DEFAULT, System.Data.SqlDbType.TinyInt));
                        statementOut.Params.Add(new DbParam("@endHour", endHour, System.Data.SqlDbType.TinyInt));
                        statementOut.Params.Add(new DbParam("@beginMinute", includeMinute ? beginMinute : BYTE_BEGIN_DEFAULT, System.Data.SqlDbType.TinyInt));
                        statementOut.Params.Add(new DbParam("@endMinute", endMinute, System.Data.SqlDbType.TinyInt));

                        // Returned the same way as in GetAllWindowInterval.
                        return statementOut.ToString();
                    }
                }
            }
        }
    }
}
