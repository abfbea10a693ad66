/*
 * Numbered error conditions, each paired with a readable explanation through the Description
 * attribute from System.ComponentModel, which code can read by reflection to turn a code into a
 * message. Every value is set explicitly and they run without gaps from 0 to 31. An entry can
 * therefore be added at the end without shifting the others, while renumbering an existing entry
 * changes the integer stored or reported for it.
 */
using System;
using System.ComponentModel;

namespace Genesis.Helper_Classes
{
	public enum ErrorCodeIds
	{
		/// <summary>
		/// Zero is the only value that is not an error, so a success check can compare against 0.
		/// </summary>
		[Description("Success")]
		Success = 0,
		/// <summary>
		/// This text and the one for CommandLineArgumentsNotProcessed send the reader to
		/// ConfigurationResult.txt beside the executable for details.
		/// </summary>
		[Description("The XML configuration file provided is not valid according to the XML schema definition for configuration files. ConfigurationResult.txt in the directory of the executable should indicate why the XML configuration file is not valid.")]
		XmlSchemaValidationFailed = 1,
		[Description("The settings provided in the XML configuration file could not be applied. Verify the settings specified in the XML configuration file align with the machine configuration (storage drives, network interfaces, etc).")]
		HardwareIncompatibleConfiguration = 2,
		/// <summary>
		/// Registration, configuration, start, stop and unregistration of the service each have
		/// their own value (3, 4, 5, 18 and 8), so the number alone shows which step failed.
		/// </summary>
		[Description("An error occurred while attempting to register the application as a Windows service. Try running as an Administrator.")]
		WindowsServiceRegistrationError = 3,
		[Description("The Windows service was not configured successfully. Check the Service Account and Failure Action settings specified in the XML configuration file.")]
		WindowsServiceConfigurationError = 4,
		[Description("The Windows service was not started successfully. Check the Service Account settings specified in the XML configuration file.")]
		WindowsServiceStartError = 5,
		[Description("The expected configuration information object was not found in the valid XML configuration file.")]
		InvalidConfiguration = 6,
		[Description("The command line arguments could not be processed as specified. ConfigurationResult.txt in the directory of the executable should indicate why the command line arguments could not be processed.")]
		CommandLineArgumentsNotProcessed = 7,
		[Description("The Windows service was not unregistered successfully.")]
		WindowsServiceUnregistrationError = 8,
		/// <summary>
		/// From this entry on, descriptions are short labels without the advice on what to check
		/// that the earlier entries give.
		/// </summary>
		[Description("A Charging Data Record was detected as missing")]
		ChargingDataRecordMissing = 9,
		[Description("A attempt to Read or Write to a database failed")]
		DatabaseOperationFailed = 10,
		[Description("An eNodeB was written to the pending table")]
		EnodeBInPendingTable = 11,
		[Description("A HTTP request failed")]
		HttpRequestfailed = 12,
		[Description("Deployment of a database failed")]
		DatabaseDeploymentFailed = 13,
		[Description("Encryption of a database failed")]
		DatabaseEncryptionFailed = 14,
		[Description("Windows event log source could not be created")]
		WindowsEventLogSourceCreationFailed = 15,
		[Description("Unable to create directory")]
		DirectoryCreationFailed = 16,
		[Description("Error parsing CDR file")]
		CdrDecodeError = 17,
		[Description("The Windows service was not stopped successfully.")]
		WindowsServiceStopError = 18,
		[Description("Upgrading of a database failed")]
		DatabaseUpgradeFailed = 19,
		[Description("Client Authentication failure")]
		ClientAuthenticationFailure = 20,
		[Description("CMAF Server General Exception")]
		CMAFServerGeneralException = 21,
		[Description("File Deletion Failure")]
		FileDeletionFailure = 22,
		[Description("Directory Scan Failure")]
		DirectoryScanFailure = 23,
		[Description("Connection Failure")]
		ConnectionFailure = 24,
		[Description("Unhandled Exception")]
		UnhandledException = 25,
		[Description("Load Exception")]
		LoadException = 26,
		[Description("Save Exception")]
		SaveException = 27,
		[Description("Missing Information")]
		MissingInformation = 28,
		[Description("Url Registration Failed")]
		UrlRegistrationFailed = 29,
		[Description("Timeout")]
		Timeout = 30,
		/// <summary>
		/// DecodingError is the highest value, so a new entry would take 32.
		/// </summary>
		[Description("Decoding Error")]
		DecodingError = 31,
	}
}
