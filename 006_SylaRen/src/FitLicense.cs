/*
 * Validates a time-limited licence through the component-model LicenseManager and checks it
 * against values kept by the properties provider. Initialize runs the first check, and after that
 * a Windows Forms timer repeats it every 60000 ms. Each successful pass subtracts one from the
 * licence's time left, writes the new date and time left into both the licence XML and the stored
 * settings, and saves the XML back through the licence context. A failed pass leaves the timer
 * stopped, may mark the licence Expired, and shows its message to the user. TimeTicked fires after
 * every pass, and TimeRemaining raises PropertyChanged when it changes.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using GenesisLicensing;
using GenWatchHelper;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;

namespace SylaRen
{
	/// <summary>
	/// This object handles the Licensing for SylaRen.
	/// </summary>
	[LicenseProvider(typeof(GenesisLicenseProvider))]
	public class FitLicense: IFitLicense, INotifyPropertyChanged
	{
		#region Public Declarations
		public event Action OnLicenseInvalidated;

		/// <summary>
		/// Validate subtracts one per pass and the timer fires every 60000 ms, so this counts
		/// minutes: 7 × 24 × 60 = 10080.
		/// </summary>
		public const double MAX_LICENSE_TIME = 10080.0;	// Approximately 7 days

        /// <summary>
        /// Dates are stored as OLE Automation doubles, written with the current culture's ToString
        /// and read with double.Parse. A missing or empty setting reads back as DateTime.MinValue,
        /// which Validate treats as never recorded.
        /// </summary>
        private DateTime CreationDateSetting
        {
            get { string strRestoredSetting = _propertiesProvider.GetSetting(SylaRenSetting.LicenceDate); if (string.IsNullOrEmpty(strRestoredSetting)) return DateTime.MinValue; double doubleDate = double.Parse(strRestoredSetting); return DateTime.FromOADate(doubleDate); }
            set { var newvalue = value.ToOADate().ToString(); _propertiesProvider.SetSetting(SylaRenSetting.LicenceDate, newvalue); }
        }

        /// <summary>
        /// Holds the licence date written by the last successful Validate pass. The Good branch
        /// requires this value to equal the date inside the licence XML.
        /// </summary>
        private DateTime UpdateDateSetting
        {
            get { string strRestoredSetting = _propertiesProvider.GetSetting(SylaRenSetting.UpdateDate); if (string.IsNullOrEmpty(strRestoredSetting)) return DateTime.MinValue; double doubleDate = double.Parse(strRestoredSetting); return DateTime.FromOADate(doubleDate); }
            set { var newvalue = value.ToOADate().ToString(); _propertiesProvider.SetSetting(SylaRenSetting.UpdateDate, newvalue); }
        }

        /// <summary>
        /// Minutes left as of the last successful pass. An empty setting reads as 0, and the Good
        /// branch treats 0 the same as a missing record.
        /// </summary>
        private int TimeRemainingSetting
        {
            get { string strRestoredSetting = _propertiesProvider.GetSetting(SylaRenSetting.TimeRemaining); if (string.IsNullOrEmpty(strRestoredSetting)) return 0; return int.Parse(strRestoredSetting); }
            set { var newvalue = value.ToString(); _propertiesProvider.SetSetting(SylaRenSetting.TimeRemaining, newvalue); }
        }

		[ExcludeFromCodeCoverage]
		public XmlDocument XML
		{ 
			get 
			{ 
				return xmlLicense; 
			}
			set
			{
				xmlLicense = value;
			}
		}

		private int _timeRemaining = 0;
		/// <summary>
		/// The private setter raises PropertyChanged only when the value actually differs.
		/// </summary>
		public int TimeRemaining
		{
			get { return _timeRemaining; }
			private set
			{
				if (_timeRemaining != value)
				{
					_timeRemaining = value;
					PropertyHasChanged("TimeRemaining");
				}
			}
		}
		
		/// <summary>
		/// This is a truncated integer percentage of MAX_LICENSE_TIME, computed in double because
		/// that constant is a double. For example, 5040 minutes left gives (5040 / 10080.0) * 100 =
		/// 50, and 1 minute left gives 0.
		/// </summary>
		public int PercentRemaining
		{
			get
			{
				return (int)((TimeRemaining / MAX_LICENSE_TIME) * 100);        
			}
		}

		[ExcludeFromCodeCoverage]
		public XElement Connections
		{
			// Reads the Connections element from the licence XML, so it only has content after
			// Validate has loaded a licence key.
			get { return XML.GetXElement().Element("Connections"); } 
		}

		#region INotifyPropertyChanged

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
		#endregion

		#region Constructors
		/// <summary>
		/// 	<para>The constructor for this class.</para>
		/// </summary>
		internal FitLicense(ISylaRenPropertiesProvider propertiesProvider, LicenseContext licenseContext)
		{
		    _propertiesProvider = propertiesProvider;
			this.licensecontext = licenseContext;
			// Setting CurrentContext makes later LicenseManager.Validate calls use this context,
			// which is the same one Validate saves the updated key into. The timer is only
			// configured here and is first started by DoLicenseTimer.
			LicenseManager.CurrentContext = this.licensecontext;
			LicenseTimer.Interval = 60000;
			LicenseTimer.Tick += new EventHandler(LicenseTimer_Tick);
		}
		#endregion

		#region Functions

        public event EventHandler<EventArgs> TimeTicked;

		[ExcludeFromCodeCoverage]
		public void Initialize()
		{
			DoLicenseTimer();
		}

		[ExcludeFromCodeCoverage]
		private void DoLicenseTimer()
		{
			// Stopping first keeps the timer from firing again while Validate runs or a message
			// box is open. The timer is restarted only when Validate returned an empty string, so
			// any failure ends the periodic checks.
			LicenseTimer.Stop();
			string message = this.Validate();
			DisplayMessage(message, false);
            if (TimeTicked != null)
                TimeTicked(this, new EventArgs());
			if (String.IsNullOrEmpty(message))
			{
				LicenseTimer.Start();
			}
		}

		[ExcludeFromCodeCoverage]
		void LicenseTimer_Tick(object sender, EventArgs e)
		{
			DoLicenseTimer();
		}

		[ExcludeFromCodeCoverage]
		public void DisplayMessage(string reason, bool newLicense)
		{
			// ErrorAcked is false while a box is showing, so a second failure that arrives before
			// the user clicks OK is not shown. An empty reason shows nothing.
			if (!String.IsNullOrEmpty(reason) && ErrorAcked)
			{
				ErrorAcked = false;
				if (newLicense)
				{
					MessageBox.Show(reason, "New License Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					MessageBox.Show(reason, "Invalid License", MessageBoxButtons.OK);
				}
				ErrorAcked = true;
			}
		}

		/// <summary>
		/// 	<para>This function is used for License Validation</para>
		/// </summary>
		/// <returns>System.String.</returns>
		public string Validate()
		{
			try
			{
				license = (GenesisLicense)LicenseManager.Validate(typeof(FitLicense), this);
			}
			catch (LicenseException exception)
			{
				LicenseTimer.Stop();
                if (OnLicenseInvalidated != null)
                    OnLicenseInvalidated();
				return exception.Message;
			}
			// The licence key is itself the XML document. It must contain a Settings element with
			// LicenseDate, LicenseTimeLeft and LicenseStatus children for the lookups below.
			xmlLicense.LoadXml(license.LicenseKey);
			XmlNode settingsNode;
			XmlNode xmlSettings = xmlLicense.SelectSingleNode("Settings");
			settingsNode = xmlSettings.SelectSingleNode("LicenseStatus");

			// LicenseDate is parsed with the invariant culture, which matches how it is written
			// back further down.
			licenseDate = DateTime.FromOADate(Convert.ToDouble(xmlSettings.SelectSingleNode("LicenseDate").InnerText, CultureInfo.InvariantCulture.NumberFormat));
			TimeRemaining = Convert.ToInt32(xmlSettings.SelectSingleNode("LicenseTimeLeft").InnerText);
			licenseStatus = xmlSettings.SelectSingleNode("LicenseStatus").InnerText;

			// A missing or different GenWatchVersion returns a message without marking the licence
			// Expired. DoLicenseTimer still leaves the timer stopped because the message is
			// non-empty.
			if (xmlSettings.SelectSingleNode("GenWatchVersion") == null || xmlSettings.SelectSingleNode("GenWatchVersion").InnerText != GenWatchHelper.GenWatchSettings.GetGenWatchFullVersion())
			{
				return "Your SylaRen version does not match the GenWatch version specified in your license file.  Please upgrade SylaRen and GenWatch to the same version and regenerate the license file.";
			}

			// A New licence is accepted only if its issue date is later than the remembered
			// CreationDateSetting, so installing the same key a second time is rejected. An
			// accepted New licence updates the remembered date and continues to the countdown
			// below.
			if (licenseStatus == "New")
			{
                if (CreationDateSetting == DateTime.MinValue)
				{
                    CreationDateSetting = licenseDate;
				}
				else
				{
                    if (licenseDate <= CreationDateSetting)
					{
						InvalidateLicense(settingsNode);

						return "Outdated license detected. License Invalidated.";
					}
					else
					{
                        CreationDateSetting = licenseDate;
					}
				}
			
			}
			else if (licenseStatus == "Good")
			{
				// A Good licence has already passed once, so the stored settings must exist and
				// repeat the XML's date and minutes. For example, if the settings say 100 minutes
				// but the XML says 120, the licence is invalidated.
				if (UpdateDateSetting != DateTime.MinValue && TimeRemainingSetting > 0)
				{
					if (UpdateDateSetting != licenseDate || TimeRemainingSetting != TimeRemaining)
					{
						InvalidateLicense(settingsNode);

						return "Inconsistent license information detected. License Invalidated.";
					}
				}
				else
				{
					InvalidateLicense(settingsNode);

					return "Settings not found for partially used license. License Invalidated.";
				}
			}
			else
			{
				// Any other status, including Expired, is rejected without saving anything.
				return "The current SylaRen license previously expired and is invalid.";
			}

			settingsNode = xmlSettings.SelectSingleNode("LicenseDate");
			// Stamping the current time into both the setting and the XML is what lets the next
			// pass's Good-branch comparison match.
			licenseDate = DateTime.Now;
            UpdateDateSetting = licenseDate;
			settingsNode.InnerText = licenseDate.ToOADate().ToString(CultureInfo.InvariantCulture.NumberFormat);
			settingsNode = xmlSettings.SelectSingleNode("LicenseTimeLeft");
			// Worked example: a LicenseTimeLeft of 2 becomes 1, is saved, and the status stays
			// Good. On the next pass 1 becomes 0, the status is set to Expired, and a message is
			// returned so the timer is not restarted.
			TimeRemaining -= 1;
			TimeRemainingSetting = TimeRemaining;
			settingsNode.InnerText = TimeRemaining.ToString();
			settingsNode = xmlSettings.SelectSingleNode("LicenseStatus");
			if (TimeRemaining <= 0)
			{
				settingsNode.InnerText = "Expired";
				licensecontext.SetSavedLicenseKey(typeof(FitLicense), xmlLicense.OuterXml); 
				return "License run-time limit reached. License Invalidated";
			}
			else
			{
				settingsNode.InnerText = "Good";
			}
			licensecontext.SetSavedLicenseKey(typeof(FitLicense), xmlLicense.OuterXml); 
			return String.Empty;
		}

		/// <summary>
		/// Marks the given status node Expired and saves the whole document through the licence
		/// context, so the next Validate falls into the else branch. It also stops the timer.
		/// </summary>
		private void InvalidateLicense(XmlNode xn)
		{
			xn.InnerText = "Expired";
            licensecontext.SetSavedLicenseKey(typeof(FitLicense), xmlLicense.OuterXml); 
			LicenseTimer.Stop();
		}

		[ExcludeFromCodeCoverage]
		public void Dispose()
		{
			LicenseTimer.Stop();
			license.Dispose();
		}

		[ExcludeFromCodeCoverage]
		public void Invalidate(string reason)
		{
			XmlNode settingsNode;
			XmlNode xmlSettings = xmlLicense.SelectSingleNode("Settings");
			settingsNode = xmlSettings.SelectSingleNode("LicenseStatus");
			InvalidateLicense(settingsNode);
			MessageBox.Show(reason, "Genesis Field Investigation Tool", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			Environment.Exit(0);
		}
		#endregion

		#region Private Declarations
		private XmlDocument xmlLicense = new XmlDocument();
		private System.Windows.Forms.Timer LicenseTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// True when no licence message box is open; DisplayMessage clears it while a box is shown.
		/// </summary>
		public bool ErrorAcked = true;
		internal GenesisLicense license;
		private LicenseContext licensecontext;
		internal DateTime licenseDate;
		internal string licenseStatus;
	    private readonly ISylaRenPropertiesProvider _propertiesProvider;
		#endregion

		#region Private Functions

		///<summary>
		///This function raises the PropertyChanged event if the property name is provided.  This function should be used anytime you need to notify the
		///UI of a change to the a property in the business object.
		///</summary>
		///<param name="property">string value stating the property name - can also be string.Empty to refresh all properties.</param>
		private void PropertyHasChanged(string property)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(property));
			}
		}
		#endregion
	}
}
