/*
 * Lets the user edit three values of a shared GlobalSettings object through drop-down lists bound
 * to enums. The constructor preselects the current values. OK writes the choices back into that
 * same object and stores the resulting SQL batch in UpdateSQL, where the caller can read it. The
 * System ID row is visible only under the "TRBO" branding, and the form shrinks when that row is
 * hidden.
 */
using System;
using System.Windows.Forms;

namespace GenWatchHelper.Forms
{
    public partial class frmGlobalSettings : frmDialogMain
    {
        #region PRIVATE_VARS
        private GlobalSettings globalSettings;
        #endregion

        #region CONSTRUCTORS
        public frmGlobalSettings(GlobalSettings gSettings)
        {
            InitializeComponent();
            this.SetGuiBranding();
            // This is the caller's own object, so changes made on OK are visible to the caller
            // directly.
            this.globalSettings = gSettings;

            this.cboCoordinateFormat.SetEnumDataSource(typeof(CoordinateFormats));
            this.cboUnitOfMeasure.SetEnumDataSource(typeof(UnitsOfMeasure));
            this.cboSystemIdFormat.SetEnumDataSource(typeof(SystemIdFormats));

            // Each enum value is selected as the decimal string of its integer, so a value of 2 is
            // matched as "2".
            this.cboCoordinateFormat.SelectedValue = ((int)gSettings.CoordinateFormat).ToString();
            this.cboUnitOfMeasure.SelectedValue = ((int)gSettings.UnitOfMeasure).ToString();
            this.cboSystemIdFormat.SelectedValue = ((int)gSettings.SystemidFormat).ToString();
        }
        #endregion

        #region FORM_EVENTS        
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The selected value is converted back to an integer and then cast to the enum.
            this.globalSettings.CoordinateFormat = (CoordinateFormats)Convert.ToInt32(this.cboCoordinateFormat.SelectedValue);
            this.globalSettings.UnitOfMeasure = (UnitsOfMeasure)Convert.ToInt32(this.cboUnitOfMeasure.SelectedValue);
            this.globalSettings.SystemidFormat = (SystemIdFormats)Convert.ToInt32(this.cboSystemIdFormat.SelectedValue);
          
            // UpdateSQL is filled only here, so it stays empty when the dialog is cancelled.
            this.UpdateSQL = this.globalSettings.GetWriteSettingsBatchSql();
        }
        #endregion    

        #region PUBLIC_PROPERTIES
        public string UpdateSQL = string.Empty;
        #endregion

        #region BRANDING
        protected override void SetGuiBranding()
        {
            base.SetGuiBranding();
            // Setting SystemID format dynamically
            this.lblSystemIdFormat.Visible =
                this.cboSystemIdFormat.Visible = AppBranding.Instance.Is("TRBO");
            // If this installation doesn't support Trbo, remove the options
            if (!AppBranding.Instance.Is("TRBO"))
            {   // Shrink the form by the height of the hidden controls
                // The height is reduced by the combo box's height to take up the space left by the
                // hidden row.
                this.Height -= this.cboSystemIdFormat.Height;
            }
        }
        #endregion
    }
}
