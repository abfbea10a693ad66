using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using DipServerStandIn;
using DorneFen.CallProcessing;
using DorneFen.Packets.RENVIREX.Codeword;
using DorneFen.SystemResources;
using DrasaRex.CMAF;
using DrasaRex.Module;
using DrasaRex.Module.ToSQL;
using DrasaRex.Net.Poly;
using GET_TCP_Reader_Client;
using Xunit;

namespace DorneFen.Tests
{
    /// <summary>
    /// The DIP reader and DIP to SQL modules in one PolyLibrary, against the DIP server stand-in and
    /// the SQL Server stand-in holding the module's schema (011_DorneFen/src/Schema/Dip2Sql.sql).
    /// </summary>
    public class Dip2SqlTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "Dip2SqlTests" + Guid.NewGuid().ToString("N"));
        private readonly DipServer dip = new DipServer();
        /// <summary>
        /// Created in the constructor because it needs the folder field.
        /// </summary>
        private readonly SqlServerStandIn.SqlServer sql;
        private readonly PolyLibrary library = new PolyLibrary();
        private readonly DipReaderModule reader = new DipReaderModule();
        private readonly Dip2SqlModule module = new Dip2SqlModule();
        private readonly string connectionString;

        public Dip2SqlTests()
        {
            sql = new SqlServerStandIn.SqlServer(folder);
            sql.Store.SchemaFiles.Add(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "Dip2Sql.sql"));
            sql.Start(0);
            connectionString = "Data Source=127.0.0.1," + sql.Port + ";Initial Catalog=GenGET;User ID=sa;Password=sa;Connect Timeout=5";
            // The DIP server also starts on port 0; the reader's client is pointed at the port it
            // actually bound.
            dip.Start(new IPEndPoint(IPAddress.Loopback, 0));

            module.Settings[ToSQLModule.ConnectionString] = connectionString;
            module.Settings[ToSQLModule.DBQPath] = Path.Combine(folder, "DBQ");
            CMAFReaderSetting rs = new CMAFReaderSetting();
            // The module's reader setting names the "DIP" pipe, the same name the reader client's
            // TCP pipe uses below, which connects the two modules within the shared library.
            rs[CMAFReaderSetting.PipeSettingName] = "DIP";
            rs["WacnId"] = "A4397";
            rs["SystemId"] = "2CC";
            rs["RfssId"] = "1";
            rs["SiteId"] = "1";
            rs["HardwareType"] = "TN9400";
            Settings readers = new Settings("ReaderSettings");
            readers["DIP"] = rs;
            module.Settings["ReaderSettings"] = readers;
            module.Library = library;

            Settings client = new Settings(string.Empty);
            // The unit address is set as the string "10010001", the format this setting takes
            // here.
            client[RenviRexReaderSettings.UnitAddressSettingName] = "10010001";
            client["LocalEndpoint"] = new IPEndPoint(IPAddress.Loopback, dip.LocalEndPoint.Port);
            TCPPipeSettings pipe = new TCPPipeSettings();
            pipe.Pipe = "DIP";
            pipe.CMAF = CMAFUser.Translate(CMAFUser.DefaultCMAFUser());
            client[RenviRexReaderSettings.TcpPipeSettingName] = pipe;
            Settings clients = new Settings(string.Empty);
            clients["Reader1"] = client;
            reader.Settings["Clients"] = clients;
            reader.Library = library;

            // The module is opened before the reader so that it is ready for the reader's pipe;
            // the test then waits up to 10 s for the reader to reach the DIP server.
            module.Open();
            reader.Open();
            Assert.True(dip.WaitForMonitor(10000));
            Thread.Sleep(1000); // the SQL module's client joins the reader's pipe
        }

        public void Dispose()
        {
            reader.Close();
            module.Close();
            dip.Stop();
            sql.Stop();
        }

        private static string Json(int seq, string kind, string body)
        {
            // Builds a notification of the form {"seq":n,"kind":{body}}; the body is pasted in as
            // is, so it must already be valid JSON members.
            return "{\"seq\":" + seq + ",\"" + kind + "\":{" + body + "}}";
        }

        /// <summary>
        /// Left open after the minutes so that each message appends its own seconds and the closing
        /// quote.
        /// </summary>
        private const string Time = "\"time\":\"2024-05-06T10:00:";
        private static readonly string Reg = Json(1, "reg", Time + "00.100\",\"suid\":\"A43972CC0013EC\",\"period\":30,\"response\":\"S\"");
        private static readonly string Aff = Json(2, "aff", Time + "01.200\",\"suid\":\"A43972CC0013EC\",\"group\":\"A43972CC0FA1\",\"response\":\"S\"");
        /// <summary>
        /// Ptt1 and Ptt2 share call id 1321-AACC12, so they are two PTTs of one group call that End
        /// closes.
        /// </summary>
        private static readonly string Ptt1 = Json(3, "ptt", Time + "05.000\",\"type\":\"G\",\"orig\":\"A43972CC0013EC\",\"orig_type\":\"S\",\"dest\":\"A43972CC0FA1\",\"call_id\":\"1321-AACC12\",\"source\":0,\"reason\":\"S\"");
        // GRP_V_CH_GRANT on site 1: channel 1-42, talkgroup 0x0FA1 (4001), source unit 0x13EC (5100), then 0x13ED (5101)
        private static readonly string Grant = Json(4, "cw", Time + "05.050\",\"dir\":\"D\",\"site\":1,\"channel\":0,\"data\":\"%80%00%00%10%2A%0F%A1%00%13%EC%00%00\"");
        /// <summary>
        /// Grant2 follows Ptt2 by 50 ms, as Grant follows Ptt1; these pairings give the two aircall
        /// sources checked later.
        /// </summary>
        private static readonly string Grant2 = Json(6, "cw", Time + "08.550\",\"dir\":\"D\",\"site\":1,\"channel\":0,\"data\":\"%80%00%00%10%2A%0F%A1%00%13%ED%00%00\"");
        /// <summary>
        /// Ptt2 has seq 5 but a later time than Grant, so seq order and time order both put it
        /// between the two grants.
        /// </summary>
        private static readonly string Ptt2 = Json(5, "ptt", Time + "08.500\",\"type\":\"G\",\"orig\":\"A43972CC0013ED\",\"orig_type\":\"S\",\"dest\":\"A43972CC0FA1\",\"call_id\":\"1321-AACC12\",\"source\":0,\"reason\":\"S\"");
        private static readonly string End = Json(7, "end", Time + "12.000\",\"type\":\"G\",\"call_id\":\"1321-AACC12\",\"reason\":\"O\"");

        /// <summary>The procedure calls the stand-in recorded, as "name|parameters".</summary>
        private List<string> Calls()
        {
            List<string> calls = new List<string>();
            // A new connection per read means each poll sees everything logged so far.
            using (SqlConnection c = new SqlConnection(connectionString))
            {
                c.Open();
                // Ordering by Id keeps the calls in the order they were logged; the tests rely on
                // this order.
                using (SqlDataReader r = new SqlCommand("SELECT Statement, Parameters FROM StandInLog WHERE Kind = 'procedure' ORDER BY Id", c).ExecuteReader())
                    while (r.Read()) calls.Add(r.GetString(0) + "|" + r.GetString(1));
            }
            return calls;
        }

        private List<string> WaitForCall(string name, int count, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            List<string> calls = Calls();
            // Polls every 200 ms until at least count calls of that procedure are logged or the
            // timeout passes; a name is matched only with its "|" so that prefixes of longer names
            // do not count.
            while (calls.Count(c => c.StartsWith(name + "|")) < count && DateTime.Now < end)
            {
                Thread.Sleep(200);
                calls = Calls();
            }
            // On failure the message lists every logged call, to show what did arrive.
            Assert.True(calls.Count(c => c.StartsWith(name + "|")) >= count, name + " missing: " + string.Join(Environment.NewLine, calls));
            return calls;
        }

        private static string Call(List<string> calls, string name)
        {
            // Returns the first logged call of that name; First throws if there is none.
            return calls.First(c => c.StartsWith(name + "|"));
        }

        [Fact]
        public void Notifications_BecomeTheirStoredProcedureCalls_WithTheResourcesTheyName()
        {
            // The second argument 0 is passed to Feed along with the messages.
            dip.Feed(new[] { Reg, Aff, Ptt1, End }, 0);
            // CALLEND_Insert is the last of these messages' inserts to wait for.
            List<string> calls = WaitForCall("DIP.CALLEND_Insert", 1, 15000);

            // resources come in once, each with the Uniq of its parent
            Assert.Equal("dbo.RES_Wacns_Insert|@wacn=672663; @record_Id=0", Call(calls, "dbo.RES_Wacns_Insert"));
            // The system is inserted with wacnUniq=1, the Uniq of the WACN added just before it;
            // this is how each resource carries its parent's Uniq.
            Assert.Equal("dbo.RES_Systems_Insert|@wacnUniq=1; @system=716; @alias=; @record_Id=0", Call(calls, "dbo.RES_Systems_Insert"));
            Assert.Equal("dbo.RES_RadioIDs_Insert|@systemUniq=1; @id=5100; @alias=; @record_Id=0", Call(calls, "dbo.RES_RadioIDs_Insert"));
            Assert.Contains("@systemUniq=1; @group=4001;", Call(calls, "dbo.RES_Groups_Insert"));
            // Only one WACN insert is logged even though every message names the same WACN.
            Assert.Equal(1, calls.Count(c => c.StartsWith("dbo.RES_Wacns_Insert|")));

            Assert.Equal("DIP.SubscriberRegistrations_Insert|@dt=2024-05-06T10:00:00.1000000+00:00; @rfssUniq=1; @subscriberUniq=1; @period=30; @response=S; @record_Id=0",
                Call(calls, "DIP.SubscriberRegistrations_Insert").Replace(LocalOffset(), "+00:00"));
            Assert.Contains("@rfssUniq=1; @subscriberUniq=1; @groupUniq=1; @response=S;", Call(calls, "DIP.SubscriberAffiliations_Insert"));
            // A group PTT fills the destination group Uniq and leaves the subscriber destination
            // and dialed number NULL.
            Assert.Contains("@type=G; @originatingIdUniq=1; @originatingType=S; @destinationSubscriberAddressUniq=NULL; @destinationGroupAddressUniq=1; @dialedNumber=NULL; @callId=1321-AACC12; @reason=S;",
                Call(calls, "DIP.CALLPTTREQUEST_Insert"));
            Assert.Contains("@type=G; @callId=1321-AACC12; @reason=O;", Call(calls, "DIP.CALLEND_Insert"));
        }

        [Fact]
        public void RenviRexClient_ReadsThePacketsTheModulePublishes()
        {
            // the grant's codeword carries the packet model of 012 and its time
            ManualResetEvent grant = new ManualResetEvent(false);
            RenviRexClient client = new RenviRexClient();
            // The handler fires only for an outbound codeword whose time falls on second 5, which
            // is Grant at 10:00:05.050 and not Ptt1.
            client.RenviRexPacketReceived = (s, e) => { if (e.Packet is GetOutboundSingleBlockCodeword && e.Packet.Dt.Second == 5) grant.Set(); };
            client.Open(library);
            // The client is closed in finally even when the wait fails, so it does not outlive the
            // test's modules.
            try
            {
                Thread.Sleep(1000); // the client joins the module's pipe
                dip.Feed(new[] { Ptt1, Grant }, 0);
                Assert.True(grant.WaitOne(15000));
            }
            finally
            {
                client.Close();
            }
        }

        private static string LocalOffset()
        {
            // the notification's time has no offset: it is read as local time
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(new DateTime(2024, 5, 6, 10, 0, 0));
            // TimeSpan's custom format has no sign, so the sign is added by hand; an offset of -5
            // h gives "-05:00" and +2 h gives "+02:00".
            return (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hh\\:mm");
        }

        [Fact]
        public void MessagesAreArchivedInTheOrderOfTheirOwnTime()
        {
            // the affiliation (10:00:01.2) comes before the registration (10:00:00.1) within the 500 ms hold
            dip.Feed(new[] { Aff, Reg }, 0);
            List<string> calls = WaitForCall("DIP.SubscriberAffiliations_Insert", 1, 15000);
            // The second wait only needs 5 s, since by then the affiliation is already logged.
            calls = WaitForCall("DIP.SubscriberRegistrations_Insert", 1, 5000);
            // The registration must be logged first because the module orders messages by their
            // own time, not by arrival.
            Assert.True(calls.FindIndex(c => c.StartsWith("DIP.SubscriberRegistrations_Insert|")) < calls.FindIndex(c => c.StartsWith("DIP.SubscriberAffiliations_Insert|")),
                string.Join(Environment.NewLine, calls));
        }

        [Fact]
        public void AircallPass_WritesOneAircallForTheEndedGroupCall_AndMarksItsRowsProcessed()
        {
            dip.Feed(new[] { Reg, Ptt1, Grant, Ptt2, Grant2, End }, 0);
            WaitForCall("DIP.CALLEND_Insert", 1, 15000);
            // The grant row is linked to site, source unit and group, each Uniq 1 as the first of
            // its kind.
            Assert.Contains("@siteUniq=1; @sourceAddressUniq=1; @groupAddressUniq=1;", Call(Calls(), "DIP.GRP_V_CH_GRANT_Insert"));

            // the pass runs every 60 s: let the last one lie a minute back
            CallProcessingManager manager = (CallProcessingManager)typeof(Dip2SqlModule)
                .GetField("callProcessingManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(module);
            manager.SetLastCallProcessingDt(DateTime.Now.AddMinutes(-2));
            List<string> calls = WaitForCall("DIP.CALLEND_UpdateProcessed", 1, 15000);

            string aircall = Call(calls, "dbo.ARC_Aircall_Insert");
            Assert.Contains("@RFSSUniq=1; @RadioIDUniq=1;", aircall);
            // Duration 6950 ms matches the span from the first grant at 05.050 to the end at
            // 12.000.
            Assert.Contains("@CallType=G; @Type=2; @Duration=6950; @AirSec=6950; @ChanSec=6950; @TargetRadioIDUniq=0; @TargetGroupIDUniq=1;", aircall);
            Assert.Contains("@CZ_UCN=1321-AACC12; @EndReason=0;", aircall);
            // one source a PTT, each from its start to the next PTT or the end
            string[] sources = calls.Where(c => c.StartsWith("dbo.ARC_AircallSource_Insert|")).ToArray();
            Assert.Equal(2, sources.Length);
            // The first source is unit Uniq 1 from Ptt1, the second unit Uniq 2 from Ptt2, both on
            // channel 1-42 (Tx Uniq 1) with no Rx channel.
            Assert.Contains("@AirCallUniq=1; @Sequence=1; @TxChannelUniq=1; @RxChannelUniq=0; @RadioIDUniq=1;", sources[0]);
            Assert.Contains("@AirCallUniq=1; @Sequence=2; @TxChannelUniq=1; @RxChannelUniq=0; @RadioIDUniq=2;", sources[1]);
            Assert.Equal(new[] { "@Uniq=1; @Processed=1; @AircallUniq=1", "@Uniq=2; @Processed=1; @AircallUniq=1" },
                calls.Where(c => c.StartsWith("DIP.CALLPTTREQUEST_UpdateProcessed|")).Select(c => c.Split('|')[1]).ToArray());
            // Uniq 2 is Grant2's row; it is marked processed under the same aircall as the PTT
            // rows.
            Assert.Contains("DIP.GRP_V_CH_GRANT_UpdateProcessed|@Uniq=2; @Processed=1; @AircallUniq=1", calls);
        }

        /// <summary>Lets the last aircall pass lie two minutes back, so that the next loop runs the pending passes.</summary>
        private void RunAircallPass()
        {
            ((CallProcessingManager)typeof(Dip2SqlModule).GetField("callProcessingManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(module))
                .SetLastCallProcessingDt(DateTime.Now.AddMinutes(-2));
        }

        private static string Cw(int seq, string time, string dir, string data)
        {
            // Every codeword from this helper is on site 1, channel 0, at 10:00 plus the given
            // seconds.
            return Json(seq, "cw", Time + time + "\",\"dir\":\"" + dir + "\",\"site\":1,\"channel\":0,\"data\":\"" + data + "\"");
        }

        private static string ChannelFree(int seq, string time, int channel)
        {
            // Builds an implicit channel-free for identity 1 and the given channel number.
            return Json(seq, "channelfree", Time + time + "\",\"channel\":{\"is_explicit\":false,\"channel_identity_t\":1,\"channel_number_t\":" + channel + "}");
        }

        [Fact]
        public void AircallPass_WritesThePrivateAndTheInterconnectCall_AndMarksTheirRowsProcessed()
        {
            dip.Feed(new[] {
                // unit 5100 calls unit 5101: UU_V_REQ, its PTT, UU_V_CH_GRANT on channel 1-43, end, channel free
                Cw(11, "20.000", "U", "%84%00%00%00%00%13%ED%00%13%EC%00%00"),
                Json(12, "ptt", Time + "20.020\",\"type\":\"U\",\"orig\":\"A43972CC0013EC\",\"orig_type\":\"S\",\"dest\":\"A43972CC0013ED\",\"call_id\":\"1321-BB0001\",\"source\":0,\"reason\":\"S\""),
                Cw(13, "20.050", "D", "%84%00%10%2B%00%13%ED%00%13%EC%00%00"),
                Json(14, "end", Time + "26.000\",\"type\":\"U\",\"call_id\":\"1321-BB0001\",\"reason\":\"O\""),
                ChannelFree(15, "26.500", 43),
                // unit 5103 dials 5551234: multi-block TELE_INT_DIAL_REQ, TELE_INT_CH_GRANT on 1-46, its PTT, end, channel free
                Cw(21, "40.000", "U", "%15%3D%00%00%13%EF%01%00%00%00%00%00%08%07%00%55%51%23%4F%FF%00%00%00%00"),
                Cw(22, "40.050", "D", "%88%00%00%10%2E%00%00%00%13%EF%00%00"),
                Json(23, "ptt", Time + "40.100\",\"type\":\"U\",\"orig\":\"A43972CC0013EF\",\"orig_type\":\"S\",\"dest\":\"5551234\",\"call_id\":\"1321-CC0003\",\"source\":0,\"reason\":\"S\""),
                Json(24, "end", Time + "45.000\",\"type\":\"U\",\"call_id\":\"1321-CC0003\",\"reason\":\"O\""),
                ChannelFree(25, "45.300", 46) }, 0);
            // Both channel frees must be logged before the pass runs, since they are the last
            // message of each call.
            WaitForCall("DIP.ChannelFree_Insert", 2, 15000);
            RunAircallPass();
            // One CALLEND_UpdateProcessed is expected per call, so two.
            List<string> calls = WaitForCall("DIP.CALLEND_UpdateProcessed", 2, 15000);

            string[] aircalls = calls.Where(c => c.StartsWith("dbo.ARC_Aircall_Insert|")).ToArray();
            Assert.Equal(2, aircalls.Length);
            // the interconnect pass runs first: unit 5103 (RadioID 3) to the dialled number on channel 2; then unit 5100 to 5101 on channel 1
            Assert.Contains("@RFSSUniq=1; @RadioIDUniq=3;", aircalls[0]);
            // Duration 4950 ms matches the span from the channel grant at 40.050 to the end at
            // 45.000.
            Assert.Contains("@CallType=I; @Type=1; @Duration=4950; @AirSec=4950; @ChanSec=4950; @TargetRadioIDUniq=0; @TargetGroupIDUniq=0; @DialedNumber=5551234;", aircalls[0]);
            Assert.Contains("@Interconnect=1;", aircalls[0]);
            Assert.Contains("@RFSSUniq=1; @RadioIDUniq=1;", aircalls[1]);
            // Duration 5950 ms matches 20.050 to 26.000; the target is unit 5101, RadioID Uniq 2.
            Assert.Contains("@CallType=P; @Type=1; @Duration=5950; @AirSec=5950; @ChanSec=5950; @TargetRadioIDUniq=2;", aircalls[1]);
            Assert.Contains("@CZ_UCN=1321-BB0001; @EndReason=0;", aircalls[1]);
            Assert.Equal(new[] { "@AirCallUniq=1; @Sequence=1; @TxChannelUniq=2; @RxChannelUniq=0; @RadioIDUniq=3;", "@AirCallUniq=2; @Sequence=1; @TxChannelUniq=1; @RxChannelUniq=0; @RadioIDUniq=1;" },
                calls.Where(c => c.StartsWith("dbo.ARC_AircallSource_Insert|")).Select(c => c.Substring(c.IndexOf('|') + 1, c.IndexOf(" @DT=") - c.IndexOf('|') - 1)).ToArray());
            Assert.Equal(2, calls.Count(c => c.StartsWith("dbo.ARC_AircallChannelUse_Insert|")));
            // ChannelFree Uniq 2 is the second free fed (channel 46), so it belongs to the
            // interconnect aircall 1, and Uniq 1 (channel 43) belongs to aircall 2.
            foreach (string marked in new[] { "TELE_INT_DIAL_REQ|@Uniq=1; @Processed=1; @AircallUniq=1", "TELE_INT_CH_GRANT|@Uniq=1; @Processed=1; @AircallUniq=1", "ChannelFree|@Uniq=2; @Processed=1; @AircallUniq=1",
                "UU_V_REQ|@Uniq=1; @Processed=1; @AircallUniq=2", "UU_V_CH_GRANT|@Uniq=1; @Processed=1; @AircallUniq=2", "ChannelFree|@Uniq=1; @Processed=1; @AircallUniq=2", "CALLEND|@Uniq=1; @Processed=1; @AircallUniq=2" })
                Assert.Contains("DIP." + marked.Replace("|", "_UpdateProcessed|"), calls);
        }

        [Fact]
        public void ADeniedRequestToADialedNumber_StartsNoPtt()
        {
            // unit 5103 dials 5551234 (multi-block TELE_INT_DIAL_REQ), and the system denies its PTT request
            dip.Feed(new[] { Cw(21, "40.000", "U", "%15%3D%00%00%13%EF%01%00%00%00%00%00%08%07%00%55%51%23%4F%FF%00%00%00%00"),
                Json(22, "ptt", Time + "40.100\",\"type\":\"U\",\"orig\":\"A43972CC0013EF\",\"orig_type\":\"S\",\"dest\":\"5551234\",\"call_id\":\"1321-CC0004\",\"source\":0,\"reason\":\"N\"") }, 0);
            // The PTT's reason N is stored as given in CALLPTTREQUEST_Insert.
            Assert.Contains("@callId=1321-CC0004; @reason=N;", Call(WaitForCall("DIP.CALLPTTREQUEST_Insert", 1, 15000), "DIP.CALLPTTREQUEST_Insert"));

            // The module's private Wacns field is read to look at the live call state after the
            // PTT.
            P25WacnList wacns = (P25WacnList)typeof(Dip2SqlModule).GetField("Wacns", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(module);
            // No PTT is kept for the dialed number after the denied request.
            Assert.Null(wacns["A4397"].Systems["2CC"].Ptts.GetPttByDialedNumber("5551234"));
        }

        /// <summary>Lets the last link recovery lie an hour back, so that the next loop runs it.</summary>
        private void RunLinkRecovery()
        {
            // The link-recovery monitor and its last-run field are both private, so two reflection
            // steps reach them; an hour back lets the next loop run it.
            object monitor = typeof(Dip2SqlModule).GetField("LinkRecoveryMon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(module);
            monitor.GetType().GetField("LastLinkRecoveryProcessingDt", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(monitor, DateTime.Now.AddHours(-1));
        }

        private static string GroupPtt(int seq, string time, string unit, string callId)
        {
            // The unit string is appended to the WACN and system prefix to form the originating
            // unit's id, and the destination is always group 0FA1.
            return Json(seq, "ptt", Time + time + "\",\"type\":\"G\",\"orig\":\"A43972CC" + unit + "\",\"orig_type\":\"S\",\"dest\":\"A43972CC0FA1\",\"call_id\":\"" + callId + "\",\"source\":0,\"reason\":\"S\"");
        }

        /// <summary>Each source of an aircall, as "unit from to".</summary>
        private static string[] Sources(IEnumerable<string> calls, int aircall)
        {
            // The local offset is removed first so that the regex can match times followed
            // directly by ';'; each match becomes "radio from to" in seconds.
            return calls.Where(c => c.StartsWith("dbo.ARC_AircallSource_Insert|@AirCallUniq=" + aircall + ";")).Select(c => Regex.Match(c.Replace(LocalOffset(), ""),
                @"@RadioIDUniq=(\d+); @DT=2024-05-06T10:00:([\d.]+); @DTEnd=2024-05-06T10:00:([\d.]+);")).Select(m => m.Groups[1] + " " + m.Groups[2] + " " + m.Groups[3]).ToArray();
        }

        [Fact]
        public void LinkRecovery_RebuildsTheGroupAircallLatePttsFallIn_OnceOnly_UnderANewKey_AndLaterCallsStillBecomeAircalls()
        {
            dip.Feed(new[] { Reg, Ptt1, Grant, Ptt2, Grant2, End, ChannelFree(8, "19.000", 42) }, 0);
            WaitForCall("DIP.ChannelFree_Insert", 1, 15000);
            RunAircallPass();
            // The first pass has written aircall 1 once the grant rows are marked processed.
            WaitForCall("DIP.GRP_V_CH_GRANT_UpdateProcessed", 1, 15000);

            // PTTs of the ended call and their grants, read after the link came back (more than 5 s behind the newest codeword):
            // unit 5101 at 10:00:06, between the two PTTs, and unit 5100 at 10:00:10, after the last one
            dip.Feed(new[] { GroupPtt(9, "06.000", "0013ED", "1321-AACC12"), Cw(10, "06.050", "D", "%80%00%00%10%2A%0F%A1%00%13%ED%00%00"),
                GroupPtt(11, "10.000", "0013EC", "1321-AACC12"), Cw(12, "10.050", "D", "%80%00%00%10%2A%0F%A1%00%13%EC%00%00") }, 0);
            // Four grant inserts in all: the two earlier grants and the two late ones.
            WaitForCall("DIP.GRP_V_CH_GRANT_Insert", 4, 15000);
            // The last grant, read after the link came back, is stored with the link-recovery
            // flag.
            Assert.Contains("@linkRecovery=1;", Calls().Last(c => c.StartsWith("DIP.GRP_V_CH_GRANT_Insert|")));
            RunLinkRecovery();
            List<string> calls = WaitForCall("dbo.LinkRecovery_ClearAircallGroupRecordsByAircallUniq", 1, 15000);
            // The recovered aircall 1 is cleared before it is rebuilt.
            Assert.Contains("dbo.LinkRecovery_ClearAircallGroupRecordsByAircallUniq|@AirCallUniq=1", calls);

            // rebuilt under a new key, each PTT a source from its start to the next PTT or the call's end;
            // the next link recovery leaves it, and a later call still becomes an aircall
            RunAircallPass();
            // The rebuilt call's CALLEND is marked processed a second time, so two such calls are
            // awaited.
            calls = WaitForCall("DIP.CALLEND_UpdateProcessed", 2, 15000);
            Assert.Contains("@CZ_UCN=1321-AACC12;", calls.Last(c => c.StartsWith("dbo.ARC_Aircall_Insert|")));
            // The rebuilt aircall 2 has four sources, each from a PTT at 05, 06, 08.5 or 10 to the
            // next PTT or the end at 12.
            Assert.Equal(new[] { "1 05.0000000 06.0000000", "2 06.0000000 08.5000000", "2 08.5000000 10.0000000", "1 10.0000000 12.0000000" }, Sources(calls, 2));
            RunLinkRecovery();
            dip.Feed(new[] { GroupPtt(13, "20.000", "0013EC", "1321-AACC13"), Cw(14, "20.050", "D", "%80%00%00%10%2A%0F%A1%00%13%EC%00%00"),
                Json(15, "end", Time + "25.000\",\"type\":\"G\",\"call_id\":\"1321-AACC13\",\"reason\":\"O\"") }, 0);
            WaitForCall("DIP.CALLEND_Insert", 2, 15000);
            RunAircallPass();
            calls = WaitForCall("DIP.CALLEND_UpdateProcessed", 3, 15000);
            Assert.Contains("@CZ_UCN=1321-AACC13;", calls.Last(c => c.StartsWith("dbo.ARC_Aircall_Insert|")));
            // The second link recovery clears nothing more, so the clear procedure is logged once.
            Assert.Equal(1, calls.Count(c => c.StartsWith("dbo.LinkRecovery_ClearAircallGroupRecordsByAircallUniq|")));
        }

        [Fact]
        public void AircallPass_GivesAQueuedCallGrantedLater_ItsGroupAircallWithItsBusy_NoDeregistrationBusy()
        {
            dip.Feed(new[] {
                // unit 12290 (0x3002) asks for talkgroup 5003 (0x138B) and is denied at once: request and deny stay unprocessed
                Cw(49, "00.010", "U", "%80%00%00%00%00%13%8B%00%30%02%00%00"),
                Cw(50, "00.020", "D", "%A7%00%80%10%00%13%8B%00%30%02%00%00"),
                // unit 12290 (0x3002) asks for talkgroup 5001 (0x1389) and is queued busy; unit 12291 (0x3003) likewise for 5002 (0x138A)
                Cw(51, "00.050", "U", "%80%00%00%00%00%13%89%00%30%02%00%00"),
                Cw(52, "00.100", "D", "%A1%00%80%40%00%13%89%00%30%02%00%00"),
                Cw(53, "01.000", "U", "%80%00%00%00%00%13%8A%00%30%03%00%00"),
                Cw(54, "01.050", "D", "%A1%00%80%40%00%13%8A%00%30%03%00%00"),
                // 12290 gets its PTT and grant 3.95 s after its request; its call ends
                Json(55, "ptt", Time + "04.000\",\"type\":\"G\",\"orig\":\"A43972CC003002\",\"orig_type\":\"S\",\"dest\":\"A43972CC1389\",\"call_id\":\"1321-DD0001\",\"source\":0,\"reason\":\"S\""),
                Cw(56, "04.050", "D", "%80%00%00%10%2A%13%89%00%30%02%00%00"),
                Json(57, "end", Time + "10.000\",\"type\":\"G\",\"call_id\":\"1321-DD0001\",\"reason\":\"O\""),
                // both deregister (U_DE_REG_ACK): 12291 still queued, 12290 after its call
                Cw(58, "20.000", "D", "%AF%00%00%A4%39%72%CC%00%30%03%00%00"),
                Cw(59, "30.000", "D", "%AF%00%00%A4%39%72%CC%00%30%02%00%00") }, 0);
            // Both deregistration acks must be logged before the pass runs.
            WaitForCall("DIP.U_DE_REG_ACK_Insert", 2, 15000);
            RunAircallPass();
            List<string> calls = WaitForCall("DIP.QUE_RSP_UpdateProcessed", 2, 15000);

            string[] aircalls = calls.Where(c => c.StartsWith("dbo.ARC_Aircall_Insert|")).ToArray();
            Assert.Equal(2, aircalls.Length);
            // Duration 5950 ms matches the grant at 04.050 to the end at 10.000.
            Assert.Contains("@CallType=G; @Type=2; @Duration=5950; @AirSec=5950;", aircalls[0]);
            // The second aircall is for unit 12291, which never got a grant, so it has no air
            // time.
            Assert.Contains("@AirSec=0;", aircalls[1]);
            // The request with Uniq 2 is 12290's queued request, and it is tied to the granted
            // call 1 rather than to a call of its own.
            Assert.Contains("DIP.GRP_V_REQ_UpdateProcessed|@Uniq=2; @Processed=1; @AircallUniq=1", calls);
            Assert.Contains("DIP.QUE_RSP_UpdateProcessed|@Uniq=1; @Processed=1; @AircallUniq=1", calls);
            Assert.Contains("DIP.GRP_V_REQ_UpdateProcessed|@Uniq=3; @Processed=1; @AircallUniq=2", calls);
            Assert.Contains("DIP.QUE_RSP_UpdateProcessed|@Uniq=2; @Processed=1; @AircallUniq=2", calls);
            // The busy rows are written for aircall 2 before aircall 1.
            Assert.Equal(new[] { "@AircallUniq=2; @Sequence=1;", "@AircallUniq=1; @Sequence=1;" },
                calls.Where(c => c.StartsWith("dbo.ARC_AirCallBusy_Insert|")).Select(c => c.Substring(c.IndexOf('|') + 1, c.IndexOf(" @DT=") - c.IndexOf('|') - 1)).ToArray());
            // The immediately denied request (GRP_V_REQ Uniq 1) and its deny stay unprocessed, and
            // no busy record comes from a deregistration.
            Assert.DoesNotContain(calls, c => c.StartsWith("DIP.GRP_V_REQ_UpdateProcessed|@Uniq=1;") || c.StartsWith("DIP.DENY_RSP_UpdateProcessed|"));
        }

        [Fact]
        public void AircallPass_WritesTheDataCallAndTheCallThatEndedBusy_AndMarksTheirRowsProcessed()
        {
            dip.Feed(new[] {
                // unit 5102: SN_DATA_CH_GRANT on channels 1-44/1-45, data end, channel free
                Cw(31, "30.000", "D", "%94%00%00%10%2C%10%2D%00%13%EE%00%00"),
                Json(32, "dataend", Time + "33.000\",\"suid\":\"A43972CC0013EE\",\"octets_to_su\":10,\"octets_from_su\":20"),
                ChannelFree(33, "33.500", 44),
                // unit 5100 asks for talkgroup 4001 (GRP_V_REQ), is queued busy (QUE_RSP reason 0x40), then denied (DENY_RSP)
                Cw(41, "50.000", "U", "%80%00%00%00%00%0F%A1%00%13%EC%00%00"),
                Cw(42, "50.050", "D", "%A1%00%80%40%00%0F%A1%00%13%EC%00%00"),
                Cw(43, "55.000", "D", "%A7%00%80%10%00%0F%A1%00%13%EC%00%00") }, 0);
            // The deny is the last message fed, so its insert shows the feed is stored.
            WaitForCall("DIP.DENY_RSP_Insert", 1, 15000);
            RunAircallPass();
            // The group request being marked processed is the last mark awaited.
            List<string> calls = WaitForCall("DIP.GRP_V_REQ_UpdateProcessed", 1, 15000);

            string[] aircalls = calls.Where(c => c.StartsWith("dbo.ARC_Aircall_Insert|")).ToArray();
            Assert.Equal(2, aircalls.Length);
            Assert.Contains("@RFSSUniq=1; @RadioIDUniq=1;", aircalls[0]);
            // Duration 3000 ms matches the data grant at 30.000 to the data end at 33.000.
            Assert.Contains("@CallType=D; @Type=3; @Duration=3000; @AirSec=3000; @ChanSec=3000;", aircalls[0]);
            // Duration 4950 ms matches the queue response at 50.050 to the deny at 55.000; with no
            // grant, air and channel seconds are 0.
            Assert.Contains("@CallType=G; @Type=2; @Duration=4950; @AirSec=0; @ChanSec=0; @TargetRadioIDUniq=0; @TargetGroupIDUniq=1;", aircalls[1]);
            // The data grant fills both Tx and Rx: channel 1-44 as Uniq 1 and 1-45 as Uniq 2.
            Assert.Contains("dbo.ARC_AircallSource_Insert|@AirCallUniq=1; @Sequence=1; @TxChannelUniq=1; @RxChannelUniq=2; @RadioIDUniq=1;", Call(calls, "dbo.ARC_AircallSource_Insert"));
            Assert.Contains("@AircallUniq=2; @Sequence=1;", Call(calls, "dbo.ARC_AirCallBusy_Insert"));
            // Reason 64 is the queue response's 0x40 stored in decimal.
            Assert.Contains("@Status=2; @Reason=64;", Call(calls, "dbo.ARC_AirCallBusy_Insert"));
            foreach (string marked in new[] { "SN_DATA_CHN_GNT|@Uniq=1; @Processed=1; @AircallUniq=1", "DATAEND|@Uniq=1; @Processed=1; @AircallUniq=1", "ChannelFree|@Uniq=1; @Processed=1; @AircallUniq=1",
                "QUE_RSP|@Uniq=1; @Processed=1; @AircallUniq=2", "DENY_RSP|@Uniq=1; @Processed=1; @AircallUniq=2", "GRP_V_REQ|@Uniq=1; @Processed=1; @AircallUniq=2" })
                Assert.Contains("DIP." + marked.Replace("|", "_UpdateProcessed|"), calls);
            // No PTT notifications were fed, so no CALLPTTREQUEST rows are marked.
            Assert.DoesNotContain(calls, c => c.StartsWith("DIP.CALLPTTREQUEST_UpdateProcessed|"));
        }
    }
}
