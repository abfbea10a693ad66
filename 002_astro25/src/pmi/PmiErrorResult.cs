/*
 * Turns the outcome of a PMI call (an exception, an XML decoding event or a fault or success
 * message) into one readable message string. The constructor stores a fault category and its
 * payload, then TranslateMessage switches on the category, casts the payload with `as` to the type
 * that category expects, and passes it to one private translator. Each translator sets message,
 * and the XML-decoding translators also replace the stored payload with a short string label.
 * After construction the three read-only properties expose a fixed result that nothing in the
 * class changes later.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using astro25.ralromex.com;
using wsDistNEOutOfSync = astro25.ralromex.com.v0200.wsDistNEOutOfSync;
using wsDistUnknownNE = astro25.ralromex.com.v0200.wsDistUnknownNE;
using wsDistValidationError = astro25.ralromex.com.v0200.wsDistValidationError;
using wsFailedToDetermineID = astro25.ralromex.com.v0200.wsFailedToDetermineID;
using wsInternalError = astro25.ralromex.com.v0200.wsInternalError;
using wsJobRecordNotFound = astro25.ralromex.com.v0200.wsJobRecordNotFound;
using wsLicenseError = astro25.ralromex.com.v0200.wsLicenseError;
using wsMismatchedDbVersion = astro25.ralromex.com.v0200.wsMismatchedDbVersion;
using wsMissingDataToVersion = astro25.ralromex.com.v0200.wsMissingDataToVersion;
using wsNoDefaultValueDefined = astro25.ralromex.com.v0200.wsNoDefaultValueDefined;
using wsNoNEInitialized = astro25.ralromex.com.v0200.wsNoNEInitialized;
using wsObjectObsolete = astro25.ralromex.com.v0200.wsObjectObsolete;
using wsPageNotFound = astro25.ralromex.com.v0200.wsPageNotFound;
using wsRecordNotFound = astro25.ralromex.com.v0200.wsRecordNotFound;
using wsSchemaViolation = astro25.ralromex.com.v0200.wsSchemaViolation;
using wsSchemaViolationViolation = astro25.ralromex.com.v0200.wsSchemaViolationViolation;
using wsServerBusy = astro25.ralromex.com.v0200.wsServerBusy;
using wsUNCAccountNotAvailable = astro25.ralromex.com.v0200.wsUNCAccountNotAvailable;
using wsUnauthorizedUNCUser = astro25.ralromex.com.v0200.wsUnauthorizedUNCUser;
using wsUnauthorizedUser = astro25.ralromex.com.v0200.wsUnauthorizedUser;
using wsUnknownResourceId = astro25.ralromex.com.v0200.wsUnknownResourceId;
using wsUnsupportedVersion = astro25.ralromex.com.v0200.wsUnsupportedVersion;
using wsWrongDataVersions = astro25.ralromex.com.v0200.wsWrongDataVersions;
using pmi.xsd;

namespace pmi
{
    /// <summary>
    /// All state is written during construction, so each instance describes exactly one error and
    /// cannot be retargeted.
    /// </summary>
    [Serializable]
    public class PmiErrorResult
    {
        /// <summary>
        /// Chosen by the caller; it picks both the translator that runs and the payload type that
        /// payload must have.
        /// </summary>
        private PmiFaultTypes faultType;
        /// <summary>
        /// Starts empty, so a category with no case in the switch yields an empty Message. A
        /// translator that copies a null message field leaves Message null instead.
        /// </summary>
        private string message = String.Empty;
        /// <summary>
        /// Holds the payload as passed in, except for the Xml_ categories, where the translator
        /// overwrites it with a label string such as "UnknownNode", so ErrorResult no longer
        /// returns the event args.
        /// </summary>
        private object errorResult;

        public PmiFaultTypes FaultType => faultType;

        public object ErrorResult => errorResult;

        public string Message => message;

        /// <summary>
        /// Precondition: error must be an instance of the type that ftype's case casts to, for
        /// example a CommunicationException for Ex_Communication. Otherwise `as` yields null, the
        /// translator throws NullReferenceException on its first member access, and the constructor
        /// throws. A null error does the same for every handled category.
        /// </summary>
        public PmiErrorResult(PmiFaultTypes ftype, object error)
        {
            faultType = ftype;
            errorResult = error;
            // Runs last because the translators read errorResult, and the Xml_ ones overwrite it,
            // so both fields must already be set.
            TranslateMessage();
        }

        private void TranslateMessage()
        {
            // Each case pairs one category with one payload type. Most types come from
            // astro25.ralromex.com, while those aliased in the using list are the v0200 types
            // under short names. A new category needs a case here plus a translator, or it
            // silently leaves message empty.
            switch (faultType)
            {
                case PmiFaultTypes.Ex_General:
                    // Any Exception subclass is accepted here, so a CommunicationException passed
                    // with Ex_General is reported without the communication prefix.
                    TranslateGeneral(errorResult as Exception);
                    break;
                case PmiFaultTypes.Ex_GeneralInFault:
                    TranslateGeneralInFault(errorResult as Exception);
                    break;
                case PmiFaultTypes.Ex_Communication:
                    TranslateCommunication(errorResult as CommunicationException);
                    break;
                case PmiFaultTypes.Xml_UnreferencedObject:
                    // The Xml_ cases take the event-args classes that XmlSerializer raises for
                    // unreferenced objects and unknown nodes, elements and attributes. Each
                    // InFault variant uses the same args type and differs only in label and
                    // wording.
                    TranslateXml_UnreferencedObject(errorResult as UnreferencedObjectEventArgs);
                    break;
                case PmiFaultTypes.Xml_UnreferencedObjectInFault:
                    TranslateXml_UnreferencedObjectInFault(errorResult as UnreferencedObjectEventArgs);
                    break;
                case PmiFaultTypes.Xml_UnknownNode:
                    TranslateXml_UnknownNode(errorResult as XmlNodeEventArgs);
                    break;
                case PmiFaultTypes.Xml_UnknownNodeInFault:
                    TranslateXml_UnknownNodeInFault(errorResult as XmlNodeEventArgs);
                    break;
                case PmiFaultTypes.Xml_UnknownElement:
                    TranslateXml_UnknownElement(errorResult as XmlElementEventArgs);
                    break;
                case PmiFaultTypes.Xml_UnknownElementInFault:
                    TranslateXml_UnknownElementInFault(errorResult as XmlElementEventArgs);
                    break;
                case PmiFaultTypes.Xml_UnknownAttribute:
                    TranslateXml_UnknownAttribute(errorResult as XmlAttributeEventArgs);
                    break;
                case PmiFaultTypes.Xml_UnknownAttributeInFault:
                    TranslateXml_UnknownAttributeInFault(errorResult as XmlAttributeEventArgs);
                    break;
                case PmiFaultTypes.BusinessRuleViolation:
                    TranslateBusinessRuleViolation(errorResult as wsBusinessRuleViolation);
                    break;
                case PmiFaultTypes.BadRequest:
                    TranslateBadRequest(errorResult as wsBadRequest);
                    break;
                case PmiFaultTypes.AuthenticationServerError:
                    TranslateAuthenticationServerError(errorResult as wsAuthenticationServerError);
                    break;
                case PmiFaultTypes.SchemaViolation:
                    TranslateSchemaViolation(errorResult as wsSchemaViolation);
                    break;
                case PmiFaultTypes.RecordNotFound:
                    // wsRecordNotFound here and the other aliased names resolve to the v0200
                    // classes, not to types in astro25.ralromex.com.
                    TranslateRecordNotFound(errorResult as wsRecordNotFound);
                    break;
                case PmiFaultTypes.InternalError:
                    TranslateInternalError(errorResult as wsInternalError);
                    break;
                case PmiFaultTypes.ServerBusy:
                    TranslateServerBusy(errorResult as wsServerBusy);
                    break;
                case PmiFaultTypes.DistInProgress:
                    TranslateDistInProgress(errorResult as wsDistInProgress);
                    break;
                case PmiFaultTypes.DistValidationError:
                    TranslateDistValidationError(errorResult as wsDistValidationError);
                    break;
                case PmiFaultTypes.AuthenticationError:
                    TranslateAuthenticationError(errorResult as wsAuthenticationError);
                    break;
                case PmiFaultTypes.UnauthorizedUser:
                    TranslateUnauthorizedUser(errorResult as wsUnauthorizedUser);
                    break;
                case PmiFaultTypes.UnauthorizedUNCUser:
                    TranslateUnauthorizedUNCUser(errorResult as wsUnauthorizedUNCUser);
                    break;
                case PmiFaultTypes.UNCAccountNotAvailable:
                    TranslateUNCAccountNotAvailable(errorResult as wsUNCAccountNotAvailable);
                    break;
                case PmiFaultTypes.MissingDataToVersion:
                    TranslateMissingDataToVersion(errorResult as wsMissingDataToVersion);
                    break;
                case PmiFaultTypes.NoNEInitialized:
                    TranslateNoNEInitialized(errorResult as wsNoNEInitialized);
                    break;
                case PmiFaultTypes.WrongDataVersions:
                    TranslateWrongDataVersions(errorResult as wsWrongDataVersions);
                    break;
                case PmiFaultTypes.MismatchedDbVersion:
                    TranslateMismatchedDbVersion(errorResult as wsMismatchedDbVersion);
                    break;
                case PmiFaultTypes.PageNotFound:
                    TranslatePageNotFound(errorResult as wsPageNotFound);
                    break;
                case PmiFaultTypes.UnknownResourceId:
                    TranslateUnknownResourceId(errorResult as wsUnknownResourceId);
                    break;
                case PmiFaultTypes.LicenseError:
                    TranslateLicenseError(errorResult as wsLicenseError);
                    break;
                case PmiFaultTypes.UnsupportedVersion:
                    TranslateUnsupportedVersion(errorResult as wsUnsupportedVersion);
                    break;
                case PmiFaultTypes.JobRecordNotFound:
                    TranslateJobRecordNotFound(errorResult as wsJobRecordNotFound);
                    break;
                case PmiFaultTypes.FailedToDetermineID:
                    TranslateFailedToDetermineID(errorResult as wsFailedToDetermineID);
                    break;
                case PmiFaultTypes.NoDefaultValueDefined:
                    TranslateNoDefaultValueDefined(errorResult as wsNoDefaultValueDefined);
                    break;
                case PmiFaultTypes.CompetingUpdateStorageError:
                    TranslateCompetingUpdateStorageError(errorResult as wsCompetingUpdateStorageError);
                    break;
                case PmiFaultTypes.FaultMessage:
                    // The parameter type is the base wsFaultMessage, so an instance of any class
                    // shown deriving from it, such as wsBadRequest, also casts successfully under
                    // this category.
                    TranslateFaultMessage(errorResult as wsFaultMessage);
                    break;
                case PmiFaultTypes.Success:
                    // success1 does not derive from wsFaultMessage, but it has its own message
                    // field, so a success response can be reported through the same path.
                    TranslateSuccess(errorResult as success1);
                    break;
                case PmiFaultTypes.DistCfgChangesExist:
                    TranslateDistCfgChangesExist(errorResult as wsDistCfgChangesExist);
                    break;
                case PmiFaultTypes.DistNEOutOfSync:
                    TranslateDistNEOutOfSync(errorResult as wsDistNEOutOfSync);
                    break;
                case PmiFaultTypes.DistUnknownNE:
                    TranslateDistUnknownNE(errorResult as wsDistUnknownNE);
                    break;
                case PmiFaultTypes.DataRemoved:
                    TranslateDataRemoved(errorResult as wsDataRemoved);
                    break;
                case PmiFaultTypes.ObjectObsolete:
                    TranslateObjectObsolete(errorResult as wsObjectObsolete);
                    break;
            }
        }


        private void TranslateGeneral(Exception exception)
	    {
		    // Uses the exception text verbatim with no prefix.
		    message = exception.Message;
	    }

        private void TranslateGeneralInFault(Exception exception)
        {
            // Example: an exception whose Message is "abc" gives "Unrecognized Fault.  Xml from
            // Message: abc", with two spaces after the period.
            message = "Unrecognized Fault.  Xml from Message: " + exception.Message;
        }

        private void TranslateCommunication(CommunicationException communicationException)
	    {
		    // The prefix ends with a colon and two spaces before the exception text.
		    message = "Error communicating with PMI server:  " + communicationException.Message;
	    }

        private void TranslateXml_UnreferencedObject(UnreferencedObjectEventArgs unreferencedObjectEventArgs)
	    {
		    // The label replaces the payload, but the message below still reads the parameter,
		    // which keeps the original event args.
		    errorResult = "UnreferencedObject";
		    // UnreferencedId identifies the object the serializer found no reference to.
		    message = "Unable to decode message from PMI Server.  UnreferencedObject:  " + unreferencedObjectEventArgs.UnreferencedId;
	    }

        private void TranslateXml_UnreferencedObjectInFault(UnreferencedObjectEventArgs unreferencedObjectEventArgs)
	    {
		    errorResult = "UnreferencedObjectInFault";
		    message = "Unable to decode fault message from PMI Server.  UnreferencedObject:  " + unreferencedObjectEventArgs.UnreferencedId;
	    }

        private void TranslateXml_UnknownNode(XmlNodeEventArgs xmlNodeEventArgs)
	    {
		    errorResult = "UnknownNode";
		    // Name is the name of the unexpected node as reported by the serializer.
		    message = "Unable to decode message from PMI Server.  UnknownNode:  " + xmlNodeEventArgs.Name;
	    }

        private void TranslateXml_UnknownNodeInFault(XmlNodeEventArgs xmlNodeEventArgs)
	    {
		    errorResult = "UnknownNodeInFault";
		    message = "Unable to decode fault message from PMI Server.  UnknownNode:  " + xmlNodeEventArgs.Name;
	    }

        private void TranslateXml_UnknownElement(XmlElementEventArgs xmlElementEventArgs)
	    {
		    errorResult = "UnknownElement";
		    // Element.Name comes from the XmlElement the serializer could not map to a member.
		    message = "Unable to decode message from PMI Server.  UnknownElement:  " + xmlElementEventArgs.Element.Name;
	    }

        private void TranslateXml_UnknownElementInFault(XmlElementEventArgs xmlElementEventArgs)
	    {
		    errorResult = "UnknownElementInFault";
		    message = "Unable to decode fault message from PMI Server.  UnknownElement:  " + xmlElementEventArgs.Element.Name;
	    }

        private void TranslateXml_UnknownAttribute(XmlAttributeEventArgs xmlAttributeEventArgs)
	    {
		    errorResult = "UnknownAttribute";
		    // Attr.Name comes from the XmlAttribute the serializer could not map to a member.
		    message = "Unable to decode message from PMI Server.  UnknownAttribute:  " + xmlAttributeEventArgs.Attr.Name;
	    }

        private void TranslateXml_UnknownAttributeInFault(XmlAttributeEventArgs xmlAttributeEventArgs)
	    {
		    errorResult = "UnknownAttributeInFault";
		    message = "Unable to decode fault message from PMI Server.  UnknownAttribute:  " + xmlAttributeEventArgs.Attr.Name;
	    }

        private void TranslateBusinessRuleViolation(wsBusinessRuleViolation wsFaultMessage)
	    {
		    // Starts with a header line, then adds one line per violation joined by
		    // Environment.NewLine. An empty violation array leaves just the header, and a null
		    // array makes the foreach throw NullReferenceException.
		    message = "Business Rule Violations:";
		    foreach (wsBusinessRuleViolationViolation violation in wsFaultMessage.violation)
		    {
			    // Fields are tab-separated in the order id, object, attribute, message, and null
			    // fields concatenate as empty strings so the columns stay aligned. Example: id
			    // "7", object "X", attribute null and message "m" add the line "7\tX\t\tm".
			    message += Environment.NewLine + violation.id + "\t" + violation.@object + "\t" + violation.attribute + "\t" + violation.message;
		    }
	    }

        private void TranslateBadRequest(wsBadRequest wsFaultMessage)
	    {
		    // Copies the fault's message field as-is. No category name is prefixed, so Message
		    // alone does not distinguish, say, a bad request from a missing record; FaultType
		    // does.
		    message = wsFaultMessage.message;
	    }

        private void TranslateAuthenticationServerError(wsAuthenticationServerError wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateSchemaViolation(wsSchemaViolation wsFaultMessage)
	    {
		    // Same layout as the business-rule case but with two columns, location then message.
		    // Example: one violation at "/a" with message "bad" gives "Schema Violations:" then a
		    // line "/a\tbad".
		    message = "Schema Violations:";
		    foreach (wsSchemaViolationViolation violation in wsFaultMessage.violation)
		    {
			    message += Environment.NewLine + violation.location + "\t" + violation.message;
		    }
	    }

        private void TranslateRecordNotFound(wsRecordNotFound wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateInternalError(wsInternalError wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateServerBusy(wsServerBusy wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateDistInProgress(wsDistInProgress wsFaultMessage)
	    {
		    // wsDistInProgress comes from astro25.ralromex.com and derives from wsFaultMessage
		    // there, so it inherits message from that base.
		    message = wsFaultMessage.message;
	    }

        private void TranslateDistValidationError(wsDistValidationError wsFaultMessage)
	    {
		    // wsDistValidationError is the v0200 class under its alias, and only its message field
		    // is read here.
		    message = wsFaultMessage.message;
	    }

        private void TranslateAuthenticationError(wsAuthenticationError wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateUnauthorizedUser(wsUnauthorizedUser wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateUnauthorizedUNCUser(wsUnauthorizedUNCUser wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateUNCAccountNotAvailable(wsUNCAccountNotAvailable wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateMissingDataToVersion(wsMissingDataToVersion wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateWrongDataVersions(wsWrongDataVersions wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateMismatchedDbVersion(wsMismatchedDbVersion wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslatePageNotFound(wsPageNotFound wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateUnknownResourceId(wsUnknownResourceId wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateLicenseError(wsLicenseError wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateUnsupportedVersion(wsUnsupportedVersion wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateJobRecordNotFound(wsJobRecordNotFound wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateFailedToDetermineID(wsFailedToDetermineID wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateNoDefaultValueDefined(wsNoDefaultValueDefined wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateCompetingUpdateStorageError(wsCompetingUpdateStorageError wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateNoNEInitialized(wsNoNEInitialized wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateFaultMessage(wsFaultMessage wsFaultMessage)
	    {
		    // Handles the base type directly, so it serves whenever the caller chooses the generic
		    // FaultMessage category.
		    message = wsFaultMessage.message;
	    }

        private void TranslateSuccess(success1 success1)
	    {
		    // success1 maps to the root element "success" in the common-messages namespace, and
		    // only its message text is kept.
		    message = success1.message;
	    }

        private void TranslateDistCfgChangesExist(wsDistCfgChangesExist wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateDistNEOutOfSync(wsDistNEOutOfSync wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateDistUnknownNE(wsDistUnknownNE wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateDataRemoved(wsDataRemoved wsFaultMessage)
	    {
		    message = wsFaultMessage.message;
	    }

        private void TranslateObjectObsolete(wsObjectObsolete wsFaultMessage)
	    {
		    // Like the other single-field translators, this one copies only the message field;
		    // other fields of the fault object are not read.
		    message = wsFaultMessage.message;
	    }
    }
}
