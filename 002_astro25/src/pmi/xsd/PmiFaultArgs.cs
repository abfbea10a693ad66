/*
 * Wraps each outcome a PMI call can report in its own EventArgs subclass: a plain exception, a WCF
 * communication exception, a success message that came back as a fault, or one of the ws... fault
 * types. Every class follows one pattern: the constructor stores the given object in a private
 * field, and a get-only property returns it, so the payload is fixed once the argument object
 * exists. Fault types written without a prefix come from astro25.ralromex.com through the using
 * directive. Those written v0200. come from astro25.ralromex.com.v0200 through the alias.
 */
namespace pmi.xsd
{
    using System;
    using System.ServiceModel;
    using astro25.ralromex.com;
    using v0200 = astro25.ralromex.com.v0200;

    // The event arguments that PmiFaultHandler, pmiObjectClient and PmiClient raise: each carries the fault (or exception) it
    // reports, which a host can hand on to new PmiErrorResult(PmiFaultTypes.X, args.Fault).

    /// <summary>An exception that is not a PMI fault.</summary>
    public class GeneralErrorArgs : EventArgs
    {
        /// <summary>
        /// This field is assigned only in the constructor and has no setter, so an event handler
        /// cannot replace the reported exception.
        /// </summary>
        private Exception exception;

        /// <summary>
        /// The argument is stored as given, with no null check, so a null passed here reaches
        /// handlers as a null Exception property.
        /// </summary>
        public GeneralErrorArgs(Exception exception)
        {
            this.exception = exception;
        }

        /// <summary>
        /// This is typed as the base Exception, so a handler must test or cast to reach members of
        /// a more specific exception.
        /// </summary>
        public Exception Exception => exception;
    }

    /// <summary>A communication failure.</summary>
    public class CommunicationErrorArgs : EventArgs
    {
        /// <summary>
        /// Only System.ServiceModel.CommunicationException and its subclasses fit here. A
        /// CommunicationException could also be wrapped in GeneralErrorArgs, so the args class the
        /// raiser picks decides which handler receives it.
        /// </summary>
        private CommunicationException exception;

        /// <summary>
        /// The exception is stored without a null check, like every constructor in this group.
        /// </summary>
        public CommunicationErrorArgs(CommunicationException exception)
        {
            this.exception = exception;
        }

        /// <summary>
        /// This has the same name as GeneralErrorArgs.Exception but a narrower type, so handlers
        /// get the WCF exception without a cast.
        /// </summary>
        public CommunicationException Exception => exception;
    }

    /// <summary>A success message that arrived as a fault response.</summary>
    public class SuccessArgs : EventArgs
    {
        /// <summary>
        /// The field is called fault even though it holds the success1 message, which matches the
        /// Fault property that every fault args class exposes.
        /// </summary>
        private success1 fault;

        /// <summary>
        /// The success1 message is kept as passed, without validation or a null check.
        /// </summary>
        public SuccessArgs(success1 fault)
        {
            this.fault = fault;
        }

        /// <summary>
        /// Handlers read the success message through Fault, the same member name that the fault
        /// classes below use.
        /// </summary>
        public success1 Fault => fault;
    }

    /// <summary>The PMI fault wsAuthenticationError.</summary>
    public class AuthenticationErrorArgs : EventArgs
    {
        /// <summary>
        /// wsAuthenticationError has no prefix, so it resolves from astro25.ralromex.com and not
        /// from the v0200 namespace.
        /// </summary>
        private wsAuthenticationError fault;

        /// <summary>
        /// The fault object is stored unchanged, and there is no guard against null.
        /// </summary>
        public AuthenticationErrorArgs(wsAuthenticationError fault)
        {
            this.fault = fault;
        }

        /// <summary>
        /// This is get-only; the fault cannot be replaced after construction.
        /// </summary>
        public wsAuthenticationError Fault => fault;
    }

    /// <summary>The PMI fault wsAuthenticationServerError.</summary>
    public class AuthenticationServerErrorArgs : EventArgs
    {
        /// <summary>
        /// wsAuthenticationServerError also resolves from the root astro25.ralromex.com namespace.
        /// </summary>
        private wsAuthenticationServerError fault;

        public AuthenticationServerErrorArgs(wsAuthenticationServerError fault)
        {
            this.fault = fault;
        }

        /// <summary>
        /// This returns the value the constructor received.
        /// </summary>
        public wsAuthenticationServerError Fault => fault;
    }

    /// <summary>The PMI fault wsBadRequest.</summary>
    public class BadRequestArgs : EventArgs
    {
        /// <summary>
        /// wsBadRequest is one of the unprefixed fault types taken from astro25.ralromex.com.
        /// </summary>
        private wsBadRequest fault;

