/*
 * Shows a license's XML as an expandable tree and lets the owning code refresh or update it.
 * SetLicense stores the license, request code, serial number and application name, then rebuilds
 * the tree by walking the XML recursively. Refresh and Activate do no license work themselves:
 * ShowWait disables both buttons and sets a wait cursor, and then OnLicenseRefresh or
 * OnLicenseUpdate is raised. Nothing in this form calls ClearWait, so the handler side must
 * restore the buttons and cursor. Deactivate is shown only to the Admin user; when its unlock
 * dialog returns OK, it sets LicenseDeactivated and closes the viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml; 
using GenLicense;
using Genesis;

namespace GenWatchHelper.Forms
{
    /// <summary>
    /// Displays the details of a license in a tree.
    /// </summary>
    public class frmLicenseViewer : frmDialogMain
    {
        /// <summary>
        /// Re-raised from the activation dialog with this viewer as sender; with no subscriber,
        /// Activate does not even open that dialog.
        /// </summary>
        public event EventHandler<LicenseUpdateEventArgs> OnLicenseUpdate;

        public event EventHandler<EventArgs> OnLicenseRefresh;

        private XmlLicense MyLicense;
        private string ActivationCode;
        private string SerialNumber;
        private string GenAppName;
        
        /// <summary>
        /// Set whenever a MODULE element is added and read when a FILENAME text is met, so each
        /// FILENAME renames the most recently added MODULE node in document order.
        /// </summary>
        private TreeNode currentModuleNode;

        /// <summary>
        /// Becomes true only when the unlock dialog returns OK, just before the form closes.
        /// </summary>
        public bool LicenseDeactivated = false;

        #region Constructor and Local Methods

        public frmLicenseViewer(string userName)
            : base()
        {
            InitializeComponent();

            // The deactivate button starts hidden in the designer and is shown only for the Admin
            // user name, as judged by GWCommon.StringCompare.
            if (GWCommon.StringCompare("Admin", userName))
            {
                this.tsDeactivateLicense.Visible = true;
            }

            SetGuiBranding();
        }

        /// <summary>
        /// The tree is empty until this is called; calling it again replaces the stored values and
        /// rebuilds the tree from scratch.
        /// </summary>
        public void SetLicense(string genAppName, XmlLicense license, string activationCode, string serialNumber)
        {
            this.MyLicense = license;
            this.ActivationCode = activationCode;
            this.SerialNumber = serialNumber;
            this.GenAppName = genAppName;

            this.Text = this.GenAppName + " License Viewer";

            LoadLicenseTree();
        }

        private void LoadLicenseTree()
        {
            this.trvLicenseInfo.Nodes.Clear();
            // A throwaway holder: AddNode needs a parent, and only the holder's first child, the
            // node for the License element, is moved into the view and expanded.
            TreeNode rootTreeNode = new TreeNode("TempRoot");

            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                // Re-parses the license's own XML; if that fails, the error is shown and the tree,
                // already cleared, stays empty.
                xmlDoc.LoadXml(this.MyLicense.OuterXml);
            }
            catch (Exception x)
            {
                frmMessageBox.ShowDialog("Failed to load license details. \n" + x.Message + ErrorHandler.GetStackTraceMessage(x), "License Error");
                return;
            }

            AddNode(rootTreeNode, xmlDoc.SelectSingleNode("/License"));

            this.trvLicenseInfo.Nodes.Add(rootTreeNode.Nodes[0]);
            this.trvLicenseInfo.Nodes[0].Expand();
        }

        private void AddNode(TreeNode currentTreeNode, XmlNode currentXMLNode)
        {
            // These elements and their whole subtrees are left out of the tree; names are matched
            // ignoring case.
            if ((String.Compare(currentXMLNode.Name, "SYSTEMINFO", true) == 0) ||
                (String.Compare(currentXMLNode.Name, "INVALIDLICENSE", true) == 0))
            {
                return;
            }

            TreeNode tNode = currentTreeNode.Nodes.Add(currentXMLNode.Name);

            if (String.Compare(currentXMLNode.Name, "MODULE", true) == 0)
            {
                currentModuleNode = tNode;
            }

            if (currentXMLNode.HasChildNodes)
            {
                // The first text child sets the node's value and ends the method, so any later
                // siblings of that text are not shown; element children recurse one level deeper.
                foreach (XmlNode xnode in currentXMLNode.ChildNodes)
                {
                    if (String.Compare(xnode.Name, "#TEXT", true) == 0)
                    {
                        // Matched by substring and case-sensitively, so any element whose name
                        // contains StartDate, LastContact or Expiration is treated as a time; a
                        // value that parses as an invariant double is formatted by Localization,
                        // and anything else is shown raw.
                        if ((currentXMLNode.Name.Contains("StartDate")) || (currentXMLNode.Name.Contains("LastContact")) || (currentXMLNode.Name.Contains("Expiration")))
                        {
                            double xmlTime = 0.0;
                            if (Localization.TryParseDoubleInvariant(xnode.Value, out xmlTime))
                            {
                                tNode.Text = tNode.Text + ":  " + Localization.GetDateTimeMinuteStringFromUniversal(xmlTime);
                            }
                            else
                            {
                                tNode.Text = tNode.Text + ":  " + xnode.Value;
                            }
                        }
                        else if (currentXMLNode.Name.Contains("SystemType"))
                        {
                            // One system type value is displayed under a different name; every
                            // other value is shown as stored.
                            if(GWCommon.StringCompare(xnode.Value, "Dimetra"))
                            {
                                tNode.Text += ":  SmartZone";
                            }
                            else
                            {
                                tNode.Text = tNode.Text + ":  " + xnode.Value;
                            }
                        }
                        else
                        {
                            tNode.Text = tNode.Text + ":  " + xnode.Value;
                        }

                        //update the module's name (if this is the module's filename)
                        if (String.Compare(currentXMLNode.Name, "FILENAME", true) == 0)
                        {
                            //update the module's treeNode to have it's name also
                            currentModuleNode.Text = "Module: " + xnode.Value.Replace(".dll", string.Empty);
                        }

                        return;
                    }
                    else
                    {
                        this.AddNode(tNode, xnode);
                    }
                }
            }
            else
            {
                // An element with no children, such as <Notes/>, has empty InnerText, so its label
                // ends in ":  " with nothing after it.
                tNode.Text = tNode.Text + ":  " + currentXMLNode.InnerText;
            }
        }
        
        #endregion

        #region Form Events

        /// <summary>
        /// Paired with ClearWait, which re-enables only what is disabled and resets only a wait
        /// cursor, so repeated calls to either have no further effect.
        /// </summary>
        public void ShowWait()
        {
            this.tsActivate.Enabled = false;
            this.tsRefresh.Enabled = false;
            if (this.Cursor != Cursors.WaitCursor)
            {
                this.Cursor = Cursors.WaitCursor;
            }
        }

        public void ClearWait()
        {
            if (!this.tsActivate.Enabled)
            {
                this.tsActivate.Enabled = true;
            }
            if (!this.tsRefresh.Enabled)
            {
                this.tsRefresh.Enabled = true;
            }
            if (this.Cursor == Cursors.WaitCursor)
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);

            this.OnLicenseUpdate = null;
            this.OnLicenseRefresh = null;

            base.Dispose();
        }

        public void RefreshLicense()
        {
            // Without a subscriber nothing happens, so the buttons are never left disabled with no
            // handler to restore them.
            if (this.OnLicenseRefresh == null)
            {
                return;
            }

            ShowWait();

            this.OnLicenseRefresh(this, new EventArgs());
        }

        private void tsActivate_Click(object sender, EventArgs e)
        {
            if (this.OnLicenseUpdate == null)
            {
                return;
            }

            // The serial number comes from the stored settings rather than from SetLicense, and
            // Continue is always enabled here.
            frmActivateProducts frmActivate = new frmActivateProducts(this.ActivationCode, GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.SerialNumber), true);
            frmActivate.OnLicenseUpdate += new EventHandler<LicenseUpdateEventArgs>(activateProducts_OnLicenseUpdate);

            // File choices reach activateProducts_OnLicenseUpdate while this modal dialog is still
            // open; disposing it afterwards also drops that handler.
            frmActivate.ShowDialog();
            frmActivate.Dispose();
        }

        private void tsRefresh_Click(object sender, EventArgs e)
        {
            RefreshLicense();
        }

        private void activateProducts_OnLicenseUpdate(object sender, LicenseUpdateEventArgs e)
        {
            if (this.OnLicenseUpdate == null)
            {
                return;
            }

            ShowWait();

            this.OnLicenseUpdate(this, e);
        }


        private void tsDeactivateLicense_Click(object sender, EventArgs e)
        {
            // The result is handled in frmUnlock_OnDialogClosed rather than from the return value
            // of this call.
            frmDebugUnlockCode frmUnlock = new frmDebugUnlockCode(this.GenAppName);
            frmUnlock.OnDialogClosed += new EventHandler<EventArgs>(frmUnlock_OnDialogClosed);

            frmUnlock.ShowDialog(this, false);
        }

        private void frmUnlock_OnDialogClosed(object sender, EventArgs e)
        {
            frmDebugUnlockCode frmUnlock = sender as frmDebugUnlockCode;
            if (frmUnlock == null)
            {
                return;
            }

            // Any other result leaves the viewer open; the unlock dialog is disposed in both
            // cases.
            if (frmUnlock.DialogResult == DialogResult.OK)
            {
                this.LicenseDeactivated = true;
                this.Close();
            }

            frmUnlock.Dispose();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenseViewer));
            this.tsOptions = new Genesis.Components.CustomToolStrip();
            this.tsActivate = new System.Windows.Forms.ToolStripButton();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsDeactivateLicense = new System.Windows.Forms.ToolStripButton();
            this.trvLicenseInfo = new System.Windows.Forms.TreeView();
            this.tsOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsOptions
            // 
            this.tsOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsActivate,
            this.tsRefresh,
            this.tsDeactivateLicense});
            this.tsOptions.Location = new System.Drawing.Point(0, 0);
            this.tsOptions.Name = "tsOptions";
            this.tsOptions.Size = new System.Drawing.Size(592, 25);
            this.tsOptions.TabIndex = 27;
            this.tsOptions.Text = "toolStrip1";
            // 
            // tsActivate
            // 
            this.tsActivate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsActivate.Image = ((System.Drawing.Image)(resources.GetObject("tsActivate.Image")));
            this.tsActivate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsActivate.Name = "tsActivate";
            this.tsActivate.Size = new System.Drawing.Size(112, 22);
            this.tsActivate.Text = "Activate Product(s)";
            this.tsActivate.ToolTipText = "Click here to browse to view the current license Request Code and to select a li" +
                "censeupdate.lic file.";
            this.tsActivate.Click += new System.EventHandler(this.tsActivate_Click);
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsRefresh.Image")));
            this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(92, 22);
            this.tsRefresh.Text = "Refresh License";
            this.tsRefresh.ToolTipText = "Click here to refresh the license shown below.";
            this.tsRefresh.Click += new System.EventHandler(this.tsRefresh_Click);
            // 
            // tsDeactivateLicense
            // 
            this.tsDeactivateLicense.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsDeactivateLicense.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDeactivateLicense.Name = "tsDeactivateLicense";
            this.tsDeactivateLicense.Size = new System.Drawing.Size(108, 22);
            this.tsDeactivateLicense.Text = "Deactivate License";
            this.tsDeactivateLicense.Visible = false;
            this.tsDeactivateLicense.Click += new System.EventHandler(this.tsDeactivateLicense_Click);
            // 
            // trvLicenseInfo
            // 
            this.trvLicenseInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvLicenseInfo.Location = new System.Drawing.Point(0, 25);
            this.trvLicenseInfo.Name = "trvLicenseInfo";
            this.trvLicenseInfo.Size = new System.Drawing.Size(592, 437);
            this.trvLicenseInfo.TabIndex = 28;
            // 
            // frmLicenseViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 462);
            this.Controls.Add(this.trvLicenseInfo);
            this.Controls.Add(this.tsOptions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLicenseViewer";
            this.Text = "GenWatch3 License Viewer";
            this.tsOptions.ResumeLayout(false);
            this.tsOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private IContainer components;
        private ToolStripButton tsActivate;
        private ToolStripButton tsRefresh;
        private ToolStripButton tsDeactivateLicense;
        private Genesis.Components.CustomToolStrip tsOptions;
        public TreeView trvLicenseInfo;
    }
}
