/*
 * Turns a failed web call into typed notifications. HandleWebException reads the error response
 * body and parses it as XML. HandleFault then picks a result class from the root element's local
 * name, deserializes the body into it through HandlePmiFaultMessage and raises the matching event.
 * When there is no response, or the body is not well-formed XML, a small GeneralException document
 * is built from the WebException status and message; it falls to the GeneralError event because no
 * branch matches that root name. Unknown attributes, elements and nodes met during deserialization
 * are relayed through four more events as they occur, so they fire before the typed event for the
 * same response.
 */
namespace pmi.xsd
{
    using System;

    /// <summary>
    /// Holds no state besides its subscriber lists, so one instance can process any number of
    /// responses in turn. A typed event is raised only when that event has a subscriber; with none,
    /// the deserialized result is dropped without notice.
    /// </summary>
    public class PmiFaultHandler
    {
        /// <summary>
        /// Backing delegates for the public events below. Custom add/remove accessors do not let a
        /// class invoke the event by its own name, so these fields are what HandleFault and the xs_
        /// relays test for null and invoke directly.
        /// </summary>
        private EventHandler<AuthenticationErrorArgs> AuthenticationErrorEvent;
        private EventHandler<AuthenticationServerErrorArgs> AuthenticationServerErrorEvent;
        private EventHandler<BadRequestArgs> BadRequestEvent;
        private EventHandler<BusinessRuleViolationArgs> BusinessRuleViolationEvent;
        private EventHandler<CompetingUpdateStorageErrorArgs> CompetingUpdateStorageErrorEvent;
        private EventHandler<DistInProgressArgs> DistInProgressEvent;
        private EventHandler<DistValidationErrorArgs> DistValidationErrorEvent;
        private EventHandler<FailedToDetermineIDArgs> FailedToDetermineIDEvent;
        private EventHandler<InternalErrorArgs> InternalErrorEvent;
        private EventHandler<JobRecordNotFoundArgs> JobRecordNotFoundEvent;
        private EventHandler<LicenseErrorArgs> LicenseErrorEvent;
        private EventHandler<MismatchedDbVersionArgs> MismatchedDbVersionEvent;
        private EventHandler<MissingDataToVersionArgs> MissingDataToVersionEvent;
        private EventHandler<NoDefaultValueDefinedArgs> NoDefaultValueDefinedEvent;
        private EventHandler<NoNEInitializedArgs> NoNEInitializedEvent;
        private EventHandler<PageNotFoundArgs> PageNotFoundEvent;
        private EventHandler<RecordNotFoundArgs> RecordNotFoundEvent;
        private EventHandler<SchemaViolationArgs> SchemaViolationEvent;
        private EventHandler<ServerBusyArgs> ServerBusyEvent;
        private EventHandler<UnauthorizedUNCUserArgs> UnauthorizedUNCUserEvent;
        private EventHandler<UnauthorizedUserArgs> UnauthorizedUserEvent;
        private EventHandler<UNCAccountNotAvailableArgs> UNCAccountNotAvailableEvent;
        private EventHandler<UnknownResourceIdArgs> UnknownResourceIdEvent;
        private EventHandler<UnsupportedVersionArgs> UnsupportedVersionEvent;
        private EventHandler<WrongDataVersionsArgs> WrongDataVersionsEvent;
        private EventHandler<FaultMessageArgs> FaultMessageEvent;
        private EventHandler<DataRemovedArgs> DataRemovedEvent;
        private EventHandler<DistCfgChangesExistArgs> DistCfgChangesExistEvent;
        private EventHandler<DistNEOutOfSyncArgs> DistNEOutOfSyncEvent;
        private EventHandler<DistUnknownNEArgs> DistUnknownNEEvent;
        private EventHandler<ObjectObsoleteArgs> ObjectObsoleteEvent;
        private EventHandler<SuccessArgs> SuccessEvent;
        private EventHandler<GeneralErrorArgs> GeneralErrorEvent;
        /// <summary>
        /// These four use the XmlSerializer's own argument types and are raised with the serializer
        /// as sender, not this handler, unlike the fault events above them, which pass this.
        /// </summary>
        private EventHandler<System.Xml.Serialization.XmlAttributeEventArgs> UnknownAttributeEvent;
        private EventHandler<System.Xml.Serialization.XmlElementEventArgs> UnknownElementEvent;
        private EventHandler<System.Xml.Serialization.XmlNodeEventArgs> UnknownNodeEvent;
        private EventHandler<System.Xml.Serialization.UnreferencedObjectEventArgs> UnreferencedObjectEvent;