        public BadRequestArgs(wsBadRequest fault)
        {
            this.fault = fault;
        }

        /// <summary>
        /// This is get-only, like every Fault property in this group.
        /// </summary>
        public wsBadRequest Fault => fault;
    }

    /// <summary>The PMI fault wsBusinessRuleViolation.</summary>
    public class BusinessRuleViolationArgs : EventArgs
    {
        /// <summary>
        /// wsBusinessRuleViolation resolves through the using directive, not the v0200 alias.
        /// </summary>
        private wsBusinessRuleViolation fault;

        public BusinessRuleViolationArgs(wsBusinessRuleViolation fault)
        {
            this.fault = fault;
        }

        /// <summary>
        /// This returns the stored fault with no conversion.
        /// </summary>
        public wsBusinessRuleViolation Fault => fault;
    }

    /// <summary>The PMI fault wsCompetingUpdateStorageError.</summary>
    public class CompetingUpdateStorageErrorArgs : EventArgs
    {
        /// <summary>
        /// wsCompetingUpdateStorageError is taken from the root namespace.
        /// </summary>
        private wsCompetingUpdateStorageError fault;

        public CompetingUpdateStorageErrorArgs(wsCompetingUpdateStorageError fault)
        {
            this.fault = fault;
        }

        /// <summary>
        /// This returns the value given to the constructor.
        /// </summary>
        public wsCompetingUpdateStorageError Fault => fault;
    }

    /// <summary>The PMI fault wsDataRemoved.</summary>
    public class DataRemovedArgs : EventArgs
    {
        /// <summary>
        /// wsDataRemoved resolves from astro25.ralromex.com.
        /// </summary>
        private wsDataRemoved fault;

        public DataRemovedArgs(wsDataRemoved fault)
        {
            this.fault = fault;
        }

        public wsDataRemoved Fault => fault;
    }

    /// <summary>The PMI fault wsDistCfgChangesExist.</summary>
    public class DistCfgChangesExistArgs : EventArgs
    {
        /// <summary>
        /// wsDistCfgChangesExist is unprefixed, so it comes from the root namespace.
        /// </summary>
        private wsDistCfgChangesExist fault;

        public DistCfgChangesExistArgs(wsDistCfgChangesExist fault)
        {
            this.fault = fault;
        }

        public wsDistCfgChangesExist Fault => fault;
    }

    /// <summary>The PMI fault wsDistInProgress.</summary>
    public class DistInProgressArgs : EventArgs
    {
        /// <summary>
        /// wsDistInProgress is the last of the Dist... faults taken from the root namespace. The
        /// Dist... faults that follow come from v0200.
        /// </summary>
        private wsDistInProgress fault;

        public DistInProgressArgs(wsDistInProgress fault)
        {
            this.fault = fault;
        }

        public wsDistInProgress Fault => fault;
    }

    /// <summary>The PMI fault wsDistNEOutOfSync.</summary>
    public class DistNEOutOfSyncArgs : EventArgs
    {
        /// <summary>
        /// From here on, every fault type is written with the v0200 alias except wsFaultMessage in
        /// FaultMessageArgs.
        /// </summary>
        private v0200.wsDistNEOutOfSync fault;

        /// <summary>
        /// The constructor parameter uses the same v0200 type as the field, so only that
        /// namespace's wsDistNEOutOfSync is accepted.
        /// </summary>
        public DistNEOutOfSyncArgs(v0200.wsDistNEOutOfSync fault)
        {
            this.fault = fault;
        }

        public v0200.wsDistNEOutOfSync Fault => fault;
    }

    /// <summary>The PMI fault wsDistUnknownNE.</summary>
    public class DistUnknownNEArgs : EventArgs
    {
        /// <summary>
        /// wsDistUnknownNE comes from astro25.ralromex.com.v0200.
        /// </summary>
        private v0200.wsDistUnknownNE fault;

        public DistUnknownNEArgs(v0200.wsDistUnknownNE fault)
        {
            this.fault = fault;
        }

        public v0200.wsDistUnknownNE Fault => fault;
    }

    /// <summary>The PMI fault wsDistValidationError.</summary>
    public class DistValidationErrorArgs : EventArgs
    {
        /// <summary>
        /// wsDistValidationError is taken from the v0200 namespace.
        /// </summary>
        private v0200.wsDistValidationError fault;

        public DistValidationErrorArgs(v0200.wsDistValidationError fault)
        {
            this.fault = fault;
        }

        public v0200.wsDistValidationError Fault => fault;
    }

    /// <summary>The PMI fault wsFailedToDetermineID.</summary>
    public class FailedToDetermineIDArgs : EventArgs
    {
        /// <summary>
        /// wsFailedToDetermineID resolves through the v0200 alias.
        /// </summary>
        private v0200.wsFailedToDetermineID fault;

