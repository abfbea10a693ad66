/*
 * Builds and runs an About dialog for a module. The designer layout is created first, then
 * branding rewrites link text, tooltips and the logo, and then the constructor fills in the title,
 * description and contact placeholders. The lower area holds two overlapping panels, one for
 * contact details and one for a technical assistance list, and one link swaps between them by
 * checking its own text. The assistance links open web pages or a mail message through
 * GWCommon.OpenLink, or open the module's HTML manual in a help window that is created on first
 * use and kept until the form is disposed. The raw module title given to the constructor drives
 * every help path the form builds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
namespace GenWatchHelper.Forms {
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public partial class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pbProductImage;
		private System.Windows.Forms.Panel pnlLabels;
		private System.Windows.Forms.Label lblGWVersion;
		private System.Windows.Forms.Label lblAuthors;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Placed over the same area as pnlAbout and hidden at design time; lnkTA_LinkClicked shows
		/// one of the two and hides the other.
		/// </summary>
		private Panel pnlTechnicalAssistance;
		private Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.ToolTip ttTip;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.LinkLabel lnkEMail;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.LinkLabel lnkManual;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.LinkLabel lnkFAQ;
		private System.Windows.Forms.Label lbl1;
        private LinkLabel lnkTA;
        private System.Windows.Forms.Label lblTechnicalAssistance;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlAbout;
        private System.Windows.Forms.TextBox txtCopyRight;
        private System.Windows.Forms.LinkLabel lnkWebsite;
        private System.Windows.Forms.Label lblFaxNumber;
        private System.Windows.Forms.Label lblTollFreeNumber;
        private System.Windows.Forms.Label lblMainPhone;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.Label lblCompany2;
        private System.Windows.Forms.Label lblCompany1;
        private System.Windows.Forms.Label lblGETVersion;
        /// <summary>
        /// Created lazily by lnkManual_LinkClicked and not added to components, so Dispose releases
        /// it explicitly.
        /// </summary>
        private Genesis.Help.GenHelp frmHelp;
        private System.Windows.Forms.LinkLabel lnkHelpLine;
		
		private Genesis.Help.GenHelp frmHelpAddendum;
        /// <summary>
        /// Shared branding instance; the field name hides the type name inside this class, so
        /// AppBranding.X below reads the instance.
        /// </summary>
        protected AppBranding AppBranding = AppBranding.Instance;

		/// <summary>
		/// frmAbout
		/// </summary>
		public frmAbout(string title, string caption)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeAboutComponents();

			// Only the displayed title goes through branding; _moduleName keeps the raw title
			// because help folder and file names are built from it.
			lblTitle.Text = AppBranding.GetBrandedModuleName(title);
			// Replaces placeholder tokens in the designer label text; if a token is missing,
			// Replace returns the text unchanged.
			lblMainPhone.Text = lblMainPhone.Text.Replace("[mainphone]", "(555) 010-0100");
			lblTollFreeNumber.Text = lblTollFreeNumber.Text.Replace("[tollfreephone]", "(555) 010-0101");
			lblFaxNumber.Text = lblFaxNumber.Text.Replace("[fax]", "(555) 010-0102");
            if (AppBranding.Is("TRBO"))
            {
                // For this branding the "GW_" prefix is removed anywhere in the description, so
                // "GW_Reports monitor" is shown as "Reports monitor".
                caption = caption.Replace("GW_", string.Empty);
            }
            _moduleName = title;
            lblDesc.Text = caption;
		}

		#region Overridden Dispose Method
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
				if (components != null)
				{
					components.Dispose();
				}

				// Both help windows stay null until a help link is used, so each is checked before
				// it is disposed.
				if(frmHelp != null)
					frmHelp.Dispose();
				if(frmHelpAddendum != null)
					frmHelpAddendum.Dispose();				
			}
			// The base form still has to release its own handle and child controls, so it is
			// called whether or not disposing is true.
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.pnlTechnicalAssistance = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lnkHelpLine = new System.Windows.Forms.LinkLabel();
            this.lbl4 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lnkEMail = new System.Windows.Forms.LinkLabel();
            this.lbl3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lnkManual = new System.Windows.Forms.LinkLabel();
            this.lbl2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lnkFAQ = new System.Windows.Forms.LinkLabel();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblTechnicalAssistance = new System.Windows.Forms.Label();
            this.ttTip = new System.Windows.Forms.ToolTip(this.components);
            this.lnkTA = new System.Windows.Forms.LinkLabel();
            this.pnlLabels = new System.Windows.Forms.Panel();
            this.lblGETVersion = new System.Windows.Forms.Label();
            this.lblGWVersion = new System.Windows.Forms.Label();
            this.lblAuthors = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbProductImage = new System.Windows.Forms.PictureBox();
            this.pnlAbout = new System.Windows.Forms.Panel();
            this.txtCopyRight = new System.Windows.Forms.TextBox();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.lblFaxNumber = new System.Windows.Forms.Label();
            this.lblTollFreeNumber = new System.Windows.Forms.Label();
            this.lblMainPhone = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblCompany2 = new System.Windows.Forms.Label();
            this.lblCompany1 = new System.Windows.Forms.Label();
            this.pnlTechnicalAssistance.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProductImage)).BeginInit();
            this.pnlAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTechnicalAssistance
            // 
            this.pnlTechnicalAssistance.Controls.Add(this.panel5);
            this.pnlTechnicalAssistance.Controls.Add(this.panel4);
            this.pnlTechnicalAssistance.Controls.Add(this.panel3);
            this.pnlTechnicalAssistance.Controls.Add(this.panel2);
            this.pnlTechnicalAssistance.Controls.Add(this.lblTechnicalAssistance);
            this.pnlTechnicalAssistance.Location = new System.Drawing.Point(26, 225);
            this.pnlTechnicalAssistance.Name = "pnlTechnicalAssistance";
            this.pnlTechnicalAssistance.Size = new System.Drawing.Size(400, 156);
            this.pnlTechnicalAssistance.TabIndex = 66;
            this.pnlTechnicalAssistance.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lnkHelpLine);
            this.panel5.Controls.Add(this.lbl4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 104);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(400, 24);
            this.panel5.TabIndex = 4;
            // 
            // lbl4
            // 
            this.lbl4.BackColor = System.Drawing.SystemColors.Control;
            this.lbl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl4.Location = new System.Drawing.Point(0, 0);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(24, 24);
            this.lbl4.TabIndex = 0;
            this.lbl4.Text = "4.";
            this.lbl4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lnkEMail);
            this.panel4.Controls.Add(this.lbl3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 80);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(400, 24);
            this.panel4.TabIndex = 3;
            // 
            // lnkEMail
            // 
            this.lnkEMail.BackColor = System.Drawing.SystemColors.Control;
            this.lnkEMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkEMail.Location = new System.Drawing.Point(24, 0);
            this.lnkEMail.Name = "lnkEMail";
            this.lnkEMail.Size = new System.Drawing.Size(376, 24);
            this.lnkEMail.TabIndex = 1;
            this.lnkEMail.TabStop = true;
            this.lnkEMail.Text = "Email a Question to Contoso";
            this.lnkEMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttTip.SetToolTip(this.lnkEMail, "Loads an Email message with the Contoso information.");
            this.lnkEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEMail_LinkClicked);
            // 
            // lbl3
            // 
            this.lbl3.BackColor = System.Drawing.SystemColors.Control;
            this.lbl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl3.Location = new System.Drawing.Point(0, 0);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(24, 24);
            this.lbl3.TabIndex = 0;
            this.lbl3.Text = "3.";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lnkManual);
            this.panel3.Controls.Add(this.lbl2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 56);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 24);
            this.panel3.TabIndex = 2;
            // 
            // lnkManual
            // 
            this.lnkManual.BackColor = System.Drawing.SystemColors.Control;
            this.lnkManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkManual.Location = new System.Drawing.Point(24, 0);
            this.lnkManual.Name = "lnkManual";
            this.lnkManual.Size = new System.Drawing.Size(376, 24);
            this.lnkManual.TabIndex = 1;
            this.lnkManual.TabStop = true;
            this.lnkManual.Text = "GenWatch3 Manual";
            this.lnkManual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttTip.SetToolTip(this.lnkManual, "Loads your GenWatch3 manual.");
            this.lnkManual.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkManual_LinkClicked);
            // 
            // lbl2
            // 
            this.lbl2.BackColor = System.Drawing.SystemColors.Control;
            this.lbl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2.Location = new System.Drawing.Point(0, 0);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(24, 24);
            this.lbl2.TabIndex = 0;
            this.lbl2.Text = "2.";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lnkFAQ);
            this.panel2.Controls.Add(this.lbl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 24);
            this.panel2.TabIndex = 1;
            // 
            // lnkFAQ
            // 
            this.lnkFAQ.BackColor = System.Drawing.SystemColors.Control;
            this.lnkFAQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkFAQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkFAQ.Location = new System.Drawing.Point(24, 0);
            this.lnkFAQ.Name = "lnkFAQ";
            this.lnkFAQ.Size = new System.Drawing.Size(376, 24);
            this.lnkFAQ.TabIndex = 1;
            this.lnkFAQ.TabStop = true;
            this.lnkFAQ.Text = "GenWatch3 FAQ on the Web";
            this.lnkFAQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttTip.SetToolTip(this.lnkFAQ, "Loads your Internet browser to the GenWatch3 FAQ site.");
            this.lnkFAQ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFAQ_LinkClicked);
            // 
            // lbl1
            // 
            this.lbl1.BackColor = System.Drawing.SystemColors.Control;
            this.lbl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(0, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(24, 24);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "1.";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTechnicalAssistance
            // 
            this.lblTechnicalAssistance.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblTechnicalAssistance.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTechnicalAssistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTechnicalAssistance.ForeColor = System.Drawing.Color.Gold;
            this.lblTechnicalAssistance.Location = new System.Drawing.Point(0, 0);
            this.lblTechnicalAssistance.Name = "lblTechnicalAssistance";
            this.lblTechnicalAssistance.Size = new System.Drawing.Size(400, 32);
            this.lblTechnicalAssistance.TabIndex = 0;
            this.lblTechnicalAssistance.Text = "Technical Assistance";
            this.lblTechnicalAssistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lnkTA
            // 
            this.lnkTA.AutoSize = true;
            this.lnkTA.BackColor = System.Drawing.SystemColors.Control;
            this.lnkTA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkTA.Location = new System.Drawing.Point(440, 424);
            this.lnkTA.Name = "lnkTA";
            this.lnkTA.Size = new System.Drawing.Size(128, 13);
            this.lnkTA.TabIndex = 67;
            this.lnkTA.TabStop = true;
            this.lnkTA.Text = "Technical Assistance";
            this.lnkTA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ttTip.SetToolTip(this.lnkTA, "Shows the Technical Assistance Information");
            this.lnkTA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTA_LinkClicked);
            // 
            // pnlLabels
            // 
            this.pnlLabels.Controls.Add(this.lblGETVersion);
            this.pnlLabels.Controls.Add(this.lblGWVersion);
            this.pnlLabels.Controls.Add(this.lblAuthors);
            this.pnlLabels.Controls.Add(this.lblDesc);
            this.pnlLabels.Controls.Add(this.lblTitle);
            this.pnlLabels.Location = new System.Drawing.Point(254, 10);
            this.pnlLabels.Name = "pnlLabels";
            this.pnlLabels.Size = new System.Drawing.Size(309, 206);
            this.pnlLabels.TabIndex = 63;
            // 
            // lblGETVersion
            // 
            this.lblGETVersion.AutoSize = true;
            this.lblGETVersion.BackColor = System.Drawing.SystemColors.Control;
            this.lblGETVersion.Location = new System.Drawing.Point(11, 44);
            this.lblGETVersion.Name = "lblGETVersion";
            this.lblGETVersion.Size = new System.Drawing.Size(143, 13);
            this.lblGETVersion.TabIndex = 77;
            this.lblGETVersion.Text = "GenGET Version: (unknown)";
            // 
            // lblGWVersion
            // 
            this.lblGWVersion.AutoSize = true;
            this.lblGWVersion.BackColor = System.Drawing.SystemColors.Control;
            this.lblGWVersion.Location = new System.Drawing.Point(11, 27);
            this.lblGWVersion.Name = "lblGWVersion";
            this.lblGWVersion.Size = new System.Drawing.Size(159, 13);
            this.lblGWVersion.TabIndex = 76;
            this.lblGWVersion.Text = "GenWatch3 Version: (unknown)";
            // 
            // lblAuthors
            // 
            this.lblAuthors.BackColor = System.Drawing.SystemColors.Control;
            this.lblAuthors.Location = new System.Drawing.Point(11, 123);
            this.lblAuthors.Name = "lblAuthors";
            this.lblAuthors.Size = new System.Drawing.Size(295, 78);
            this.lblAuthors.TabIndex = 75;
            this.lblAuthors.Text = resources.GetString("lblAuthors.Text");
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.SystemColors.Control;
            this.lblDesc.Location = new System.Drawing.Point(11, 63);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(295, 56);
            this.lblDesc.TabIndex = 74;
            this.lblDesc.Text = "<Description>";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(5, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(84, 25);
            this.lblTitle.TabIndex = 72;
            this.lblTitle.Text = "<Title>";
            // 
            // pbProductImage
            // 
            this.pbProductImage.Image = global::GenWatchHelper.Properties.Resources.GW_About_Logo;
            this.pbProductImage.Location = new System.Drawing.Point(28, 10);
            this.pbProductImage.Name = "pbProductImage";
            this.pbProductImage.Size = new System.Drawing.Size(220, 206);
            this.pbProductImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbProductImage.TabIndex = 56;
            this.pbProductImage.TabStop = false;
            // 
            // pnlAbout
            // 
            this.pnlAbout.Controls.Add(this.txtCopyRight);
            this.pnlAbout.Controls.Add(this.lnkWebsite);
            this.pnlAbout.Controls.Add(this.lblFaxNumber);
            this.pnlAbout.Controls.Add(this.lblTollFreeNumber);
            this.pnlAbout.Controls.Add(this.lblMainPhone);
            this.pnlAbout.Controls.Add(this.lblAddress2);
            this.pnlAbout.Controls.Add(this.lblAddress1);
            this.pnlAbout.Controls.Add(this.lblCompany2);
            this.pnlAbout.Controls.Add(this.lblCompany1);
            this.pnlAbout.Location = new System.Drawing.Point(26, 222);
            this.pnlAbout.Name = "pnlAbout";
            this.pnlAbout.Size = new System.Drawing.Size(397, 241);
            this.pnlAbout.TabIndex = 77;
            // 
            // txtCopyRight
            // 
            this.txtCopyRight.BackColor = System.Drawing.SystemColors.Control;
            this.txtCopyRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCopyRight.Location = new System.Drawing.Point(13, 162);
            this.txtCopyRight.Multiline = true;
            this.txtCopyRight.Name = "txtCopyRight";
            this.txtCopyRight.ReadOnly = true;
            this.txtCopyRight.Size = new System.Drawing.Size(374, 73);
            this.txtCopyRight.TabIndex = 85;
            this.txtCopyRight.WordWrap = false;
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.AutoSize = true;
            this.lnkWebsite.Location = new System.Drawing.Point(10, 146);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Size = new System.Drawing.Size(149, 13);
            this.lnkWebsite.TabIndex = 84;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "http://www.contoso.example";
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblFaxNumber
            // 
            this.lblFaxNumber.AutoSize = true;
            this.lblFaxNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaxNumber.Location = new System.Drawing.Point(10, 116);
            this.lblFaxNumber.Name = "lblFaxNumber";
            this.lblFaxNumber.Size = new System.Drawing.Size(61, 16);
            this.lblFaxNumber.TabIndex = 83;
            this.lblFaxNumber.Text = "Fax: [fax]";
            // 
            // lblTollFreeNumber
            // 
            this.lblTollFreeNumber.AutoSize = true;
            this.lblTollFreeNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTollFreeNumber.Location = new System.Drawing.Point(10, 100);
            this.lblTollFreeNumber.Name = "lblTollFreeNumber";
            this.lblTollFreeNumber.Size = new System.Drawing.Size(192, 16);
            this.lblTollFreeNumber.TabIndex = 82;
            this.lblTollFreeNumber.Text = "Sales:  [tollfreephone] (toll free)";
            // 
            // lblMainPhone
            // 
            this.lblMainPhone.AutoSize = true;
            this.lblMainPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainPhone.Location = new System.Drawing.Point(10, 84);
            this.lblMainPhone.Name = "lblMainPhone";
            this.lblMainPhone.Size = new System.Drawing.Size(127, 16);
            this.lblMainPhone.TabIndex = 81;
            this.lblMainPhone.Text = "Voice:  [mainphone]";
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress2.Location = new System.Drawing.Point(10, 54);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(121, 16);
            this.lblAddress2.TabIndex = 80;
            this.lblAddress2.Text = "Anytown, Texas 75000";
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress1.Location = new System.Drawing.Point(10, 38);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(143, 16);
            this.lblAddress1.TabIndex = 79;
            this.lblAddress1.Text = "100 Example Blvd";
            // 
            // lblCompany2
            // 
            this.lblCompany2.AutoSize = true;
            this.lblCompany2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany2.Location = new System.Drawing.Point(10, 22);
            this.lblCompany2.Name = "lblCompany2";
            this.lblCompany2.Size = new System.Drawing.Size(152, 16);
            this.lblCompany2.TabIndex = 78;
            this.lblCompany2.Text = "dba The Contoso Group";
            // 
            // lblCompany1
            // 
            this.lblCompany1.AutoSize = true;
            this.lblCompany1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany1.Location = new System.Drawing.Point(10, 6);
            this.lblCompany1.Name = "lblCompany1";
            this.lblCompany1.Size = new System.Drawing.Size(171, 16);
            this.lblCompany1.TabIndex = 77;
            this.lblCompany1.Text = "Contoso Monitoring Co., Inc.";
            // 
            // lnkHelpLine
            // 
            this.lnkHelpLine.BackColor = System.Drawing.SystemColors.Control;
            this.lnkHelpLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkHelpLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkHelpLine.Location = new System.Drawing.Point(24, 0);
            this.lnkHelpLine.Name = "lnkHelpLine";
            this.lnkHelpLine.Size = new System.Drawing.Size(376, 24);
            this.lnkHelpLine.TabIndex = 2;
            this.lnkHelpLine.TabStop = true;
            this.lnkHelpLine.Text = "Contoso Help Line";
            this.lnkHelpLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ttTip.SetToolTip(this.lnkHelpLine, "Loads your Internet browser to the Contoso Help Line site.");
            this.lnkHelpLine.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelpLine_LinkClicked);
            // 
            // frmAbout
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(575, 475);
            this.Controls.Add(this.pnlAbout);
            this.Controls.Add(this.pnlLabels);
            this.Controls.Add(this.pbProductImage);
            this.Controls.Add(this.lnkTA);
            this.Controls.Add(this.pnlTechnicalAssistance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.pnlTechnicalAssistance.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlLabels.ResumeLayout(false);
            this.pnlLabels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProductImage)).EndInit();
            this.pnlAbout.ResumeLayout(false);
            this.pnlAbout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion	        

		#region Class Member Declarations

        /// <summary>
        /// Set once by the constructor and read by the help handlers, so the help paths stay fixed
        /// for the life of the form.
        /// </summary>
        private string _moduleName = string.Empty;
		#endregion Class Member Declarations
		
		#region Private Methods

        private void InitializeAboutComponents()
        {
            // Must run before SetGuiBranding, which edits controls that only exist after
            // InitializeComponent.
            this.InitializeComponent();
            this.SetGuiBranding();
        }

        private void SetGuiBranding()
        {
            // Swaps the product name in the designer text for the branded AppName; the tooltip is
            // rebuilt in full because it repeats that name.
            lnkFAQ.Text = lnkFAQ.Text.Replace("GenWatch3", AppBranding.AppName);
            ttTip.SetToolTip(lnkFAQ, "Loads your Internet browser to the " + AppBranding.AppName + " FAQ site.");
            lnkManual.Text = lnkManual.Text.Replace("GenWatch3", AppBranding.AppName);
            ttTip.SetToolTip(lnkManual, "Loads your " + AppBranding.AppName + " manual.");

            if (AppBranding.Is("TRBO"))
            {
                pbProductImage.Image = GenWatchHelper.Properties.Resources.TRBO_About_Logo;
            }
            else if (AppBranding.Is("Quaravan"))
            {
                // This branding also sets the outer form height directly, replacing the height
                // that comes from the designer ClientSize.
                this.Height = 249;
                pbProductImage.Image = GenWatchHelper.Properties.Resources.BELDANIX_About_Logo;
            }

            // Border style and background images are reset here so the form is in a known state
            // before the shared branding step runs.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.BackgroundImage = null;
            pnlLabels.BackgroundImage = null;

            // Called last so that it acts on the form after all local branding changes.
            AppFormBranding.BrandForm(this);
        }

		/// <summary>
		/// DisplayHelpAddendum
		/// </summary>
		private void DisplayHelpAddendum( string dir, string filename )
		{
			// The file name is used as a search pattern; GetFiles throws on a missing folder, but
			// the caller only gets here after checking that the folder exists.
			string[] paths = Directory.GetFiles( dir, filename );
			if( paths.Length > 0 )
			{ 
				// The window is built from the first match only once; later calls reuse it and
				// ignore any new match.
				if( frmHelpAddendum == null )
					frmHelpAddendum = new Genesis.Help.GenHelp( paths[0], this.Icon );
				frmHelpAddendum.ShowTopic( Genesis.Help.GenHelp.HelpTopics.Contents );
			}
		}

		#endregion Private Methods
	
		#region Event Handlers

        private void frmAbout_Load(object sender, EventArgs e) {
            txtCopyRight.Text = "Copyright © 1997-2015 Contoso Monitoring Co., Inc.\r\n" +
                                "This product uses Motorola licensed technology.\r\n" +
                                "Warning:  This program is protected by copyright law.  Unauthorized\r\n" +
                                "usage and reproduction is prohibited.  Violators will be prosecuted.";
        }

		/// <summary>
		/// lnkTA_LinkClicked
		/// </summary>
		private void lnkTA_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The link's own caption serves as the toggle state, so the literal here must match
			// the designer text and the text set at 632.
			if( lnkTA.Text == "Technical Assistance")
			{
				pnlAbout.Visible = false;
				pnlTechnicalAssistance.Visible = true;
				lnkTA.Text = "About";
				ttTip.SetToolTip( lnkTA, "Shows the About Information");
			}
			else
			{
				pnlAbout.Visible = true;
				pnlTechnicalAssistance.Visible = false;
				lnkTA.Text = "Technical Assistance";
				ttTip.SetToolTip( lnkTA, "Shows the Technical Assistance Information");
			}
		}

		/// <summary>
		/// Click the GenWatch FAQ link on the technical assistance tab.
		/// </summary>
		private void lnkFAQ_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string url = "http://www.contoso.example/GW3/faq.asp";
            if (AppBranding.Is("TRBO"))
            {
                // This branding replaces the default FAQ address; all other brandings keep the
                // default.
                url = "http://www.contoso.example/GW3/TRBO/FAQ.asp";
            }
			GWCommon.OpenLink( url );
		}

		/// <summary>
		/// Email a question
		/// </summary>
		private void lnkEMail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The mail subject depends on branding; the first matching check wins and any other
			// branding keeps the default subject.
			string url = "mailto:moreinfo@contoso.example?Subject=GenWatch3 Question";
            if (AppBranding.Is("TRBO"))
            {
                url = "mailto:moreinfo@contoso.example?Subject=GW3TRBO Question";
            }
            else if (AppBranding.Is("Quaravan"))
            {
                url = "mailto:moreinfo@contoso.example?Subject=CorP25 Question";
            }
        
			GWCommon.OpenLink( url );
		}

		private void lnkHelpLine_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string url = "http://www.contoso.example/GW3/mot/contactGW3support.htm";
			GWCommon.OpenLink( url );
		}

		/// <summary>
		/// View the manual
		/// </summary>
		private void lnkManual_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Any failure while building paths, scanning folders or opening help is reported by
			// the catch below, not thrown to the caller.
			try
			{
				string sHelpDir = string.Empty;
				string sModuleName = string.Empty;

				sHelpDir = GWCommon.GetApplicationDirectory() + "\\Help\\";
                if (AppBranding.Is("Quaravan"))
                {
                    // The security, syslog and launch pad modules share one CoreManual.htm in a
                    // folder chosen by branding; string.Compare with true ignores case, so
                    // "gw_syslog" also matches.
                    if (string.Compare(_moduleName, "GW_Security", true) == 0 || string.Compare(_moduleName, "GW_SysLog", true) == 0 || string.Compare(_moduleName, "GW_LaunchPad", true) == 0)
                    {
                        sHelpDir += "CorP25";
                        sModuleName = "CoreManual.htm";
                    }
                    else
                    {
                        // For this branding the prefix is dropped from both the folder and the
                        // file, e.g. "GW_Reports" gives Help\Reports\Reports.htm.
                        sHelpDir += _moduleName.Replace("GW_", string.Empty);
                        sModuleName = _moduleName.Replace("GW_", string.Empty) + ".htm";
                    }
                }
                else if (AppBranding.Is("ZENTATRO"))
                {
                    if (string.Compare(_moduleName, "GW_Security", true) == 0 || string.Compare(_moduleName, "GW_SysLog", true) == 0 || string.Compare(_moduleName, "GW_LaunchPad", true) == 0)
                    {
                        sHelpDir += "ZENTATRO";
                        sModuleName = "CoreManual.htm";
                    }
                    else
                    {
                        // Here the folder keeps the prefix and only the file name drops it, e.g.
                        // "GW_Reports" gives Help\GW_Reports\Reports.htm; the default branch below
                        // builds the same path.
                        sHelpDir += _moduleName;
                        sModuleName = _moduleName.Replace("GW_", string.Empty) + ".htm";
                    }
                }
                else if (AppBranding.Is("TRBO"))
                {
                    if (string.Compare(_moduleName, "GW_Security", true) == 0 || string.Compare(_moduleName, "GW_SysLog", true) == 0 || string.Compare(_moduleName, "GW_LaunchPad", true) == 0)
                    {
                        sHelpDir += "GW3-TRBO";
                        sModuleName = "CoreManual.htm";
                    }
                    else
                    {
                        sHelpDir += _moduleName;
                        sModuleName = _moduleName.Replace("GW_", string.Empty) + ".htm";
                    }
                }
                else if (string.Compare(_moduleName, "GW_Security", true) == 0 || string.Compare(_moduleName, "GW_SysLog", true) == 0 || string.Compare(_moduleName, "GW_LaunchPad", true) == 0)
                {
                    sHelpDir += "GenWatch3";
                    sModuleName = "CoreManual.htm";
                }
                else
		        {
			        sHelpDir += _moduleName;
			        sModuleName = _moduleName.Replace("GW_", string.Empty) + ".htm";
		        }

				// Checked first because GetFiles would throw on a missing folder, which would show
				// the generic error text instead of this specific one.
				if( Directory.Exists( sHelpDir ) == true )
				{
					string[] files = Directory.GetFiles(sHelpDir, sModuleName);
	
					if( files.Length > 0 )
					{ 
						// Because _moduleName never changes for this form, the cached window
						// always points at the same manual.
						if( frmHelp == null )
							frmHelp = new Genesis.Help.GenHelp( files[0], this.Icon );
                        // Core modules share one manual, so each opens at its own topic; every
                        // other module opens at the contents page.
                        if (GWCommon.StringCompare(_moduleName, "GW_Security"))
                        {
                            frmHelp.ShowTopic("SecurityGUI");
                        }
                        else if (GWCommon.StringCompare(_moduleName, "GW_SysLog"))
                        {
                            frmHelp.ShowTopic("SysLogGUI");
                        }
                        else if (GWCommon.StringCompare(_moduleName, "GW_LaunchPad"))
                        {
                            frmHelp.ShowTopic("Launchpad");
                        }
                        else
                        {
                            frmHelp.ShowTopic(Genesis.Help.GenHelp.HelpTopics.Contents);
                        }						
					}
					else
					{
						frmMessageBox.ShowDialog(AppBranding.AppName + " failed to find the Help document for this module in the Help folder of your GenWatch3 folder.\n\n Help will not be available for this module until this is corrected.\n No Files in Target Directory: " + sHelpDir, "Help Document Not Found");
					}

					// The addendum is searched for in the same folder even when the main manual
					// was not found there; DisplayHelpAddendum does nothing if no file matches.
					if(GWCommon.StringCompare(_moduleName, "GW_Connect"))
					{
						string sHelpFileName = "Connect DIP Addendum.htm";
						DisplayHelpAddendum( sHelpDir, sHelpFileName ); 
					}
					else if(GWCommon.StringCompare(_moduleName, "GW_Reports"))
					{
						string sHelpFileName = "Reports DIP Addendum.htm";	
						DisplayHelpAddendum( sHelpDir, sHelpFileName ); 
					}					
				}
				else
				{
					frmMessageBox.ShowDialog( AppBranding.AppName + " failed to find the Help document for this module in the Help folder of your GenWatch3 folder.\n\n Help will not be available for this module until this is corrected.\n Missing Target Directory: " + sHelpDir, "Help Document Not Found");
				}
			}
			catch( Exception oException )
			{
				frmMessageBox.ShowDialog( AppBranding.AppName + " failed to load the Help document for this module for the following reason:\n  " + oException.Message	+ "\n\n Help will not be available for this module until this is corrected.", "Help Document Not Found");
			}
		}

		/// <summary>
		/// Launch the html docs
		/// </summary>
		private void lnkModuleHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string target = string.Empty;
			string path = string.Empty;
			string pathName = string.Empty;
			try
			{
				// Build path to the Help folder.
				path = GWCommon.GetApplicationDirectory() + "\\Help\\" + _moduleName + "\\";
				pathName = "index.htm";

				// Check for existence.
				string[] files = Directory.GetFiles( path, pathName );
				// If the folder itself is missing, GetFiles throws and the catch reports it, with
				// target still empty.
				if( files.Length > 0 )
				{ 
					// File exists, open it.
					target = files[0];
					GWCommon.OpenLink( target );
				}
				else
				{
					// No help folder.
					frmMessageBox.ShowDialog( "Could not find HTML help file " + path + "\\Index.htm.", "Index.htm File Missing");	
				}				
			}
			catch( Exception exc)
			{
				// The target is empty unless the failure happened after a file was found, so the
				// message may name no document.
				frmMessageBox.ShowDialog( "Error opening document " + target + "-" + exc.Message, "Error Opening Documentation");
				return;
			}
		}
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the fixed site root, whatever the branding.
			string target = @"http://www.contoso.example";
			GWCommon.OpenLink(target);
		}

		#endregion Event Handlers

    }
}
