using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Genesis.Components;

namespace GenLicense
{
	public partial class SSCPLicense
	{
		#region Members
		private bool					_haschanged;
		private bool					ShowMessages = false;
		private string						MainLicenseFilePathAndName = string.Empty;
		private string						MainLicenseFilePassword = string.Empty;
		private string						GlobalAuthorizationCodePassword = string.Empty;
		
		private LicenseStatuses				licenseStatus;
        private string                      ProdName;    //used to say what directory to look in for the iVista or GenCore license files
		private int							FingerPrintOptionsCode = 0; //FingerPrintOptionsCode value--SSCP programmer's guide Section 7.D.6.b
		#endregion
		#region public members
		public SSCProt.SSCProtectorClass	SSCP;
		public XmlLicense					xmlLicense;
		private bool DemoLicenseLoaded;
        private bool debugLicenseLoaded = false;

		public Queue<LicenseValidationResult> ValidationResults = new Queue<LicenseValidationResult>();
		#endregion



		#region General Enums
		/// <summary>Named authorization IDs</summary>
		public enum AuthIDs : int
		{
			ReleaseEvaluation = 0,
			ExtendEvaluation = 1,
			ActivateProducts = 2,
			DeactivateLicense = 3,
			ReleaseCopyProtection = 4,
			ChangeLicense = 5,
            ReactivateLicense = 6
		}
		
		/// <summary>Named User Defined Strings</summary>
		public enum UDStrings : int
		{
			XML = 0,
			DeactivationCode =1,
			ActivationPrepend = 2,
			GlobalTicksAllowed = 3,
			GlobalTickCount = 4
		}
		#endregion


		#region public properties
		public LicenseStatuses LicenseStatus
		{
			get
			{
				return this.licenseStatus;
			}
			set
			{
				this.licenseStatus = value;
			}
		}
		public bool HasChanged
		{
			get
			{
				return this._haschanged;
			}
			set
			{
				this._haschanged = value;
			}
		}
		#endregion


