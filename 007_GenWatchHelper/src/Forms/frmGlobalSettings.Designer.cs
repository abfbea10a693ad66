using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GenWatchHelper.Forms
{
    partial class frmGlobalSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGlobalSettings));
            this.lblUnitOfMeasure = new System.Windows.Forms.Label();
            this.lblCoordinateFormat = new System.Windows.Forms.Label();
            this.lblSystemIdFormat = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboUnitOfMeasure = new System.Windows.Forms.ComboBox();
            this.cboCoordinateFormat = new System.Windows.Forms.ComboBox();
            this.cboSystemIdFormat = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblUnitOfMeasure
            // 
            this.lblUnitOfMeasure.Location = new System.Drawing.Point(15, 15);
            this.lblUnitOfMeasure.Name = "lblUnitOfMeasure";
            this.lblUnitOfMeasure.Size = new System.Drawing.Size(100, 13);
            this.lblUnitOfMeasure.TabIndex = 0;
            this.lblUnitOfMeasure.Text = "Unit of Measure";
            // 
            // lblCoordinateFormat
            // 
            this.lblCoordinateFormat.Location = new System.Drawing.Point(15, 45);
            this.lblCoordinateFormat.Name = "lblCoordinateFormat";
            this.lblCoordinateFormat.Size = new System.Drawing.Size(100, 13);
            this.lblCoordinateFormat.TabIndex = 1;
            this.lblCoordinateFormat.Text = "Coordinate Format";
            // 
            // lblSystemIdFormat
            // 
            this.lblSystemIdFormat.Location = new System.Drawing.Point(15, 75);
            this.lblSystemIdFormat.Name = "lblSystemIdFormat";
            this.lblSystemIdFormat.Size = new System.Drawing.Size(100, 13);
            this.lblSystemIdFormat.TabIndex = 2;
            this.lblSystemIdFormat.Text = "System ID Format";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(161, 105);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(242, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cboUnitOfMeasure
            // 
            this.cboUnitOfMeasure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnitOfMeasure.FormattingEnabled = true;
            this.cboUnitOfMeasure.Location = new System.Drawing.Point(122, 12);
            this.cboUnitOfMeasure.Name = "cboUnitOfMeasure";
            this.cboUnitOfMeasure.Size = new System.Drawing.Size(195, 21);
            this.cboUnitOfMeasure.TabIndex = 5;
            // 
            // cboCoordinateFormat
            // 
            this.cboCoordinateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCoordinateFormat.FormattingEnabled = true;
            this.cboCoordinateFormat.Location = new System.Drawing.Point(122, 42);
            this.cboCoordinateFormat.Name = "cboCoordinateFormat";
            this.cboCoordinateFormat.Size = new System.Drawing.Size(195, 21);
            this.cboCoordinateFormat.TabIndex = 6;
            // 
            // cboSystemIdFormat
            // 
            this.cboSystemIdFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSystemIdFormat.FormattingEnabled = true;
            this.cboSystemIdFormat.Location = new System.Drawing.Point(122, 72);
            this.cboSystemIdFormat.Name = "cboSystemIdFormat";
            this.cboSystemIdFormat.Size = new System.Drawing.Size(195, 21);
            this.cboSystemIdFormat.TabIndex = 7;
            // 
            // frmGlobalSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(333, 140);
            this.Controls.Add(this.cboSystemIdFormat);
            this.Controls.Add(this.cboCoordinateFormat);
            this.Controls.Add(this.cboUnitOfMeasure);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblSystemIdFormat);
            this.Controls.Add(this.lblCoordinateFormat);
            this.Controls.Add(this.lblUnitOfMeasure);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmGlobalSettings";
            this.Text = "Global Settings";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblUnitOfMeasure;
        private System.Windows.Forms.Label lblCoordinateFormat;
        private System.Windows.Forms.Label lblSystemIdFormat;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboSystemIdFormat;
        private System.Windows.Forms.ComboBox cboCoordinateFormat;
        private System.Windows.Forms.ComboBox cboUnitOfMeasure;
    }
}