        /// <summary>
        /// Each public event uses plain accessors that combine into or remove from its backing
        /// field. Adding the same handler twice makes it run twice per raise. Removing a handler
        /// that was never added leaves the field unchanged.
        /// </summary>
        public event EventHandler<AuthenticationErrorArgs> AuthenticationError
        {
            add { AuthenticationErrorEvent += value; }
            remove { AuthenticationErrorEvent -= value; }
        }

        public event EventHandler<AuthenticationServerErrorArgs> AuthenticationServerError
        {
            add { AuthenticationServerErrorEvent += value; }
            remove { AuthenticationServerErrorEvent -= value; }
        }

        public event EventHandler<BadRequestArgs> BadRequest
        {
            add { BadRequestEvent += value; }
            remove { BadRequestEvent -= value; }
        }

        public event EventHandler<BusinessRuleViolationArgs> BusinessRuleViolation
        {
            add { BusinessRuleViolationEvent += value; }
            remove { BusinessRuleViolationEvent -= value; }
        }

        public event EventHandler<CompetingUpdateStorageErrorArgs> CompetingUpdateStorageError
        {
            add { CompetingUpdateStorageErrorEvent += value; }
            remove { CompetingUpdateStorageErrorEvent -= value; }
        }

        public event EventHandler<DistInProgressArgs> DistInProgress
        {
            add { DistInProgressEvent += value; }
            remove { DistInProgressEvent -= value; }
        }

        public event EventHandler<DistValidationErrorArgs> DistValidationError
        {
            add { DistValidationErrorEvent += value; }
            remove { DistValidationErrorEvent -= value; }
        }

        public event EventHandler<FailedToDetermineIDArgs> FailedToDetermineID
        {
            add { FailedToDetermineIDEvent += value; }
            remove { FailedToDetermineIDEvent -= value; }
        }

        public event EventHandler<InternalErrorArgs> InternalError
        {
            add { InternalErrorEvent += value; }
            remove { InternalErrorEvent -= value; }
        }

        public event EventHandler<JobRecordNotFoundArgs> JobRecordNotFound
        {
            add { JobRecordNotFoundEvent += value; }
            remove { JobRecordNotFoundEvent -= value; }
        }

        public event EventHandler<LicenseErrorArgs> LicenseError
        {
            add { LicenseErrorEvent += value; }
            remove { LicenseErrorEvent -= value; }
        }

        public event EventHandler<MismatchedDbVersionArgs> MismatchedDbVersion
        {
            add { MismatchedDbVersionEvent += value; }
            remove { MismatchedDbVersionEvent -= value; }
        }

        public event EventHandler<MissingDataToVersionArgs> MissingDataToVersion
        {
            add { MissingDataToVersionEvent += value; }
            remove { MissingDataToVersionEvent -= value; }
        }

        public event EventHandler<NoDefaultValueDefinedArgs> NoDefaultValueDefined
        {
            add { NoDefaultValueDefinedEvent += value; }
            remove { NoDefaultValueDefinedEvent -= value; }
        }

        public event EventHandler<NoNEInitializedArgs> NoNEInitialized
        {
            add { NoNEInitializedEvent += value; }
            remove { NoNEInitializedEvent -= value; }
        }

        public event EventHandler<PageNotFoundArgs> PageNotFound
        {
            add { PageNotFoundEvent += value; }
            remove { PageNotFoundEvent -= value; }
        }

        public event EventHandler<RecordNotFoundArgs> RecordNotFound
        {
            add { RecordNotFoundEvent += value; }
            remove { RecordNotFoundEvent -= value; }
        }

        public event EventHandler<SchemaViolationArgs> SchemaViolation
        {
            add { SchemaViolationEvent += value; }
            remove { SchemaViolationEvent -= value; }
        }

