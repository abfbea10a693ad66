/*
 * Stand-in for the copy-protection engine SSCProt (a vendor COM library that cannot be had here).
 * It holds only what GenLicense calls, written from those callers. It keeps the user-defined
 * strings of a licence file in that file (plain XML of its own) and answers as the engine does for
 * a machine that was never activated: no authorization is granted, every activation code is
 * refused and there is nothing to deactivate. It makes no key and accepts none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace SSCProt
{
	/// <summary>Return codes of the engine calls.</summary>
	public enum RETURNCODES
	{
		TRUE_OK = 100,
		TRUE_APPROX = 101,
		TRUE_APPROX_BAD_POINTER = 102,
		TRUE_APPROX_MEMORY_ALLOCATION_ERROR = 103,
		TRUE_DEACTIVATED = 509,
		FALSE_LICENSE_DEACTIVATION_ABORTED = 510,
		FALSE_LICENSE_NOT_DEACTIVATABLE = 516,
		FALSE_MISSING_LICENSE_FILE = 1,
		FALSE_LICENSE_FILE_ALTERED = 2,
		FALSE_LICENSE_FILE_ALTERED_FILE_RECOVERED = 3,
		FALSE_LICENSE_FILE_ALTERED_USING_ACTIVATION_LINE = 4,
		FALSE_LICENSE_FILE_ALTERED_USING_ACTIVATION_LINE_2 = 5,
		FALSE_LICENSE_FILE_ALTERED_USING_ACTIVATION_LINE_3 = 6,
		FALSE_LICENSE_FILE_ALTERED_USING_EMERGENCY_ACTIVATION = 7,
		FALSE_LICENSE_EXPIRED = 8,
		FALSE_LICENSE_RECOVERY_REQUIRED = 9,
		FALSE_EVAL_EXPIRED = 10,
		FALSE_CLOCK_BEFORE_LAST_CONTACT = 11,
		FALSE_CLOCK_BEFORE_LAST_CONTACT_WITH_LEASE = 12,
		FALSE_CLOCK_TURNED_BACK = 13,
		FALSE_CLOCK_TURNED_BACK_WITH_LEASE = 14,
		FALSE_CLOCK_ROLLED_BACK = 15,
		FALSE_ACTIVATION_BAD_ID = 16,
		FALSE_ACTIVATION_EXPIRED = 17,
		FALSE_ACTIVATION_ID_ALREADY_USED = 18,
		FALSE_ACTIVATION_INVALID_FORMAT = 19,
		FALSE_ACTIVATION_MACHINE_NOT_ALLOWED = 20,
		FALSE_ACTIVATION_PASSWORD_INCORRECT = 21,
		FALSE_ID_NOT_ALLOWED = 22,
		FALSE_USING_DEBUG_VERSION = 23,
		FALSE_WRONG_STAMP_KEY = 24,
		MEMORY_ALLOCATION_ERROR = 25,
		MEMORY_DEALLOCATION_ERROR = 26
	}

	public delegate void AttemptDeactivateEventHandler(out bool AllowDeactivate);
	public delegate void AttemptRecoverEventHandler(string RecoverAuthRequestCode, out string InputActivationCode);
	public delegate void AttemptReleaseCPEventHandler(string ReleaseCPAuthRequestCode, out string InputActivationCode);
	public delegate void MissingLicenseFileEventHandler(string ExpectedLFNamePath, out string ActualLFNamePath);

	/// <summary>The engine: one licence file, its user-defined strings and its authorizations.</summary>
	public class SSCProtectorClass
	{
		public event AttemptDeactivateEventHandler OnAttemptDeactivate;
		public event AttemptRecoverEventHandler OnAttemptRecover;
		public event AttemptReleaseCPEventHandler OnAttemptReleaseCP;
		public event MissingLicenseFileEventHandler OnMissingLicenseFile;

		private string licenseFile;
		private int fingerPrintOptionsCode;
		private Dictionary<int, string> udStrings = new Dictionary<int, string>();

		/// <summary>
		/// Opens the licence file. A missing file is offered to OnMissingLicenseFile first. A file
		/// that opens gives FALSE_EVAL_EXPIRED: copy protection was never released on this machine.
		/// </summary>
		public void StartUp(string licenseFilePathAndName, string licenseFilePassword, string globalAuthorizationCodePassword, int fingerPrintOptions, out int returnCode)
		{
			fingerPrintOptionsCode = fingerPrintOptions;
			licenseFile = null;
			udStrings.Clear();

			string path = licenseFilePathAndName;
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				string actual = null;
				if (OnMissingLicenseFile != null)
					OnMissingLicenseFile(path ?? string.Empty, out actual);
				path = actual;
				if (string.IsNullOrEmpty(path) || !File.Exists(path))
				{
					returnCode = (int)RETURNCODES.FALSE_MISSING_LICENSE_FILE;
					return;
				}
			}

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(path);
				foreach (XmlNode node in doc.SelectNodes("/SSCProtLicense/UDString"))
					udStrings[int.Parse(node.Attributes["index"].Value)] = node.InnerText;
			}
			catch (Exception)
			{
				returnCode = (int)RETURNCODES.FALSE_LICENSE_FILE_ALTERED;
				return;
			}
			licenseFile = path;
			returnCode = (int)RETURNCODES.FALSE_EVAL_EXPIRED;
		}

		/// <summary>A user-defined string of the licence file; null when it was never set.</summary>
		public void GetUDString(int index, out string value)
		{
			if (!udStrings.TryGetValue(index, out value))
				value = null;
		}

		/// <summary>Sets a user-defined string and writes the licence file.</summary>
		public void SetUDString(int index, string value)
		{
			udStrings[index] = value;
			if (licenseFile == null)
				return;
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("SSCProtLicense");
			doc.AppendChild(root);
			foreach (KeyValuePair<int, string> ud in udStrings)
			{
				XmlElement e = doc.CreateElement("UDString");
				e.SetAttribute("index", ud.Key.ToString());
				e.InnerText = ud.Value ?? string.Empty;
				root.AppendChild(e);
			}
			doc.Save(licenseFile);
		}

		/// <summary>This machine was never authorized.</summary>
		public void IsSystemAuthorized(out bool isAuthorized)
		{
			isAuthorized = false;
		}

		/// <summary>No authorization id is granted on this machine.</summary>
		public void GetAuthorizationDetails(int authId, out bool isAuthorized, out int gracePeriod, out int numRemaining)
		{
			isAuthorized = false;
			gracePeriod = 0;
			numRemaining = 0;
		}

		/// <summary>
		/// The request code the user sends to the vendor: the authorization id and a fingerprint
		/// of this machine (its name and the fingerprint options), in groups of four hex digits.
		/// </summary>
		public void RequestActivation(int authId, out string requestCode, out int returnCode)
		{
			byte[] hash;
			using (SHA1 sha = SHA1.Create())
				hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + fingerPrintOptionsCode + "|" + authId));
			StringBuilder sb = new StringBuilder(authId.ToString());
			for (int i = 0; i < 6; i += 2)
				sb.Append('-').Append(hash[i].ToString("X2")).Append(hash[i + 1].ToString("X2"));
			requestCode = sb.ToString();
			returnCode = (int)RETURNCODES.TRUE_OK;
		}

		/// <summary>Refuses every activation code: the stand-in knows no valid one.</summary>
		public void InputActivationCode(string activationCode, out int returnCode)
		{
			if (string.IsNullOrEmpty(activationCode) || activationCode.Trim().Length == 0)
				returnCode = (int)RETURNCODES.FALSE_ACTIVATION_INVALID_FORMAT;
			else
				returnCode = (int)RETURNCODES.FALSE_ACTIVATION_BAD_ID;
		}

		/// <summary>A licence that was never activated cannot be deactivated.</summary>
		public void RequestDeactivation(out string deactivationConfirmCode, out int returnCode)
		{
			deactivationConfirmCode = string.Empty;
			returnCode = (int)RETURNCODES.FALSE_LICENSE_NOT_DEACTIVATABLE;
		}
	}
}
