/*
 * Exercises PmiClient end to end against an in-process PmiServer that listens on a loopback port
 * picked for each test instance. Each test builds a fresh client and calls the object, common or
 * distribution services with the admin credentials. It then checks the returned objects along with
 * the raw request and response texts that every call hands back through out parameters. Record ids
 * are recovered from the URI that createRecord returns. Failure paths are checked through the
 * client's typed events rather than exceptions. One test replaces the server with a raw TCP
 * listener that sends a fixed 404 reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using astro25.ralromex.com;
using pmi;
using pmi.xsd;
using Talkgroup = astro25.ralromex.com.Talkgroup;
using TalkgroupList = astro25.ralromex.com.TalkgroupList;
using GroupType = astro25.ralromex.com.GroupType;
using baseline = astro25.ralromex.com.v0200.baseline;
using recordQuery = astro25.ralromex.com.v0200.recordQuery;
using distributionRequest = astro25.ralromex.com.v0200.distributionRequest;
using uncAccountType = astro25.ralromex.com.v0200.uncAccountType;
using PmJob = astro25.ralromex.com.v0200.PmJob;
using PmJobList = astro25.ralromex.com.v0200.PmJobList;
using PmJobJobStatus = astro25.ralromex.com.v0200.PmJobJobStatus;
using PmJobJobType = astro25.ralromex.com.v0200.PmJobJobType;
using PmiServerStandIn;
using Xunit;

namespace astro25.Tests
{
    // The PMI client's jobs against the provisioning server stand-in, started on a free loopback port.
    public class PmiClientTests : IDisposable
    {
        /// <summary>
        /// These credentials are set on the server in the constructor and passed on every call;
        /// changing only the password on a call is what makes the server refuse it.
        /// </summary>
        const string User = "admin";
        const string Pw = "secret";
        readonly PmiServer server;
        /// <summary>
        /// These fields receive the request and response texts from every call's out parameters;
        /// they are shared across calls, so an assertion always sees the latest call's texts.
        /// </summary>
        string req, resp;

        public PmiClientTests()
        {
            // Binding to port 0 lets the OS pick a free port; the probe is stopped straight away
            // so that the server can bind the same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // xUnit creates a new instance for each test, so each test gets its own server started
            // here.
            server = new PmiServer(Port) { User = User, Password = Pw };
            server.Start();
        }

        int Port { get; }

        /// <summary>
        /// xUnit calls Dispose after each test, which stops the server the constructor started.
        /// </summary>
        public void Dispose() => server.Stop();

        /// <summary>
        /// The port defaults to this instance's server, the base path is pm/pmi, and the version
        /// defaults to 0200; the wire-version theory also passes 0100.
        /// </summary>
        PmiClient Client(string version = "0200") => new PmiClient("127.0.0.1", Port, "pm/pmi", false, version);

        static Talkgroup NewTalkgroup(int id, string alias)
        {
            // The group object is assigned here before its id and alias are set on it.
            Talkgroup tg = new Talkgroup { group = new GroupType() };
            tg.group.groupId = id;
            tg.group.groupAlias = alias;
            return tg;
        }

        /// <summary>
        /// For a URI ending in /Talkgroup/17, the text after the last slash, 17, is parsed as the
        /// oid; ulong.Parse throws if the URI does not end in digits.
        /// </summary>
        static ulong OidOf(string uri) => ulong.Parse(uri.Substring(uri.LastIndexOf('/') + 1));

        [Fact]
        public void CreateRecord_ThenGetRecord_ReadsTheStoredRecord()
        {
            pmiObjectClient tgs = Client().ObjectClients[PmiObjectServices.Talkgroup];

            string uri = tgs.createRecord(NewTalkgroup(1201, "Fire Dispatch"), out req, out resp, User, Pw);
            Talkgroup read = (Talkgroup)tgs.getRecord(OidOf(uri), out req, out resp, User, Pw);

            // The returned URI ends with the base path, the record type and the same objectId that
            // the read-back record carries.
            Assert.EndsWith("/pm/pmi/Talkgroup/" + read.objectId, uri);
            Assert.Equal(1201, read.group.groupId);
            Assert.Equal("Fire Dispatch", read.group.groupAlias);
            // The request log masks the password as asterisks after the user name, and the plain
            // password must appear nowhere in it.
            Assert.Contains("admin:******", req);
            Assert.DoesNotContain(Pw, req);
        }

        // The server answers in UTF-8: a non-ASCII alias reads back as it was stored.
        [Fact]
        public void GetRecord_ReadsNonAsciiText()
        {
            pmiObjectClient tgs = Client().ObjectClients[PmiObjectServices.Talkgroup];

            string uri = tgs.createRecord(NewTalkgroup(1202, "Feuerwehr Süd"), out req, out resp, User, Pw);
            Talkgroup read = (Talkgroup)tgs.getRecord(OidOf(uri), out req, out resp, User, Pw);

            Assert.Equal("Feuerwehr Süd", read.group.groupAlias);
        }

        [Fact]
        public void UpdateRecord_ReplacesTheRecord()
        {
            pmiObjectClient tgs = Client().ObjectClients[PmiObjectServices.Talkgroup];
            // The oid comes from the create URI; the update then sends the same group id with only
            // the alias changed.
            ulong oid = OidOf(tgs.createRecord(NewTalkgroup(7, "Old"), out req, out resp, User, Pw));

            success1 ok = tgs.updateRecord(oid, NewTalkgroup(7, "New"), out req, out resp, User, Pw);

            Assert.NotNull(ok);
            Assert.Equal("New", ((Talkgroup)tgs.getRecord(oid, out req, out resp, User, Pw)).group.groupAlias);
        }

        [Fact]
        public void DeleteRecord_MovesItToTheDeletedList()
        {
            PmiClient client = Client();
            pmiObjectClient tgs = client.ObjectClients[PmiObjectServices.Talkgroup];
            string uri = tgs.createRecord(NewTalkgroup(8, "Gone"), out req, out resp, User, Pw);

            success1 ok = tgs.deleteRecord(OidOf(uri), out req, out resp, User, Pw);
            // The baseline is read after the delete, so the query's upper bound is the current
            // data version; no from-version is set.
            baseline v = client.pmiCommon.getBaselineVersions(out req, out resp, User, Pw);
            deletedTalkgroupList gone = (deletedTalkgroupList)tgs.getDeletedRecords(
                new recordQuery { dbVersion = (uint)v.databaseVersion, dataToVersion = v.dataVersion }, out req, out resp, User, Pw);

            Assert.NotNull(ok);
            // The deleted list holds exactly the URI that create returned, and reading that oid
            // afterwards yields null.
            Assert.Equal(new[] { uri }, gone.uri);
            Assert.Null(tgs.getRecord(OidOf(uri), out req, out resp, User, Pw));
        }

        [Fact]
        public void GetRecords_ListsTheRecordsOfTheDataVersionRange()
        {
            PmiClient client = Client();
            pmiObjectClient tgs = client.ObjectClients[PmiObjectServices.Talkgroup];
            tgs.createRecord(NewTalkgroup(1, "First"), out req, out resp, User, Pw);
            // This snapshot is taken between the two creates: if before.dataVersion is 5, then
            // after is 6, and the range 5 to 6 lists only Second, so the record written at the
            // from-version itself is left out.
            baseline before = client.pmiCommon.getBaselineVersions(out req, out resp, User, Pw);
            tgs.createRecord(NewTalkgroup(2, "Second"), out req, out resp, User, Pw);
            baseline after = client.pmiCommon.getBaselineVersions(out req, out resp, User, Pw);

            TalkgroupList list = (TalkgroupList)tgs.getRecords(new recordQuery
            {
                dbVersion = (uint)after.databaseVersion,
                dataFromVersion = before.dataVersion,
                dataFromVersionSpecified = true,
                dataToVersion = after.dataVersion
            }, out req, out resp, User, Pw);

            Assert.Equal(before.dataVersion + 1, after.dataVersion);
            Assert.Equal(new[] { "Second" }, list.Talkgroup.Select(t => t.group.groupAlias));
        }

        [Fact]
        public void Logout_AnswersSuccess()
        {
            success1 ok = Client().pmiCommon.logout(out req, out resp, User, Pw);

            Assert.Equal("Logged out", ok.message);
        }

        [Fact]
        public void Distribute_StartsAJobThatStatusReads()
        {
            PmiClient client = Client();
            client.ObjectClients[PmiObjectServices.Talkgroup].createRecord(NewTalkgroup(3, "New"), out req, out resp, User, Pw);

            // The uncAccount user name comes back as the job owner; Single throws unless
            // distribute returned exactly one job, whose objectId then feeds status.
            PmJobList jobs = client.pmiDistribution.distribute(
                new distributionRequest { uncAccount = new uncAccountType { userName = "unc", password = "x" } }, out req, out resp, User, Pw);
            PmJob job = client.pmiDistribution.status(jobs.PmJob.Single().objectId, out req, out resp, User, Pw);

            // The first status call already reports Complete, so the test does not poll.
            Assert.Equal(PmJobJobStatus.Complete, job.jobStatus);
            Assert.Equal(PmJobJobType.DistributeChanges, job.jobType);
            Assert.Equal("unc", job.jobOwner);
        }

        // A POST/PUT body is the root record re-read as the wire version's type: enum members go out as their wire texts.
        [Theory]
        [InlineData("0100")]
        [InlineData("0200")]
        public void CreateRecord_SendsTheRecordAsTheWireVersion(string version)
        {
            pmiObjectClient tgs = Client(version).ObjectClients[PmiObjectServices.Talkgroup];
            Talkgroup tg = NewTalkgroup(9, "Wire");
            // The enum member is set so that its wire text, TDMA-only, can be checked in the
            // response below.
            tg.group.groupAccessType = GroupTypeGroupAccessType.TDMAonly;

            string uri = tgs.createRecord(tg, out req, out resp, User, Pw);
            Talkgroup read = (Talkgroup)tgs.getRecord(OidOf(uri), out req, out resp, User, Pw);

            // The request log names the chosen wire version as version=pmi-0100 or
            // version=pmi-0200.
            Assert.Contains("version=pmi-" + version, req);
            Assert.Equal(GroupTypeGroupAccessType.TDMAonly, read.group.groupAccessType);
            // resp at this point is the getRecord response, which carries the enum's wire text
            // rather than the member name.
            Assert.Contains("<groupAccessType>TDMA-only</groupAccessType>", resp);
        }

        [Fact]
        public void Fault_RaisesItsTypedEvent()
        {
            PmiClient client = Client();
            RecordNotFoundArgs notFound = null;
            // The handler keeps the event args so that the fault's title and a PmiErrorResult
            // message built from it can be checked.
            client.RecordNotFound += (s, e) => notFound = e;

            // No record with oid 99 is created in this test, so the server answers with a
            // not-found fault and getRecord returns null.
            object read = client.ObjectClients[PmiObjectServices.Talkgroup].getRecord(99, out req, out resp, User, Pw);

            Assert.Null(read);
            Assert.Equal("Record not found", notFound.Fault.title);
            Assert.Contains("does not exist", new PmiErrorResult(PmiFaultTypes.RecordNotFound, notFound.Fault).Message);
        }

        // A fault body that does not deserialize is reported once, with its cause, and the server's text is kept.
        [Fact]
        public void FaultThatDoesNotDeserialize_RaisesGeneralErrorInFaultWithItsCause()
        {
            // The raw listener below replies with this body, and the test expects deserializing it
            // to fail with InvalidOperationException.
            const string body = "<wsRecordNotFound><title>Record not found</title></wsRecordNotFound>";
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task answer = Task.Run(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    StreamReader r = new StreamReader(s);
                    // This reads the request's header lines up to the blank line that ends them;
                    // any request body is left unread.
                    while (!string.IsNullOrEmpty(r.ReadLine())) { }
                    // Content-Length uses body.Length, which equals the byte count only because
                    // the body is pure ASCII.
                    byte[] b = Encoding.ASCII.GetBytes("HTTP/1.1 404 Not Found\r\nContent-Type: application/xml\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                    s.Write(b, 0, b.Length);
                }
            });
            PmiClient client = new PmiClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "pm/pmi", false, "0200");
            List<GeneralErrorArgs> errors = new List<GeneralErrorArgs>();
            client.GeneralErrorInFault += (s, e) => errors.Add(e);

            object read = client.ObjectClients[PmiObjectServices.Talkgroup].getRecord(99, out req, out resp, User, Pw);
            // Waiting on the task ensures the reply has been written and the connection closed
            // before the listener is stopped.
            answer.Wait();
            listener.Stop();

            Assert.Null(read);
            // Assert.Single checks that the event fired exactly once; its Exception is the
            // deserialization failure.
            Assert.IsType<InvalidOperationException>(Assert.Single(errors).Exception);
            // resp still holds the server's raw body text despite the failed parse.
            Assert.Equal(body, resp);
        }

        [Fact]
        public void WrongCredentials_RaiseAuthenticationError()
        {
            PmiClient client = Client();
            AuthenticationErrorArgs refused = null;
            client.AuthenticationError += (s, e) => refused = e;

            // The mismatched password makes the server refuse the call, which fires
            // AuthenticationError; the return value is not checked.
            client.pmiCommon.getBaselineVersions(out req, out resp, User, "wrong");

            Assert.NotNull(refused);
        }

        [Fact]
        public void UnreachableServer_RaisesGeneralErrorInFault()
        {
            // Stopping the server before the call makes the connection fail; Dispose stops it
            // again after the test.
            server.Stop();
            PmiClient client = Client();
            GeneralErrorArgs error = null;
            client.GeneralErrorInFault += (s, e) => error = e;

            baseline v = client.pmiCommon.getBaselineVersions(out req, out resp, User, Pw);

            Assert.Null(v);
            // On a transport failure the client returns null and puts a GeneralException element
            // into resp.
            Assert.StartsWith("<GeneralException>", resp);
            Assert.NotNull(error);
        }
    }
}