        public FailedToDetermineIDArgs(v0200.wsFailedToDetermineID fault)
        {
            this.fault = fault;
        }

        public v0200.wsFailedToDetermineID Fault => fault;
    }

    /// <summary>The PMI fault wsFaultMessage.</summary>
    public class FaultMessageArgs : EventArgs
    {
        /// <summary>
        /// wsFaultMessage has no prefix, so it is the only fault after DistInProgressArgs that
        /// still comes from astro25.ralromex.com.
        /// </summary>
        private wsFaultMessage fault;

        /// <summary>
        /// Like the other constructors, this stores the fault without a null check.
        /// </summary>
        public FaultMessageArgs(wsFaultMessage fault)
        {
            this.fault = fault;
        }

        public wsFaultMessage Fault => fault;
    }

    /// <summary>The PMI fault wsInternalError.</summary>
    public class InternalErrorArgs : EventArgs
    {
        /// <summary>
        /// wsInternalError is the v0200 type.
        /// </summary>
        private v0200.wsInternalError fault;

        public InternalErrorArgs(v0200.wsInternalError fault)
        {
            this.fault = fault;
        }

        public v0200.wsInternalError Fault => fault;
    }

    /// <summary>The PMI fault wsJobRecordNotFound.</summary>
    public class JobRecordNotFoundArgs : EventArgs
    {
        /// <summary>
        /// wsJobRecordNotFound comes from the v0200 namespace.
        /// </summary>
        private v0200.wsJobRecordNotFound fault;

        public JobRecordNotFoundArgs(v0200.wsJobRecordNotFound fault)
        {
            this.fault = fault;
        }

        public v0200.wsJobRecordNotFound Fault => fault;
    }

    /// <summary>The PMI fault wsLicenseError.</summary>
    public class LicenseErrorArgs : EventArgs
    {
        /// <summary>
        /// wsLicenseError resolves through the v0200 alias.
        /// </summary>
        private v0200.wsLicenseError fault;

        public LicenseErrorArgs(v0200.wsLicenseError fault)
        {
            this.fault = fault;
        }

        public v0200.wsLicenseError Fault => fault;
    }

    /// <summary>The PMI fault wsMismatchedDbVersion.</summary>
    public class MismatchedDbVersionArgs : EventArgs
    {
        /// <summary>
        /// wsMismatchedDbVersion is taken from v0200.
        /// </summary>
        private v0200.wsMismatchedDbVersion fault;

        public MismatchedDbVersionArgs(v0200.wsMismatchedDbVersion fault)
        {
            this.fault = fault;
        }

        public v0200.wsMismatchedDbVersion Fault => fault;
    }

    /// <summary>The PMI fault wsMissingDataToVersion.</summary>
    public class MissingDataToVersionArgs : EventArgs
    {
        /// <summary>
        /// wsMissingDataToVersion comes from the v0200 namespace.
        /// </summary>
        private v0200.wsMissingDataToVersion fault;

        public MissingDataToVersionArgs(v0200.wsMissingDataToVersion fault)
        {
            this.fault = fault;
        }

        public v0200.wsMissingDataToVersion Fault => fault;
    }

    /// <summary>The PMI fault wsNoDefaultValueDefined.</summary>
    public class NoDefaultValueDefinedArgs : EventArgs
    {
        /// <summary>
        /// wsNoDefaultValueDefined resolves through v0200.
        /// </summary>
        private v0200.wsNoDefaultValueDefined fault;

        public NoDefaultValueDefinedArgs(v0200.wsNoDefaultValueDefined fault)
        {
            this.fault = fault;
        }

        public v0200.wsNoDefaultValueDefined Fault => fault;
    }

    /// <summary>The PMI fault wsNoNEInitialized.</summary>
    public class NoNEInitializedArgs : EventArgs
    {
        /// <summary>
        /// wsNoNEInitialized is the v0200 type.
        /// </summary>
        private v0200.wsNoNEInitialized fault;

        public NoNEInitializedArgs(v0200.wsNoNEInitialized fault)
        {
            this.fault = fault;
        }

        public v0200.wsNoNEInitialized Fault => fault;
    }

    /// <summary>The PMI fault wsObjectObsolete.</summary>
    public class ObjectObsoleteArgs : EventArgs
    {
        /// <summary>
        /// wsObjectObsolete comes from the v0200 namespace.
        /// </summary>
        private v0200.wsObjectObsolete fault;

        public ObjectObsoleteArgs(v0200.wsObjectObsolete fault)
        {
            this.fault = fault;
        }

        public v0200.wsObjectObsolete Fault => fault;
    }

    /// <summary>The PMI fault wsPageNotFound.</summary>
    public class PageNotFoundArgs : EventArgs
    {
        /// <summary>
        /// wsPageNotFound is taken from v0200.
        /// </summary>
        private v0200.wsPageNotFound fault;

