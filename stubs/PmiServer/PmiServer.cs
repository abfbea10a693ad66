// Stand-in for the radio system's provisioning server (its PM interface, "PMI"), which cannot be had here. It serves
// over plain HTTP on a loopback endpoint the REST/XML calls that 002's pmi.PmiClient makes, under "/<uri>/"
// (default "pm/pmi"), and keeps in memory the records it is given:
//   POST <Service>               stores the body's record under a new object id (set in its objectId element) and
//                                answers the record's URI;
//   GET|PUT|DELETE <Service>/<oid>  reads, replaces or deactivates it (deactivated records go to the deleted list);
//   GET <Service>List?dbVersion=&dataFromVersion=&dataToVersion=&oid=         the records changed in that data-version
//   GET <Service>List/deleted?...                                              range (oid: the first object id), and
//                                the URIs of the records deactivated in it;
//   GET versions                 the database version and the current data version (each change adds one);
//   POST logout                  ends the session (its cookie);
//   POST distribute              starts a distribution job (it completes at once) and answers it in a job list;
//   GET PmJob/<oid>              that job.
// Faults are answered as the client parses them: a non-2xx status with a ws<Fault> element in the common messages
// namespace (RecordNotFound, PageNotFound, JobRecordNotFound, AuthenticationError when a user and password are set and
// the request's Basic credentials differ, MismatchedDbVersion, WrongDataVersions, UnsupportedVersion for a version
// other than pmi-0100/pmi-0200, BadRequest for a body that is not XML, UNCAccountNotAvailable for a distribution
// without a UNC user). It knows no record type: a record is the XML element the client sent.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PmiServerStandIn
{
    public class PmiServer
    {
        const string MessagesNs = "http://astro25.ralromex.com/webServiceCommonMessages";
        const string RecordNs = "pmi/xsd";
        const string CommonNs = "pmi/pmiCommon/xsd";
        const string DistributionNs = "pmi/pmiDistribution/xsd/0100";
        const string SessionCookie = "PMISESSION";

        class Record { public ulong Oid; public XElement Element; public uint Version; }
        class Deleted { public ulong Oid; public string Uri; public uint Version; }

        readonly HttpListener listener = new HttpListener();
        readonly object sync = new object();
        readonly Dictionary<string, SortedDictionary<ulong, Record>> records = new Dictionary<string, SortedDictionary<ulong, Record>>();
        readonly Dictionary<string, List<Deleted>> deleted = new Dictionary<string, List<Deleted>>();
        readonly Dictionary<ulong, XElement> jobs = new Dictionary<ulong, XElement>();
        readonly HashSet<string> sessions = new HashSet<string>();
        ulong nextOid = 1;
        uint dataVersion = 0;
        uint distributedVersion = 0;

        public string BaseUri { get; }
        public ulong DatabaseVersion { get; set; } = 1;
        public string User { get; set; }
        public string Password { get; set; }
        public Action<string> Log { get; set; } = s => { };

        public PmiServer(int port, string uri = "pm/pmi")
        {
            BaseUri = string.Format("http://127.0.0.1:{0}/{1}/", port, uri.Trim('/'));
            listener.Prefixes.Add(BaseUri);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "PmiServer" }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Log("error: " + ex.Message); try { ctx.Response.Abort(); } catch (Exception) { } }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath.Substring(new Uri(BaseUri).AbsolutePath.Length).Trim('/');
            Log(req.HttpMethod + " " + path + req.Url.Query);
            string[] parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            int status = 200;
            XElement answer;
            lock (sync)
            {
                answer = Check(req) ?? Dispatch(req, parts, ref status);
            }
            if (answer.Name.Namespace == MessagesNs && answer.Name.LocalName.StartsWith("ws"))
                status = FaultStatus(answer.Name.LocalName);
            Respond(ctx, status, answer, path == "logout");
        }

        // Version, credentials: what every call must carry.
        XElement Check(HttpListenerRequest req)
        {
            string accept = req.Headers["Accept"] ?? "";
            if (accept.Contains("version=") && !accept.Contains("version=pmi-0100") && !accept.Contains("version=pmi-0200"))
                return Fault("wsUnsupportedVersion", "Unsupported version", accept);
            if (User != null)
            {
                string auth = req.Headers["Authorization"] ?? "";
                string given = auth.StartsWith("Basic ") ? Encoding.Default.GetString(Convert.FromBase64String(auth.Substring(6))) : "";
                if (given != User + ":" + Password)
                    return Fault("wsAuthenticationError", "Authentication failed", "The user name or password is not valid.");
            }
            return null;
        }

        XElement Dispatch(HttpListenerRequest req, string[] parts, ref int status)
        {
            string method = req.HttpMethod;
            if (parts.Length == 1 && parts[0] == "versions" && method == "GET")
                return new XElement(XName.Get("baseline", CommonNs),
                    new XElement(XName.Get("databaseVersion", CommonNs), DatabaseVersion),
                    new XElement(XName.Get("dataVersion", CommonNs), dataVersion));
            if (parts.Length == 1 && parts[0] == "logout" && method == "POST")
                return Success("Logged out");
            if (parts.Length == 1 && parts[0] == "distribute" && method == "POST")
                return Distribute(ReadBody(req));
            if (parts.Length == 2 && parts[0] == "PmJob" && method == "GET")
            {
                XElement job;
                ulong oid;
                if (ulong.TryParse(parts[1], out oid) && jobs.TryGetValue(oid, out job))
                    return job;
                return Fault("wsJobRecordNotFound", "Job record not found", "No job " + parts[1]);
            }
            if (parts.Length >= 1 && parts[0].EndsWith("List") && parts[0].Length > 4 && method == "GET"
                && (parts.Length == 1 || (parts.Length == 2 && parts[1] == "deleted")))
                return List(parts[0].Substring(0, parts[0].Length - 4), parts.Length == 2, req.QueryString);
            if (parts.Length == 1 && method == "POST")
            {
                XElement body = ReadBody(req);
                if (body.Name.Namespace == MessagesNs)
                    return body;
                ulong oid = nextOid++;
                Store(parts[0], oid, body);
                status = 201;
                return new XElement(XName.Get("uri", RecordNs), RecordUri(parts[0], oid));
            }
            if (parts.Length == 2)
            {
                ulong oid;
                SortedDictionary<ulong, Record> set;
                if (!ulong.TryParse(parts[1], out oid) || !records.TryGetValue(parts[0], out set) || !set.ContainsKey(oid))
                    return Fault("wsRecordNotFound", "Record not found", parts[0] + " " + parts[1] + " does not exist.");
                switch (method)
                {
                    case "GET":
                        return set[oid].Element;
                    case "PUT":
                        XElement body = ReadBody(req);
                        if (body.Name.Namespace == MessagesNs)
                            return body;
                        Store(parts[0], oid, body);
                        return Success("Record updated");
                    case "DELETE":
                        set.Remove(oid);
                        if (!deleted.ContainsKey(parts[0]))
                            deleted[parts[0]] = new List<Deleted>();
                        deleted[parts[0]].Add(new Deleted { Oid = oid, Uri = RecordUri(parts[0], oid), Version = ++dataVersion });
                        return Success("Record deactivated");
                }
            }
            return Fault("wsPageNotFound", "Page not found", req.Url.AbsolutePath);
        }

        void Store(string service, ulong oid, XElement body)
        {
            XNamespace ns = body.Name.Namespace;
            XElement id = body.Element(ns + "objectId");
            if (id == null)
                body.AddFirst(id = new XElement(ns + "objectId"));
            id.Value = oid.ToString();
            if (!records.ContainsKey(service))
                records[service] = new SortedDictionary<ulong, Record>();
            records[service][oid] = new Record { Oid = oid, Element = body, Version = ++dataVersion };
        }

        XElement List(string service, bool ofDeleted, NameValueCollection query)
        {
            ulong dbVersion, oid = 0;
            uint from = 0, to;
            if (!ulong.TryParse(query["dbVersion"], out dbVersion) || !uint.TryParse(query["dataToVersion"], out to)
                || (query["dataFromVersion"] != null && !uint.TryParse(query["dataFromVersion"], out from))
                || (query["oid"] != null && !ulong.TryParse(query["oid"], out oid)))
                return Fault("wsBadRequest", "Bad request", "dbVersion and dataToVersion are required numbers.");
            if (dbVersion != DatabaseVersion)
                return Fault("wsMismatchedDbVersion", "Mismatched database version", "The database version is " + DatabaseVersion + ".");
            if (to > dataVersion || from > to)
                return Fault("wsWrongDataVersions", "Wrong data versions", "The data version is " + dataVersion + ".");
            XElement list = new XElement(XName.Get((ofDeleted ? "deleted" : "") + service + "List", RecordNs));
            if (ofDeleted)
            {
                List<Deleted> gone;
                if (deleted.TryGetValue(service, out gone))
                    foreach (Deleted d in gone.Where(d => d.Version > from && d.Version <= to && d.Oid >= oid))
                        list.Add(new XElement(XName.Get("uri", RecordNs), d.Uri));
            }
            else
            {
                SortedDictionary<ulong, Record> set;
                if (records.TryGetValue(service, out set))
                    foreach (Record r in set.Values.Where(r => r.Version > from && r.Version <= to && r.Oid >= oid))
                        list.Add(new XElement(r.Element));
            }
            return list;
        }

        XElement Distribute(XElement request)
        {
            if (request.Name.Namespace == MessagesNs)
                return request;
            XNamespace ns = DistributionNs;
            string unc = (string)request.Element(ns + "uncAccount")?.Element(ns + "userName");
            if (string.IsNullOrEmpty(unc))
                return Fault("wsUNCAccountNotAvailable", "UNC account not available", "The distribution request names no UNC user.");
            ulong oid = nextOid++;
            string now = XmlConvertNow();
            XElement job = new XElement(ns + "PmJob",
                new XElement(ns + "objectId", oid),
                new XElement(ns + "jobStatus", "Complete"),
                new XElement(ns + "jobMilestone", string.Format("{0} change(s) distributed", dataVersion - distributedVersion)),
                new XElement(ns + "jobSubmitTime", now),
                new XElement(ns + "jobCompleteTime", now),
                new XElement(ns + "jobType", "Distribute Changes"),
                new XElement(ns + "target", "UNC"),
                new XElement(ns + "jobOwner", unc));
            distributedVersion = dataVersion;
            jobs[oid] = job;
            return new XElement(ns + "PmJobList", new XElement(job));
        }

        static string XmlConvertNow()
        {
            return System.Xml.XmlConvert.ToString(DateTime.Now, System.Xml.XmlDateTimeSerializationMode.Local);
        }

        XElement ReadBody(HttpListenerRequest req)
        {
            try
            {
                using (Stream s = req.InputStream)
                    return XDocument.Load(s).Root;
            }
            catch (Exception ex)
            {
                return Fault("wsBadRequest", "Bad request", ex.Message);
            }
        }

        string RecordUri(string service, ulong oid)
        {
            return BaseUri + service + "/" + oid;
        }

        static XElement Success(string message)
        {
            return new XElement(XName.Get("success", MessagesNs), new XElement(XName.Get("message", MessagesNs), message));
        }

        static XElement Fault(string name, string title, string message)
        {
            return new XElement(XName.Get(name, MessagesNs),
                new XElement(XName.Get("title", MessagesNs), title),
                new XElement(XName.Get("message", MessagesNs), message));
        }

        static int FaultStatus(string name)
        {
            switch (name)
            {
                case "wsRecordNotFound":
                case "wsPageNotFound":
                case "wsJobRecordNotFound": return 404;
                case "wsAuthenticationError": return 401;
                case "wsUnsupportedVersion": return 415;
                case "wsMismatchedDbVersion":
                case "wsWrongDataVersions": return 409;
                default: return 400;
            }
        }

        void Respond(HttpListenerContext ctx, int status, XElement answer, bool endSession)
        {
            HttpListenerResponse resp = ctx.Response;
            Cookie session = ctx.Request.Cookies[SessionCookie];
            if (endSession && session != null)
            {
                sessions.Remove(session.Value);
                resp.Cookies.Add(new Cookie(SessionCookie, "", "/") { Expired = true, Expires = DateTime.Now.AddDays(-1) });
            }
            else if (session == null || !sessions.Contains(session.Value))
            {
                string id = Guid.NewGuid().ToString("N");
                sessions.Add(id);
                resp.Cookies.Add(new Cookie(SessionCookie, id, "/"));
            }
            // The client decodes the answer with Encoding.UTF8.GetString, which would keep a byte order mark as text: none is sent.
            byte[] body = new UTF8Encoding(false).GetBytes(new XDocument(new XDeclaration("1.0", "utf-8", null), answer).Declaration + answer.ToString(SaveOptions.DisableFormatting));
            resp.StatusCode = status;
            resp.ContentType = "application/xml";
            resp.ContentLength64 = body.Length;
            resp.OutputStream.Write(body, 0, body.Length);
            resp.OutputStream.Close();
        }
    }
}
