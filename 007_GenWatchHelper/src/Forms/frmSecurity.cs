/*
 * Advanced-options dialog that lets a data module either pass all traffic or restrict it to the
 * groups and IDs allowed for one chosen filter user. It also holds module settings for the
 * call-ending delay, filler packet throttling, corruption handling and raw data archiving. Each
 * constructor calls InitScreen, which writes the explanatory text, shows or hides option panels by
 * connection type, shrinks the form to match and fills the combo boxes, and only then applies the
 * incoming filter mode, user and archive option. Picking a user loads a GwSecurity object, checks
 * that it covers the configured WACN and system, and builds a tree of its systems, zones, sites,
 * groups and IDs. The group count from that tree is compared with the licensed maximum and can
 * disable OK, and the caller reads the outcome back through All, FilterUser, TACDETT,
 * RawDataOption and the checkbox properties.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;

using GenEnumerationLib;
using GenWatchHelper;

#endregion

namespace GenWatchHelper.Forms
{
	public partial class frmSecurity : frmDialogMain
	{
		/// <summary>
		/// The member name is used as text: InitScreen prefixes it with "GW_" to look up a branded
		/// module name, and btnOK_Click shows it in the missing-user message.
		/// </summary>
		public enum GroupSecurityConnectionType
		{
			UNKNOWN,
			RIM_II,
			ATIA,
			IDS,
			RSP25,
            ZENTATRO,
            TRBO
		};

		
		/// <summary>
		/// Together with SystemID, this limits which of the user's systems appear in the tree; an
		/// empty string matches every WACN.
		/// </summary>
		public string				WacnID;
		public string				SystemID;
		public GroupSecurityConnectionType	Type;

		
		/// <summary>
		/// Licensed group limit, where 0 means unlimited; CurrentTalkgroupCount compares against
		/// it.
		/// </summary>
		private int					_maxTGs = 0;
		private int					_currentTGs = 0;
		/// <summary>
		/// Security data for the currently selected filter user; the previous instance is disposed
		/// whenever another user is chosen, and the form's Dispose releases the last one.
		/// </summary>
		private	GwSecurity			user = null;

		protected GlobalSettings globalSettings;
		private GenWatchHelper.AliasHelper.LicenseInfrastructure LicenseInf;


		#region Designer Vars
		private System.Windows.Forms.Button			btnOK;
		private System.Windows.Forms.Button			btnCancel;
		private System.Windows.Forms.ImageList		imageList1;

		private System.Windows.Forms.RadioButton	rbNoFilter;
		private System.Windows.Forms.RadioButton	rbFilter;
		
		private System.Windows.Forms.Label			lblLicensedTGs;
		private System.Windows.Forms.Label			lblUsingTGs;
		private System.Windows.Forms.ToolTip		toolTip1;
		private System.Windows.Forms.Label			lblFilterUser;
		private System.Windows.Forms.ComboBox		cbFilterUser;
		private System.Windows.Forms.TreeView		tvUserFilter;
		private System.Windows.Forms.Label			lblMessage;
		private System.Windows.Forms.Label			lblExcluded;
		
		
		// data object
		public	SortedList					slIDs = new SortedList();
		public	SortedList					slTGs = new SortedList();

		/// <summary>
		/// True means no filtering; both radio-button handlers keep it equal to rbNoFilter's state.
		/// </summary>
		public	bool						All = true;
		/// <summary>
		/// Name of the chosen filter user, or empty when none is selected.
		/// </summary>
		public  string						FilterUser = String.Empty;

		private System.Windows.Forms.Panel pnlFilterOptions;
		private System.Windows.Forms.Panel pnlDataOptions;
		private System.Windows.Forms.CheckBox chkDisableFillerPacketThrottle;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbTACDETT;
		private System.Windows.Forms.Label lblTACDETT;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private Panel pnlArchiveOptions;
        private Label label4;
        private ComboBox cbRawDataOption;
        private Label label6;
        private CheckBox chkDisableCBA;
        private Label lblDisableSkipCorruption;
        private System.ComponentModel.IContainer components;
		#endregion

		/// <summary>
		/// Kept in step with cbRawDataOption by its change handler, so after the dialog closes it
		/// holds the last selection; this initializer is also the value the first constructor
		/// passes to InitScreen.
		/// </summary>
		public GenEnumerationLib.RawDataArchiveOptions.Options	RawDataOption          = RawDataArchiveOptions.Options.DoNotArchive;

		/// <summary>
		/// Reads and writes the checkbox directly, so the value lives only in the control and is
		/// lost if the form is disposed before it is read.
		/// </summary>
		public bool DisableFillerPacketThrottle 
		{
			get
			{
				return chkDisableFillerPacketThrottle.Checked;
			}
			set
			{
				chkDisableFillerPacketThrottle.Checked = value;
			}
		}

        public bool DisableCBA
        {
            get
            {
                return this.chkDisableCBA.Checked;
            }
            set
            {
                this.chkDisableCBA.Checked = value;
            }
        }

		/// <summary>
		/// Parses the combo's display text, which equals the millisecond value because both members
		/// of each list item are the same string; empty or unparsable text falls back to 1500, e.g.
		/// "2500" gives 2500 and "" gives 1500.
		/// </summary>
		public int TACDETT 
		{
			get
			{
				if (String.IsNullOrEmpty(this.cbTACDETT.Text))
					return 1500;

				int retVal = 1500;

				if (!Int32.TryParse(this.cbTACDETT.Text, out retVal))
					retVal = 1500;

				return retVal;
			}
			set
			{
				cbTACDETT.Text = value.ToString();
			}
		}

		/// <summary>
		/// Field initializers run before the constructor body, so this singleton is already
		/// available when InitScreen builds its branded text.
		/// </summary>
		protected AppBranding AppBranding = GenWatchHelper.AppBranding.Instance;
		
		/// <summary>
		/// Set the Maximum number of talkgroups allowed.
		/// </summary>
		public int MaximumTalkgroups
		{
			get
			{
				return _maxTGs;
			}
			// With 0 (unlimited) the No Filter/Filter choice is shown; with any limit the buttons
			// stay hidden and InitScreen forces Filter unless the system is licensed by talkgroup.
			// Set this before CurrentTalkgroupCount, whose check reads _maxTGs.
			set
			{
				_maxTGs = value;
				// check for unlimited (0)
				rbFilter.Visible = (_maxTGs == 0);
				rbNoFilter.Visible = (_maxTGs == 0);
				if (_maxTGs == 0)
				{
					lblLicensedTGs.Text = "You are licensed for unlimited group usage.";
				}
				else
				{
					lblLicensedTGs.Text = "You are licensed for " + _maxTGs.ToString() + " groups.";
				}

			}
		}

		
		/// <summary>
		/// Set the number of Talkgroups currently assigned.
		/// </summary>
		public int CurrentTalkgroupCount
		{
			get
			{
				return _currentTGs;
			}
			// Disables OK and turns the label red only when a limit exists and is exceeded, e.g.
			// limit 50 with 60 groups; with limit 0 or 60 groups of 60 OK stays enabled.
			set
			{
				_currentTGs = value;

				if ((_maxTGs < _currentTGs) && (_maxTGs != 0))
				{
					lblUsingTGs.ForeColor = Color.Red;
					btnOK.Enabled = false;
				}
				else
				{
					lblUsingTGs.ForeColor = Color.Black;
					btnOK.Enabled = true;
				}

				lblUsingTGs.Text = "The selected user is authorized for " + _currentTGs.ToString() + " Talkgroups.";

			}
		}


		/// <summary>
		/// Passes the RawDataOption field, so this overload starts the archive combo at
		/// DoNotArchive.
		/// </summary>
		public frmSecurity(GroupSecurityConnectionType type, bool all, string filterUser, int maximumTalkgroups, string pWacnID, string pSystemID, GenWatchHelper.AliasHelper.LicenseInfrastructure licenseInf, GlobalSettings gSettings)
		{
			InitializeComponent();
			
			globalSettings = gSettings;

			InitScreen(type, all, filterUser, maximumTalkgroups, pWacnID, pSystemID, RawDataOption, licenseInf);

			SetGuiBranding();

		}

        public frmSecurity(GroupSecurityConnectionType type, bool all, string filterUser, int maximumTalkgroups, string pWacnID, string pSystemID, GenEnumerationLib.RawDataArchiveOptions.Options rawDataOption, GenWatchHelper.AliasHelper.LicenseInfrastructure licenseInf, GlobalSettings gSettings)
        {
            InitializeComponent();

			globalSettings = gSettings;

            InitScreen(type, all, filterUser, maximumTalkgroups, pWacnID, pSystemID, rawDataOption, licenseInf);

            SetGuiBranding();

        }

		private void InitScreen(GroupSecurityConnectionType type, bool all, string filterUser, int maximumTalkgroups, string pWacnID, string pSystemID, GenEnumerationLib.RawDataArchiveOptions.Options rawDataOption, GenWatchHelper.AliasHelper.LicenseInfrastructure licenseInf)
		{
			this.LicenseInf = licenseInf;

			WacnID = pWacnID;
			SystemID = pSystemID;
			Type = type;
			// Replaces the designer's resource text with a message built from branded module names
			// for this connection type.
			lblMessage.Text = "The Filter User selected above will determine the packets the " + AppBranding.GetBrandedModuleName("GW_" + type.ToString()) + " module will send to the rest of the modules within " + AppBranding.AppName + ".  ";
			lblMessage.Text += AppBranding.GetBrandedModuleName("GW_" + type.ToString()) + " will only send packets that reference the Groups and IDs allowed by the selected user.  ";
			lblMessage.Text += "The user’s allowed groups are set within the " + AppBranding.GetBrandedModuleName("GW_Security") + " screen.  ";
			lblMessage.Text += "The user’s allowed IDs are derived by the Default Group assigned to each ID in the "+ AppBranding.GetBrandedModuleName("GW_Alias") + " screen.  ";
			lblMessage.Text += "The list below shows the selected user's allowed groups and IDs.";

			// Appends a note when this WACN/system pair is licensed for a specific talkgroup list.
			if (LicenseInf.LicensedByTalkgroup(WacnID, SystemID))
			{
				lblMessage.Text += "  NOTE: System ID " + GWCommon.GetFormattedSystemId(SystemID, this.globalSettings.SystemidFormat) + " is licensed for a specific list of talkgroups.  See the Module Book (close this screen and press F1) for this module for more information on creating Filters Users for specific talkgroup licensed " + AppBranding.AppName + "s.";
			}

			// The option panels start hidden in the designer; RIM_II shows both, RSP25 shows both
			// but hides the corrupt-by-association checkbox and its note, and ATIA, ZENTATRO and
			// TRBO show only the archive panel, moved up into the data panel's place.
			if (type == GroupSecurityConnectionType.RIM_II)
			{
				this.pnlDataOptions.Visible = true;
                this.pnlArchiveOptions.Visible = true;
            }
			else if (type == GroupSecurityConnectionType.RSP25)
			{
				this.pnlDataOptions.Visible = true;
                this.pnlArchiveOptions.Visible = true;
                this.chkDisableCBA.Visible = false;
                this.lblDisableSkipCorruption.Visible = false;
            }
			else if(((type == GroupSecurityConnectionType.ATIA) || (type == GroupSecurityConnectionType.ZENTATRO) || (type == GroupSecurityConnectionType.TRBO)))
			{
				// OK and Cancel are anchored to the bottom, so shrinking the height by each hidden
				// panel moves them up with it.
				Height -= pnlDataOptions.Height;
                this.pnlArchiveOptions.Top = pnlDataOptions.Top;
                this.pnlArchiveOptions.Visible = true;
            }
            else
            {
                Height -= pnlDataOptions.Height;
                Height -= pnlArchiveOptions.Height;
            }

			// The lists must be filled before the values below are applied, because selecting the
			// filter user and the archive index both depend on items already being present.
			InitUserList();
            this.InitRawDataOptions();
			InitTacdettList();

			// set the core states
			// defaults
			All = all;
			MaximumTalkgroups = maximumTalkgroups;
			// A limited licence that is not talkgroup-based forces Filter; otherwise both buttons
			// are enabled and the caller's All decides which is checked. Checking a radio button
			// runs its handler, which shows or hides the filter panel.
			if( (MaximumTalkgroups != 0) && (!LicenseInf.LicensedByTalkgroup(WacnID, SystemID)) )
			{
				// if we are using unlimited TGs it doesn't matter and so we must allow user to enable something if they need to
				rbNoFilter.Checked = false;
				rbFilter.Checked = true;
			}
			else
			{
				rbNoFilter.Enabled = true;
				rbFilter.Enabled = true;
				rbNoFilter.Checked = All;
				rbFilter.Checked = !All;
			}

			// When the name matches an item in the drop-down list, selecting it runs
			// cbFilterUser_SelectedIndexChanged, which loads the user and builds the tree.
			cbFilterUser.Text = filterUser;

            RawDataOption = rawDataOption;
            // The enum value is used directly as the list position, and the change handler casts
            // the position back, so the data source must list the members in numeric order from
            // zero.
            this.cbRawDataOption.SelectedIndex = (int)RawDataOption;
		}

		public void InitUserList()
		{
			System.Collections.ArrayList tempList = new System.Collections.ArrayList();
			GwSecurity.GetUserList(true, ref tempList);

			cbFilterUser.Items.Clear();

			// The blank first entry lets the selection represent no user.
			cbFilterUser.Items.Add(string.Empty);

			for (int i = 0; i < tempList.Count; i++)
			{
				// filter GENESIS User
				if( (string)tempList[i] != "GENESIS" )
					cbFilterUser.Items.Add( (string)tempList[i] );
			}
		}

		/// <summary>
		/// Both members of each item are the same string, so the displayed text is the plain number
		/// that TACDETT parses. DisplayMember and ValueMember are set before DataSource.
		/// </summary>
		private void InitTacdettList()
		{
			ArrayList tList = new ArrayList();

			cbTACDETT.ValueMember = "ShortValue";
			cbTACDETT.DisplayMember = "LongValue";

			tList.Add(new ComboBoxItemObject("500", "500"));
			tList.Add(new ComboBoxItemObject("750", "750"));
			tList.Add(new ComboBoxItemObject("1000", "1000"));
			tList.Add(new ComboBoxItemObject("1250", "1250"));
			tList.Add(new ComboBoxItemObject("1500", "1500"));
			tList.Add(new ComboBoxItemObject("2000", "2000"));
			tList.Add(new ComboBoxItemObject("2500", "2500"));
			tList.Add(new ComboBoxItemObject("3000", "3000"));
			tList.Add(new ComboBoxItemObject("3500", "3500"));
			tList.Add(new ComboBoxItemObject("4000", "4000"));
			tList.Add(new ComboBoxItemObject("4500", "4500"));
			tList.Add(new ComboBoxItemObject("5000", "5000"));
			tList.Add(new ComboBoxItemObject("5500", "5500"));
			tList.Add(new ComboBoxItemObject("6000", "6000"));
			tList.Add(new ComboBoxItemObject("6500", "6500"));
			tList.Add(new ComboBoxItemObject("7000", "7000"));
			tList.Add(new ComboBoxItemObject("7500", "7500"));
			tList.Add(new ComboBoxItemObject("8000", "8000"));
			tList.Add(new ComboBoxItemObject("8500", "8500"));
			tList.Add(new ComboBoxItemObject("9000", "9000"));
			tList.Add(new ComboBoxItemObject("9500", "9500"));
			tList.Add(new ComboBoxItemObject("10000", "10000"));
			tList.Add(new ComboBoxItemObject("15000", "15000"));
			tList.Add(new ComboBoxItemObject("30000", "30000"));
			tList.Add(new ComboBoxItemObject("60000", "60000"));

			cbTACDETT.DataSource = tList;
		}

        private void InitRawDataOptions()
        {
            cbRawDataOption.SetEnumDataSource(typeof(GenEnumerationLib.RawDataArchiveOptions.Options));
        }

		/// <summary>
		/// Requires user to be set; it is called only after a user is chosen. Each system key is
		/// split on '-', and part 0 is matched against WacnID and part 1 against SystemID.
		/// registeredNodes maps type-prefixed keys to nodes so each system, zone, site, Groups and
		/// IDs node is created once and reused across the three loops. A system node appears only
		/// when it has at least one site, group or ID.
		/// </summary>
		public void LoadUserFilterTree()
		{
			tvUserFilter.Nodes.Clear();

			Hashtable registeredNodes = new Hashtable();
			TreeNode siteRoot = tvUserFilter.Nodes.Add("Systems");
			TreeNode siteNode, zoneNode, wanIdNode, groupsNode, idNode;
			int groupCount = 0;

			ArrayList keys = new ArrayList(user.Systems.Keys);
			for (int j = 0; j < keys.Count; j++)
			{
				string[] keyVals = ((string)keys[j]).Split('-');

				if (WacnID.Length < 1 || WacnID == keyVals[0])
				{
					if (SystemID.Length < 1 || SystemID == keyVals[1])
					{
						SortedList<int, string> siteList = user.GetSiteList(keyVals[0], keyVals[1]);
                        SortedList<long, string> tgList = user.GetFormattedGroupList(keyVals[0], keyVals[1]);

						// first do the Zones
						for (int z = 0; z < siteList.Count; z++)
						{
							// Site values are '-'-separated; part 2 is the zone and part 3 the
							// site, e.g. "a-b-2-7" files site 7 under zone 2.
							String[] parseString = (siteList.Values[z]).Split('-');

							// see if it already exists
							if (!registeredNodes.Contains("SYSTEM " + keyVals[0] + " " + keyVals[1]))
							{
								siteNode = siteRoot.Nodes.Add(GWCommon.GetFormattedSystemId(keyVals[1], this.globalSettings.SystemidFormat));
								registeredNodes.Add("SYSTEM " + keyVals[0] + " " + keyVals[1], siteNode);
							}
							else
								siteNode = (TreeNode)registeredNodes["SYSTEM " + keyVals[0] + " " + keyVals[1]];

							if (!registeredNodes.Contains(AppBranding.ZoneName.ToUpper() + " " + keyVals[0] + " " + keyVals[1] + " " + parseString[2]))
							{
								zoneNode = siteNode.Nodes.Add(AppBranding.ZoneName.ToUpper() + " " + parseString[2]);
								registeredNodes.Add(AppBranding.ZoneName.ToUpper() + " " + keyVals[0] + " " + keyVals[1] + " " + parseString[2], zoneNode);
							}
							else
								zoneNode = (TreeNode)registeredNodes[AppBranding.ZoneName.ToUpper() + " " + keyVals[0] + " " + keyVals[1] + " " + parseString[2]];

							if (!registeredNodes.Contains("SITE " + keyVals[0] + " " + keyVals[1] + " " + parseString[2] + " " + parseString[3]))
							{
								wanIdNode = zoneNode.Nodes.Add("SITE " + parseString[3]);
								registeredNodes.Add("SITE " + keyVals[0] + " " + keyVals[1] + " " + parseString[2] + " " + parseString[3], wanIdNode);
							}
							else
								wanIdNode = (TreeNode)registeredNodes["SITE " + keyVals[0] + " " + keyVals[1] + " " + parseString[2] + " " + parseString[3]];
						}// for zones



						// now for the groups
						for (int z = 0; z < tgList.Count; z++)
						{
							// see if it already exists
							if (!registeredNodes.Contains("SYSTEM " + keyVals[0] + " " + keyVals[1]))
							{
                                siteNode = siteRoot.Nodes.Add(GWCommon.GetFormattedSystemId(keyVals[1], this.globalSettings.SystemidFormat));
								registeredNodes.Add("SYSTEM " + keyVals[0] + " " + keyVals[1], siteNode);
							}
							else
								siteNode = (TreeNode)registeredNodes["SYSTEM " + keyVals[0] + " " + keyVals[1]];

							if (!registeredNodes.Contains("GROUPS " + keyVals[0] + " " + keyVals[1]))
							{
								groupsNode = siteNode.Nodes.Add("Groups");
								registeredNodes.Add("GROUPS " + keyVals[0] + " " + keyVals[1], groupsNode);
							}
							else
								groupsNode = (TreeNode)registeredNodes["GROUPS " + keyVals[0] + " " + keyVals[1]];

							groupsNode.Nodes.Add(tgList[tgList.Keys[z]]);

							// Only groups are counted, summed over every matching system; IDs do
							// not count toward the licence check.
							groupCount ++;
						}// for groups


						// now for the IDs
						SortedList<long, string> idList = user.GetFormattedRadioIdList(keyVals[0], keyVals[1]);

						for (int z = 0; z < idList.Count; z++)
						{
							// see if it already exists
							if (!registeredNodes.Contains("SYSTEM " + keyVals[0] + " " + keyVals[1]))
							{
                                siteNode = siteRoot.Nodes.Add(keyVals[0] + " " + GWCommon.GetFormattedSystemId(keyVals[1], this.globalSettings.SystemidFormat));
								registeredNodes.Add("SYSTEM " + keyVals[0] + " " + keyVals[1], siteNode);
							}
							else
								siteNode = (TreeNode)registeredNodes["SYSTEM " + keyVals[0] + " " + keyVals[1]];

							if (!registeredNodes.Contains("IDs " + keyVals[0] + " " + keyVals[1]))
							{
								idNode = siteNode.Nodes.Add("IDs");
								registeredNodes.Add("IDs " + keyVals[0] + " " + keyVals[1], idNode);
							}
							else
								idNode = (TreeNode)registeredNodes["IDs " + keyVals[0] + " " + keyVals[1]];

							idNode.Nodes.Add(idList[idList.Keys[z]]);
						}

					}
				}
			}

			// Running the setter here applies the licence comparison to the loaded groups and can
			// disable OK.
			CurrentTalkgroupCount = groupCount;
			tvUserFilter.ExpandAll();
		}

		private void cbFilterUser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Resetting to 0 re-enables OK and clears the tree before any new user is loaded, so a
			// failed selection leaves nothing behind.
			CurrentTalkgroupCount = 0;

			tvUserFilter.Nodes.Clear();

			if (!String.IsNullOrEmpty(cbFilterUser.Text))
			{
				if (user != null)			//cleanup
				{
					user.Dispose();
					user = null;
				}
				user = new GwSecurity(cbFilterUser.Text, "GW_Security", string.Empty);

				// do a quick sanity check
				if (!user.HasSystem(WacnID, SystemID))
				{
					string message = "User " + user.UserName + " has no groups in his or her Group Filter under WACN:System ID " + WacnID + ":" +  GWCommon.GetFormattedSystemId(SystemID, this.globalSettings.SystemidFormat) + ".\n\nSee the " + AppBranding.GetBrandedModuleName("GW_Security") + " Module Edit Screen section of the Core Manual for more information on adding groups to a Group Filter.";
					frmMessageBox.ShowDialog(message, AppBranding.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

					// Clearing the selection runs this handler again with empty text, which clears
					// FilterUser.
					cbFilterUser.SelectedIndex = -1;
					return;
				}


				FilterUser = cbFilterUser.Text;

				// now that we've chosen a user - constrain
				LoadUserFilterTree();
			}
			else
				FilterUser = String.Empty;
		}

		/// <summary>
		/// Toggling the pair runs both handlers; whichever runs, leaving Filter mode clears the
		/// user selection and hides the filter panel.
		/// </summary>
		private void rbNoFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			All = rbNoFilter.Checked;

			if (rbNoFilter.Checked)
			{
				cbFilterUser.SelectedIndex = -1;
				pnlFilterOptions.Visible = false;
			}
			else
				pnlFilterOptions.Visible = true;
		}

		private void rbFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			All = !rbFilter.Checked;

			if (!rbFilter.Checked)
			{
				cbFilterUser.SelectedIndex = -1;
				pnlFilterOptions.Visible = false;
			}
			else
				pnlFilterOptions.Visible = true;
		}

		/// <summary>
		/// Filter mode requires a user; otherwise setting DialogResult to OK closes the modal
		/// dialog.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{

			if (rbFilter.Checked && String.IsNullOrEmpty(cbFilterUser.Text))
			{
				frmMessageBox.ShowDialog("You have chosen to filter or are limited to filtering your " + Type.ToString() + " data.\nYou must select a Filter User or press Cancel to close this screen.",
					"Invalid Selection",
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			
			DialogResult = DialogResult.OK;
		}

        /// <summary>
        /// Releases the selected user's GwSecurity as well as the designer components before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (user != null)
				{
					user.Dispose();
					user = null;
				}
                if (components != null)
                {
                    components.Dispose();
                }
				
			}
			base.Dispose(disposing);
		}

		#region WindowsFormDesigner generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSecurity));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.rbNoFilter = new System.Windows.Forms.RadioButton();
            this.rbFilter = new System.Windows.Forms.RadioButton();
            this.lblLicensedTGs = new System.Windows.Forms.Label();
            this.lblUsingTGs = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTACDETT = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblFilterUser = new System.Windows.Forms.Label();
            this.cbFilterUser = new System.Windows.Forms.ComboBox();
            this.tvUserFilter = new System.Windows.Forms.TreeView();
            this.lblMessage = new System.Windows.Forms.Label();
            this.chkDisableFillerPacketThrottle = new System.Windows.Forms.CheckBox();
            this.lblExcluded = new System.Windows.Forms.Label();
            this.pnlFilterOptions = new System.Windows.Forms.Panel();
            this.pnlDataOptions = new System.Windows.Forms.Panel();
            this.lblDisableSkipCorruption = new System.Windows.Forms.Label();
            this.chkDisableCBA = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbTACDETT = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlArchiveOptions = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cbRawDataOption = new System.Windows.Forms.ComboBox();
            this.pnlFilterOptions.SuspendLayout();
            this.pnlDataOptions.SuspendLayout();
            this.pnlArchiveOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(228, 700);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 74;
            this.btnOK.Text = "OK";
            this.toolTip1.SetToolTip(this.btnOK, "Accept changes and close this window.");
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(316, 700);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 75;
            this.btnCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Abort changes and close this window.");
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            // 
            // rbNoFilter
            // 
            this.rbNoFilter.BackColor = System.Drawing.SystemColors.Control;
            this.rbNoFilter.Checked = true;
            this.rbNoFilter.Enabled = false;
            this.rbNoFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbNoFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNoFilter.Location = new System.Drawing.Point(12, 12);
            this.rbNoFilter.Name = "rbNoFilter";
            this.rbNoFilter.Size = new System.Drawing.Size(384, 16);
            this.rbNoFilter.TabIndex = 85;
            this.rbNoFilter.TabStop = true;
            this.rbNoFilter.Text = "No Filter";
            this.toolTip1.SetToolTip(this.rbNoFilter, "Do not filter control channel data (allow all)");
            this.rbNoFilter.UseVisualStyleBackColor = false;
            this.rbNoFilter.Visible = false;
            this.rbNoFilter.CheckedChanged += new System.EventHandler(this.rbNoFilter_CheckedChanged);
            // 
            // rbFilter
            // 
            this.rbFilter.BackColor = System.Drawing.SystemColors.Control;
            this.rbFilter.Enabled = false;
            this.rbFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.rbFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFilter.Location = new System.Drawing.Point(12, 28);
            this.rbFilter.Name = "rbFilter";
            this.rbFilter.Size = new System.Drawing.Size(384, 16);
            this.rbFilter.TabIndex = 86;
            this.rbFilter.Text = "Filter";
            this.toolTip1.SetToolTip(this.rbFilter, "Filter control channel data based on values below");
            this.rbFilter.UseVisualStyleBackColor = false;
            this.rbFilter.Visible = false;
            this.rbFilter.CheckedChanged += new System.EventHandler(this.rbFilter_CheckedChanged);
            // 
            // lblLicensedTGs
            // 
            this.lblLicensedTGs.BackColor = System.Drawing.SystemColors.Control;
            this.lblLicensedTGs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLicensedTGs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicensedTGs.Location = new System.Drawing.Point(0, 328);
            this.lblLicensedTGs.Name = "lblLicensedTGs";
            this.lblLicensedTGs.Size = new System.Drawing.Size(384, 16);
            this.lblLicensedTGs.TabIndex = 96;
            this.lblLicensedTGs.Text = "You are licensed for 0 groups.";
            // 
            // lblUsingTGs
            // 
            this.lblUsingTGs.BackColor = System.Drawing.SystemColors.Control;
            this.lblUsingTGs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblUsingTGs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsingTGs.Location = new System.Drawing.Point(0, 344);
            this.lblUsingTGs.Name = "lblUsingTGs";
            this.lblUsingTGs.Size = new System.Drawing.Size(384, 16);
            this.lblUsingTGs.TabIndex = 97;
            this.lblUsingTGs.Text = "The selected user is authorized for 0 Talkgroups.";
            // 
            // lblTACDETT
            // 
            this.lblTACDETT.BackColor = System.Drawing.SystemColors.Control;
            this.lblTACDETT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTACDETT.Location = new System.Drawing.Point(-2, 80);
            this.lblTACDETT.Name = "lblTACDETT";
            this.lblTACDETT.Size = new System.Drawing.Size(81, 21);
            this.lblTACDETT.TabIndex = 108;
            this.lblTACDETT.Text = "TACDETT:";
            this.lblTACDETT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblTACDETT, "This is the amount of time (in milliseconds, between call activity update packets" +
                    ") to allow before ending a call.");
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(297, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 21);
            this.label2.TabIndex = 110;
            this.label2.Text = "milliseconds.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.label2, "This is the amount of time (in milliseconds, between call activity update packets" +
                    ") to allow before ending a call.");
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(169, 21);
            this.label6.TabIndex = 116;
            this.label6.Text = "Raw Data Archive Option:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFilterUser
            // 
            this.lblFilterUser.BackColor = System.Drawing.SystemColors.Control;
            this.lblFilterUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterUser.Location = new System.Drawing.Point(0, 0);
            this.lblFilterUser.Name = "lblFilterUser";
            this.lblFilterUser.Size = new System.Drawing.Size(80, 21);
            this.lblFilterUser.TabIndex = 99;
            this.lblFilterUser.Text = "Filter User :";
            this.lblFilterUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbFilterUser
            // 
            this.cbFilterUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFilterUser.Location = new System.Drawing.Point(80, 0);
            this.cbFilterUser.Name = "cbFilterUser";
            this.cbFilterUser.Size = new System.Drawing.Size(304, 21);
            this.cbFilterUser.TabIndex = 100;
            this.cbFilterUser.SelectedIndexChanged += new System.EventHandler(this.cbFilterUser_SelectedIndexChanged);
            // 
            // tvUserFilter
            // 
            this.tvUserFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvUserFilter.FullRowSelect = true;
            this.tvUserFilter.HideSelection = false;
            this.tvUserFilter.Location = new System.Drawing.Point(0, 124);
            this.tvUserFilter.Name = "tvUserFilter";
            this.tvUserFilter.Size = new System.Drawing.Size(384, 202);
            this.tvUserFilter.TabIndex = 101;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(0, 24);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(384, 96);
            this.lblMessage.TabIndex = 102;
            this.lblMessage.Text = resources.GetString("lblMessage.Text");
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDisableFillerPacketThrottle
            // 
            this.chkDisableFillerPacketThrottle.BackColor = System.Drawing.SystemColors.Control;
            this.chkDisableFillerPacketThrottle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisableFillerPacketThrottle.Location = new System.Drawing.Point(0, 14);
            this.chkDisableFillerPacketThrottle.Name = "chkDisableFillerPacketThrottle";
            this.chkDisableFillerPacketThrottle.Size = new System.Drawing.Size(383, 16);
            this.chkDisableFillerPacketThrottle.TabIndex = 103;
            this.chkDisableFillerPacketThrottle.Text = "Disable Filler Packet Throttle?";
            this.chkDisableFillerPacketThrottle.UseVisualStyleBackColor = false;
            // 
            // lblExcluded
            // 
            this.lblExcluded.BackColor = System.Drawing.SystemColors.Control;
            this.lblExcluded.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExcluded.Location = new System.Drawing.Point(-1, -2);
            this.lblExcluded.Name = "lblExcluded";
            this.lblExcluded.Size = new System.Drawing.Size(384, 16);
            this.lblExcluded.TabIndex = 105;
            this.lblExcluded.Text = "Excluded Packets:";
            this.lblExcluded.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlFilterOptions
            // 
            this.pnlFilterOptions.Controls.Add(this.lblLicensedTGs);
            this.pnlFilterOptions.Controls.Add(this.lblUsingTGs);
            this.pnlFilterOptions.Controls.Add(this.lblFilterUser);
            this.pnlFilterOptions.Controls.Add(this.cbFilterUser);
            this.pnlFilterOptions.Controls.Add(this.tvUserFilter);
            this.pnlFilterOptions.Controls.Add(this.lblMessage);
            this.pnlFilterOptions.Location = new System.Drawing.Point(12, 50);
            this.pnlFilterOptions.Name = "pnlFilterOptions";
            this.pnlFilterOptions.Size = new System.Drawing.Size(384, 360);
            this.pnlFilterOptions.TabIndex = 106;
            this.pnlFilterOptions.Visible = false;
            // 
            // pnlDataOptions
            // 
            this.pnlDataOptions.Controls.Add(this.lblDisableSkipCorruption);
            this.pnlDataOptions.Controls.Add(this.chkDisableCBA);
            this.pnlDataOptions.Controls.Add(this.label3);
            this.pnlDataOptions.Controls.Add(this.label2);
            this.pnlDataOptions.Controls.Add(this.cbTACDETT);
            this.pnlDataOptions.Controls.Add(this.lblTACDETT);
            this.pnlDataOptions.Controls.Add(this.chkDisableFillerPacketThrottle);
            this.pnlDataOptions.Controls.Add(this.lblExcluded);
            this.pnlDataOptions.Controls.Add(this.label1);
            this.pnlDataOptions.Location = new System.Drawing.Point(12, 416);
            this.pnlDataOptions.Name = "pnlInputModuleOptions";
            this.pnlDataOptions.Size = new System.Drawing.Size(384, 196);
            this.pnlDataOptions.TabIndex = 108;
            this.pnlDataOptions.Visible = false;
            // 
            // lblDisableSkipCorruption
            // 
            this.lblDisableSkipCorruption.BackColor = System.Drawing.SystemColors.Control;
            this.lblDisableSkipCorruption.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisableSkipCorruption.Location = new System.Drawing.Point(1, 155);
            this.lblDisableSkipCorruption.Name = "lblDisableSkipCorruption";
            this.lblDisableSkipCorruption.Size = new System.Drawing.Size(384, 32);
            this.lblDisableSkipCorruption.TabIndex = 113;
            this.lblDisableSkipCorruption.Text = "The above option allows you to disable the mode that assumes corruption for all pa" +
                "ckets received between a corrupt packet and the next non-corrupt system status.";
            this.lblDisableSkipCorruption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkDisableCBA
            // 
            this.chkDisableCBA.BackColor = System.Drawing.SystemColors.Control;
            this.chkDisableCBA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisableCBA.Location = new System.Drawing.Point(0, 136);
            this.chkDisableCBA.Name = "chkDisableCBA";
            this.chkDisableCBA.Size = new System.Drawing.Size(383, 16);
            this.chkDisableCBA.TabIndex = 112;
            this.chkDisableCBA.Text = "Disable Corrupt by Association Mode";
            this.chkDisableCBA.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(-1, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(384, 32);
            this.label3.TabIndex = 111;
            this.label3.Text = "The above option allows you to choose how long you wish to wait between call acti" +
                "vity update packets before ending a call.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTACDETT
            // 
            this.cbTACDETT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTACDETT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTACDETT.Location = new System.Drawing.Point(79, 80);
            this.cbTACDETT.Name = "cbTACDETT";
            this.cbTACDETT.Size = new System.Drawing.Size(217, 21);
            this.cbTACDETT.TabIndex = 109;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(-1, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(384, 44);
            this.label1.TabIndex = 107;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlArchiveOptions
            // 
            this.pnlArchiveOptions.Controls.Add(this.label4);
            this.pnlArchiveOptions.Controls.Add(this.cbRawDataOption);
            this.pnlArchiveOptions.Controls.Add(this.label6);
            this.pnlArchiveOptions.Location = new System.Drawing.Point(12, 618);
            this.pnlArchiveOptions.Name = "pnlArchiveOptions";
            this.pnlArchiveOptions.Size = new System.Drawing.Size(384, 58);
            this.pnlArchiveOptions.TabIndex = 109;
            this.pnlArchiveOptions.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(384, 32);
            this.label4.TabIndex = 118;
            this.label4.Text = "The above option allows you to choose how long you wish to keep raw data files.";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbRawDataOption
            // 
            this.cbRawDataOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRawDataOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRawDataOption.Items.AddRange(new object[] {
            "500",
            "750",
            "1000",
            "1250",
            "1500",
            "2000",
            "5000",
            "10000",
            "15000",
            "30000",
            "60000"});
            this.cbRawDataOption.Location = new System.Drawing.Point(167, 3);
            this.cbRawDataOption.Name = "cbRawDataOption";
            this.cbRawDataOption.Size = new System.Drawing.Size(217, 21);
            this.cbRawDataOption.TabIndex = 117;
            this.cbRawDataOption.SelectedIndexChanged += new System.EventHandler(this.cbRawDataOption_SelectedIndexChanged);
            // 
            // frmSecurity
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(407, 736);
            this.Controls.Add(this.pnlArchiveOptions);
            this.Controls.Add(this.pnlDataOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlFilterOptions);
            this.Controls.Add(this.rbFilter);
            this.Controls.Add(this.rbNoFilter);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSecurity";
            this.ShowInTaskbar = false;
            this.Text = "Advanced Options";
            this.pnlFilterOptions.ResumeLayout(false);
            this.pnlDataOptions.ResumeLayout(false);
            this.pnlArchiveOptions.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Fires whenever the selection changes, including the index InitScreen sets, so
        /// RawDataOption always follows the combo.
        /// </summary>
        private void cbRawDataOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RawDataOption = (GenEnumerationLib.RawDataArchiveOptions.Options)this.cbRawDataOption.SelectedIndex;
        }
    }
}
