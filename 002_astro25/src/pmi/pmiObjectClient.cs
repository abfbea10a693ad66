/*
 * Implements a generic XML-over-HTTP client for one record service of a PMI server: it gets,
 * creates, updates and deletes single records and lists records or deleted records, with each
 * record kind bound to the instance through three types and a service value given at construction.
 * Every public call builds a relative path and passes it through ClientGet, ClientPost, ClientPut
 * or ClientDelete into ClientOperation. ClientOperation adds Basic authentication, the shared
 * cookie container and versioned Accept and Content-Type headers, and re-shapes POST and PUT input
 * into the type chosen for the current version. ExecuteRequest reads and deserializes the
 * response. Failures never propagate: they return null, write error markup into responseXml and
 * raise the error events.
 */
namespace pmi
{
    using astro25.ralromex.com;
    using pmi.xsd;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using v0100 = astro25.ralromex.com.v0100;
    using v0200 = astro25.ralromex.com.v0200;
    using distributionRequest = astro25.ralromex.com.v0200.distributionRequest;
    using recordQuery = astro25.ralromex.com.v0200.recordQuery;

    /// <summary>
    /// One instance serves one record kind; the request and response texts handed back through the
    /// out parameters carry a readable header dump followed by the XML body, with the password
    /// masked.
    /// </summary>
    public class pmiObjectClient
    {
        /// <summary>
        /// Protocol version sent in the Accept and Content-Type headers and used to choose the
        /// input type mapping; "0100" selects the version 0100 mapping and any other value falls to
        /// the version 0200 mapping.
        /// </summary>
        public string version = "0200";

        /// <summary>
        /// Raised whenever any serializer in this class meets an unknown XML attribute, while
        /// writing request input or reading a response; the sender is the XmlSerializer itself, not
        /// this client.
        /// </summary>
        public event EventHandler<XmlAttributeEventArgs> UnknownAttribute;

        public event EventHandler<XmlElementEventArgs> UnknownElement;

        public event EventHandler<XmlNodeEventArgs> UnknownNode;

        /// <summary>
        /// Forwarded from the same serializers as UnknownAttribute, again with the serializer as
        /// sender, when deserialization finds an object that is never referenced.
        /// </summary>
        public event EventHandler<UnreferencedObjectEventArgs> UnreferencedObject;

        /// <summary>
        /// Raised only from the CommunicationException branch of ClientOperation, after responseXml
        /// has been filled with the exception message wrapped in a CommunicationException element.
        /// </summary>
        public event EventHandler<CommunicationErrorArgs> CommunicationError;
        /// <summary>
        /// Raised from ClientOperation for malformed or plain-text responses and for any other
        /// exception not handled by an earlier branch; the call still returns null to its caller.
        /// </summary>
        public event EventHandler<GeneralErrorArgs> GeneralError;

        /// <summary>
        /// The ToString() text of this value becomes the first path segment of every operation, so
        /// it decides which server resource the instance talks to.
        /// </summary>
        public PmiObjectServices ObjectService { get { return this.objectService; } }

        /// <summary>
        /// Receives every WebException from ClientOperation together with responseXml by reference;
        /// it has to be assigned before a request can fail at the HTTP level, since it is called
        /// without a null check.
        /// </summary>
        public PmiFaultHandler FaultHandler;
        /// <summary>
        /// Base address of the server; each request URI is its AbsoluteUri, a slash, then the
        /// operation path, so an address already ending in a slash produces a doubled slash.
        /// </summary>
        public Uri Server;

        /// <summary>
        /// Type used to deserialize getRecord results and as the caller-side input type for
        /// createRecord and updateRecord.
        /// </summary>
        private Type ObjectType;
        /// <summary>
        /// Response type for getRecords, the "List" resource of the service.
        /// </summary>
        private Type ObjectListType;
        /// <summary>
        /// Response type for getDeletedRecords, the "List/deleted" resource of the service.
        /// </summary>
        private Type ObjectDeletedListType;
        private PmiObjectServices objectService;

        /// <summary>
        /// Holds the same container object the caller passed in, so cookies set by the server on
        /// one response are sent by every later request from any client built with that container.
        /// </summary>
        private CookieContainer cookies;

        /// <summary>
        /// Stores the service and the three record types without checking them; a null type only
        /// fails later, when a serializer is built for it inside a request.
        /// </summary>
        public pmiObjectClient(PmiObjectServices objService, Type objType, Type objListType, Type objDeletedListType, ref CookieContainer cc)
        {
            this.objectService = objService;
            this.ObjectType = objType;
            this.ObjectListType = objListType;
            this.ObjectDeletedListType = objDeletedListType;
            // Only the reference is kept; the ref parameter is never reassigned here, so the
            // caller's variable keeps pointing to the same container.
            this.cookies = cc;
        }

        /// <summary>
        /// Builds the query string appended to the List and List/deleted paths; values go through
        /// string.Format unencoded.
        /// </summary>
        protected string CreateRecordQuery(recordQuery query)
        {
            // dbVersion and dataToVersion are always written, while dataFromVersion and oid are
            // added only when their Specified flags are set; for example dbVersion 5,
            // dataFromVersion 3 flagged, dataToVersion 9 and oid unflagged give
            // "?dbVersion=5&dataFromVersion=3&dataToVersion=9".
            string ret = "?";
            ret += string.Format("dbVersion={0}", query.dbVersion);
            // The Specified flag, not the value, decides inclusion, so a flagged zero is still
            // sent and an unflagged value is dropped.
            if (query.dataFromVersionSpecified)
            {
                ret += string.Format("&dataFromVersion={0}", query.dataFromVersion);
            }
            // Sent even when the caller never set it, in which case the field's default value goes
            // out.
            ret += string.Format("&dataToVersion={0}", query.dataToVersion);
            if (query.oidSpecified)
            {
                ret += string.Format("&oid={0}", query.oid);
            }
            return ret;
        }

        /// <summary>
        /// Reads the namespace that a type declares in its XmlRoot attribute, for use as the
        /// default namespace of a serializer.
        /// </summary>
        public static string GetPmiNamespace(Type pmiType)
        {
            string ns = string.Empty;
            // Returns string.Empty when the type carries no XmlRoot attribute, and null when the
            // attribute exists but leaves Namespace unset.
            Attribute[] attrs = Attribute.GetCustomAttributes(pmiType);
            foreach (Attribute attr in attrs)
            {
                // The loop does not stop at a match, so if several XmlRoot attributes were
                // returned the last one would decide the result.
                if (attr is XmlRootAttribute)
                {
                    XmlRootAttribute rootAttr = attr as XmlRootAttribute;
                    ns = rootAttr.Namespace;
                }
            }
            // ExecuteRequest passes this value as the default namespace of its response
            // serializer.
            return ns;
        }