        public PageNotFoundArgs(v0200.wsPageNotFound fault)
        {
            this.fault = fault;
        }

        public v0200.wsPageNotFound Fault => fault;
    }

    /// <summary>The PMI fault wsRecordNotFound.</summary>
    public class RecordNotFoundArgs : EventArgs
    {
        /// <summary>
        /// wsRecordNotFound resolves through the v0200 alias.
        /// </summary>
        private v0200.wsRecordNotFound fault;

        public RecordNotFoundArgs(v0200.wsRecordNotFound fault)
        {
            this.fault = fault;
        }

        public v0200.wsRecordNotFound Fault => fault;
    }

    /// <summary>The PMI fault wsSchemaViolation.</summary>
    public class SchemaViolationArgs : EventArgs
    {
        /// <summary>
        /// wsSchemaViolation is the v0200 type.
        /// </summary>
        private v0200.wsSchemaViolation fault;

        public SchemaViolationArgs(v0200.wsSchemaViolation fault)
        {
            this.fault = fault;
        }

        public v0200.wsSchemaViolation Fault => fault;
    }

    /// <summary>The PMI fault wsServerBusy.</summary>
    public class ServerBusyArgs : EventArgs
    {
        /// <summary>
        /// wsServerBusy comes from the v0200 namespace.
        /// </summary>
        private v0200.wsServerBusy fault;

        public ServerBusyArgs(v0200.wsServerBusy fault)
        {
            this.fault = fault;
        }

        public v0200.wsServerBusy Fault => fault;
    }

    /// <summary>The PMI fault wsUnauthorizedUNCUser.</summary>
    public class UnauthorizedUNCUserArgs : EventArgs
    {
        /// <summary>
        /// wsUnauthorizedUNCUser is taken from v0200, as is wsUnauthorizedUser below.
        /// </summary>
        private v0200.wsUnauthorizedUNCUser fault;

        public UnauthorizedUNCUserArgs(v0200.wsUnauthorizedUNCUser fault)
        {
            this.fault = fault;
        }

        public v0200.wsUnauthorizedUNCUser Fault => fault;
    }

    /// <summary>The PMI fault wsUnauthorizedUser.</summary>
    public class UnauthorizedUserArgs : EventArgs
    {
        private v0200.wsUnauthorizedUser fault;

        public UnauthorizedUserArgs(v0200.wsUnauthorizedUser fault)
        {
            this.fault = fault;
        }

        public v0200.wsUnauthorizedUser Fault => fault;
    }

    /// <summary>The PMI fault wsUNCAccountNotAvailable.</summary>
    public class UNCAccountNotAvailableArgs : EventArgs
    {
        /// <summary>
        /// wsUNCAccountNotAvailable resolves through the v0200 alias.
        /// </summary>
        private v0200.wsUNCAccountNotAvailable fault;

        public UNCAccountNotAvailableArgs(v0200.wsUNCAccountNotAvailable fault)
        {
            this.fault = fault;
        }

        public v0200.wsUNCAccountNotAvailable Fault => fault;
    }

    /// <summary>The PMI fault wsUnknownResourceId.</summary>
    public class UnknownResourceIdArgs : EventArgs
    {
        /// <summary>
        /// wsUnknownResourceId comes from the v0200 namespace.
        /// </summary>
        private v0200.wsUnknownResourceId fault;

        public UnknownResourceIdArgs(v0200.wsUnknownResourceId fault)
        {
            this.fault = fault;
        }

        public v0200.wsUnknownResourceId Fault => fault;
    }

    /// <summary>The PMI fault wsUnsupportedVersion.</summary>
    public class UnsupportedVersionArgs : EventArgs
    {
        /// <summary>
        /// wsUnsupportedVersion is the v0200 type.
        /// </summary>
        private v0200.wsUnsupportedVersion fault;

        public UnsupportedVersionArgs(v0200.wsUnsupportedVersion fault)
        {
            this.fault = fault;
        }

        public v0200.wsUnsupportedVersion Fault => fault;
    }

    /// <summary>The PMI fault wsWrongDataVersions.</summary>
    public class WrongDataVersionsArgs : EventArgs
    {
        /// <summary>
        /// wsWrongDataVersions is the last wrapper, and like the ones before it, its type comes
        /// from v0200.
        /// </summary>
        private v0200.wsWrongDataVersions fault;

        public WrongDataVersionsArgs(v0200.wsWrongDataVersions fault)
        {
            this.fault = fault;
        }

        /// <summary>
        /// This returns the stored fault; it is get-only and has no conversion.
        /// </summary>
        public v0200.wsWrongDataVersions Fault => fault;
    }

}
