using System;

namespace GenLicense
{
	/// <summary>
	/// The constructors of SSCPLicense: they start the copy-protection engine on the licence file.
	/// ValidateLicense then loads the licence XML (user-defined string 0) and sets the status.
	/// </summary>
	public partial class SSCPLicense
	{
		/// <summary>The GenWatch3 licence (as CreateLicenseClass builds it) from the full path of its file.</summary>
		public SSCPLicense(string licenseFile, string password, string globalPassword, int fingerPrintOptionsCode, bool showMessages)
		{
			Initialize(licenseFile, password, globalPassword, "GenWatch3", fingerPrintOptionsCode, showMessages);
		}

		/// <summary>
		/// The licence of a product. Unless licenseFileDirectFromCaller, licenseFile is a file name
		/// in the product's licence folder.
		/// </summary>
		public SSCPLicense(string licenseFile, string password, string globalPassword, string productName, int fingerPrintOptionsCode, bool licenseFileDirectFromCaller)
		{
			if (!licenseFileDirectFromCaller)
			{
				licenseFile = GetLicensePath(productName) + licenseFile;
			}
			Initialize(licenseFile, password, globalPassword, productName, fingerPrintOptionsCode, false);
		}

		private void Initialize(string licenseFile, string password, string globalPassword, string productName, int fingerPrintOptionsCode, bool showMessages)
		{
			this.MainLicenseFilePathAndName = licenseFile;
			this.MainLicenseFilePassword = password;
			this.GlobalAuthorizationCodePassword = globalPassword;
			this.ProdName = productName;
			this.FingerPrintOptionsCode = fingerPrintOptionsCode;
			this.ShowMessages = showMessages;
			this.xmlLicense = new XmlLicense();

			this.SSCP = new SSCProt.SSCProtectorClass();
			this.SSCP.OnAttemptDeactivate += new SSCProt.AttemptDeactivateEventHandler(SSCP_OnAttemptDeactivate);
			this.SSCP.OnAttemptRecover += new SSCProt.AttemptRecoverEventHandler(SSCP_OnAttemptRecover);
			this.SSCP.OnAttemptReleaseCP += new SSCProt.AttemptReleaseCPEventHandler(SSCP_OnAttemptReleaseCP);
			this.SSCP.OnMissingLicenseFile += new SSCProt.MissingLicenseFileEventHandler(SSCP_OnMissingLicenseFile);

			int returnCode;
			this.SSCP.StartUp(this.MainLicenseFilePathAndName, this.MainLicenseFilePassword, this.GlobalAuthorizationCodePassword, this.FingerPrintOptionsCode, out returnCode);
			HandleStartUpReturnCode(returnCode);
		}
	}
}