        /// <summary>
        /// GET: the return type doubles as the input type and the input is null, so no body is
        /// serialized and only the return type matters.
        /// </summary>
        protected object ClientGet(Type returnType, string operation, out string requestXml, out string responseXml, string un, string pw)
        {
            try
            {
                // Returns whatever ClientOperation returns: the deserialized object, the raw body
                // when returnType is string, the status description for an empty body, or null
                // after any caught failure.
                return ClientOperation(returnType, operation, returnType, null, "GET", out requestXml, out responseXml, un, pw);
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /// <summary>
        /// POST: inputParam is an instance of inputType, which ClientOperation converts to the
        /// version-specific type before sending.
        /// </summary>
        protected object ClientPost(Type returnType, string operation, Type inputType, object inputParam, out string requestXml, out string responseXml, string un, string pw)
        {
            try
            {
                return ClientOperation(returnType, operation, inputType, inputParam, "POST", out requestXml, out responseXml, un, pw);
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /// <summary>
        /// PUT: same input handling as ClientPost, differing only in the HTTP method.
        /// </summary>
        protected object ClientPut(Type returnType, string operation, Type inputType, object inputParam, out string requestXml, out string responseXml, string un, string pw)
        {
            try
            {
                return ClientOperation(returnType, operation, inputType, inputParam, "PUT", out requestXml, out responseXml, un, pw);
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /// <summary>
        /// DELETE sends no body, like ClientGet, and reads the reply into returnType.
        /// </summary>
        protected object ClientDelete(Type returnType, string operation, out string requestXml, out string responseXml, string un, string pw)
        {
            try
            {
                // The record identity travels in the operation path built by the caller, not in a
                // body.
                return ClientOperation(returnType, operation, returnType, null, "DELETE", out requestXml, out responseXml, un, pw);
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /// <summary>
        /// Performs one HTTP exchange: build and authenticate the request, optionally write
        /// re-shaped XML input, then read and convert the response; requestXml and responseXml are
        /// always assigned, and every exception is caught here so the return value is null on
        /// failure.
        /// </summary>
        private object ClientOperation(Type returnType, string operation, Type inputType, object inputParam, string methodType, out string requestXml, out string responseXml, string un, string pw)
        {
            /* Get the actual type to be used for input(e.g within list returnTypes) based on pmi version.
             * In Version 0100 the schema for returnType and inputType (e.g. POST, PUT) are exact */
            Type convertedInputType = inputType;
            // After this line inputType holds the version-specific type while convertedInputType
            // still holds the caller's type; for GET and DELETE the lookup still runs but its
            // result is never used because there is no input.
            inputType = GetInputTypeByVersion(inputType);

            // Both texts start empty so that every catch branch can read or wrap responseXml even
            // if the failure happened before any response arrived.
            requestXml = string.Empty;
            responseXml = string.Empty;
            object ret = null;

            try
            {
                // Example: with the service text X and oid 42, getRecord produces the operation
                // "X/42", appended to the server's absolute URI after a slash.
                string Uri = this.Server.AbsoluteUri + "/" + operation;
                HttpWebRequest request = WebRequest.Create(Uri) as HttpWebRequest;
                // Attaching the shared container makes session cookies flow between calls and
                // between clients that share it.
                request.CookieContainer = cookies;
                // Both headers carry the version, so with the default version the server sees
                // "application/xml; version=pmi-0200" for Accept and Content-Type alike, even on a
                // GET without a body.
                request.Accept = "application/xml; version=pmi-" + this.version;
                request.ContentType = "application/xml; version=pmi-" + this.version;
                request.Method = methodType;
                // Basic authentication is set by hand on every request, with the user name and
                // password joined by a colon; for user "user" and password "pass" the header value
                // is "Basic dXNlcjpwYXNz".
                string encoded = un + ":" + pw;
                // Bytes come from the platform default encoding before Base64, so characters
                // outside ASCII depend on that platform setting.
                encoded = System.Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(encoded));
                request.Headers.Add("Authorization", "Basic " + encoded);

                /* Set the request input, if there is one. */
                if (inputParam != null)
                {
                    // NOTE this first conversion is duplicated to keep domain s/w interfaces independent of versions */
                    string pmiNs = GetPmiNamespace(convertedInputType); // get the namespace defined in the type class (e.g [XmlRoot(Namespace = "astro25.ralromex.com/PMI1.3", IsNullable = false)])
                    /* Convert the input type to string, in case output type(returnType) is also string.  */
                    XmlSerializer inputSerializer = new XmlSerializer(convertedInputType);
                    // Serializer events from request writing reach the client's own events through
                    // the xs_ forwarders.
                    inputSerializer.UnknownAttribute += new XmlAttributeEventHandler(xs_UnknownAttribute);
                    inputSerializer.UnreferencedObject += new UnreferencedObjectEventHandler(xs_UnreferencedObject);

                    // First pass: write the caller's object with the caller's own type to get XML
                    // text that does not depend on the protocol version.
                    string callerXml = string.Empty;
                    using (StringWriter writer = new StringWriter())
                    {
                        // Serializing to a StringWriter gives text whose XML declaration names
                        // UTF-16; that text is only read back below and never sent.
                        inputSerializer.Serialize(writer, inputParam);
                        callerXml = writer.ToString(); // This is the input expected by the caller. Might not be valid for the web service.
                    }

                    /* Convert the input to expected type by web service (ActualInputTypeParam) */
                    pmiNs = GetPmiNamespace(inputType); // get the namespace defined in the type class (e.g [XmlRoot(Namespace = "astro25.ralromex.com/PMI1.3", IsNullable = false)])
                    // Second pass: a serializer for the version-specific type reads the caller's
                    // XML, so the two types must share a compatible root element name and
                    // namespace or deserialization fails and the exception ends in the general
                    // catch.
                    inputSerializer = new XmlSerializer(inputType);
                    inputSerializer.UnknownAttribute += new XmlAttributeEventHandler(xs_UnknownAttribute);
                    inputSerializer.UnreferencedObject += new UnreferencedObjectEventHandler(xs_UnreferencedObject);

                    object objParam = null;
                    using (StringReader reader = new StringReader(callerXml))
                    {
                        // Elements the version type does not know are reported through
                        // UnknownAttribute only for attributes; unknown elements are not wired to
                        // any event here and are silently skipped.
                        objParam = inputSerializer.Deserialize(reader);
                    }

                    using (StringWriter writer = new StringWriter())
                    {
                        // The logged request body is the re-shaped object, so requestXml shows
                        // what the server receives rather than what the caller passed in.
                        inputSerializer.Serialize(writer, objParam);
                        requestXml += writer.ToString();
                    }

                    /* Make a HTTP request and set objParam to it's content */
                    using (Stream str = request.GetRequestStream())
                    {
                        // The body sent is serialized once more, straight to the request stream,
                        // which XmlSerializer writes in UTF-8; opening the request stream happens
                        // before any response is requested.
                        inputSerializer.Serialize(str, objParam);
                    }
                }

                // The header dump is prepared only after the body is written, so it shows the
                // final URI, method and headers of the request.
                string hdrStr = string.Empty;
                hdrStr = hdrStr + request.RequestUri.ToString();
                hdrStr = hdrStr + Environment.NewLine + "Method=" + request.Method;
                // The Length line shows the request's ContentLength property, which nothing in
                // this method assigns.
                hdrStr = hdrStr + Environment.NewLine + "Length=" + request.ContentLength.ToString() + Environment.NewLine;
                hdrStr = hdrStr + Environment.NewLine;
                // The header text is placed in front of the serialized body, giving requestXml the
                // form: URI, method, length, headers with masked credentials, blank line, XML.
                requestXml = GetHeaderFromWebOperation(request.Headers, hdrStr) + requestXml;
                // ExecuteRequest assigns responseXml by reference before it can throw, so the
                // catch branches below see the raw body when the failure happened while reading or
                // parsing it.
                ret = ExecuteRequest(returnType, ref responseXml, request);
            }
            catch (WebException exg)
            {
                // HTTP error statuses raised by GetResponse surface as WebException and are handed
                // to FaultHandler, which can rewrite responseXml; no event is raised from this
                // branch.
                FaultHandler.HandleWebException(exg, ref responseXml);
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
                // The message is wrapped in a CommunicationException element so that responseXml
                // still looks like XML to the caller.
                responseXml = "<CommunicationException>" + cex.Message + "</CommunicationException>";
                if (this.CommunicationError != null)
                {
                    this.CommunicationError(this, new CommunicationErrorArgs(cex));
                }
            }
            catch (System.Xml.XmlException xe)
            {
                // Malformed XML from the server reaches this branch through XElement.Parse in
                // ExecuteRequest; at that point responseXml holds only the raw body, so its first
                // character separates broken XML from a plain-text reply.
                if (responseXml.StartsWith("<"))
                {
                    // The event carries the parse message followed by the raw body, while
                    // responseXml gets the body wrapped in a GeneralError element.
                    Exception ex = new Exception(xe.Message + ": " + responseXml, xe);
                    if (this.GeneralError != null)
                    {
                        this.GeneralError(this, new GeneralErrorArgs(ex));
                    }
                    responseXml = "<GeneralError>" + responseXml + "</GeneralError>";
                }
                else
                {
                    // For a plain-text reply the event's exception carries the text itself as
                    // message, with a CommunicationException inner exception stating that plain
                    // text came instead of XML.
                    Exception ex = new Exception(responseXml, new System.ServiceModel.CommunicationException("Plain text message received when XML expected."));
                    if (this.GeneralError != null)
                    {
                        this.GeneralError(this, new GeneralErrorArgs(ex));
                    }
                    responseXml = "<GeneralError>" + responseXml + "</GeneralError>";
                }
            }
            catch (System.Exception ex)
            {
                // Everything else ends here, including the InvalidOperationException that
                // XmlSerializer throws when a body does not match the expected type; responseXml
                // is replaced by the message in a GeneralError element, discarding any body read
                // so far.
                responseXml = "<GeneralError>" + ex.Message + "</GeneralError>";
                if (this.GeneralError != null)
                {
                    this.GeneralError(this, new GeneralErrorArgs(ex));
                }
            }
            finally
            {
                pw = string.Empty;
            }
            // ret is only set by a successful ExecuteRequest, so any path through a catch returns
            // null.
            return ret;
        }

        /// <summary>
        /// Appends one line per header value to the given prefix and a closing blank line;
        /// Authorization values are decoded and re-written with the password replaced by six
        /// asterisks.
        /// </summary>
        private static string GetHeaderFromWebOperation(System.Net.WebHeaderCollection hdrs, string header)
        {
            foreach (string key in hdrs)
            {
                string[] s = hdrs.GetValues(key);
                foreach (string v in s)
                {
                    // The match is exact and case-sensitive; any other header is copied as "name
                    // value".
                    if (key == "Authorization")
                    {
                        string[] entries = v.Split(' ');
                        // Expects the value to be a scheme, one space and Base64 text, as
                        // ClientOperation builds it; the decoded text is split at colons and only
                        // the part before the first colon is shown.
                        string decoded64 = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(entries[1]));
                        string[] unpw = decoded64.Split(':');
                        // For "Basic dXNlcjpwYXNz" the line becomes "Authorization Basic
                        // user:******", keeping the scheme and user name visible while hiding the
                        // password and its length.
                        header = header + key + " " + entries[0] + " " + unpw[0] + ":******" + Environment.NewLine;
                    }
                    else
                    {
                        header = header + key + " " + v + Environment.NewLine;
                    }
                }
            }
            // The trailing blank line separates the header block from the XML body that callers
            // append after it.
            header += Environment.NewLine;
            return header;
        }

        /// <summary>
        /// Sends the request, reads the whole body and converts it to returnType; responseXml is
        /// filled first with the raw body and at the end with a header dump in front of that body.
        /// </summary>
        private object ExecuteRequest(Type returnType, ref string responseXml, WebRequest req)
        {
            string pmiNs = GetPmiNamespace(returnType); // get the namespace defined in the type class (e.g [XmlRoot(Namespace = "astro25.ralromex.com/PMI1.3", IsNullable = false)])
            // The response serializer always uses the caller's returnType, never the
            // version-mapped type, with the namespace from its XmlRoot attribute as default.
            XmlSerializer outputSerializer = new XmlSerializer(returnType, pmiNs);
            outputSerializer.UnknownAttribute += new XmlAttributeEventHandler(xs_UnknownAttribute);
            outputSerializer.UnreferencedObject += new UnreferencedObjectEventHandler(xs_UnreferencedObject);
            // GetResponse throws WebException for error statuses, which ClientOperation passes to
            // FaultHandler; disposing the response closes the connection even if conversion fails.
            using (WebResponse response = req.GetResponse())
            {
                List<byte> bytes = new List<byte>();
                using (Stream s = response.GetResponseStream())
                {
                    int c;
                    while (true)
                    {
                        // The stream is read one byte at a time until ReadByte returns -1 at end
                        // of stream, so the whole body is held in memory before decoding.
                        c = s.ReadByte();
                        if (c == -1)
                            break;
                        bytes.Add((Byte)c);
                    }
                }
                byte[] b = bytes.ToArray();
                // The body is always decoded as UTF-8, whatever encoding the response declares.
                responseXml = System.Text.Encoding.UTF8.GetString(b);
                object ret = null;
                // An empty body is not treated as an error: the HTTP status description is
                // returned instead, so a string return type then holds a status text rather than
                // XML.
                if (bytes.Count > 0)
                {
                    // A string return type skips deserialization, which is how createRecord
                    // obtains the raw XML it parses itself.
                    if (returnType == typeof(string))
                    {
                        // ret is taken before the header dump is prepended below, so the returned
                        // string is the pure body while responseXml ends up with headers in front.
                        ret = responseXml;
                    }
                    else
                    {
                        // Parsing the body first makes malformed or plain-text replies throw
                        // XmlException, which ClientOperation sorts by whether the body starts
                        // with "<"; the parsed value itself is not used.
                        string test = System.Xml.Linq.XElement.Parse(responseXml).Value;
                        using (StringReader reader = new System.IO.StringReader(responseXml))
                        {
                            // Deserialization runs from the decoded string, not the network
                            // stream, because the stream has already been consumed into bytes.
                            ret = outputSerializer.Deserialize(reader);
                        }
                    }
                }
                else
                {
                    // The cast assumes an HTTP response, which holds for requests created from the
                    // server's URI in ClientOperation.
                    ret = (response as HttpWebResponse).StatusDescription;
                }

                // The request part of the dump repeats the request's URI, method and
                // ContentLength, but the header lines that follow are the response's headers.
                string hdrStr = string.Empty;
                hdrStr = hdrStr + req.RequestUri.ToString();
                hdrStr = hdrStr + Environment.NewLine + "Method=" + req.Method;
                hdrStr = hdrStr + Environment.NewLine + "Length=" + req.ContentLength.ToString() + Environment.NewLine;
                hdrStr = hdrStr + Environment.NewLine;
                // This overwrites the raw body set earlier with headers plus body, so on success
                // the caller always receives the annotated form.
                responseXml = GetHeaderFromWebOperation(response.Headers, hdrStr) + responseXml;
                return ret;
            }
        }

        /// <summary>
        /// Picks the version-specific type for request input; only the exact string "0100" selects
        /// the older mapping, every other version value uses the 0200 one.
        /// </summary>
        private Type GetInputTypeByVersion(Type inputType)
        {
            // Both mappers return the given type unchanged when it has no entry, so an unmapped
            // type is serialized twice with the same type.
            if (this.version == "0100")
                return GetVersion0100Type(inputType);

            /* version is 0200 */
            return GetVersion0200Type(inputType);
        }

        // In Version 0100 the schema for returnType and inputType (e.g. POST, PUT) are exact
        private Type GetVersion0100Type(Type inputType)
        {
            #region RecordTypes derived enumerations
            /* From RecordTypes enumeration */
            if (inputType == typeof(distributionRequest))
                return typeof(v0200.distributionRequest);
            // The AccessPointName entries, like distributionRequest above, are keyed and answered
            // with v0200 types, so in version 0100 these records are still sent with their v0200
            // shape.
            if (inputType == typeof(v0200.AccessPointName))
                return typeof(v0200.AccessPointName);
            if (inputType == typeof(v0200.AccessPointNameList))
                return typeof(v0200.AccessPointNameList);
            // A common deleted type maps to a versioned one, the same key and value pattern that
            // most later entries follow for single records, lists and deleted lists.
            if (inputType == typeof(astro25.ralromex.com.deletedAccessPointNameList))
                return typeof(v0200.deletedAccessPointNameList);
            // From here each record kind appears as three entries in a row: the record, its list
            // and its deleted list, each mapped to the v0100 type of the same name.
            if (inputType == typeof(astro25.ralromex.com.AcimConventionalChannel))
                return typeof(v0100.AcimConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.AcimConventionalChannelList))
                return typeof(v0100.AcimConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.deletedAcimConventionalChannelList))
                return typeof(v0100.deletedAcimConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.AgencyGroup))
                return typeof(v0100.AgencyGroup);
            if (inputType == typeof(astro25.ralromex.com.AgencyGroupList))
                return typeof(v0100.AgencyGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedAgencyGroupList))
                return typeof(v0100.deletedAgencyGroupList);
            if (inputType == typeof(astro25.ralromex.com.AnalogConventionalChannel))
                return typeof(v0100.AnalogConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.AnalogConventionalChannelList))
                return typeof(v0100.AnalogConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.deletedAnalogConventionalChannelList))
                return typeof(v0100.deletedAnalogConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.BroadcastDataAgency))
                return typeof(v0100.BroadcastDataAgency);
            if (inputType == typeof(astro25.ralromex.com.BroadcastDataAgencyList))
                return typeof(v0100.BroadcastDataAgencyList);
            if (inputType == typeof(astro25.ralromex.com.deletedBroadcastDataAgencyList))
                return typeof(v0100.deletedBroadcastDataAgencyList);
            if (inputType == typeof(astro25.ralromex.com.Ccgw))
                return typeof(v0100.Ccgw);
            if (inputType == typeof(astro25.ralromex.com.CcgwList))
                return typeof(v0100.CcgwList);
            if (inputType == typeof(astro25.ralromex.com.deletedCcgwList))
                return typeof(v0100.deletedCcgwList);
            if (inputType == typeof(astro25.ralromex.com.Ccgw_HD))
                return typeof(v0100.Ccgw_HD);
            if (inputType == typeof(astro25.ralromex.com.Ccgw_HDList))
                return typeof(v0100.Ccgw_HDList);
            if (inputType == typeof(astro25.ralromex.com.deletedCcgw_HDList))
                return typeof(v0100.deletedCcgw_HDList);
            if (inputType == typeof(astro25.ralromex.com.CommonReferenceKey))
                return typeof(v0100.CommonReferenceKey);
            if (inputType == typeof(astro25.ralromex.com.CommonReferenceKeyList))
                return typeof(v0100.CommonReferenceKeyList);
            if (inputType == typeof(astro25.ralromex.com.deletedCommonReferenceKeyList))
                return typeof(v0100.deletedCommonReferenceKeyList);
            if (inputType == typeof(astro25.ralromex.com.ConsoleGroupCapabilityProfile))
                return typeof(v0100.ConsoleGroupCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.ConsoleGroupCapabilityProfileList))
                return typeof(v0100.ConsoleGroupCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.deletedConsoleGroupCapabilityProfileList))
                return typeof(v0100.deletedConsoleGroupCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.ConsoleUser))
                return typeof(v0100.ConsoleUser);
            if (inputType == typeof(astro25.ralromex.com.ConsoleUserList))
                return typeof(v0100.ConsoleUserList);
            if (inputType == typeof(astro25.ralromex.com.deletedConsoleUserList))
                return typeof(v0100.deletedConsoleUserList);
            if (inputType == typeof(astro25.ralromex.com.ConsoleUserCapabilityProfile))
                return typeof(v0100.ConsoleUserCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.ConsoleUserCapabilityProfileList))
                return typeof(v0100.ConsoleUserCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.deletedConsoleUserCapabilityProfileList))
                return typeof(v0100.deletedConsoleUserCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.ConvConsoleUnit))
                return typeof(v0100.ConvConsoleUnit);
            if (inputType == typeof(astro25.ralromex.com.ConvConsoleUnitList))
                return typeof(v0100.ConvConsoleUnitList);
            if (inputType == typeof(astro25.ralromex.com.deletedConvConsoleUnitList))
                return typeof(v0100.deletedConvConsoleUnitList);
            if (inputType == typeof(astro25.ralromex.com.ConventionalBroadcastDataAgency))
                return typeof(v0100.ConventionalBroadcastDataAgency);
            if (inputType == typeof(astro25.ralromex.com.ConventionalBroadcastDataAgencyList))
                return typeof(v0100.ConventionalBroadcastDataAgencyList);
            // For several kinds the deleted-list key is the v0200 type, not the common one, so
            // only a v0200 deleted-list input is converted to the v0100 type for these kinds; the
            // common type falls through unchanged.
            if (inputType == typeof(v0200.deletedConventionalBroadcastDataAgencyList))
                return typeof(v0100.deletedConventionalBroadcastDataAgencyList);
            if (inputType == typeof(astro25.ralromex.com.ConventionalChannelGroup))
                return typeof(v0100.ConventionalChannelGroup);
            if (inputType == typeof(astro25.ralromex.com.ConventionalChannelGroupList))
                return typeof(v0100.ConventionalChannelGroupList);
            if (inputType == typeof(v0200.deletedConventionalChannelGroupList))
                return typeof(v0100.deletedConventionalChannelGroupList);
            if (inputType == typeof(astro25.ralromex.com.ConventionalHomeZoneMap))
                return typeof(v0100.ConventionalHomeZoneMap);
            if (inputType == typeof(astro25.ralromex.com.ConventionalHomeZoneMapList))
                return typeof(v0100.ConventionalHomeZoneMapList);
            if (inputType == typeof(v0200.deletedConventionalHomeZoneMapList))
                return typeof(v0100.deletedConventionalHomeZoneMapList);
            if (inputType == typeof(astro25.ralromex.com.ConventionalSite))
                return typeof(v0100.ConventionalSite);
            if (inputType == typeof(astro25.ralromex.com.ConventionalSiteList))
                return typeof(v0100.ConventionalSiteList);
            if (inputType == typeof(v0200.deletedConventionalSiteList))
                return typeof(v0100.deletedConventionalSiteList);
            if (inputType == typeof(astro25.ralromex.com.ConvVoiceAndDataUnit))
                return typeof(v0100.ConvVoiceAndDataUnit);
            if (inputType == typeof(astro25.ralromex.com.ConvVoiceAndDataUnitList))
                return typeof(v0100.ConvVoiceAndDataUnitList);
            if (inputType == typeof(v0200.deletedConvVoiceAndDataUnitList))
                return typeof(v0100.deletedConvVoiceAndDataUnitList);
            if (inputType == typeof(astro25.ralromex.com.ConvVoiceUnit))
                return typeof(v0100.ConvVoiceUnit);
            if (inputType == typeof(astro25.ralromex.com.ConvVoiceUnitList))
                return typeof(v0100.ConvVoiceUnitList);
            if (inputType == typeof(v0200.deletedConvVoiceUnitList))
                return typeof(v0100.deletedConvVoiceUnitList);
            if (inputType == typeof(astro25.ralromex.com.DataSteeringProfile))
                return typeof(v0100.DataSteeringProfile);
            if (inputType == typeof(astro25.ralromex.com.DataSteeringProfileList))
                return typeof(v0100.DataSteeringProfileList);
            if (inputType == typeof(v0200.deletedDataSteeringProfileList))
                return typeof(v0100.deletedDataSteeringProfileList);
            if (inputType == typeof(astro25.ralromex.com.DefaultGroupAccessPermissions))
                return typeof(v0100.DefaultGroupAccessPermissions);
            if (inputType == typeof(astro25.ralromex.com.DefaultGroupAccessPermissionsList))
                return typeof(v0100.DefaultGroupAccessPermissionsList);
            if (inputType == typeof(v0200.deletedDefaultGroupAccessPermissionsList))
                return typeof(v0100.deletedDefaultGroupAccessPermissionsList);
            if (inputType == typeof(astro25.ralromex.com.DefaultRadioAccessPermissions))
                return typeof(v0100.DefaultRadioAccessPermissions);
            if (inputType == typeof(astro25.ralromex.com.DefaultRadioAccessPermissionsList))
                return typeof(v0100.DefaultRadioAccessPermissionsList);
            if (inputType == typeof(v0200.deletedDefaultRadioAccessPermissionsList))
                return typeof(v0100.deletedDefaultRadioAccessPermissionsList);
            if (inputType == typeof(astro25.ralromex.com.DigitalConventionalChannel))
                return typeof(v0100.DigitalConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.DigitalConventionalChannelList))
                return typeof(v0100.DigitalConventionalChannelList);
            if (inputType == typeof(v0200.deletedDigitalConventionalChannelList))
                return typeof(v0100.deletedDigitalConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroup))
                return typeof(v0100.ForeignGroup);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupList))
                return typeof(v0100.ForeignGroupList);
            if (inputType == typeof(v0200.deletedForeignGroupList))
                return typeof(v0100.deletedForeignGroupList);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupCapabilityProfile))
                return typeof(v0100.ForeignGroupCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupCapabilityProfileList))
                return typeof(v0100.ForeignGroupCapabilityProfileList);
            if (inputType == typeof(v0200.deletedForeignGroupCapabilityProfileList))
                return typeof(v0100.deletedForeignGroupCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupSiteAccessProfile))
                return typeof(v0100.ForeignGroupSiteAccessProfile);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupSiteAccessProfileList))
                return typeof(v0100.ForeignGroupSiteAccessProfileList);
            if (inputType == typeof(v0200.deletedForeignGroupSiteAccessProfileList))
                return typeof(v0100.deletedForeignGroupSiteAccessProfileList);
            if (inputType == typeof(astro25.ralromex.com.ForeignSystem))
                return typeof(v0100.ForeignSystem);
            if (inputType == typeof(astro25.ralromex.com.ForeignSystemList))
                return typeof(v0100.ForeignSystemList);
            if (inputType == typeof(v0200.deletedForeignSystemList))
                return typeof(v0100.deletedForeignSystemList);
            if (inputType == typeof(astro25.ralromex.com.GpiomAIS))
                return typeof(v0100.GpiomAIS);
            if (inputType == typeof(astro25.ralromex.com.GpiomAISList))
                return typeof(v0100.GpiomAISList);
            // The two Gpiom deleted lists are keyed on their own v0100 types, so these entries
            // return the input type as it is; the Gpiom kinds have no entries in the v0200
            // mapping.
            if (inputType == typeof(v0100.deletedGpiomAISList))
                return typeof(v0100.deletedGpiomAISList);
            if (inputType == typeof(astro25.ralromex.com.GpiomDispatchConsole))
                return typeof(v0100.GpiomDispatchConsole);
            if (inputType == typeof(astro25.ralromex.com.GpiomDispatchConsoleList))
                return typeof(v0100.GpiomDispatchConsoleList);
            if (inputType == typeof(v0100.deletedGpiomDispatchConsoleList))
                return typeof(v0100.deletedGpiomDispatchConsoleList);
            if (inputType == typeof(astro25.ralromex.com.GroupCapabilityProfile))
                return typeof(v0100.GroupCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.GroupCapabilityProfileList))
                return typeof(v0100.GroupCapabilityProfileList);
            if (inputType == typeof(v0200.deletedGroupCapabilityProfileList))
                return typeof(v0100.deletedGroupCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.GroupSiteAccessProfile))
                return typeof(v0100.GroupSiteAccessProfile);
            if (inputType == typeof(astro25.ralromex.com.GroupSiteAccessProfileList))
                return typeof(v0100.GroupSiteAccessProfileList);
            if (inputType == typeof(v0200.deletedGroupSiteAccessProfileList))
                return typeof(v0100.deletedGroupSiteAccessProfileList);
            if (inputType == typeof(astro25.ralromex.com.HomeZoneMap))
                return typeof(v0100.HomeZoneMap);
            if (inputType == typeof(astro25.ralromex.com.HomeZoneMapList))
                return typeof(v0100.HomeZoneMapList);
            if (inputType == typeof(v0200.deletedHomeZoneMapList))
                return typeof(v0100.deletedHomeZoneMapList);
            if (inputType == typeof(astro25.ralromex.com.HpdRadio))
                return typeof(v0100.HpdRadio);
            if (inputType == typeof(astro25.ralromex.com.HpdRadioList))
                return typeof(v0100.HpdRadioList);
            if (inputType == typeof(v0200.deletedHpdRadioList))
                return typeof(v0100.deletedHpdRadioList);
            if (inputType == typeof(astro25.ralromex.com.IndividualSiteAccessProfile))
                return typeof(v0100.IndividualSiteAccessProfile);
            if (inputType == typeof(astro25.ralromex.com.IndividualSiteAccessProfileList))
                return typeof(v0100.IndividualSiteAccessProfileList);
            if (inputType == typeof(v0200.deletedIndividualSiteAccessProfileList))
                return typeof(v0100.deletedIndividualSiteAccessProfileList);
            if (inputType == typeof(astro25.ralromex.com.InterconnectSubsystem))
                return typeof(v0100.InterconnectSubsystem);
            if (inputType == typeof(astro25.ralromex.com.InterconnectSubsystemList))
                return typeof(v0100.InterconnectSubsystemList);
            if (inputType == typeof(v0200.deletedInterconnectSubsystemList))
                return typeof(v0100.deletedInterconnectSubsystemList);
            if (inputType == typeof(astro25.ralromex.com.InterconnectUserProfile))
                return typeof(v0100.InterconnectUserProfile);
            if (inputType == typeof(astro25.ralromex.com.InterconnectUserProfileList))
                return typeof(v0100.InterconnectUserProfileList);
            if (inputType == typeof(v0200.deletedInterconnectUserProfileList))
                return typeof(v0100.deletedInterconnectUserProfileList);
            if (inputType == typeof(astro25.ralromex.com.IvdRadio))
                return typeof(v0100.IvdRadio);
            if (inputType == typeof(astro25.ralromex.com.IvdRadioList))
                return typeof(v0100.IvdRadioList);
            if (inputType == typeof(v0200.deletedIvdRadioList))
                return typeof(v0100.deletedIvdRadioList);
            if (inputType == typeof(astro25.ralromex.com.KeyManagementFacility))
                return typeof(v0100.KeyManagementFacility);
            if (inputType == typeof(astro25.ralromex.com.KeyManagementFacilityList))
                return typeof(v0100.KeyManagementFacilityList);
            if (inputType == typeof(v0200.deletedKeyManagementFacilityList))
                return typeof(v0100.deletedKeyManagementFacilityList);
            if (inputType == typeof(astro25.ralromex.com.Mdc1200ConventionalChannel))
                return typeof(v0100.Mdc1200ConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.Mdc1200ConventionalChannelList))
                return typeof(v0100.Mdc1200ConventionalChannelList);
            if (inputType == typeof(v0200.deletedMdc1200ConventionalChannelList))
                return typeof(v0100.deletedMdc1200ConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.MessageSet))
                return typeof(v0100.MessageSet);
            if (inputType == typeof(astro25.ralromex.com.MessageSetList))
                return typeof(v0100.MessageSetList);
            if (inputType == typeof(v0200.deletedMessageSetList))
                return typeof(v0100.deletedMessageSetList);
            if (inputType == typeof(astro25.ralromex.com.MixedModeConventionalChannel))
                return typeof(v0100.MixedModeConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.MixedModeConventionalChannelList))
                return typeof(v0100.MixedModeConventionalChannelList);
            // From MixedModeConventionalChannel to the end of the chain every deleted-list key is
            // again the common type.
            if (inputType == typeof(astro25.ralromex.com.deletedMixedModeConventionalChannelList))
                return typeof(v0100.deletedMixedModeConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.MultiGroup))
                return typeof(v0100.MultiGroup);
            if (inputType == typeof(astro25.ralromex.com.MultiGroupList))
                return typeof(v0100.MultiGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedMultiGroupList))
                return typeof(v0100.deletedMultiGroupList);
            if (inputType == typeof(astro25.ralromex.com.Page))
                return typeof(v0100.Page);
            if (inputType == typeof(astro25.ralromex.com.PageList))
                return typeof(v0100.PageList);
            if (inputType == typeof(astro25.ralromex.com.deletedPageList))
                return typeof(v0100.deletedPageList);
            if (inputType == typeof(astro25.ralromex.com.PageGroup))
                return typeof(v0100.PageGroup);
            if (inputType == typeof(astro25.ralromex.com.PageGroupList))
                return typeof(v0100.PageGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedPageGroupList))
                return typeof(v0100.deletedPageGroupList);
            if (inputType == typeof(astro25.ralromex.com.PagingFormat))
                return typeof(v0100.PagingFormat);
            if (inputType == typeof(astro25.ralromex.com.PagingFormatList))
                return typeof(v0100.PagingFormatList);
            if (inputType == typeof(astro25.ralromex.com.deletedPagingFormatList))
                return typeof(v0100.deletedPagingFormatList);
            if (inputType == typeof(astro25.ralromex.com.PagingToneGroup))
                return typeof(v0100.PagingToneGroup);
            if (inputType == typeof(astro25.ralromex.com.PagingToneGroupList))
                return typeof(v0100.PagingToneGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedPagingToneGroupList))
                return typeof(v0100.deletedPagingToneGroupList);
            if (inputType == typeof(astro25.ralromex.com.RadioUserCapabilityProfile))
                return typeof(v0100.RadioUserCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.RadioUserCapabilityProfileList))
                return typeof(v0100.RadioUserCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.deletedRadioUserCapabilityProfileList))
                return typeof(v0100.deletedRadioUserCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.RfTrunkingSite))
                return typeof(v0100.RfTrunkingSite);
            if (inputType == typeof(astro25.ralromex.com.RfTrunkingSiteList))
                return typeof(v0100.RfTrunkingSiteList);
            if (inputType == typeof(astro25.ralromex.com.deletedRfTrunkingSiteList))
                return typeof(v0100.deletedRfTrunkingSiteList);
            if (inputType == typeof(astro25.ralromex.com.SecurityGroup))
                return typeof(v0100.SecurityGroup);
            if (inputType == typeof(astro25.ralromex.com.SecurityGroupList))
                return typeof(v0100.SecurityGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedSecurityGroupList))
                return typeof(v0100.deletedSecurityGroupList);
            if (inputType == typeof(astro25.ralromex.com.StatusSet))
                return typeof(v0100.StatusSet);
            if (inputType == typeof(astro25.ralromex.com.StatusSetList))
                return typeof(v0100.StatusSetList);
            if (inputType == typeof(astro25.ralromex.com.deletedStatusSetList))
                return typeof(v0100.deletedStatusSetList);
            if (inputType == typeof(astro25.ralromex.com.SubscriberModulationMap))
                return typeof(v0100.SubscriberModulationMap);
            if (inputType == typeof(astro25.ralromex.com.SubscriberModulationMapList))
                return typeof(v0100.SubscriberModulationMapList);
            if (inputType == typeof(astro25.ralromex.com.deletedSubscriberModulationMapList))
                return typeof(v0100.deletedSubscriberModulationMapList);
            if (inputType == typeof(astro25.ralromex.com.Talkgroup))
                return typeof(v0100.Talkgroup);
            if (inputType == typeof(astro25.ralromex.com.TalkgroupList))
                return typeof(v0100.TalkgroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedTalkgroupList))
                return typeof(v0100.deletedTalkgroupList);
            if (inputType == typeof(astro25.ralromex.com.TrunkingSystem))
                return typeof(v0100.TrunkingSystem);
            if (inputType == typeof(astro25.ralromex.com.TrunkingSystemList))
                return typeof(v0100.TrunkingSystemList);
            if (inputType == typeof(astro25.ralromex.com.deletedTrunkingSystemList))
                return typeof(v0100.deletedTrunkingSystemList);
            if (inputType == typeof(astro25.ralromex.com.UserGroup))
                return typeof(v0100.UserGroup);
            if (inputType == typeof(astro25.ralromex.com.UserGroupList))
                return typeof(v0100.UserGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedUserGroupList))
                return typeof(v0100.deletedUserGroupList);
            if (inputType == typeof(astro25.ralromex.com.VpmAIS))
                return typeof(v0100.VpmAIS);
            if (inputType == typeof(astro25.ralromex.com.VpmAISList))
                return typeof(v0100.VpmAISList);
            if (inputType == typeof(astro25.ralromex.com.deletedVpmAISList))
                return typeof(v0100.deletedVpmAISList);
            if (inputType == typeof(astro25.ralromex.com.VpmDispatchConsole))
                return typeof(v0100.VpmDispatchConsole);
            if (inputType == typeof(astro25.ralromex.com.VpmDispatchConsoleList))
                return typeof(v0100.VpmDispatchConsoleList);
            if (inputType == typeof(astro25.ralromex.com.deletedVpmDispatchConsoleList))
                return typeof(v0100.deletedVpmDispatchConsoleList);
            if (inputType == typeof(astro25.ralromex.com.Zone))
                return typeof(v0100.Zone);
            if (inputType == typeof(astro25.ralromex.com.ZoneList))
                return typeof(v0100.ZoneList);
            // DataAgencyGroup and RfCrossBusyCrossMute have no entries in this chain, so in
            // version 0100 their types reach the serializer unchanged.
            if (inputType == typeof(astro25.ralromex.com.deletedZoneList))
                return typeof(v0100.deletedZoneList);
            #endregion RecordTypes derived enumerations
            // Reached for types not listed above, including returnType values passed on GET and
            // DELETE, whose mapping result is never used.
            return inputType;
        }

        /// <summary>
        /// Same lookup as the version 0100 mapping, but every entry answers with the v0200 type;
        /// comparisons run in order and the first match returns.
        /// </summary>
        private Type GetVersion0200Type(Type inputType)
        {
            #region v0200 RecordTypes derived enumerations
            /* From RecordTypes enumeration */
            if (inputType == typeof(v0200.distributionRequest))
                return typeof(v0200.distributionRequest);
            // Here too distributionRequest and AccessPointName are keyed and answered with their
            // v0200 types, so they map to themselves.
            if (inputType == typeof(v0200.AccessPointName))
                return typeof(v0200.AccessPointName);
            if (inputType == typeof(v0200.AccessPointNameList))
                return typeof(v0200.AccessPointNameList);
            if (inputType == typeof(astro25.ralromex.com.deletedAccessPointNameList))
                return typeof(v0200.deletedAccessPointNameList);
            if (inputType == typeof(astro25.ralromex.com.AcimConventionalChannel))
                return typeof(v0200.AcimConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.AcimConventionalChannelList))
                return typeof(v0200.AcimConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.deletedAcimConventionalChannelList))
                return typeof(v0200.deletedAcimConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.AgencyGroup))
                return typeof(v0200.AgencyGroup);
            if (inputType == typeof(astro25.ralromex.com.AgencyGroupList))
                return typeof(v0200.AgencyGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedAgencyGroupList))
                return typeof(v0200.deletedAgencyGroupList);
            if (inputType == typeof(astro25.ralromex.com.AnalogConventionalChannel))
                return typeof(v0200.AnalogConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.AnalogConventionalChannelList))
                return typeof(v0200.AnalogConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.deletedAnalogConventionalChannelList))
                return typeof(v0200.deletedAnalogConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.BroadcastDataAgency))
                return typeof(v0200.BroadcastDataAgency);
            if (inputType == typeof(astro25.ralromex.com.BroadcastDataAgencyList))
                return typeof(v0200.BroadcastDataAgencyList);
            if (inputType == typeof(astro25.ralromex.com.deletedBroadcastDataAgencyList))
                return typeof(v0200.deletedBroadcastDataAgencyList);
            if (inputType == typeof(astro25.ralromex.com.Ccgw))
                return typeof(v0200.Ccgw);
            if (inputType == typeof(astro25.ralromex.com.CcgwList))
                return typeof(v0200.CcgwList);
            if (inputType == typeof(astro25.ralromex.com.deletedCcgwList))
                return typeof(v0200.deletedCcgwList);
            if (inputType == typeof(astro25.ralromex.com.Ccgw_HD))
                return typeof(v0200.Ccgw_HD);
            if (inputType == typeof(astro25.ralromex.com.Ccgw_HDList))
                return typeof(v0200.Ccgw_HDList);
            if (inputType == typeof(astro25.ralromex.com.deletedCcgw_HDList))
                return typeof(v0200.deletedCcgw_HDList);
            if (inputType == typeof(astro25.ralromex.com.CommonReferenceKey))
                return typeof(v0200.CommonReferenceKey);
            if (inputType == typeof(astro25.ralromex.com.CommonReferenceKeyList))
                return typeof(v0200.CommonReferenceKeyList);
            if (inputType == typeof(astro25.ralromex.com.deletedCommonReferenceKeyList))
                return typeof(v0200.deletedCommonReferenceKeyList);
            if (inputType == typeof(astro25.ralromex.com.ConsoleGroupCapabilityProfile))
                return typeof(v0200.ConsoleGroupCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.ConsoleGroupCapabilityProfileList))
                return typeof(v0200.ConsoleGroupCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.deletedConsoleGroupCapabilityProfileList))
                return typeof(v0200.deletedConsoleGroupCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.ConsoleUser))
                return typeof(v0200.ConsoleUser);
            if (inputType == typeof(astro25.ralromex.com.ConsoleUserList))
                return typeof(v0200.ConsoleUserList);
            if (inputType == typeof(astro25.ralromex.com.deletedConsoleUserList))
                return typeof(v0200.deletedConsoleUserList);
            if (inputType == typeof(astro25.ralromex.com.ConsoleUserCapabilityProfile))
                return typeof(v0200.ConsoleUserCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.ConsoleUserCapabilityProfileList))
                return typeof(v0200.ConsoleUserCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.deletedConsoleUserCapabilityProfileList))
                return typeof(v0200.deletedConsoleUserCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.ConvConsoleUnit))
                return typeof(v0200.ConvConsoleUnit);
            if (inputType == typeof(astro25.ralromex.com.ConvConsoleUnitList))
                return typeof(v0200.ConvConsoleUnitList);
            if (inputType == typeof(astro25.ralromex.com.deletedConvConsoleUnitList))
                return typeof(v0200.deletedConvConsoleUnitList);
            if (inputType == typeof(astro25.ralromex.com.ConventionalBroadcastDataAgency))
                return typeof(v0200.ConventionalBroadcastDataAgency);
            if (inputType == typeof(astro25.ralromex.com.ConventionalBroadcastDataAgencyList))
                return typeof(v0200.ConventionalBroadcastDataAgencyList);
            // As in the version 0100 chain, the deleted-list keys for the conventional kinds
            // through MessageSet are the v0200 types, which here map to themselves.
            if (inputType == typeof(v0200.deletedConventionalBroadcastDataAgencyList))
                return typeof(v0200.deletedConventionalBroadcastDataAgencyList);
            if (inputType == typeof(astro25.ralromex.com.ConventionalChannelGroup))
                return typeof(v0200.ConventionalChannelGroup);
            if (inputType == typeof(astro25.ralromex.com.ConventionalChannelGroupList))
                return typeof(v0200.ConventionalChannelGroupList);
            if (inputType == typeof(v0200.deletedConventionalChannelGroupList))
                return typeof(v0200.deletedConventionalChannelGroupList);
            if (inputType == typeof(astro25.ralromex.com.ConventionalHomeZoneMap))
                return typeof(v0200.ConventionalHomeZoneMap);
            if (inputType == typeof(astro25.ralromex.com.ConventionalHomeZoneMapList))
                return typeof(v0200.ConventionalHomeZoneMapList);
            if (inputType == typeof(v0200.deletedConventionalHomeZoneMapList))
                return typeof(v0200.deletedConventionalHomeZoneMapList);
            if (inputType == typeof(astro25.ralromex.com.ConventionalSite))
                return typeof(v0200.ConventionalSite);
            if (inputType == typeof(astro25.ralromex.com.ConventionalSiteList))
                return typeof(v0200.ConventionalSiteList);
            if (inputType == typeof(v0200.deletedConventionalSiteList))
                return typeof(v0200.deletedConventionalSiteList);
            if (inputType == typeof(astro25.ralromex.com.ConvVoiceAndDataUnit))
                return typeof(v0200.ConvVoiceAndDataUnit);
            if (inputType == typeof(astro25.ralromex.com.ConvVoiceAndDataUnitList))
                return typeof(v0200.ConvVoiceAndDataUnitList);
            if (inputType == typeof(v0200.deletedConvVoiceAndDataUnitList))
                return typeof(v0200.deletedConvVoiceAndDataUnitList);
            if (inputType == typeof(astro25.ralromex.com.ConvVoiceUnit))
                return typeof(v0200.ConvVoiceUnit);
            if (inputType == typeof(astro25.ralromex.com.ConvVoiceUnitList))
                return typeof(v0200.ConvVoiceUnitList);
            if (inputType == typeof(v0200.deletedConvVoiceUnitList))
                return typeof(v0200.deletedConvVoiceUnitList);
            if (inputType == typeof(astro25.ralromex.com.DataSteeringProfile))
                return typeof(v0200.DataSteeringProfile);
            if (inputType == typeof(astro25.ralromex.com.DataSteeringProfileList))
                return typeof(v0200.DataSteeringProfileList);
            if (inputType == typeof(v0200.deletedDataSteeringProfileList))
                return typeof(v0200.deletedDataSteeringProfileList);
            if (inputType == typeof(astro25.ralromex.com.DefaultGroupAccessPermissions))
                return typeof(v0200.DefaultGroupAccessPermissions);
            if (inputType == typeof(astro25.ralromex.com.DefaultGroupAccessPermissionsList))
                return typeof(v0200.DefaultGroupAccessPermissionsList);
            if (inputType == typeof(v0200.deletedDefaultGroupAccessPermissionsList))
                return typeof(v0200.deletedDefaultGroupAccessPermissionsList);
            if (inputType == typeof(astro25.ralromex.com.DefaultRadioAccessPermissions))
                return typeof(v0200.DefaultRadioAccessPermissions);
            if (inputType == typeof(astro25.ralromex.com.DefaultRadioAccessPermissionsList))
                return typeof(v0200.DefaultRadioAccessPermissionsList);
            if (inputType == typeof(v0200.deletedDefaultRadioAccessPermissionsList))
                return typeof(v0200.deletedDefaultRadioAccessPermissionsList);
            if (inputType == typeof(astro25.ralromex.com.DigitalConventionalChannel))
                return typeof(v0200.DigitalConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.DigitalConventionalChannelList))
                return typeof(v0200.DigitalConventionalChannelList);
            if (inputType == typeof(v0200.deletedDigitalConventionalChannelList))
                return typeof(v0200.deletedDigitalConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroup))
                return typeof(v0200.ForeignGroup);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupList))
                return typeof(v0200.ForeignGroupList);
            if (inputType == typeof(v0200.deletedForeignGroupList))
                return typeof(v0200.deletedForeignGroupList);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupCapabilityProfile))
                return typeof(v0200.ForeignGroupCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupCapabilityProfileList))
                return typeof(v0200.ForeignGroupCapabilityProfileList);
            if (inputType == typeof(v0200.deletedForeignGroupCapabilityProfileList))
                return typeof(v0200.deletedForeignGroupCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupSiteAccessProfile))
                return typeof(v0200.ForeignGroupSiteAccessProfile);
            if (inputType == typeof(astro25.ralromex.com.ForeignGroupSiteAccessProfileList))
                return typeof(v0200.ForeignGroupSiteAccessProfileList);
            if (inputType == typeof(v0200.deletedForeignGroupSiteAccessProfileList))
                return typeof(v0200.deletedForeignGroupSiteAccessProfileList);
            if (inputType == typeof(astro25.ralromex.com.ForeignSystem))
                return typeof(v0200.ForeignSystem);
            if (inputType == typeof(astro25.ralromex.com.ForeignSystemList))
                return typeof(v0200.ForeignSystemList);
            if (inputType == typeof(v0200.deletedForeignSystemList))
                return typeof(v0200.deletedForeignSystemList);
            if (inputType == typeof(astro25.ralromex.com.GroupCapabilityProfile))
                return typeof(v0200.GroupCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.GroupCapabilityProfileList))
                return typeof(v0200.GroupCapabilityProfileList);
            if (inputType == typeof(v0200.deletedGroupCapabilityProfileList))
                return typeof(v0200.deletedGroupCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.GroupSiteAccessProfile))
                return typeof(v0200.GroupSiteAccessProfile);
            if (inputType == typeof(astro25.ralromex.com.GroupSiteAccessProfileList))
                return typeof(v0200.GroupSiteAccessProfileList);
            if (inputType == typeof(v0200.deletedGroupSiteAccessProfileList))
                return typeof(v0200.deletedGroupSiteAccessProfileList);
            if (inputType == typeof(astro25.ralromex.com.HomeZoneMap))
                return typeof(v0200.HomeZoneMap);
            if (inputType == typeof(astro25.ralromex.com.HomeZoneMapList))
                return typeof(v0200.HomeZoneMapList);
            if (inputType == typeof(v0200.deletedHomeZoneMapList))
                return typeof(v0200.deletedHomeZoneMapList);
            if (inputType == typeof(astro25.ralromex.com.HpdRadio))
                return typeof(v0200.HpdRadio);
            if (inputType == typeof(astro25.ralromex.com.HpdRadioList))
                return typeof(v0200.HpdRadioList);
            if (inputType == typeof(v0200.deletedHpdRadioList))
                return typeof(v0200.deletedHpdRadioList);
            if (inputType == typeof(astro25.ralromex.com.IndividualSiteAccessProfile))
                return typeof(v0200.IndividualSiteAccessProfile);
            if (inputType == typeof(astro25.ralromex.com.IndividualSiteAccessProfileList))
                return typeof(v0200.IndividualSiteAccessProfileList);
            if (inputType == typeof(v0200.deletedIndividualSiteAccessProfileList))
                return typeof(v0200.deletedIndividualSiteAccessProfileList);
            if (inputType == typeof(astro25.ralromex.com.InterconnectSubsystem))
                return typeof(v0200.InterconnectSubsystem);
            if (inputType == typeof(astro25.ralromex.com.InterconnectSubsystemList))
                return typeof(v0200.InterconnectSubsystemList);
            if (inputType == typeof(v0200.deletedInterconnectSubsystemList))
                return typeof(v0200.deletedInterconnectSubsystemList);
            if (inputType == typeof(astro25.ralromex.com.InterconnectUserProfile))
                return typeof(v0200.InterconnectUserProfile);
            if (inputType == typeof(astro25.ralromex.com.InterconnectUserProfileList))
                return typeof(v0200.InterconnectUserProfileList);
            if (inputType == typeof(v0200.deletedInterconnectUserProfileList))
                return typeof(v0200.deletedInterconnectUserProfileList);
            if (inputType == typeof(astro25.ralromex.com.IvdRadio))
                return typeof(v0200.IvdRadio);
            if (inputType == typeof(astro25.ralromex.com.IvdRadioList))
                return typeof(v0200.IvdRadioList);
            if (inputType == typeof(v0200.deletedIvdRadioList))
                return typeof(v0200.deletedIvdRadioList);
            if (inputType == typeof(astro25.ralromex.com.KeyManagementFacility))
                return typeof(v0200.KeyManagementFacility);
            if (inputType == typeof(astro25.ralromex.com.KeyManagementFacilityList))
                return typeof(v0200.KeyManagementFacilityList);
            if (inputType == typeof(v0200.deletedKeyManagementFacilityList))
                return typeof(v0200.deletedKeyManagementFacilityList);
            if (inputType == typeof(astro25.ralromex.com.Mdc1200ConventionalChannel))
                return typeof(v0200.Mdc1200ConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.Mdc1200ConventionalChannelList))
                return typeof(v0200.Mdc1200ConventionalChannelList);
            if (inputType == typeof(v0200.deletedMdc1200ConventionalChannelList))
                return typeof(v0200.deletedMdc1200ConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.MessageSet))
                return typeof(v0200.MessageSet);
            if (inputType == typeof(astro25.ralromex.com.MessageSetList))
                return typeof(v0200.MessageSetList);
            if (inputType == typeof(v0200.deletedMessageSetList))
                return typeof(v0200.deletedMessageSetList);
            if (inputType == typeof(astro25.ralromex.com.MixedModeConventionalChannel))
                return typeof(v0200.MixedModeConventionalChannel);
            if (inputType == typeof(astro25.ralromex.com.MixedModeConventionalChannelList))
                return typeof(v0200.MixedModeConventionalChannelList);
            // From MixedModeConventionalChannel on, the deleted-list keys return to the common
            // types and map to their v0200 counterparts.
            if (inputType == typeof(astro25.ralromex.com.deletedMixedModeConventionalChannelList))
                return typeof(v0200.deletedMixedModeConventionalChannelList);
            if (inputType == typeof(astro25.ralromex.com.MultiGroup))
                return typeof(v0200.MultiGroup);
            if (inputType == typeof(astro25.ralromex.com.MultiGroupList))
                return typeof(v0200.MultiGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedMultiGroupList))
                return typeof(v0200.deletedMultiGroupList);
            if (inputType == typeof(astro25.ralromex.com.Page))
                return typeof(v0200.Page);
            if (inputType == typeof(astro25.ralromex.com.PageList))
                return typeof(v0200.PageList);
            if (inputType == typeof(astro25.ralromex.com.deletedPageList))
                return typeof(v0200.deletedPageList);
            if (inputType == typeof(astro25.ralromex.com.PageGroup))
                return typeof(v0200.PageGroup);
            if (inputType == typeof(astro25.ralromex.com.PageGroupList))
                return typeof(v0200.PageGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedPageGroupList))
                return typeof(v0200.deletedPageGroupList);
            if (inputType == typeof(astro25.ralromex.com.PagingFormat))
                return typeof(v0200.PagingFormat);
            if (inputType == typeof(astro25.ralromex.com.PagingFormatList))
                return typeof(v0200.PagingFormatList);
            if (inputType == typeof(astro25.ralromex.com.deletedPagingFormatList))
                return typeof(v0200.deletedPagingFormatList);
            if (inputType == typeof(astro25.ralromex.com.PagingToneGroup))
                return typeof(v0200.PagingToneGroup);
            if (inputType == typeof(astro25.ralromex.com.PagingToneGroupList))
                return typeof(v0200.PagingToneGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedPagingToneGroupList))
                return typeof(v0200.deletedPagingToneGroupList);
            if (inputType == typeof(astro25.ralromex.com.RadioUserCapabilityProfile))
                return typeof(v0200.RadioUserCapabilityProfile);
            if (inputType == typeof(astro25.ralromex.com.RadioUserCapabilityProfileList))
                return typeof(v0200.RadioUserCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.deletedRadioUserCapabilityProfileList))
                return typeof(v0200.deletedRadioUserCapabilityProfileList);
            if (inputType == typeof(astro25.ralromex.com.RfTrunkingSite))
                return typeof(v0200.RfTrunkingSite);
            if (inputType == typeof(astro25.ralromex.com.RfTrunkingSiteList))
                return typeof(v0200.RfTrunkingSiteList);
            if (inputType == typeof(astro25.ralromex.com.deletedRfTrunkingSiteList))
                return typeof(v0200.deletedRfTrunkingSiteList);
            if (inputType == typeof(astro25.ralromex.com.SecurityGroup))
                return typeof(v0200.SecurityGroup);
            if (inputType == typeof(astro25.ralromex.com.SecurityGroupList))
                return typeof(v0200.SecurityGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedSecurityGroupList))
                return typeof(v0200.deletedSecurityGroupList);
            if (inputType == typeof(astro25.ralromex.com.StatusSet))
                return typeof(v0200.StatusSet);
            if (inputType == typeof(astro25.ralromex.com.StatusSetList))
                return typeof(v0200.StatusSetList);
            if (inputType == typeof(astro25.ralromex.com.deletedStatusSetList))
                return typeof(v0200.deletedStatusSetList);
            if (inputType == typeof(astro25.ralromex.com.SubscriberModulationMap))
                return typeof(v0200.SubscriberModulationMap);
            if (inputType == typeof(astro25.ralromex.com.SubscriberModulationMapList))
                return typeof(v0200.SubscriberModulationMapList);
            if (inputType == typeof(astro25.ralromex.com.deletedSubscriberModulationMapList))
                return typeof(v0200.deletedSubscriberModulationMapList);
            if (inputType == typeof(astro25.ralromex.com.Talkgroup))
                return typeof(v0200.Talkgroup);
            if (inputType == typeof(astro25.ralromex.com.TalkgroupList))
                return typeof(v0200.TalkgroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedTalkgroupList))
                return typeof(v0200.deletedTalkgroupList);
            if (inputType == typeof(astro25.ralromex.com.TrunkingSystem))
                return typeof(v0200.TrunkingSystem);
            if (inputType == typeof(astro25.ralromex.com.TrunkingSystemList))
                return typeof(v0200.TrunkingSystemList);
            if (inputType == typeof(astro25.ralromex.com.deletedTrunkingSystemList))
                return typeof(v0200.deletedTrunkingSystemList);
            if (inputType == typeof(astro25.ralromex.com.UserGroup))
                return typeof(v0200.UserGroup);
            if (inputType == typeof(astro25.ralromex.com.UserGroupList))
                return typeof(v0200.UserGroupList);
            if (inputType == typeof(astro25.ralromex.com.deletedUserGroupList))
                return typeof(v0200.deletedUserGroupList);
            if (inputType == typeof(astro25.ralromex.com.VpmAIS))
                return typeof(v0200.VpmAIS);
            if (inputType == typeof(astro25.ralromex.com.VpmAISList))
                return typeof(v0200.VpmAISList);
            if (inputType == typeof(astro25.ralromex.com.deletedVpmAISList))
                return typeof(v0200.deletedVpmAISList);
            if (inputType == typeof(astro25.ralromex.com.VpmDispatchConsole))
                return typeof(v0200.VpmDispatchConsole);
            if (inputType == typeof(astro25.ralromex.com.VpmDispatchConsoleList))
                return typeof(v0200.VpmDispatchConsoleList);
            if (inputType == typeof(astro25.ralromex.com.deletedVpmDispatchConsoleList))
                return typeof(v0200.deletedVpmDispatchConsoleList);
            if (inputType == typeof(astro25.ralromex.com.Zone))
                return typeof(v0200.Zone);
            if (inputType == typeof(astro25.ralromex.com.ZoneList))
                return typeof(v0200.ZoneList);
            if (inputType == typeof(astro25.ralromex.com.deletedZoneList))
                return typeof(v0200.deletedZoneList);

            /* Changed in Version 1.1 */
            if (inputType == typeof(astro25.ralromex.com.DataAgencyGroup))
                return typeof(v0200.DataAgencyGroup);
            // These two kinds exist only in this chain; DataAgencyGroup's deleted list is keyed on
            // its v0200 type while RfCrossBusyCrossMute's is keyed on the common type.
            if (inputType == typeof(astro25.ralromex.com.DataAgencyGroupList))
                return typeof(v0200.DataAgencyGroupList);
            if (inputType == typeof(v0200.deletedDataAgencyGroupList))
                return typeof(v0200.deletedDataAgencyGroupList);
            if (inputType == typeof(astro25.ralromex.com.RfCrossBusyCrossMute))
                return typeof(v0200.RfCrossBusyCrossMute);
            if (inputType == typeof(astro25.ralromex.com.RfCrossBusyCrossMuteList))
                return typeof(v0200.RfCrossBusyCrossMuteList);
            if (inputType == typeof(astro25.ralromex.com.deletedRfCrossBusyCrossMuteList))
                return typeof(v0200.deletedRfCrossBusyCrossMuteList);
            #endregion v0200 RecordTypes derived enumerations
            // Unmatched types, including the Gpiom kinds that appear only in the version 0100
            // chain, are returned unchanged.
            return inputType;
        }

        /*
         * GET a specified record from the PMI Server. Typecast return value object to one of two known PMI object record types:
         * [AccessPointName, AccessPointNameList, deletedAccessPointNameList or AcimConventionalChannel, AcimConventionalChannelList, 
         * deletedAcimConventionalChannelList, or AgencyGroup, AgencyGroupList, deletedAgencyGroupList, 
         * or AnalogConventionalChannel, AnalogConventionalChannelList, deletedAnalogConventionalChannelList, or BroadcastDataAgency, 
         * BroadcastDataAgencyList, deletedBroadcastDataAgencyList, or Ccgw, CcgwList, deletedCcgwList, or
         * Ccgw_HD, Ccgw_HDList, deletedCcgw_HDList, or CommonReferenceKey, CommonReferenceKeyList, deletedCommonReferenceKeyList]
         */
        public object getRecord(ulong oid, out string requestXml, out string responseXml, string un, string pw)
        {
            // The path is the service text, a slash and the decimal oid, and the reply is read as
            // ObjectType; failures come back as null with details in responseXml.
            try
            {
                // The service text is placed into the format string and the oid fills the
                // placeholder, so service X with oid 7 gives "X/7".
                string operation = string.Format(this.ObjectService.ToString() + "/{0}", oid);
                return this.ClientGet(this.ObjectType, operation, out requestXml, out responseXml, un, pw);
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /*
         * POST (create) a record on the PMI Server.
         */
        public string createRecord(object obj, out string requestXml, out string responseXml, string un, string pw)
        {
            // Creation posts to the bare service path and returns the text of the reply's root
            // element, or null when nothing came back.
            try
            {
                string operation = this.ObjectService.ToString();
                // The reply is requested as a string so the raw XML body can be read directly,
                // while the input object is still converted from ObjectType to the version type
                // before sending.
                string result = this.ClientPost(typeof(string), operation, this.ObjectType, obj, out requestXml, out responseXml, un, pw) as string;

                // A null result means ClientOperation caught a failure and its description is in
                // responseXml.
                if (!string.IsNullOrEmpty(result))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, DTDs and external entities referenced by the reply are not
                    // fetched while the text is loaded.
                    doc.XmlResolver = null;
                    doc.InnerXml = result;
                    // Index 1 assumes the body starts with an XML declaration followed by the root
                    // element; for a reply of a declaration then "<oid>123</oid>" the method
                    // returns "123".
                    return doc.ChildNodes[1].InnerText;
                }
                return null;
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /*
         * PUT (update) a record on the PMI Server.
         */
        public success1 updateRecord(ulong oid, object obj, out string requestXml, out string responseXml, string un, string pw)
        {
            // Sends the object to "service/oid" with PUT and expects a success1 document back.
            try
            {
                string operation = string.Format(this.ObjectService.ToString() + "/{0}", oid);
                // The as cast yields null after a caught failure, and also when an empty reply
                // made ExecuteRequest return the status description string.
                return this.ClientPut(typeof(success1), operation, this.ObjectType, obj, out requestXml, out responseXml, un, pw) as success1;
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /*
         * DELETE (deactivate) the specified record on the PMI Server.
         */
        public success1 deleteRecord(ulong oid, out string requestXml, out string responseXml, string un, string pw)
        {
            // Deletion addresses the same "service/oid" path as getRecord and updateRecord, with
            // no body.
            try
            {
                string operation = string.Format(this.ObjectService.ToString() + "/{0}", oid);
                // A reply that is not a success1 document, or an empty reply, comes back as null
                // through the as cast.
                return this.ClientDelete(typeof(success1), operation, out requestXml, out responseXml, un, pw) as success1;
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /* 
         * GET a set of records from the PMI Server. Typecast return value object to one of two known PMI object record types:
         * [AccessPointNameList, AcimConventionalChannelList, AgencyGroupList, AnalogConventionalChannelList, BroadcastDataAgencyList, CcgwList, Ccgw_HDList, CommonReferenceKeyList]
         */
        public object getRecords(recordQuery query, out string requestXml, out string responseXml, string un, string pw)
        {
            // For service X this requests "XList" followed by the query string, and the reply is
            // read as ObjectListType.
            try
            {
                // The query text starts with "?" and always includes dbVersion and dataToVersion,
                // as built by CreateRecordQuery.
                string operation = this.ObjectService.ToString() + "List" + CreateRecordQuery(query);
                return this.ClientGet(this.ObjectListType, operation, out requestXml, out responseXml, un, pw);
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /*
         * GET a set of deleted records from the PMI Server. Typecast return value object to one of two known PMI object deleted record types:
         * [deletedAccessPointNameList, deletedAcimConventionalChannelList, deletedAgencyGroupList, deletedAnalogConventionalChannelList, 
         * deletedBroadcastDataAgencyList, deletedCcgwList, deletedCcgw_HDList, deletedCommonReferenceKeyList]
         */
        public object getDeletedRecords(recordQuery query, out string requestXml, out string responseXml, string un, string pw)
        {
            // Differs from getRecords only in the "/deleted" segment after "List" and in reading
            // the reply as ObjectDeletedListType.
            try
            {
                // For service X with dbVersion 5 and dataToVersion 9 only, the path is
                // "XList/deleted?dbVersion=5&dataToVersion=9".
                string operation = this.ObjectService.ToString() + "List/deleted" + CreateRecordQuery(query);
                return this.ClientGet(this.ObjectDeletedListType, operation, out requestXml, out responseXml, un, pw);
            }
            finally
            {
                pw = string.Empty;
            }
        }

        /*
         * Helper functions to distribute serialization responsibilities to user of this library.
         */
        private void xs_UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
            // Nothing is raised when no handler is attached; the original serializer stays the
            // sender so subscribers can tell which pass produced the event.
            if (this.UnreferencedObject != null)
            {
                this.UnreferencedObject(sender, e);
            }
        }

        /// <summary>
        /// Wired to every serializer this class creates, for request input on both passes and for
        /// responses, so one subscription covers all attribute mismatches.
        /// </summary>
        private void xs_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            // The event arguments are passed through untouched, keeping the line and position the
            // serializer reported.
            if (this.UnknownAttribute != null)
            {
                this.UnknownAttribute(sender, e);
            }
        }
    }
}