        public event EventHandler<ServerBusyArgs> ServerBusy
        {
            add { ServerBusyEvent += value; }
            remove { ServerBusyEvent -= value; }
        }

        public event EventHandler<UnauthorizedUNCUserArgs> UnauthorizedUNCUser
        {
            add { UnauthorizedUNCUserEvent += value; }
            remove { UnauthorizedUNCUserEvent -= value; }
        }

        public event EventHandler<UnauthorizedUserArgs> UnauthorizedUser
        {
            add { UnauthorizedUserEvent += value; }
            remove { UnauthorizedUserEvent -= value; }
        }

        public event EventHandler<UNCAccountNotAvailableArgs> UNCAccountNotAvailable
        {
            add { UNCAccountNotAvailableEvent += value; }
            remove { UNCAccountNotAvailableEvent -= value; }
        }

        public event EventHandler<UnknownResourceIdArgs> UnknownResourceId
        {
            add { UnknownResourceIdEvent += value; }
            remove { UnknownResourceIdEvent -= value; }
        }

        public event EventHandler<UnsupportedVersionArgs> UnsupportedVersion
        {
            add { UnsupportedVersionEvent += value; }
            remove { UnsupportedVersionEvent -= value; }
        }

        public event EventHandler<WrongDataVersionsArgs> WrongDataVersions
        {
            add { WrongDataVersionsEvent += value; }
            remove { WrongDataVersionsEvent -= value; }
        }

        public event EventHandler<FaultMessageArgs> FaultMessage
        {
            add { FaultMessageEvent += value; }
            remove { FaultMessageEvent -= value; }
        }

        public event EventHandler<DataRemovedArgs> DataRemoved
        {
            add { DataRemovedEvent += value; }
            remove { DataRemovedEvent -= value; }
        }

        public event EventHandler<DistCfgChangesExistArgs> DistCfgChangesExist
        {
            add { DistCfgChangesExistEvent += value; }
            remove { DistCfgChangesExistEvent -= value; }
        }

        public event EventHandler<DistNEOutOfSyncArgs> DistNEOutOfSync
        {
            add { DistNEOutOfSyncEvent += value; }
            remove { DistNEOutOfSyncEvent -= value; }
        }

        public event EventHandler<DistUnknownNEArgs> DistUnknownNE
        {
            add { DistUnknownNEEvent += value; }
            remove { DistUnknownNEEvent -= value; }
        }

        public event EventHandler<ObjectObsoleteArgs> ObjectObsolete
        {
            add { ObjectObsoleteEvent += value; }
            remove { ObjectObsoleteEvent -= value; }
        }

        /// <summary>
        /// Raised when the response root is named success, even though that body reached this class
        /// through a WebException.
        /// </summary>
        public event EventHandler<SuccessArgs> Success
        {
            add { SuccessEvent += value; }
            remove { SuccessEvent -= value; }
        }

        /// <summary>
        /// Catch-all, raised in three cases: a root name HandleFault does not match (this includes
        /// the GeneralException document), an exception thrown while HandleFault runs on a parsed
        /// response body, and in neither case is it raised without a subscriber.
        /// </summary>
        public event EventHandler<GeneralErrorArgs> GeneralError
        {
            add { GeneralErrorEvent += value; }
            remove { GeneralErrorEvent -= value; }
        }

        /// <summary>
        /// Fired during Deserialize, so a subscriber sees these before the typed fault event for
        /// the same response.
        /// </summary>
        public event EventHandler<System.Xml.Serialization.XmlAttributeEventArgs> UnknownAttribute
        {
            add { UnknownAttributeEvent += value; }
            remove { UnknownAttributeEvent -= value; }
        }

        public event EventHandler<System.Xml.Serialization.XmlElementEventArgs> UnknownElement
        {
            add { UnknownElementEvent += value; }
            remove { UnknownElementEvent -= value; }
        }

        public event EventHandler<System.Xml.Serialization.XmlNodeEventArgs> UnknownNode
        {
            add { UnknownNodeEvent += value; }
            remove { UnknownNodeEvent -= value; }
        }

