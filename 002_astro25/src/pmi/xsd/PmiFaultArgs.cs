namespace pmi.xsd
{
    using System;
    using System.ServiceModel;
    using astro25.ralromex.com;

    // The event arguments that PmiFaultHandler, pmiObjectClient and PmiClient raise: each carries the fault (or exception) it
    // reports, which a host can hand on to new PmiErrorResult(PmiFaultTypes.X, args.Fault).

    /// <summary>An exception that is not a PMI fault.</summary>
    public class GeneralErrorArgs : EventArgs
    {
        private Exception exception;

        public GeneralErrorArgs(Exception exception)
        {
            this.exception = exception;
        }

        public Exception Exception => exception;
    }

    /// <summary>A communication failure.</summary>
    public class CommunicationErrorArgs : EventArgs
    {
        private CommunicationException exception;

        public CommunicationErrorArgs(CommunicationException exception)
        {
            this.exception = exception;
        }

        public CommunicationException Exception => exception;
    }

    /// <summary>A success message that arrived as a fault response.</summary>
    public class SuccessArgs : EventArgs
    {
        private success1 fault;

        public SuccessArgs(success1 fault)
        {
            this.fault = fault;
        }

        public success1 Fault => fault;
    }

    /// <summary>The PMI fault wsAuthenticationError.</summary>
    public class AuthenticationErrorArgs : EventArgs
    {
        private wsAuthenticationError fault;

        public AuthenticationErrorArgs(wsAuthenticationError fault)
        {
            this.fault = fault;
        }

        public wsAuthenticationError Fault => fault;
    }

    /// <summary>The PMI fault wsAuthenticationServerError.</summary>
    public class AuthenticationServerErrorArgs : EventArgs
    {
        private wsAuthenticationServerError fault;

        public AuthenticationServerErrorArgs(wsAuthenticationServerError fault)
        {
            this.fault = fault;
        }

        public wsAuthenticationServerError Fault => fault;
    }

    /// <summary>The PMI fault wsBadRequest.</summary>
    public class BadRequestArgs : EventArgs
    {
        private wsBadRequest fault;

        public BadRequestArgs(wsBadRequest fault)
        {
            this.fault = fault;
        }

        public wsBadRequest Fault => fault;
    }

    /// <summary>The PMI fault wsBusinessRuleViolation.</summary>
    public class BusinessRuleViolationArgs : EventArgs
    {
        private wsBusinessRuleViolation fault;

        public BusinessRuleViolationArgs(wsBusinessRuleViolation fault)
        {
            this.fault = fault;
        }

        public wsBusinessRuleViolation Fault => fault;
    }

    /// <summary>The PMI fault wsCompetingUpdateStorageError.</summary>
    public class CompetingUpdateStorageErrorArgs : EventArgs
    {
        private wsCompetingUpdateStorageError fault;

        public CompetingUpdateStorageErrorArgs(wsCompetingUpdateStorageError fault)
        {
            this.fault = fault;
        }

        public wsCompetingUpdateStorageError Fault => fault;
    }

    /// <summary>The PMI fault wsDataRemoved.</summary>
    public class DataRemovedArgs : EventArgs
    {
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
        private wsDistNEOutOfSync fault;

        public DistNEOutOfSyncArgs(wsDistNEOutOfSync fault)
        {
            this.fault = fault;
        }

        public wsDistNEOutOfSync Fault => fault;
    }

    /// <summary>The PMI fault wsDistUnknownNE.</summary>
    public class DistUnknownNEArgs : EventArgs
    {
        private wsDistUnknownNE fault;

        public DistUnknownNEArgs(wsDistUnknownNE fault)
        {
            this.fault = fault;
        }

        public wsDistUnknownNE Fault => fault;
    }

    /// <summary>The PMI fault wsDistValidationError.</summary>
    public class DistValidationErrorArgs : EventArgs
    {
        private wsDistValidationError fault;

        public DistValidationErrorArgs(wsDistValidationError fault)
        {
            this.fault = fault;
        }

        public wsDistValidationError Fault => fault;
    }

    /// <summary>The PMI fault wsFailedToDetermineID.</summary>
    public class FailedToDetermineIDArgs : EventArgs
    {
        private wsFailedToDetermineID fault;

        public FailedToDetermineIDArgs(wsFailedToDetermineID fault)
        {
            this.fault = fault;
        }

        public wsFailedToDetermineID Fault => fault;
    }

    /// <summary>The PMI fault wsFaultMessage.</summary>
    public class FaultMessageArgs : EventArgs
    {
        private wsFaultMessage fault;

        public FaultMessageArgs(wsFaultMessage fault)
        {
            this.fault = fault;
        }

        public wsFaultMessage Fault => fault;
    }

    /// <summary>The PMI fault wsInternalError.</summary>
    public class InternalErrorArgs : EventArgs
    {
        private wsInternalError fault;

        public InternalErrorArgs(wsInternalError fault)
        {
            this.fault = fault;
        }

        public wsInternalError Fault => fault;
    }

    /// <summary>The PMI fault wsJobRecordNotFound.</summary>
    public class JobRecordNotFoundArgs : EventArgs
    {
        private wsJobRecordNotFound fault;

        public JobRecordNotFoundArgs(wsJobRecordNotFound fault)
        {
            this.fault = fault;
        }

        public wsJobRecordNotFound Fault => fault;
    }

    /// <summary>The PMI fault wsLicenseError.</summary>
    public class LicenseErrorArgs : EventArgs
    {
        private wsLicenseError fault;

        public LicenseErrorArgs(wsLicenseError fault)
        {
            this.fault = fault;
        }

        public wsLicenseError Fault => fault;
    }

    /// <summary>The PMI fault wsMismatchedDbVersion.</summary>
    public class MismatchedDbVersionArgs : EventArgs
    {
        private wsMismatchedDbVersion fault;

        public MismatchedDbVersionArgs(wsMismatchedDbVersion fault)
        {
            this.fault = fault;
        }

        public wsMismatchedDbVersion Fault => fault;
    }

    /// <summary>The PMI fault wsMissingDataToVersion.</summary>
    public class MissingDataToVersionArgs : EventArgs
    {
        private wsMissingDataToVersion fault;

        public MissingDataToVersionArgs(wsMissingDataToVersion fault)
        {
            this.fault = fault;
        }

        public wsMissingDataToVersion Fault => fault;
    }

    /// <summary>The PMI fault wsNoDefaultValueDefined.</summary>
    public class NoDefaultValueDefinedArgs : EventArgs
    {
        private wsNoDefaultValueDefined fault;

        public NoDefaultValueDefinedArgs(wsNoDefaultValueDefined fault)
        {
            this.fault = fault;
        }

        public wsNoDefaultValueDefined Fault => fault;
    }

    /// <summary>The PMI fault wsNoNEInitialized.</summary>
    public class NoNEInitializedArgs : EventArgs
    {
        private wsNoNEInitialized fault;

        public NoNEInitializedArgs(wsNoNEInitialized fault)
        {
            this.fault = fault;
        }

        public wsNoNEInitialized Fault => fault;
    }

    /// <summary>The PMI fault wsObjectObsolete.</summary>
    public class ObjectObsoleteArgs : EventArgs
    {
        private wsObjectObsolete fault;

        public ObjectObsoleteArgs(wsObjectObsolete fault)
        {
            this.fault = fault;
        }

        public wsObjectObsolete Fault => fault;
    }

    /// <summary>The PMI fault wsPageNotFound.</summary>
    public class PageNotFoundArgs : EventArgs
    {
        private wsPageNotFound fault;

        public PageNotFoundArgs(wsPageNotFound fault)
        {
            this.fault = fault;
        }

        public wsPageNotFound Fault => fault;
    }

    /// <summary>The PMI fault wsRecordNotFound.</summary>
    public class RecordNotFoundArgs : EventArgs
    {
        private wsRecordNotFound fault;

        public RecordNotFoundArgs(wsRecordNotFound fault)
        {
            this.fault = fault;
        }

        public wsRecordNotFound Fault => fault;
    }

    /// <summary>The PMI fault wsSchemaViolation.</summary>
    public class SchemaViolationArgs : EventArgs
    {
        private wsSchemaViolation fault;

        public SchemaViolationArgs(wsSchemaViolation fault)
        {
            this.fault = fault;
        }

        public wsSchemaViolation Fault => fault;
    }

    /// <summary>The PMI fault wsServerBusy.</summary>
    public class ServerBusyArgs : EventArgs
    {
        private wsServerBusy fault;

        public ServerBusyArgs(wsServerBusy fault)
        {
            this.fault = fault;
        }

        public wsServerBusy Fault => fault;
    }

    /// <summary>The PMI fault wsUnauthorizedUNCUser.</summary>
    public class UnauthorizedUNCUserArgs : EventArgs
    {
        private wsUnauthorizedUNCUser fault;

        public UnauthorizedUNCUserArgs(wsUnauthorizedUNCUser fault)
        {
            this.fault = fault;
        }

        public wsUnauthorizedUNCUser Fault => fault;
    }

    /// <summary>The PMI fault wsUnauthorizedUser.</summary>
    public class UnauthorizedUserArgs : EventArgs
    {
        private wsUnauthorizedUser fault;

        public UnauthorizedUserArgs(wsUnauthorizedUser fault)
        {
            this.fault = fault;
        }

        public wsUnauthorizedUser Fault => fault;
    }

    /// <summary>The PMI fault wsUNCAccountNotAvailable.</summary>
    public class UNCAccountNotAvailableArgs : EventArgs
    {
        private wsUNCAccountNotAvailable fault;

        public UNCAccountNotAvailableArgs(wsUNCAccountNotAvailable fault)
        {
            this.fault = fault;
        }

        public wsUNCAccountNotAvailable Fault => fault;
    }

    /// <summary>The PMI fault wsUnknownResourceId.</summary>
    public class UnknownResourceIdArgs : EventArgs
    {
        private wsUnknownResourceId fault;

        public UnknownResourceIdArgs(wsUnknownResourceId fault)
        {
            this.fault = fault;
        }

        public wsUnknownResourceId Fault => fault;
    }

    /// <summary>The PMI fault wsUnsupportedVersion.</summary>
    public class UnsupportedVersionArgs : EventArgs
    {
        private wsUnsupportedVersion fault;

        public UnsupportedVersionArgs(wsUnsupportedVersion fault)
        {
            this.fault = fault;
        }

        public wsUnsupportedVersion Fault => fault;
    }

    /// <summary>The PMI fault wsWrongDataVersions.</summary>
    public class WrongDataVersionsArgs : EventArgs
    {
        private wsWrongDataVersions fault;

        public WrongDataVersionsArgs(wsWrongDataVersions fault)
        {
            this.fault = fault;
        }

        public wsWrongDataVersions Fault => fault;
    }

}