		#region Private Methods
		public bool HandleStartUpReturnCode(int return_code)
		{
			string return_str;

			switch((SSCProt.RETURNCODES)return_code)
			{
				case SSCProt.RETURNCODES.TRUE_OK:
				{
					this.LicenseStatus = LicenseStatuses.Activated;
					return true;
				}
				case SSCProt.RETURNCODES.FALSE_CLOCK_BEFORE_LAST_CONTACT:
				{
					return_str = "Your system clock is not set correctly. Please change it to the correct date and time and try again. Shutting down.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					this.LicenseStatus = LicenseStatuses.ErrorClose;
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_CLOCK_BEFORE_LAST_CONTACT_WITH_LEASE:
				{
					return_str = "Running in evaluation mode.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, true));
					return true;
				}
				case SSCProt.RETURNCODES.FALSE_LICENSE_EXPIRED:
				{
					return_str = "You should never see this message. FALSE_LICENSE_EXPIRED. Shutting down.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					this.LicenseStatus = LicenseStatuses.ErrorClose;
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_MISSING_LICENSE_FILE:
				{
					return_str = "Your license file is missing.";
					this.LicenseStatus = LicenseStatuses.Missing;
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_CLOCK_TURNED_BACK:
				{
					return_str = "You should never see this message. FALSE_CLOCK_TURNED_BACK. Shutting down.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					this.LicenseStatus = LicenseStatuses.ErrorClose;
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_CLOCK_TURNED_BACK_WITH_LEASE:
				{
					return_str = "License Locked: This computer needs to be unlocked for evaluation.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.LicenseStatus = LicenseStatuses.InvalidSystem;
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_EVAL_EXPIRED:
				{
					return_str = "Copy protection not released and evaluation has expired.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					this.LicenseStatus = LicenseStatuses.Expired;
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_CLOCK_ROLLED_BACK:
				{
					return_str = "Your system clock is not set correctly. Please change it to the correct date and time and try again. Shutting down.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					this.LicenseStatus = LicenseStatuses.ErrorClose;
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED:
				case SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED_FILE_RECOVERED:
				case SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED_USING_ACTIVATION_LINE:
				case SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED_USING_ACTIVATION_LINE_2:
				case SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED_USING_ACTIVATION_LINE_3:
				case SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED_USING_EMERGENCY_ACTIVATION:
				{
					return_str = "License has been altered, code: "+((SSCProt.RETURNCODES)return_code).ToString()+".  Please restore the license file to its original state or contact Genesis for support.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
				case SSCProt.RETURNCODES.TRUE_DEACTIVATED:
				{
					return_str = "Your license for this application has been permanently deactivated.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					this.LicenseStatus = LicenseStatuses.Deactivated;
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_LICENSE_RECOVERY_REQUIRED:
				{
					return_str = "Your license must be recovered before you can use this application.  Please contact your vendor.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.LicenseStatus = LicenseStatuses.ErrorClose;
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_BAD_ID:
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_EXPIRED:
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_ID_ALREADY_USED:
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_INVALID_FORMAT:
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_MACHINE_NOT_ALLOWED:
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_PASSWORD_INCORRECT:
				{
					this.HandleActivationReturnCode(return_code);
					return false;
				}
				#region other cases
				case SSCProt.RETURNCODES.FALSE_ID_NOT_ALLOWED:
				case SSCProt.RETURNCODES.FALSE_USING_DEBUG_VERSION:
				case SSCProt.RETURNCODES.FALSE_WRONG_STAMP_KEY:
				case SSCProt.RETURNCODES.MEMORY_ALLOCATION_ERROR:
				case SSCProt.RETURNCODES.MEMORY_DEALLOCATION_ERROR:
				case SSCProt.RETURNCODES.TRUE_APPROX:
				case SSCProt.RETURNCODES.TRUE_APPROX_BAD_POINTER:
				case SSCProt.RETURNCODES.TRUE_APPROX_MEMORY_ALLOCATION_ERROR:
				#endregion
				default:
				{
					return_str = "License has been altered, code: "+((SSCProt.RETURNCODES)return_code).ToString()+".  Please restore the license file to its original state or contact Genesis for support.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
			}
		}
		public bool HandleActivationReturnCode(int return_code)
		{
			string return_str;

			switch((SSCProt.RETURNCODES)return_code)
			{
				
				case SSCProt.RETURNCODES.TRUE_OK:
				{
					return_str = "License Activated";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Information);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, true));
					this.LicenseStatus=LicenseStatuses.Activated;
					return true;
				}
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_BAD_ID:
				{
					return_str = "The Activation Code you entered did not have a valid ID. Please contact your vendor.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_MACHINE_NOT_ALLOWED:
				{
					return_str = "The Activation Code you entered does not match this machine. Please contact your vendor.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_EXPIRED:
				{
					return_str = "The Activation Code you entered has expired. Please contact your vendor.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_ID_ALREADY_USED:
				{
					return_str = "The Activation Code you entered has already been used once. It can not be used again. Please contact your vendor.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_INVALID_FORMAT:
				{
					return_str = "The Activation Code you entered was in an invalid format. Please contact your vendor.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
				case SSCProt.RETURNCODES.FALSE_ACTIVATION_PASSWORD_INCORRECT:
				{
					return_str = "The Activation Code password was incorrect. Please contact your vendor.";
					if(ShowMessages)
					{
						MessageBox.Show(return_str);
					}
					else
					{
						EventLog.WriteEntry("GenLicense", return_str, EventLogEntryType.Error);
					}
					this.ValidationResults.Enqueue(new LicenseValidationResult((SSCProt.RETURNCODES)return_code, return_str, false));
					return false;
				}
				default:
				{
					return HandleStartUpReturnCode(return_code);
					
				}
			}
		}

		#endregion

		#region Public Methods
		/// <summary>Gets the authorization code for sending to vendor</summary>
		public string getRequestCode()
		{
			string RequestCodeOut;
			int return_code;
			bool is_authorized;
			this.SSCP.IsSystemAuthorized(out is_authorized);
			if(is_authorized)
			{
				SSCP.RequestActivation((int)SSCPLicense.AuthIDs.ChangeLicense, out RequestCodeOut, out return_code);
			}
			else
			{
				SSCP.RequestActivation((int)SSCPLicense.AuthIDs.ActivateProducts, out RequestCodeOut, out return_code);
			}
			
			return RequestCodeOut;
		}
		public void ValidateLicense(string DemoVersion)
        {
        }
		/// <summary>Validates the license and sets the license status</summary>
		public void ValidateLicense(bool CheckForUpdate)
		{
			if(LicenseStatus == LicenseStatuses.Missing)
			{
				return;
			}

			this.xmlLicense.XmlResolver = null;

			string sLicense = null;
			if (CheckForUpdate)
			{
				if (UpdateXMLLicense())
				{
					this.SSCP.GetUDString((int)SSCPLicense.UDStrings.XML, out sLicense);
					this.xmlLicense.LoadXml(sLicense);
					this._haschanged = true;
				}
				else if (xmlLicense.OuterXml.Length < 1)
				{
					this.SSCP.GetUDString((int)SSCPLicense.UDStrings.XML, out sLicense);
					if(sLicense != null)
					{
						this.xmlLicense.LoadXml(sLicense);
					}
				}
			}
			else if (xmlLicense.OuterXml.Length < 1)
			{
				this.SSCP.GetUDString((int)SSCPLicense.UDStrings.XML, out sLicense);
				if(sLicense != null)
				{
					this.xmlLicense.LoadXml(sLicense);
				}
			}

			//check if license is deactivated
			string strDeactCode = String.Empty;
			this.SSCP.GetUDString((int)SSCPLicense.UDStrings.DeactivationCode, out strDeactCode);
			if(!String.IsNullOrEmpty(strDeactCode))
			{
				//if deactivation code exists then the license has been deactivated
				this.LicenseStatus = LicenseStatuses.Deactivated;
				return;
			}
			bool IsAuthorized=false;
			int GracePeriod;
			int NumRemain;
			this.SSCP.GetAuthorizationDetails
				((int)AuthIDs.ReleaseEvaluation, 
				out IsAuthorized, 
				out GracePeriod, 
				out NumRemain);
			
			#region If system not locked OR is temporary
			if(IsAuthorized)
			{
				#region If permanently authorized
				bool IsValid = false;
				this.SSCP.GetAuthorizationDetails
					((int)AuthIDs.ActivateProducts, 
					out IsValid,
					out GracePeriod,
					out NumRemain);
				if(IsValid)
				{
					if(this.licenseStatus==LicenseStatuses.ErrorClose)
					{
						this.LicenseStatus=LicenseStatuses.InvalidSystem;
						return;
					}
					else
					{
						this.LicenseStatus=LicenseStatuses.Activated;
						return;
					}
				}
				#endregion
				#region Else temporarily authorized
				else
				{
					#region Is expired
					int current_ticks=0;
					int allowed_ticks=0;
					current_ticks=this.GetGlobalTicks();
					allowed_ticks=this.GetGlobalTicksAllowed();
					if(current_ticks >= allowed_ticks)
					{
						if(this.LicenseStatus!=LicenseStatuses.Expired)
						{
							this._haschanged=true;
						}
						this.LicenseStatus=LicenseStatuses.Expired;
						return;
					}
					#endregion
					#region Is evaluating
					else
					{
						this.LicenseStatus=LicenseStatuses.Evaluation;
						return;
					}
					#endregion
				}
				#endregion
			}
			#endregion
			#region System is locked
			else
			{
				this.LicenseStatus=LicenseStatuses.Locked;
				return;
			}
			#endregion
		}
		/// <summary>Increases the tick clock by the specified amount for all module licenses
		/// and then returns an ArrayList of modules that have exceeded their allowed tick count.
		/// To keep this function from timing out, pass it no more than 5 seconds worth
		/// of tick counts (70000000).</summary>
		public System.Collections.ArrayList UpdateModuleTicks(int ticksToAdd)
		{
			bool modifiedXML = false;
			ArrayList expiredModules = new ArrayList();
			System.Xml.XmlNode childNode = null;
			System.Xml.XmlNode licenseModules = xmlLicense.SelectSingleNode("/License/Modules");
			if(licenseModules != null)
			{
				foreach(System.Xml.XmlNode moduleLicenseNode in licenseModules.ChildNodes)
				{
					bool expired = false;

					// If the child node of this module license node is named LicenseStatus then
					// check to see if the status is Evaluation or Lease
					childNode = moduleLicenseNode.SelectSingleNode("LicenseStatus");
					if(childNode != null)
					{
						if(string.Compare(childNode.InnerText, "Evaluation", true) == 0 
							|| string.Compare(childNode.InnerText, "Lease", true) == 0)
						{
							modifiedXML = true;
							// Then get the node with the ticks used in it
							System.Xml.XmlNode ticksUsedNode = moduleLicenseNode.SelectSingleNode("RunTimeUsed");
							
							// If the ticksUsedNode is null then we also want to flag this as being expired
							if(ticksUsedNode == null)
							{
								expired = true;
							}
							else
							{
								// Update the stored number of ticks used
								int ticksUsed = 0;
								if(!int.TryParse(ticksUsedNode.InnerText, out ticksUsed))
								{
									// Errors getting ticks used
									expired = true;
								}
								else
								{
									ticksUsed += ticksToAdd;
									ticksUsedNode.InnerText = ticksUsed.ToString();

									// Then get the number of ticks this module is allowed
									System.Xml.XmlNode ticksAllowedNode = moduleLicenseNode.SelectSingleNode("RunTimeAllowed");

									// If the node is null then we want to flag this item as expired
									if(ticksAllowedNode == null)
									{
										expired = true;
									}
									else
									{
										int ticksAllowed = 0;

										// And convert this data to an integer
										if(!int.TryParse(ticksAllowedNode.InnerText, out ticksAllowed))
										{
											// Errors reading ticks allowed
											expired = true;
										}
										else if(ticksUsed >= ticksAllowed)
										{
											// Add this license file to be disabled after 5 minutes
											expired = true;
										}
									}
								}
							}

							// If the license has expired then we want to add it to the
							// list of expired modules
							if(expired)
							{
								// Change the XML file to specify that this module has
								// been disabled
								childNode.InnerText = "Expired";

								// Get the module file name
								System.Xml.XmlNode moduleFileNameNode = moduleLicenseNode.SelectSingleNode("FileName");

								// Create node for time remaining in before
								// the application is closed if this is
								// a main application
								SetModuleProperty(
									moduleFileNameNode.InnerText,
									"ExpTimeRemaining",
									"7200");

								expiredModules.Add(moduleFileNameNode.InnerText);
							}

						}
						else if(string.Compare(childNode.InnerText, "Expired", true) == 0)
						{
							// Get the module file name
							System.Xml.XmlNode moduleFileNameNode = moduleLicenseNode.SelectSingleNode("FileName");
							
							string expTimeRemaining = GetModuleProperty(moduleFileNameNode.InnerText, "ExpTimeRemaining");
							int ticksRemaining;
							
							if((!string.IsNullOrEmpty(expTimeRemaining))
								&& int.TryParse(expTimeRemaining, out ticksRemaining)
								&& ticksRemaining > 0)
							{
								ticksRemaining -= ticksToAdd;

								SetModuleProperty(moduleFileNameNode.InnerText, "ExpTimeRemaining", ticksRemaining.ToString());
							}
						}
					}

				}

				if(modifiedXML && (this.SSCP != null))
				{
					System.Xml.XmlNode license = xmlLicense.SelectSingleNode("/License");
					this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
				}
			}

			return expiredModules;
		}

		/// <summary>Decreases the remaining run time by the specified amount for all report licenses
		/// and then returns an ArrayList of reports that have run out of time.
		/// To keep this function from timing out, pass it no more than 5 seconds worth
		/// of tick counts (70000000).</summary>
		public System.Collections.ArrayList UpdateReportTicks(int ticksToSub)
		{
			bool modifiedXML = false;
			ArrayList expiredModules = new ArrayList();
			System.Xml.XmlNode childNode = null;
			System.Xml.XmlNode reportLicenses = null;
			System.Xml.XmlNode licenseModules = xmlLicense.SelectSingleNode("/License/Modules");
			if(licenseModules != null)
			{
				foreach(System.Xml.XmlNode moduleLicenseNode in licenseModules.ChildNodes)
				{
					System.Xml.XmlNode moduleFileNameNode = moduleLicenseNode.SelectSingleNode("FileName");
					//if this is the reports module
					if (moduleFileNameNode.InnerText.Equals("GW_Reports.dll"))
					{
						//get all the report license nodes
						reportLicenses = moduleLicenseNode.SelectSingleNode("Restrictions/Reports");
					}
				}
				if (reportLicenses != null)
				{
					foreach (System.Xml.XmlNode reportLicenseNode in reportLicenses.ChildNodes)
					{
						bool expired = false;

						// If the child node of this report license node is named LicenseStatus then
						// check to see if the status is Evaluation or Lease
						childNode = reportLicenseNode.SelectSingleNode("LicenseStatus");
						if(childNode != null)
						{
							if(string.Compare(childNode.InnerText, "Evaluation", true) == 0 
								|| string.Compare(childNode.InnerText, "Lease", true) == 0)
							{
								modifiedXML = true;
								// Then get the node with the ticks remaining in it
								System.Xml.XmlNode ticksUsedNode = reportLicenseNode.SelectSingleNode("RunTimeRemaining");
							
								// If the ticksUsedNode is null then we also want to flag this as being expired
								if(ticksUsedNode == null)
								{
									expired = true;
								}
								else
								{
									// Update the stored number of ticks remaining
									int ticksRemaining = 0;
									if(!int.TryParse(ticksUsedNode.InnerText, out ticksRemaining))
									{
										// Errors getting ticks remaining
										expired = true;
									}
									else
									{
										ticksRemaining -= ticksToSub;
										ticksUsedNode.InnerText = ticksRemaining.ToString();
									  
										if(ticksRemaining <= 0)
										{
											expired = true;
										}	
									}
								}

								// If the license has expired then we want to add it to the
								// list of expired reports
								if(expired)
								{
									// Change the XML file to specify that this report has
									// been disabled
									childNode.InnerText = "Expired";

									// Create node for time remaining in before
									// the application is closed
									SetReportProperty(
										reportLicenseNode.Name,
										"ExpTimeRemaining",
										"7200");
									
									expiredModules.Add(reportLicenseNode.Name);
								}

							}
							else if(string.Compare(childNode.InnerText, "Expired", true) == 0)
							{
								string expTimeRemaining = GetReportProperty(reportLicenseNode.Name, "ExpTimeRemaining");
								int ticksRemaining;
							
								if((!string.IsNullOrEmpty(expTimeRemaining))
									&& int.TryParse(expTimeRemaining, out ticksRemaining)
									&& ticksRemaining > 0)
								{
									ticksRemaining -= ticksToSub;

									SetReportProperty(reportLicenseNode.Name, "ExpTimeRemaining", ticksRemaining.ToString());
								}
							}

						}

					}

					if(modifiedXML)
					{
						xmlLicense.SelectSingleNode("/License/Modules");
						this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
					}
				}
			}

			return expiredModules;
		}

		/// <summary>Decreases the remaining run time by the specified amount for all Halcyon command licenses
		/// and then returns an ArrayList of commands that have run out of time.
		/// To keep this function from timing out, pass it no more than 5 seconds worth
		/// of tick counts (70000000).</summary>
		public System.Collections.ArrayList UpdateHalcyonCommandTicks(int ticksToSub)
		{
			bool modifiedXML = false;
			ArrayList expiredModules = new ArrayList();
			System.Xml.XmlNode childNode = null;
			System.Xml.XmlNode commandLicenses = null;
			System.Xml.XmlNode licenseModules = xmlLicense.SelectSingleNode("/License/Modules");
			if(licenseModules != null)
			{
				foreach(System.Xml.XmlNode moduleLicenseNode in licenseModules.ChildNodes)
				{
					System.Xml.XmlNode moduleFileNameNode = moduleLicenseNode.SelectSingleNode("FileName");
					//if this is the Halcyon module
					if (moduleFileNameNode.InnerText.Equals("GW_Halcyon.dll"))
					{
						//get all the command license nodes
						commandLicenses = moduleLicenseNode.SelectSingleNode("Restrictions/Commands");
					}
				}
				if (commandLicenses != null)
				{
					foreach (System.Xml.XmlNode commandLicenseNode in commandLicenses.ChildNodes)
					{
						bool expired = false;

						// If the child node of this command license node is named LicenseStatus then
						// check to see if the status is Evaluation or Lease
						childNode = commandLicenseNode.SelectSingleNode("LicenseStatus");
						if(childNode != null)
						{
							if(string.Compare(childNode.InnerText, "Evaluation", true) == 0 
								|| string.Compare(childNode.InnerText, "Lease", true) == 0)
							{
								modifiedXML = true;
								// Then get the node with the ticks remaining in it
								System.Xml.XmlNode ticksUsedNode = commandLicenseNode.SelectSingleNode("RunTimeRemaining");
							
								// If the ticksUsedNode is null then we also want to flag this as being expired
								if(ticksUsedNode == null)
								{
									expired = true;
								}
								else
								{
									// Update the stored number of ticks remaining
									int ticksRemaining = 0;
									if(!int.TryParse(ticksUsedNode.InnerText, out ticksRemaining))
									{
										// Errors getting ticks remaining
										expired = true;
									}
									else
									{
										ticksRemaining -= ticksToSub;
										ticksUsedNode.InnerText = ticksRemaining.ToString();
									  
										if(ticksRemaining <= 0)
										{
											expired = true;
										}	
									}
								}

								// If the license has expired then we want to add it to the
								// list of expired commands
								if(expired)
								{
									// Change the XML file to specify that this command has
									// been disabled
									childNode.InnerText = "Expired";
									// Create node for time remaining in before
									// the application is closed
									SetCommandProperty(
										commandLicenseNode.Name,
										"ExpTimeRemaining",
										"7200");

									expiredModules.Add(commandLicenseNode.Name);
								}

							}
							else if(string.Compare(childNode.InnerText, "Expired", true) == 0)
							{
								string expTimeRemaining = GetHalcyonCommandProperty(commandLicenseNode.Name, "ExpTimeRemaining");
								int ticksRemaining;
							
								if((!string.IsNullOrEmpty(expTimeRemaining))
									&& int.TryParse(expTimeRemaining, out ticksRemaining)
									&& ticksRemaining > 0)
								{
									ticksRemaining -= ticksToSub;

									SetCommandProperty(commandLicenseNode.Name, "ExpTimeRemaining", ticksRemaining.ToString());
								}
							}

						}

					}

					if(modifiedXML)
					{
						xmlLicense.SelectSingleNode("/License/Modules");
						this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
					}
				}
			}

			return expiredModules;
		}

		/// <summary>Retrieves the global tick count from the license file</summary>
		public int GetGlobalTicks()
		{
			string strTicks="0";
			SSCP.GetUDString((int)UDStrings.GlobalTickCount, out strTicks);
			if(strTicks==null)
				strTicks="0";
			return Convert.ToInt32(strTicks);
		}
        /// <summary>Retrieves the allowed global tick count from the license file</summary>
		public int GetGlobalTicksAllowed()
		{
			string strTicks="0";
			SSCP.GetUDString((int)UDStrings.GlobalTicksAllowed, out strTicks);
			if(strTicks==null)
				strTicks="0";
			return Convert.ToInt32(strTicks);
		}
		/// <summary>Retrieves the value for the given restriction on a module as defined in the
		/// license file.  Example calls:  GetModuleRestriction("GenWatch3.exe", "Globals")  will return
		/// 1 if Globals are enabled.  GetModuleRestriction("GenWatch3.exe", "Tables/StatusCodes") ....</summary>
		public string GetModuleRestriction(string moduleFileName, string restrictionName)
		{
			return this.xmlLicense.GetModuleRestriction(moduleFileName, restrictionName);
		}

		/// <summary>Used to retrieve a license restriction for a report.  Example calls: GetReportProperty("mngSecurityReport","name")
		/// The return value is the name in text.</summary>
		public string GetReportProperty(string reportName, string property)
		{
            if (ProdName == "iVista")
			    return GetModuleRestriction("Reports", "Reports/" + reportName + "/" + property);
            else
                return GetModuleRestriction("GW_Reports.dll", "Reports/" + reportName + "/" + property);
		}

		/// <summary>Used to retrieve a license restriction for a Halcyon command.
		/// The return value is the value in text.</summary>
		public string GetHalcyonCommandProperty(string commandName, string property)
		{
			return GetModuleRestriction("GW_Halcyon.dll", "Commands/" + commandName + "/" + property);
		}
		/// <summary>Retrieves the value for the given module property as defined in the
		/// license file.  Example calls:  GetModuleProperty("Accounting.dll", "ExpTimeRemaining") ...</summary>
		public string GetModuleProperty(string moduleFileName, string propertyName)
		{
			return this.xmlLicense.GetModuleProperty(moduleFileName, propertyName);
		}
		/// <summary>Sets the value for the given module property in the
		/// license file.  Example calls:  SetModuleProperty("Accounting.dll", "ExpTimeRemaining", "7200") ...</summary>
		public bool SetModuleProperty(string moduleFileName, string propertyName, string propertyValue)
		{
			System.Xml.XmlNode child;
			System.Xml.XmlNode licenseModules = xmlLicense.SelectSingleNode("/License/Modules");
			if (licenseModules != null)
			{
				foreach(System.Xml.XmlNode moduleLicenseNode in licenseModules.ChildNodes)
				{
					child = moduleLicenseNode.SelectSingleNode("FileName");
					if (child != null && string.Compare(child.InnerText, moduleFileName, true) == 0)
					{
						try
						{
							// Check whether the module property we are looking for exists and
							// is the proper type of module property (as opposed to subscription, 
							// toolstrip, ...
							System.Xml.XmlNode moduleProperty = moduleLicenseNode.SelectSingleNode(propertyName);
							
							if(moduleProperty != null)
							{
								if(moduleProperty.HasChildNodes)
								{
									foreach(System.Xml.XmlNode node in moduleLicenseNode.ChildNodes)
									{
										if(string.Compare(node.Name, propertyName, true) == 0)
										{
											node.InnerText = propertyValue;
											xmlLicense.SelectSingleNode("/License");
											this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
											return true;
										}
									}
								}
							}
							else // If the module property was not found then create it
							{
								System.Xml.XmlNode xml_node = xmlLicense.CreateNode(System.Xml.XmlNodeType.Element, propertyName, null);
								xml_node.InnerText = propertyValue;
								moduleLicenseNode.AppendChild(xml_node);

								xmlLicense.SelectSingleNode("/License");
								this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
								return true;
							}
							return false;
						}
						catch
						{
							return false;
						}
					}
				}
			}

			return false;
		}

		/// <summary>Used to set a license restriction for a report.  Example calls: SetReportProperty("mngSecurityReport","name", "TheNewMngSecurity")</summary>
		public bool SetReportProperty(string reportName, string propertyName, string propertyValue)
		{
			System.Xml.XmlNode reportLicense;
			System.Xml.XmlNode licenseModules = xmlLicense.SelectSingleNode("/License/Modules");
			System.Xml.XmlNode moduleFileNameNode = null;
			if (licenseModules != null)
			{
				foreach(System.Xml.XmlNode moduleLicenseNode in licenseModules.ChildNodes)
				{
					moduleFileNameNode = moduleLicenseNode.SelectSingleNode("FileName");
					//if this is the reports module
					if (moduleFileNameNode != null && string.Compare(moduleFileNameNode.InnerText, "GW_Reports.dll", true) == 0)
					{
						reportLicense = moduleLicenseNode.SelectSingleNode("Restrictions/Reports/" + reportName);
						if (reportLicense != null)
						{
							try
							{
								//get the actual property node
								System.Xml.XmlNode xml_node = reportLicense.SelectSingleNode(propertyName);
								if (xml_node != null)
								{
									xml_node.InnerText = propertyValue;
									xmlLicense.SelectSingleNode("/License");
									this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
									return true;
								}
								else
								{
									System.Xml.XmlNode reportProp = xmlLicense.CreateNode(System.Xml.XmlNodeType.Element, propertyName, null);
									reportProp.InnerText = propertyValue;
									reportLicense.AppendChild(reportProp);
									xmlLicense.SelectSingleNode("/License");
									this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
									return true;
								}
							}
							catch
							{
								return false;
							}
						}
					}
				}
			}

			return false;
		}

		/// <summary>Used to set a license restriction for a Halcyon command.  Example calls: SetCommandProperty("commandName", "ExpTimeRemaining", "7200")</summary>
		public bool SetCommandProperty(string commandName, string propertyName, string propertyValue)
		{
			System.Xml.XmlNode commandLicense;
			System.Xml.XmlNode licenseModules = xmlLicense.SelectSingleNode("/License/Modules");
			System.Xml.XmlNode moduleFileNameNode = null;
			if (licenseModules != null)
			{
				foreach(System.Xml.XmlNode moduleLicenseNode in licenseModules.ChildNodes)
				{
					moduleFileNameNode = moduleLicenseNode.SelectSingleNode("FileName");
					//if this is the Halcyon module
					if (moduleFileNameNode != null && string.Compare(moduleFileNameNode.InnerText, "GW_Halcyon.dll", true) == 0)
					{
						commandLicense = moduleLicenseNode.SelectSingleNode("Restrictions/Commands/" + commandName);
						if (commandLicense != null)
						{
							try
							{
								//get the actual property node
								System.Xml.XmlNode xml_node = commandLicense.SelectSingleNode(propertyName);
								if (xml_node != null)
								{
									xml_node.InnerText = propertyValue;
									xmlLicense.SelectSingleNode("/License");
									this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
									return true;
								}
								else
								{
									System.Xml.XmlNode commandProp = xmlLicense.CreateNode(System.Xml.XmlNodeType.Element, propertyName, null);
									commandProp.InnerText = propertyValue;
									commandLicense.AppendChild(commandProp);
									xmlLicense.SelectSingleNode("/License");
									this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
									return true;
								}
							}
							catch
							{
								return false;
							}
						}
					}
				}
			}

			return false;
		}

		/// <summary>Used to retrieve a license property for a license.  Example calls: GetLicenseProperty("DatabaseInfoUserName")
		/// The return value is the name in text.</summary>
		public string GetLicenseProperty(string property)
		{
			return xmlLicense.GetLicenseProperty(property);
		}

		/// <summary>Used to set a license property for a license.  Used to set the values in the database info in the docking license. Example calls: SetLicenseProperty("DatabaseInfoUserName", "SA")</summary>
		public bool SetLicenseProperty(string property, string propertyValue)
		{
			System.Xml.XmlNode moduleProperty = null;
			try
			{
				//The database info is never encrypted, therefore, don't need to call getlicensedata
				moduleProperty = this.xmlLicense.SelectSingleNode("/License/" + property);
				if(moduleProperty.HasChildNodes)
				{
					foreach(System.Xml.XmlNode node in moduleProperty.ChildNodes)
					{
						if(string.Compare(node.Name, "#TEXT", true) == 0)
						{
							node.Value = propertyValue;
							this.xmlLicense.SelectSingleNode("/License");
							this.SSCP.SetUDString((int)UDStrings.XML, this.xmlLicense.OuterXml);
							return true;
						}
					}
				}
				else
				{
					System.Xml.XmlNode xml_node = this.xmlLicense.CreateNode(System.Xml.XmlNodeType.Text, "#text", null);
					xml_node.Value = propertyValue;
					moduleProperty.AppendChild(xml_node);
					this.xmlLicense.SelectSingleNode("/License");
					this.SSCP.SetUDString((int)UDStrings.XML, xmlLicense.OuterXml);
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>Retrieves the license status for the given module.  Example calls:  GetModuleLicenseStatus("Accounting.dll") ...</summary>
		public ModuleLicenseStatuses GetModuleLicenseStatus(string moduleFileName)
		{
			return this.xmlLicense.GetModuleLicenseStatus(moduleFileName);
		}
		/// <summary>Returns an ArrayList of ModuleProduct objects that are licensed.</summary>
		public System.Collections.ArrayList GetLicensedModules()
		{
			return this.xmlLicense.GetLicensedModules();
		}

		/// <summary>Returns an ArrayList of the licensed add ins.</summary>
		public System.Collections.ArrayList GetLicensedAddIns()
		{
			return xmlLicense.GetLicensedAddIns();
		}
		/// <summary>Returns an XmlLicense that can be used to perform XML operations on the license file.</summary>
		public XmlLicense GetXMLLicense()
		{
			return this.xmlLicense;
		}
		/// <summary>Returns a boolean the determines whether the given module is licensed.</summary>
		public bool GetLicensedForModule(string moduleFileName)
		{
			return xmlLicense.GetLicensedForModule(moduleFileName);
		}
		public string GetStatusText()
		{
			switch(this.LicenseStatus)
			{
				case LicenseStatuses.Locked:
				{
					return "License Locked";
				}
				case LicenseStatuses.Evaluation:
				{
					return "Evaluation";
				}
				case LicenseStatuses.Expired:
				{
					return "Evaluation Expired";
				}
				case LicenseStatuses.Activated:
				{
					return "Activated";
				}
				case LicenseStatuses.Missing:
				{
					return "License Missing";
				}
				case LicenseStatuses.Deactivated:
				{
					return "License Deactivated";
				}
				case LicenseStatuses.InvalidSystem:
				{
					return "Invalid System";
				}
				case LicenseStatuses.Altered:
				{
					return "License Altered";
				}
				default:
				{
					return "Unknown Status";
				}
			}
		}

		/// <summary>Checks for an update file in the license path and installs it locally.
		/// The license file checked is ([LicensePath]\\licenseupdate.lic).</summary>
		public bool UpdateXMLLicense()
		{
			byte checksum = 0; //create a checksum we can use to check if our file has been altered.
			int RND_SEED = 2124115447;
			string ErrorMessage = string.Empty;

			string fileLocation;
			byte[] tempDecryptedBytes;
			string strTemp;
			string strAuthCode;
			
			try
			{
				fileLocation  = GetLicensePath(this.ProdName) + "licenseupdate.lic";
				if (System.IO.File.Exists(fileLocation))
				{
					using (System.IO.FileStream fs = System.IO.File.Open(fileLocation, System.IO.FileMode.Open))
					{
						try
						{
							byte[] encryptedFileBytes = new Byte[fs.Length];
							fs.Read(encryptedFileBytes, 0, (int)fs.Length);

							//For our byte by byte checksum we subtract all the bytes except the last checksum byte
							for (int i = 0; i < fs.Length - 1; i++)
							{
								checksum -= encryptedFileBytes[i];
							}


							if (fs.Length == 0 || checksum != encryptedFileBytes[fs.Length - 1])
							{
								fs.Close();
								//move the license file to license.corrupt
								System.IO.File.Move(fileLocation, GetLicensePath(this.ProdName) + "licenseupdate" + System.DateTime.Now.ToOADate() + ".corrupt");
								ErrorMessage = "License update file was corrupt or altered.";
								if (this.ShowMessages)
								{
									MessageBox.Show(ErrorMessage, "License Update");
								}
								else 
								{
									EventLog.WriteEntry("GenLicense", ErrorMessage, EventLogEntryType.Error);
								}
								ValidationResults.Enqueue(new LicenseValidationResult(SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED, ErrorMessage, false));
								return false;
							}

							//now that we are sure our file is good, we can decrypt it
							tempDecryptedBytes = new Byte[fs.Length - 1];
							Byte[] decryptedFileBytes = new Byte[fs.Length - 1];
									
							//Use the Seeded RND to get the decryption key
							RandomClass.Random(RND_SEED, tempDecryptedBytes);
							for (int i = 0; i < fs.Length - 1; i++) 
							{
								decryptedFileBytes[i] = (Byte)(tempDecryptedBytes[i] ^ encryptedFileBytes[i]);
							}
							fs.Close();

							try
							{
								strTemp = Encoding.UTF8.GetString(decryptedFileBytes, 0, decryptedFileBytes.GetLength(0));
								strAuthCode = strTemp.Substring(strTemp.IndexOf("<Authcode>", StringComparison.InvariantCultureIgnoreCase), strTemp.IndexOf("</Authcode>", StringComparison.InvariantCultureIgnoreCase) - strTemp.IndexOf("<Authcode>", StringComparison.InvariantCultureIgnoreCase) + 11);
								strTemp = strTemp.Replace(strAuthCode, string.Empty);
								strAuthCode = strAuthCode.Substring(10, strAuthCode.Length-21);

								// Time check so the clock cannot be rolled back to extend the evaluation;
								// the update file is only good for 14 days after the last contact
								int lastContactStart = strTemp.IndexOf("<LastContact>", StringComparison.InvariantCultureIgnoreCase);
								int lastContactEnd = strTemp.IndexOf("</LastContact>", StringComparison.InvariantCultureIgnoreCase);
								string strLastContact = strTemp.Substring(lastContactStart, lastContactEnd - lastContactStart);
								strLastContact = strLastContact.ToUpper().Replace("<LASTCONTACT>", string.Empty);

								if (string.IsNullOrEmpty(strLastContact))
								{
									System.IO.File.Move(fileLocation, GetLicensePath(this.ProdName) + "licenseupdate" + System.DateTime.Now.ToOADate() + ".invalid");
									ErrorMessage = "License update file invalid:  License contains blank Last Contact value.";
									if (this.ShowMessages)
									{
										MessageBox.Show(ErrorMessage, "License Update");
									}
									else 
									{
										EventLog.WriteEntry("GenLicense", ErrorMessage, EventLogEntryType.Error);
									}
									ValidationResults.Enqueue(new LicenseValidationResult(SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED, ErrorMessage, false));
									return false;
								}

								double lastContactValue = 0;
								DateTime lastContact = default(DateTime);
								if (Genesis.Localization.TryParseDoubleInvariant(strLastContact, out lastContactValue))
								{
									lastContact = Genesis.Localization.GetDateTimeFromUniversal(lastContactValue);
								}
								TimeSpan sinceLastContact = DateTime.Now.Subtract(lastContact);
								if (sinceLastContact.TotalDays > 14)
								{
									System.IO.File.Move(fileLocation, GetLicensePath(this.ProdName) + "licenseupdate" + System.DateTime.Now.ToOADate() + ".invalid");
									ErrorMessage = "License update file invalid:  License contains Last Contact value older than 14 days.";
									if (this.ShowMessages)
									{
										MessageBox.Show(ErrorMessage, "License Update");
									}
									else 
									{
										EventLog.WriteEntry("GenLicense", ErrorMessage, EventLogEntryType.Error);
									}
									ValidationResults.Enqueue(new LicenseValidationResult(SSCProt.RETURNCODES.FALSE_EVAL_EXPIRED, ErrorMessage, false));
									return false;
								}

								int activationReturnCode;
								SSCP.InputActivationCode(strAuthCode, out activationReturnCode);
								if (!HandleActivationReturnCode(activationReturnCode))
								{
									System.IO.File.Move(fileLocation, GetLicensePath(this.ProdName) + "licenseupdate" + System.DateTime.Now.ToOADate() + ".invalid");
									ErrorMessage = "License update file invalid:  Invalid Activation code.";
									if (this.ShowMessages)
									{
										MessageBox.Show(ErrorMessage, "License Update");
									}
									else 
									{
										EventLog.WriteEntry("GenLicense", ErrorMessage, EventLogEntryType.Error);
									}
									ValidationResults.Enqueue(new LicenseValidationResult(SSCProt.RETURNCODES.FALSE_CLOCK_TURNED_BACK_WITH_LEASE, ErrorMessage, false));
									return false;
								}

								SSCP.SetUDString((int)UDStrings.XML, strTemp);// put the update in and revalidate
								File.Delete(GetLicensePath(this.ProdName)
									+ "licenseupdate.lic");
								if (this.ShowMessages)
								{
									MessageBox.Show("License successfully updated", "License Update");
								}
								else 
								{
									EventLog.WriteEntry("GenLicense", "License successfully updated", EventLogEntryType.Information);
								} 
							}
							catch(Exception ex)
							{
								ErrorMessage = "Error loading updated license: " + ex.Message;
								if (this.ShowMessages)
								{
									MessageBox.Show(ErrorMessage, "License Update");
								}
								else
								{
									EventLog.WriteEntry("GenLicense", ErrorMessage, EventLogEntryType.Error);
								}
								ValidationResults.Enqueue(new LicenseValidationResult(SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED, ErrorMessage, false));
								return false;
							}
							
						}
						catch (Exception ex)
						{
							ErrorMessage = "Error decoding license file update: " + ex.Message;
							if (this.ShowMessages)
							{
								MessageBox.Show(ErrorMessage, "License Update");
							}
							else
							{
								EventLog.WriteEntry("GenLicense", ErrorMessage, EventLogEntryType.Error);
							}
							ValidationResults.Enqueue(new LicenseValidationResult(SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED, ErrorMessage, false));
							return false;
						}
						return true;
					}
				}
				else 
				{
					if (this.ShowMessages)
					{
						EventLog.WriteEntry("GenLicense", "No license update file found.", EventLogEntryType.Information);
					}
					return false;
				}


			}
			catch (Exception ex)
			{
				
				ErrorMessage = "Error Reading License File\n" + ex.Message;
				if (this.ShowMessages)
				{
					MessageBox.Show(ErrorMessage, "License Update");
				}
				else
				{
					EventLog.WriteEntry("GenLicense", ErrorMessage, EventLogEntryType.Error);
				}
				ValidationResults.Enqueue(new LicenseValidationResult(SSCProt.RETURNCODES.FALSE_LICENSE_FILE_ALTERED, ErrorMessage, false));
				return false;
			}
		}

        /// <summary>
        /// return the full license path for a given product name
        /// </summary>
		public static string GetLicensePath(string ProductName)
		{
			return Genesis.Licensing.GetLicensePath(ProductName);
		}
		/// <summary>Returns the thumbprint code for this system.  If return returnCode<100 then
		/// the activation failed.  (This does not throw an exception when failure occurs.))</summary>
		public string GetActivationRequestCode(SSCPLicense.AuthIDs authId, out string returnCode)
		{
			string outcode = string.Empty;
			int tmp = 0;
			SSCP.RequestActivation((int)authId,out outcode,out tmp);
			returnCode = ((SSCProt.RETURNCODES)tmp).ToString();
			return outcode;
		}	
		#endregion
		#region Static Methods
		/// <summary>If you are not sure if the multi-user incarnation of the product is already
		/// installed, call this function. It will check the license file and add a demo license
		/// to the appropriate location if there isn't already one there.</summary>
		public static void CheckCreateLicenseFile(byte[] defaultLicenseText)
		{
			string licPath = GetLicensePath("GenWatch3");
			if (!Directory.Exists(licPath))
			{
				Directory.CreateDirectory(licPath);
			}

			licPath += @"\gw3cor.gen";
			if (!File.Exists(licPath))
			{
				File.WriteAllBytes(licPath, defaultLicenseText);
			}

		}

		/// <summary>If you are not sure if the multi-user incarnation of the product is already
		/// installed, call this function. It will check the license path and return the completed
		/// SSCPLicense class ready for use, or null if the license path is not available.</summary>
		public static SSCPLicense CreateLicenseClass(string demoVersion)
		{
			#region Define License Parameters
			string androidPubKey = "PLACEHOLDER_PUBLIC_KEY";
			string reciprocalRSAPubKey = "PLACEHOLDER_RECIPROCAL_KEY";
			int fingerPrintOptionsCode = 0; //FingerPrintOptionsCode value--SSCP programmer's guide Section 7.D.6.b
			string licenseFileName = "gw3cor.gen";

			//unrip the public keys
			string temp = androidPubKey;
			StringBuilder tempOut = new StringBuilder(string.Empty);
			int incr = 1;

			int i;
			for (i = 0; i < temp.Length; i++)
			{
				tempOut.Append(
					Convert.ToChar(
					Convert.ToInt32(temp[i] /*char*/) /*int*/
					- incr /*int*/
					) /*int*/
					);
				incr *= -1;
			}
			androidPubKey = tempOut.ToString();
			
			temp = reciprocalRSAPubKey;
			tempOut = new StringBuilder(string.Empty);
			incr = 1;
			for (i = 0; i < temp.Length; i++)
			{
				tempOut.Append(
					Convert.ToChar(
					Convert.ToInt32(temp[i] /*char*/) /*int*/
					- incr /*int*/
					) /*int*/
					);
				incr *= -1;
			}
			reciprocalRSAPubKey = tempOut.ToString();
			
			incr = 209541;
			incr += 69125;
			fingerPrintOptionsCode = incr;

			#endregion
			string licdir;
			licdir = SSCPLicense.GetLicensePath("GenWatch3");
			if(string.IsNullOrEmpty(licdir))
			{
				return null;
			}

			SSCPLicense sscpl=null;
			sscpl = new SSCPLicense(licdir+licenseFileName, androidPubKey, reciprocalRSAPubKey, fingerPrintOptionsCode, false);
			return sscpl;
		}

		
		#endregion

		/// <summary>Returns the deactivation confirmation nubmer that can be used as verification
		/// by the help desk to ensure that deactivation did occur.  If the string is empty then
		/// deactivation never occured on this computer.</summary>
		public string GetDeactivationConfirmCode()
		{
			string DeactivationConfirmCode=string.Empty;
			this.SSCP.GetUDString((int)SSCPLicense.UDStrings.DeactivationCode, out DeactivationConfirmCode);
			return DeactivationConfirmCode;
		}
		/// <summary>Deactivates the license and stores the deactivation confirmation code.</summary>
		public bool DeactivateLicense(out string deactConfirmCode, out string message)
		{
			int return_code;
			this.SSCP.RequestDeactivation(out deactConfirmCode, out return_code);
			if(return_code == (int)(SSCProt.RETURNCODES.FALSE_LICENSE_NOT_DEACTIVATABLE))
			{
				message = "You cannot deactivate this license since it has never been activated.";
				return false;
			}
			else if(return_code == (int)(SSCProt.RETURNCODES.FALSE_LICENSE_DEACTIVATION_ABORTED))
			{
				message = "Deactivation aborted.";
				return false;
			}
			else if(return_code == (int)(SSCProt.RETURNCODES.TRUE_DEACTIVATED))
			{
				message = "License Deactivated.  Verification code:  " + deactConfirmCode;
				SSCP.SetUDString((int)SSCPLicense.UDStrings.DeactivationCode, deactConfirmCode);
				return true;
			}
			else
			{
				message = "Deactivating license falied: " + ((SSCProt.RETURNCODES)return_code).ToString() + "(" + return_code + ")";
				return false;
			}
		}
		private void SSCP_OnAttemptDeactivate(out bool AllowDeactivate)
		{
			AllowDeactivate=true;
		}
		private void SSCP_OnAttemptRecover(string RecoverAuthRequestCode, out string InputActivationCode)
		{
			InputActivationCode=null;
		}
		private void SSCP_OnAttemptReleaseCP(string ReleaseCPAuthRequestCode, out string InputActivationCode)
		{
			InputActivationCode=string.Empty;
		}

		private void SSCP_OnMissingLicenseFile(string ExpectedLFNamePath, out string ActualLFNamePath)
		{
			ActualLFNamePath=string.Empty;
			if(!this.ShowMessages) return;
			if(DialogResult.Yes == MessageBox.Show("Your license file is missing. Would you like to browse for it?", "Missing License File", MessageBoxButtons.YesNo))
			{
				using(OpenFileDialog odlg = new OpenFileDialog())
				{
					odlg.FileName = ExpectedLFNamePath;
					if(odlg.ShowDialog() == DialogResult.OK)
					{
						ActualLFNamePath = odlg.FileName;
					}
					else
					{
						this.LicenseStatus=LicenseStatuses.Missing;
					}
				}
			}
			else
			{
				this.LicenseStatus=LicenseStatuses.Missing;
			}
		}
	}
}