        public event EventHandler<System.Xml.Serialization.UnreferencedObjectEventArgs> UnreferencedObject
        {
            add { UnreferencedObjectEvent += value; }
            remove { UnreferencedObjectEvent -= value; }
        }

        /// <summary>
        /// Entry point for a failed request. The ref parameter receives the raw response body text,
        /// or the built GeneralException string when there is no response, so the caller keeps
        /// exactly what came back. Example: a timeout with no response sets responseXml to
        /// "&lt;GeneralException&gt;Timeout: ...&lt;/GeneralException&gt;" and raises GeneralError
        /// with an exception whose message is that markup.
        /// </summary>
        public void HandleWebException(System.Net.WebException wex, ref string responseXml)
        {
            // A null Response, as after a timeout or a failed connection, leaves no body to read,
            // so a minimal document is made from the status and message instead.
            if (wex.Response == null)
            {
                // WebExceptionStatus.ToString gives the enum member name, for example Timeout or
                // ConnectFailure, placed before the message text.
                responseXml = "<GeneralException>" + wex.Status.ToString() + ": " + wex.Message + "</GeneralException>";
                System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                xd.InnerXml = responseXml;
                // A null stream works here only because GeneralException matches no branch in
                // HandleFault, so nothing deserializes from it. This call is outside any try, so
                // an exception thrown by a GeneralError subscriber reaches the caller of
                // HandleWebException.
                this.HandleFault(xd, null);
                return;
            }

            // The using blocks dispose the response and its reader only after dispatch, so every
            // event handler runs while the response is still undisposed.
            using (System.Net.WebResponse httpError = wex.Response)
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(httpError.GetResponseStream()))
                {
                    // ReadToEnd consumes the whole body at once, leaving the response stream at
                    // its end. The StreamReader's default encoding detection decides how the bytes
                    // become text.
                    responseXml = sr.ReadToEnd();

                    System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                    // A body that is not well-formed XML, such as an HTML error page, throws
                    // XmlException here.
                    try
                    {
                        xd.InnerXml = responseXml;
                    }
                    catch (System.Xml.XmlException)
                    {
                        // Only the document is replaced; responseXml still holds the raw body, so
                        // the caller sees the real response while subscribers get status and
                        // message. As with the no-response path, this HandleFault call is
                        // unguarded.
                        xd.InnerXml = "<GeneralException>" + wex.Status.ToString() + ": " + wex.Message + "</GeneralException>";
                        this.HandleFault(xd, null);
                        return;
                    }
                    // Saving the parsed document gives HandlePmiFaultMessage a fresh stream to
                    // deserialize from, because the network stream has already been read to its
                    // end.
                    System.IO.MemoryStream faultStream = new System.IO.MemoryStream();
                    xd.Save(faultStream);
                    // Save leaves the position at the end of the written data; without rewinding,
                    // Deserialize would find nothing to read and fail.
                    faultStream.Position = 0;
                    // Unlike the two earlier HandleFault calls, this one is guarded. A
                    // deserialization failure, or an exception thrown by any subscriber of the
                    // raised event, becomes a GeneralError event. If GeneralError has no
                    // subscriber, the exception is swallowed entirely.
                    try
                    {
                        this.HandleFault(xd, faultStream);
                    }
                    catch (System.Exception ex)
                    {
                        if ((GeneralErrorEvent != null))
                        {
                            GeneralErrorEvent(this, new GeneralErrorArgs(ex));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the root's local name only, so prefix and namespace are ignored and the
        /// comparison is exact and case-sensitive. Example: &lt;x:wsServerBusy xmlns:x="..."&gt;
        /// yields wsServerBusy and raises ServerBusy, while WsServerBusy falls to the final else.
        /// Each branch deserializes before checking for subscribers, so a body that fails to
        /// deserialize throws even when nobody listens. Exactly one branch runs, so responseStream
        /// is read at most once.
        /// </summary>
        private void HandleFault(System.Xml.XmlDocument xd, System.IO.Stream responseStream)
        {
            // LocalName strips any prefix, so a namespaced and an unprefixed root with the same
            // name take the same branch.
            string elementName = xd.DocumentElement.LocalName;

            // The success branch deserializes into success1 while matching the root name success;
            // the class name and the element name differ.
            if (elementName == "success")
            {
                // The as cast yields null instead of throwing when Deserialize returns something
                // other than the requested class, so the event arguments can carry null.
                astro25.ralromex.com.success1 ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.success1), responseStream) as astro25.ralromex.com.success1;
                if ((SuccessEvent != null))
                {
                    SuccessEvent(this, new SuccessArgs(ex));
                }
            }
            else if (elementName == "wsAuthenticationError")
            {
                // The branches up to wsDistInProgress use classes outside the v0200 namespace.
                // HandlePmiFaultMessage asks GetPmiNamespace for each class separately, so the
                // class named in a branch decides the XML namespace the root must carry.
                astro25.ralromex.com.wsAuthenticationError ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.wsAuthenticationError), responseStream) as astro25.ralromex.com.wsAuthenticationError;
                if ((AuthenticationErrorEvent != null))
                {
                    AuthenticationErrorEvent(this, new AuthenticationErrorArgs(ex));
                }
            }
            else if (elementName == "wsAuthenticationServerError")
            {
                astro25.ralromex.com.wsAuthenticationServerError ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.wsAuthenticationServerError), responseStream) as astro25.ralromex.com.wsAuthenticationServerError;
                if ((AuthenticationServerErrorEvent != null))
                {
                    AuthenticationServerErrorEvent(this, new AuthenticationServerErrorArgs(ex));
                }
            }
            else if (elementName == "wsBadRequest")
            {
                astro25.ralromex.com.wsBadRequest ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.wsBadRequest), responseStream) as astro25.ralromex.com.wsBadRequest;
                if ((BadRequestEvent != null))
                {
                    BadRequestEvent(this, new BadRequestArgs(ex));
                }
            }
            else if (elementName == "wsBusinessRuleViolation")
            {
                astro25.ralromex.com.wsBusinessRuleViolation ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.wsBusinessRuleViolation), responseStream) as astro25.ralromex.com.wsBusinessRuleViolation;
                if ((BusinessRuleViolationEvent != null))
                {
                    BusinessRuleViolationEvent(this, new BusinessRuleViolationArgs(ex));
                }
            }
            else if (elementName == "wsCompetingUpdateStorageError")
            {
                astro25.ralromex.com.wsCompetingUpdateStorageError ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.wsCompetingUpdateStorageError), responseStream) as astro25.ralromex.com.wsCompetingUpdateStorageError;
                if ((CompetingUpdateStorageErrorEvent != null))
                {
                    CompetingUpdateStorageErrorEvent(this, new CompetingUpdateStorageErrorArgs(ex));
                }
            }
            else if (elementName == "wsDistInProgress")
            {
                astro25.ralromex.com.wsDistInProgress ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.wsDistInProgress), responseStream) as astro25.ralromex.com.wsDistInProgress;
                if ((DistInProgressEvent != null))
                {
                    DistInProgressEvent(this, new DistInProgressArgs(ex));
                }
            }
            else if (elementName == "wsDistValidationError")
            {
                // From here the classes come from the v0200 namespace. Choosing a same-named class
                // from the other namespace would change both the target class and the namespace
                // that GetPmiNamespace returns for it.
                astro25.ralromex.com.v0200.wsDistValidationError ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsDistValidationError), responseStream) as astro25.ralromex.com.v0200.wsDistValidationError;
                if ((DistValidationErrorEvent != null))
                {
                    DistValidationErrorEvent(this, new DistValidationErrorArgs(ex));
                }
            }
            else if (elementName == "wsFailedToDetermineID")
            {
                astro25.ralromex.com.v0200.wsFailedToDetermineID ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsFailedToDetermineID), responseStream) as astro25.ralromex.com.v0200.wsFailedToDetermineID;
                if ((FailedToDetermineIDEvent != null))
                {
                    FailedToDetermineIDEvent(this, new FailedToDetermineIDArgs(ex));
                }
            }
            else if (elementName == "wsInternalError")
            {
                astro25.ralromex.com.v0200.wsInternalError ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsInternalError), responseStream) as astro25.ralromex.com.v0200.wsInternalError;
                if ((InternalErrorEvent != null))
                {
                    InternalErrorEvent(this, new InternalErrorArgs(ex));
                }
            }
            else if (elementName == "wsJobRecordNotFound")
            {
                astro25.ralromex.com.v0200.wsJobRecordNotFound ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsJobRecordNotFound), responseStream) as astro25.ralromex.com.v0200.wsJobRecordNotFound;
                if ((JobRecordNotFoundEvent != null))
                {
                    JobRecordNotFoundEvent(this, new JobRecordNotFoundArgs(ex));
                }
            }
            else if (elementName == "wsLicenseError")
            {
                astro25.ralromex.com.v0200.wsLicenseError ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsLicenseError), responseStream) as astro25.ralromex.com.v0200.wsLicenseError;
                if ((LicenseErrorEvent != null))
                {
                    LicenseErrorEvent(this, new LicenseErrorArgs(ex));
                }
            }
            else if (elementName == "wsMismatchedDbVersion")
            {
                astro25.ralromex.com.v0200.wsMismatchedDbVersion ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsMismatchedDbVersion), responseStream) as astro25.ralromex.com.v0200.wsMismatchedDbVersion;
                if ((MismatchedDbVersionEvent != null))
                {
                    MismatchedDbVersionEvent(this, new MismatchedDbVersionArgs(ex));
                }
            }
            else if (elementName == "wsMissingDataToVersion")
            {
                astro25.ralromex.com.v0200.wsMissingDataToVersion ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsMissingDataToVersion), responseStream) as astro25.ralromex.com.v0200.wsMissingDataToVersion;
                if ((MissingDataToVersionEvent != null))
                {
                    MissingDataToVersionEvent(this, new MissingDataToVersionArgs(ex));
                }
            }
            else if (elementName == "wsNoDefaultValueDefined")
            {
                astro25.ralromex.com.v0200.wsNoDefaultValueDefined ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsNoDefaultValueDefined), responseStream) as astro25.ralromex.com.v0200.wsNoDefaultValueDefined;
                if ((NoDefaultValueDefinedEvent != null))
                {
                    NoDefaultValueDefinedEvent(this, new NoDefaultValueDefinedArgs(ex));
                }
            }
            else if (elementName == "wsNoNEInitialized")
            {
                astro25.ralromex.com.v0200.wsNoNEInitialized ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsNoNEInitialized), responseStream) as astro25.ralromex.com.v0200.wsNoNEInitialized;
                if ((NoNEInitializedEvent != null))
                {
                    NoNEInitializedEvent(this, new NoNEInitializedArgs(ex));
                }
            }
            else if (elementName == "wsPageNotFound")
            {
                astro25.ralromex.com.v0200.wsPageNotFound ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsPageNotFound), responseStream) as astro25.ralromex.com.v0200.wsPageNotFound;
                if ((PageNotFoundEvent != null))
                {
                    PageNotFoundEvent(this, new PageNotFoundArgs(ex));
                }
            }
            else if (elementName == "wsRecordNotFound")
            {
                astro25.ralromex.com.v0200.wsRecordNotFound ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsRecordNotFound), responseStream) as astro25.ralromex.com.v0200.wsRecordNotFound;
                if ((RecordNotFoundEvent != null))
                {
                    RecordNotFoundEvent(this, new RecordNotFoundArgs(ex));
                }
            }
            else if (elementName == "wsSchemaViolation")
            {
                astro25.ralromex.com.v0200.wsSchemaViolation ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsSchemaViolation), responseStream) as astro25.ralromex.com.v0200.wsSchemaViolation;
                if ((SchemaViolationEvent != null))
                {
                    SchemaViolationEvent(this, new SchemaViolationArgs(ex));
                }
            }
            else if (elementName == "wsServerBusy")
            {
                // Raised after the whole body has deserialized, so any Unknown* relays for this
                // response have already fired.
                astro25.ralromex.com.v0200.wsServerBusy ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsServerBusy), responseStream) as astro25.ralromex.com.v0200.wsServerBusy;
                if ((ServerBusyEvent != null))
                {
                    ServerBusyEvent(this, new ServerBusyArgs(ex));
                }
            }
            else if (elementName == "wsUnauthorizedUNCUser")
            {
                astro25.ralromex.com.v0200.wsUnauthorizedUNCUser ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsUnauthorizedUNCUser), responseStream) as astro25.ralromex.com.v0200.wsUnauthorizedUNCUser;
                if ((UnauthorizedUNCUserEvent != null))
                {
                    UnauthorizedUNCUserEvent(this, new UnauthorizedUNCUserArgs(ex));
                }
            }
            else if (elementName == "wsUnauthorizedUser")
            {
                astro25.ralromex.com.v0200.wsUnauthorizedUser ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsUnauthorizedUser), responseStream) as astro25.ralromex.com.v0200.wsUnauthorizedUser;
                if ((UnauthorizedUserEvent != null))
                {
                    UnauthorizedUserEvent(this, new UnauthorizedUserArgs(ex));
                }
            }
            else if (elementName == "wsUNCAccountNotAvailable")
            {
                astro25.ralromex.com.v0200.wsUNCAccountNotAvailable ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsUNCAccountNotAvailable), responseStream) as astro25.ralromex.com.v0200.wsUNCAccountNotAvailable;
                if ((UNCAccountNotAvailableEvent != null))
                {
                    UNCAccountNotAvailableEvent(this, new UNCAccountNotAvailableArgs(ex));
                }
            }
            else if (elementName == "wsUnknownResourceId")
            {
                astro25.ralromex.com.v0200.wsUnknownResourceId ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsUnknownResourceId), responseStream) as astro25.ralromex.com.v0200.wsUnknownResourceId;
                if ((UnknownResourceIdEvent != null))
                {
                    UnknownResourceIdEvent(this, new UnknownResourceIdArgs(ex));
                }
            }
            else if (elementName == "wsUnsupportedVersion")
            {
                astro25.ralromex.com.v0200.wsUnsupportedVersion ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsUnsupportedVersion), responseStream) as astro25.ralromex.com.v0200.wsUnsupportedVersion;
                if ((UnsupportedVersionEvent != null))
                {
                    UnsupportedVersionEvent(this, new UnsupportedVersionArgs(ex));
                }
            }
            else if (elementName == "wsWrongDataVersions")
            {
                astro25.ralromex.com.v0200.wsWrongDataVersions ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsWrongDataVersions), responseStream) as astro25.ralromex.com.v0200.wsWrongDataVersions;
                if ((WrongDataVersionsEvent != null))
                {
                    WrongDataVersionsEvent(this, new WrongDataVersionsArgs(ex));
                }
            }
            else if (elementName == "wsFaultMessage")
            {
                // wsFaultMessage, wsDataRemoved and wsDistCfgChangesExist go back to classes
                // outside v0200, and the two Dist...NE branches after them use v0200 again.
                astro25.ralromex.com.wsFaultMessage ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.wsFaultMessage), responseStream) as astro25.ralromex.com.wsFaultMessage;
                if ((FaultMessageEvent != null))
                {
                    FaultMessageEvent(this, new FaultMessageArgs(ex));
                }
            }
            else if (elementName == "wsDataRemoved")
            {
                astro25.ralromex.com.wsDataRemoved ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.wsDataRemoved), responseStream) as astro25.ralromex.com.wsDataRemoved;
                if ((DataRemovedEvent != null))
                {
                    DataRemovedEvent(this, new DataRemovedArgs(ex));
                }
            }
            else if (elementName == "wsDistCfgChangesExist")
            {
                astro25.ralromex.com.wsDistCfgChangesExist ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.wsDistCfgChangesExist), responseStream) as astro25.ralromex.com.wsDistCfgChangesExist;
                if ((DistCfgChangesExistEvent != null))
                {
                    DistCfgChangesExistEvent(this, new DistCfgChangesExistArgs(ex));
                }
            }
            else if (elementName == "wsDistNEOutOfSync")
            {
                astro25.ralromex.com.v0200.wsDistNEOutOfSync ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsDistNEOutOfSync), responseStream) as astro25.ralromex.com.v0200.wsDistNEOutOfSync;
                if ((DistNEOutOfSyncEvent != null))
                {
                    DistNEOutOfSyncEvent(this, new DistNEOutOfSyncArgs(ex));
                }
            }
            else if (elementName == "wsDistUnknownNE")
            {
                astro25.ralromex.com.v0200.wsDistUnknownNE ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsDistUnknownNE), responseStream) as astro25.ralromex.com.v0200.wsDistUnknownNE;
                if ((DistUnknownNEEvent != null))
                {
                    DistUnknownNEEvent(this, new DistUnknownNEArgs(ex));
                }
            }
            else if (elementName == "wsObjectObsolete")
            {
                astro25.ralromex.com.v0200.wsObjectObsolete ex = this.HandlePmiFaultMessage(typeof(astro25.ralromex.com.v0200.wsObjectObsolete), responseStream) as astro25.ralromex.com.v0200.wsObjectObsolete;
                if ((ObjectObsoleteEvent != null))
                {
                    ObjectObsoleteEvent(this, new ObjectObsoleteArgs(ex));
                }
            }
            else
            {
                // Any other root, including the GeneralException document built in
                // HandleWebException, becomes a plain Exception whose message is the whole
                // document markup. Nothing is deserialized on this path, which is why
                // responseStream may be null here.
                Exception gex = new Exception(xd.InnerXml);
                if ((GeneralErrorEvent != null))
                {
                    GeneralErrorEvent(this, new GeneralErrorArgs(gex));
                }
            }
        }

        /// <summary>
        /// Builds a new XmlSerializer on every call, using the requested class and the default
        /// namespace that GetPmiNamespace gives for it. The root element must match that class's
        /// element name and namespace, or Deserialize throws InvalidOperationException;
        /// HandleWebException's guarded call turns that into GeneralError. The four unknown-content
        /// handlers are attached before deserializing, so they run synchronously inside the
        /// Deserialize call.
        /// </summary>
        private Object HandlePmiFaultMessage(System.Type faultType, System.IO.Stream responseStream)
        {
            String pmiNamespace = pmiObjectClient.GetPmiNamespace(faultType);
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(faultType, pmiNamespace);
            xs.UnknownAttribute += new System.Xml.Serialization.XmlAttributeEventHandler(this.xs_UnknownAttribute);
            xs.UnknownElement += new System.Xml.Serialization.XmlElementEventHandler(this.xs_UnknownElement);
            xs.UnknownNode += new System.Xml.Serialization.XmlNodeEventHandler(this.xs_UnknownNode);
            xs.UnreferencedObject += new System.Xml.Serialization.UnreferencedObjectEventHandler(this.xs_UnreferencedObject);
            // Reads from the stream's current position, which HandleWebException rewinds to 0
            // beforehand.
            return xs.Deserialize(responseStream);
        }

        /// <summary>
        /// Each relay passes on the serializer's sender and argument object unchanged and does
        /// nothing without a subscriber. Deserialization continues past the reported content either
        /// way.
        /// </summary>
        private void xs_UnreferencedObject(object sender, System.Xml.Serialization.UnreferencedObjectEventArgs e)
        {
            if ((UnreferencedObjectEvent != null))
            {
                UnreferencedObjectEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards XmlNodeEventArgs, which carries the node's name, type and position, to
        /// UnknownNode subscribers.
        /// </summary>
        private void xs_UnknownNode(object sender, System.Xml.Serialization.XmlNodeEventArgs e)
        {
            if ((UnknownNodeEvent != null))
            {
                UnknownNodeEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards the unmatched element unchanged; the skipped element does not end up in the
        /// deserialized object.
        /// </summary>
        private void xs_UnknownElement(object sender, System.Xml.Serialization.XmlElementEventArgs e)
        {
            if ((UnknownElementEvent != null))
            {
                UnknownElementEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards the unmatched attribute, which the serializer skips after this event, leaving
        /// the resulting object without it.
        /// </summary>
        private void xs_UnknownAttribute(object sender, System.Xml.Serialization.XmlAttributeEventArgs e)
        {
            if ((UnknownAttributeEvent != null))
            {
                UnknownAttributeEvent(sender, e);
            }
        }
    }
}
