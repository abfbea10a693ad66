/*
 * Two numeric boxes hold latitude and longitude in decimal degrees, and the Latitude and Longitude
 * properties read and write them as doubles. The code tells a user's edit apart from a
 * programmatic write with internalChange, a flag the property setters raise around their writes.
 * Only a user edit sets the matching dirty flag, paints that box colorChanged and raises
 * OnValueUpdated. SetNotDirty clears both flags and colours. Subclasses override the virtual
 * properties and handlers to add more input boxes.
 */
#region -- ucCoordinatesDegrees --

using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenWatchHelper.Controls
{
    public class ucCoordinatesDegrees: UserControl
   {
            #region Fields

            ///<summary>Required designer variable.</summary>
            private System.ComponentModel.Container components = null;

            /// <summary>
            /// Shared with subclasses: while true, the TextChanged handlers ignore changes, so
            /// values loaded in code are not counted as user edits.
            /// </summary>
            protected bool internalChange = false;

            protected Label lblLatitude;
            protected Label lblLongitude;
            protected CustomNumericUpDown nudLatitudeDegrees;
            protected Label lblLatitudeDegrees;
            protected Label lblLongitudeDegrees;
            protected CustomNumericUpDown nudLongitudeDegrees;
            #endregion

        #region Events

        /// <summary>
        /// Raised with this control as its only argument on every user text change, which can mean
        /// once per keystroke.
        /// </summary>
        public event OnValueUpdatedEvent OnValueUpdated;

        #endregion

        #region Properties

        /// <summary>
        /// The getter converts the box's decimal to double. The setter converts back, and a value
        /// outside the box's Minimum..Maximum makes the NumericUpDown Value setter throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual double Latitude
        {
            get { return System.Convert.ToDouble(this.nudLatitudeDegrees.Value); }
            set
            {
                this.internalChange = true; //block internal TextChanged events
                try { this.nudLatitudeDegrees.Value = System.Convert.ToDecimal(value); }
                finally { this.internalChange = false; }
            }
        }

        public virtual double Longitude
        {
            get { return System.Convert.ToDouble(this.nudLongitudeDegrees.Value); }
            set
            {
                this.internalChange = true; //block internal TextChanged events
                try { this.nudLongitudeDegrees.Value = System.Convert.ToDecimal(value); }
                finally { this.internalChange = false; } //allow external TextChanged events
            }
        }

        /// <summary>
        /// True after any user edit of the latitude box since construction or the last SetNotDirty.
        /// Setting Latitude in code does not set it.
        /// </summary>
        public bool LatitudeIsDirty
        {
            get { return this.latitudeIsDirty; }
        }

        public bool LongitudeIsDirty
        {
            get { return this.longitudeIsDirty; }
        }

        public virtual System.Drawing.Color LatitudeBackgroundColor
        {
            set { this.nudLatitudeDegrees.BackColor = value; }
            get { return this.nudLatitudeDegrees.BackColor; }
        }

        public virtual System.Drawing.Color LongitudeBackgroundColor
        {
            set { this.nudLongitudeDegrees.BackColor = value; }
            get { return this.nudLongitudeDegrees.BackColor; }
        }

        /// <summary>
        /// Write-only, and it colours the label's background, not its text. SetNotDirty never
        /// resets it.
        /// </summary>
        public System.Drawing.Color LatitudeLabelColor
        {
            set { this.lblLatitude.BackColor = value; }
        }

        public System.Drawing.Color LongitudeLabelColor
        {
            set { this.lblLongitude.BackColor = value; }
        }

        #endregion

        #region Coordinate Modification

        protected bool latitudeIsDirty = false;
        protected bool longitudeIsDirty = false;

        /// <summary>
        /// Read each time a highlight is applied, so a change takes effect from the next edit or
        /// SetNotDirty onward.
        /// </summary>
        public System.Drawing.Color colorChanged = System.Drawing.Color.Orange;
        public System.Drawing.Color colorDefault = System.Drawing.Color.White;

        public ucCoordinatesDegrees()
        {
            InitializeComponent();
			
            // Subscribed after InitializeComponent because the boxes exist only then. The handlers
            // are virtual, so a subclass override is what actually runs.
            this.nudLatitudeDegrees.TextChanged += new EventHandler(Latitude_TextChanged);
            this.nudLongitudeDegrees.TextChanged += new EventHandler(Longitude_TextChanged);
        }

        /// <summary>
        /// Chains to this() so the boxes and handlers exist first. The setters raise
        /// internalChange, so the initial values do not mark anything dirty.
        /// </summary>
        public ucCoordinatesDegrees(double latitude, double longitude)
            : this()
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        protected virtual void Latitude_TextChanged(object sender, EventArgs e)
        {
            if (!this.internalChange)
            {
                this.latitudeIsDirty = true;
                this.nudLatitudeDegrees.BackColor = colorChanged;
                if (this.OnValueUpdated != null) { this.OnValueUpdated(this); }
            }
        }

        protected virtual void Longitude_TextChanged(object sender, EventArgs e)
        {
            if (!this.internalChange)
            {
                this.longitudeIsDirty = true;
                this.nudLongitudeDegrees.BackColor = colorChanged;
                if (this.OnValueUpdated != null) { this.OnValueUpdated(this); }
            }
        }

        /// <summary>
        /// Resets both axes together, so there is no way to clear only one. Label colours are left
        /// alone.
        /// </summary>
        public virtual void SetNotDirty()
        {
            this.latitudeIsDirty = this.longitudeIsDirty = false;
            this.nudLatitudeDegrees.BackColor = this.nudLongitudeDegrees.BackColor = colorDefault;
        }

        #endregion

        #region Component Designer generated code

        ///<summary>Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        ///<summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.lblLatitude = new System.Windows.Forms.Label();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.nudLatitudeDegrees = new CustomNumericUpDown();
            this.lblLatitudeDegrees = new System.Windows.Forms.Label();
            this.lblLongitudeDegrees = new System.Windows.Forms.Label();
            this.nudLongitudeDegrees = new CustomNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatitudeDegrees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongitudeDegrees)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLatitude
            // 
            this.lblLatitude.BackColor = System.Drawing.Color.Transparent;
            this.lblLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatitude.ForeColor = System.Drawing.Color.Black;
            this.lblLatitude.Location = new System.Drawing.Point(0, 0);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(80, 16);
            this.lblLatitude.TabIndex = 8;
            this.lblLatitude.Text = "Latitude:";
            // 
            // lblLongitude
            // 
            this.lblLongitude.BackColor = System.Drawing.Color.Transparent;
            this.lblLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLongitude.ForeColor = System.Drawing.Color.Black;
            this.lblLongitude.Location = new System.Drawing.Point(0, 28);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new System.Drawing.Size(80, 16);
            this.lblLongitude.TabIndex = 9;
            this.lblLongitude.Text = "Longitude:";
            // 
            // nudLatitudeDegrees
            // 
            this.nudLatitudeDegrees.DecimalPlaces = 8;
            this.nudLatitudeDegrees.Location = new System.Drawing.Point(163, 0);
            this.nudLatitudeDegrees.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudLatitudeDegrees.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.nudLatitudeDegrees.Name = "nudLatitudeDegrees";
            this.nudLatitudeDegrees.Size = new System.Drawing.Size(200, 20);
            this.nudLatitudeDegrees.TabIndex = 1;
            // 
            // lblLatitudeDegrees
            // 
            this.lblLatitudeDegrees.BackColor = System.Drawing.Color.Transparent;
            this.lblLatitudeDegrees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatitudeDegrees.ForeColor = System.Drawing.Color.Black;
            this.lblLatitudeDegrees.Location = new System.Drawing.Point(367, 0);
            this.lblLatitudeDegrees.Name = "lblLatitudeDegrees";
            this.lblLatitudeDegrees.Size = new System.Drawing.Size(10, 16);
            this.lblLatitudeDegrees.TabIndex = 13;
            this.lblLatitudeDegrees.Text = "º";
            // 
            // lblLongitudeDegrees
            // 
            this.lblLongitudeDegrees.BackColor = System.Drawing.Color.Transparent;
            this.lblLongitudeDegrees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLongitudeDegrees.ForeColor = System.Drawing.Color.Black;
            this.lblLongitudeDegrees.Location = new System.Drawing.Point(367, 28);
            this.lblLongitudeDegrees.Name = "lblLongitudeDegrees";
            this.lblLongitudeDegrees.Size = new System.Drawing.Size(10, 16);
            this.lblLongitudeDegrees.TabIndex = 19;
            this.lblLongitudeDegrees.Text = "º";
            // 
            // nudLongitudeDegrees
            // 
            this.nudLongitudeDegrees.DecimalPlaces = 8;
            this.nudLongitudeDegrees.Location = new System.Drawing.Point(163, 28);
            this.nudLongitudeDegrees.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nudLongitudeDegrees.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nudLongitudeDegrees.Name = "nudLongitudeDegrees";
            this.nudLongitudeDegrees.Size = new System.Drawing.Size(200, 20);
            this.nudLongitudeDegrees.TabIndex = 4;
            // 
            // ucCoordinatesDegrees
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblLongitudeDegrees);
            this.Controls.Add(this.nudLongitudeDegrees);
            this.Controls.Add(this.lblLatitudeDegrees);
            this.Controls.Add(this.nudLatitudeDegrees);
            this.Controls.Add(this.lblLongitude);
            this.Controls.Add(this.lblLatitude);
            this.Name = "ucCoordinatesDegrees";
            this.Size = new System.Drawing.Size(387, 48);
            ((System.ComponentModel.ISupportInitialize)(this.nudLatitudeDegrees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongitudeDegrees)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
#endregion
