/*
 * Each coordinate is entered as whole degrees, minutes and seconds instead of one decimal-degree
 * box, and GpsCoordinateHelper converts between the three boxes and decimal degrees. The inherited
 * degree boxes are narrowed to whole numbers, and added minutes and seconds boxes send their
 * TextChanged to the same handlers, so editing any of the three marks the whole coordinate dirty
 * and highlights all three. Every box's ValueChanged runs validateCoordinateRange, which pulls the
 * combined value back inside the degree box's Minimum and Maximum. Setters raise internalChange
 * around their writes so loads from code are not counted as edits.
 */
#region -- ucCoordinatesDegreeMinutesSeconds --

using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenWatchHelper.Controls
{
    public class ucCoordinatesDegreeMinutesSeconds : ucCoordinatesDegrees
    {
        #region Fields

        private Label lblLatitudeMinutes;
        private CustomNumericUpDown nudLatitudeMinutes;
        private Label lblLatitudeSeconds;
        private CustomNumericUpDown nudLatitudeSeconds;
        private Label lblLongitudeSeconds;
        private CustomNumericUpDown nudLongitudeSeconds;
        private Label lblLongitudeMinutes;
        private CustomNumericUpDown nudLongitudeMinutes;

        #endregion

        #region Properties

        /// <summary>
        /// Convert.ToInt32 rounds the decimal values to whole numbers before they are combined, and
        /// the degree and minute boxes show no decimal places.
        /// </summary>
        public override double Latitude
        {
            get
            {
                return Genesis.Helper_Classes.GpsCoordinateHelper.DecimalDegreesFromDegreesMinutesSeconds(
                    System.Convert.ToInt32(this.nudLatitudeDegrees.Value),
                    System.Convert.ToInt32(this.nudLatitudeMinutes.Value),
                    System.Convert.ToDouble(this.nudLatitudeSeconds.Value));
            }
            set
            {
                this.internalChange = true; //block internal TextChanged events
                try
                {

                // Degrees are written first, and each write fires ValueChanged and so
                // validateCoordinateRange while the later boxes still hold old values. For
                // example, with 30 minutes left from before, setting 90 degrees can take the
                // combined value past the maximum, which resets minutes and seconds to 0 before
                // they are written here.
                this.nudLatitudeDegrees.Value = (decimal)Genesis.Helper_Classes.GpsCoordinateHelper.DegreesFromDecimalDegrees(value);
                this.nudLatitudeMinutes.Value = (decimal)Genesis.Helper_Classes.GpsCoordinateHelper.MinutesFromDecimalDegrees(value);
                decimal convertVal = System.Convert.ToDecimal(Genesis.Helper_Classes.GpsCoordinateHelper.SecondsFromDecimalDegrees(value));
                // The helper's seconds can exceed the seconds box's Maximum, which the Value
                // setter would reject with an exception, so the value is capped at Maximum.
                // Degrees and minutes are not capped.
                this.nudLatitudeSeconds.Value = convertVal <= this.nudLatitudeSeconds.Maximum ? convertVal : this.nudLatitudeSeconds.Maximum;

                }
                finally { this.internalChange = false; } //allow external TextChanged events
            }
        }

        public override double Longitude
        {
            get
            {
                return Genesis.Helper_Classes.GpsCoordinateHelper.DecimalDegreesFromDegreesMinutesSeconds(
                    System.Convert.ToInt32(this.nudLongitudeDegrees.Value),
                    System.Convert.ToInt32(this.nudLongitudeMinutes.Value),
                    System.Convert.ToDouble(this.nudLongitudeSeconds.Value));
            }
            set
            {
                this.internalChange = true; //block internal TextChanged events
                try
                {

                this.nudLongitudeDegrees.Value = (decimal)Genesis.Helper_Classes.GpsCoordinateHelper.DegreesFromDecimalDegrees(value);
                this.nudLongitudeMinutes.Value = (decimal)Genesis.Helper_Classes.GpsCoordinateHelper.MinutesFromDecimalDegrees(value);
                decimal convertVal = System.Convert.ToDecimal(Genesis.Helper_Classes.GpsCoordinateHelper.SecondsFromDecimalDegrees(value));
                this.nudLongitudeSeconds.Value = convertVal <= this.nudLongitudeSeconds.Maximum ? convertVal : this.nudLongitudeSeconds.Maximum;

                }
                finally { this.internalChange = false; } //allow external TextChanged events
            }
        }

        /// <summary>
        /// The setter colours all three boxes, but the getter reports only the degree box.
        /// </summary>
        public override System.Drawing.Color LatitudeBackgroundColor
        {
            set
            {
                this.nudLatitudeDegrees.BackColor = value;
                this.nudLatitudeMinutes.BackColor = value;
                this.nudLatitudeSeconds.BackColor = value;
            }
            get { return this.nudLatitudeDegrees.BackColor; }
        }

        public override System.Drawing.Color LongitudeBackgroundColor
        {
            set
            {
                this.nudLongitudeDegrees.BackColor = value;
                this.nudLongitudeMinutes.BackColor = value;
                this.nudLongitudeSeconds.BackColor = value;
            }
            get { return this.nudLongitudeDegrees.BackColor; }
        }

        #endregion

        #region Life-cycle management.

        /// <summary>
        /// Does not chain to base(latitude, longitude): the implicit base() first builds and
        /// subscribes the degree boxes, then this InitializeComponent restyles them and creates the
        /// minutes and seconds boxes. The values are set only after that, because the setters write
        /// to every box. Until SetNotDirty runs, the boxes keep the orange the designer code gives
        /// them.
        /// </summary>
        public ucCoordinatesDegreeMinutesSeconds(double latitude, double longitude)
        {
            InitializeComponent();
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public ucCoordinatesDegreeMinutesSeconds()
            : this(0.0, 0.0) { }
        #endregion

        #region Events

        /// <summary>
        /// The flag is checked here too because base.Latitude_TextChanged checks it only for its
        /// own work. Without this check, loads from code would still paint the minutes and seconds
        /// boxes.
        /// </summary>
        protected override void Latitude_TextChanged(object sender, EventArgs e)
        {
            if (!this.internalChange)
            {
                base.Latitude_TextChanged(sender, e);
                this.nudLatitudeMinutes.BackColor = this.colorChanged;
                this.nudLatitudeSeconds.BackColor = this.colorChanged;
            }
        }

        protected override void Longitude_TextChanged(object sender, EventArgs e)
        {
            if (!this.internalChange)
            {
                base.Longitude_TextChanged(sender, e);
                this.nudLongitudeMinutes.BackColor = this.colorChanged;
                this.nudLongitudeSeconds.BackColor = this.colorChanged;
            }
        }

        /// <summary>
        /// The base clears the flags and the degree boxes, and this adds the four minute and second
        /// boxes.
        /// </summary>
        public override void SetNotDirty()
        {
            base.SetNotDirty();
            this.nudLatitudeMinutes.BackColor = this.nudLongitudeMinutes.BackColor =
                this.nudLatitudeSeconds.BackColor = this.nudLongitudeSeconds.BackColor = this.colorDefault;
        }

        #endregion

        #region Coordinate Range Validation

        /// <summary>
        /// Whichever of a coordinate's three boxes changes, the whole degree, minute, second set of
        /// that coordinate is checked.
        /// </summary>
        private void nudLatitudeDegrees_ValueChanged(object sender, EventArgs e) { validateCoordinateRange(this.nudLatitudeDegrees, this.nudLatitudeMinutes, this.nudLatitudeSeconds); }
        private void nudLatitudeMinutes_ValueChanged(object sender, EventArgs e) { validateCoordinateRange(this.nudLatitudeDegrees, this.nudLatitudeMinutes, this.nudLatitudeSeconds); }
        private void nudLatitudeSeconds_ValueChanged(object sender, EventArgs e) { validateCoordinateRange(this.nudLatitudeDegrees, this.nudLatitudeMinutes, this.nudLatitudeSeconds); }
        private void nudLongitudeDegrees_ValueChanged(object sender, EventArgs e) { validateCoordinateRange(this.nudLongitudeDegrees, this.nudLongitudeMinutes, this.nudLongitudeSeconds); }
        private void nudLongitudeMinutes_ValueChanged(object sender, EventArgs e) { validateCoordinateRange(this.nudLongitudeDegrees, this.nudLongitudeMinutes, this.nudLongitudeSeconds); }
        private void nudLongitudeSeconds_ValueChanged(object sender, EventArgs e) { validateCoordinateRange(this.nudLongitudeDegrees, this.nudLongitudeMinutes, this.nudLongitudeSeconds); }

        /// <summary>
        /// Clamping writes degrees to the limit and minutes and seconds to 0, so the combined value
        /// equals the limit exactly. Those writes fire ValueChanged again, but the second check
        /// finds the value in range and stops. When internalChange is false, the writes also raise
        /// TextChanged and so mark the coordinate dirty.
        /// </summary>
        private void validateCoordinateRange(CustomNumericUpDown degrees, CustomNumericUpDown minutes, CustomNumericUpDown seconds)
        {
            double tempValue =
                Genesis.Helper_Classes.GpsCoordinateHelper.DecimalDegreesFromDegreesMinutesSeconds(
                System.Convert.ToInt32(degrees.Value),
                System.Convert.ToInt32(minutes.Value),
                System.Convert.ToDouble(seconds.Value));

            //ensure we don't go outside the min/max by updating degrees appropriately.
            if (tempValue > System.Convert.ToDouble(degrees.Maximum))
            {
                degrees.Value = degrees.Maximum; //test for min/max 
                minutes.Value = 0;
                seconds.Value = 0;
            }
            // This is a separate if rather than else, yet after an upper clamp the value equals
            // Maximum and cannot also be below Minimum.
            if (tempValue < System.Convert.ToDouble(degrees.Minimum))
            {
                degrees.Value = degrees.Minimum; //test for min/max 
                minutes.Value = 0;
                seconds.Value = 0;
            }
        }

        #endregion

        #region Component Designer generated code

        ///<summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.nudLatitudeMinutes = new CustomNumericUpDown();
            this.nudLatitudeSeconds = new CustomNumericUpDown();
            this.lblLatitudeMinutes = new System.Windows.Forms.Label();
            this.lblLatitudeSeconds = new System.Windows.Forms.Label();
            this.lblLongitudeSeconds = new System.Windows.Forms.Label();
            this.lblLongitudeMinutes = new System.Windows.Forms.Label();
            this.nudLongitudeSeconds = new CustomNumericUpDown();
            this.nudLongitudeMinutes = new CustomNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatitudeDegrees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongitudeDegrees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatitudeMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatitudeSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongitudeSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongitudeMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // nudLatitudeDegrees
            // 
            this.nudLatitudeDegrees.BackColor = System.Drawing.Color.Orange;
            this.nudLatitudeDegrees.DecimalPlaces = 0;
            this.nudLatitudeDegrees.Location = new System.Drawing.Point(163, 0);
            this.nudLatitudeDegrees.Size = new System.Drawing.Size(45, 20);
            this.nudLatitudeDegrees.ValueChanged += new System.EventHandler(this.nudLatitudeDegrees_ValueChanged);
            // 
            // lblLatitudeDegrees
            // 
            this.lblLatitudeDegrees.Location = new System.Drawing.Point(210, 0);
            // 
            // lblLongitudeDegrees
            // 
            this.lblLongitudeDegrees.Location = new System.Drawing.Point(209, 28);
            // 
            // nudLongitudeDegrees
            // 
            this.nudLongitudeDegrees.BackColor = System.Drawing.Color.Orange;
            this.nudLongitudeDegrees.DecimalPlaces = 0;
            this.nudLongitudeDegrees.Location = new System.Drawing.Point(163, 28);
            this.nudLongitudeDegrees.Size = new System.Drawing.Size(45, 20);
            this.nudLongitudeDegrees.ValueChanged += new System.EventHandler(this.nudLongitudeDegrees_ValueChanged);
            // 
            // nudLatitudeMinutes
            // 
            this.nudLatitudeMinutes.Location = new System.Drawing.Point(242, 0);
            this.nudLatitudeMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudLatitudeMinutes.Name = "nudLatitudeMinutes";
            this.nudLatitudeMinutes.Size = new System.Drawing.Size(40, 20);
            this.nudLatitudeMinutes.TabIndex = 2;
            this.nudLatitudeMinutes.TextChanged += new System.EventHandler(this.Latitude_TextChanged);
            this.nudLatitudeMinutes.ValueChanged += new System.EventHandler(this.nudLatitudeMinutes_ValueChanged);
            // 
            // nudLatitudeSeconds
            // 
            this.nudLatitudeSeconds.DecimalPlaces = 3;
            this.nudLatitudeSeconds.Location = new System.Drawing.Point(310, 0);
            this.nudLatitudeSeconds.Maximum = new decimal(new int[] {
            59999,
            0,
            0,
            196608});
            this.nudLatitudeSeconds.Name = "nudLatitudeSeconds";
            this.nudLatitudeSeconds.Size = new System.Drawing.Size(62, 20);
            this.nudLatitudeSeconds.TabIndex = 3;
            this.nudLatitudeSeconds.TextChanged += new System.EventHandler(this.Latitude_TextChanged);
            this.nudLatitudeSeconds.ValueChanged += new System.EventHandler(this.nudLatitudeSeconds_ValueChanged);
            // 
            // lblLatitudeMinutes
            // 
            this.lblLatitudeMinutes.BackColor = System.Drawing.Color.Transparent;
            this.lblLatitudeMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatitudeMinutes.ForeColor = System.Drawing.Color.Black;
            this.lblLatitudeMinutes.Location = new System.Drawing.Point(285, 0);
            this.lblLatitudeMinutes.Name = "lblLatitudeMinutes";
            this.lblLatitudeMinutes.Size = new System.Drawing.Size(10, 16);
            this.lblLatitudeMinutes.TabIndex = 14;
            this.lblLatitudeMinutes.Text = "\'";
            // 
            // lblLatitudeSeconds
            // 
            this.lblLatitudeSeconds.BackColor = System.Drawing.Color.Transparent;
            this.lblLatitudeSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatitudeSeconds.ForeColor = System.Drawing.Color.Black;
            this.lblLatitudeSeconds.Location = new System.Drawing.Point(375, 0);
            this.lblLatitudeSeconds.Name = "lblLatitudeSeconds";
            this.lblLatitudeSeconds.Size = new System.Drawing.Size(10, 16);
            this.lblLatitudeSeconds.TabIndex = 15;
            this.lblLatitudeSeconds.Text = "\"";
            // 
            // lblLongitudeSeconds
            // 
            this.lblLongitudeSeconds.BackColor = System.Drawing.Color.Transparent;
            this.lblLongitudeSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLongitudeSeconds.ForeColor = System.Drawing.Color.Black;
            this.lblLongitudeSeconds.Location = new System.Drawing.Point(375, 28);
            this.lblLongitudeSeconds.Name = "lblLongitudeSeconds";
            this.lblLongitudeSeconds.Size = new System.Drawing.Size(10, 16);
            this.lblLongitudeSeconds.TabIndex = 21;
            this.lblLongitudeSeconds.Text = "\"";
            // 
            // lblLongitudeMinutes
            // 
            this.lblLongitudeMinutes.BackColor = System.Drawing.Color.Transparent;
            this.lblLongitudeMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLongitudeMinutes.ForeColor = System.Drawing.Color.Black;
            this.lblLongitudeMinutes.Location = new System.Drawing.Point(285, 28);
            this.lblLongitudeMinutes.Name = "lblLongitudeMinutes";
            this.lblLongitudeMinutes.Size = new System.Drawing.Size(10, 16);
            this.lblLongitudeMinutes.TabIndex = 20;
            this.lblLongitudeMinutes.Text = "\'";
            // 
            // nudLongitudeSeconds
            // 
            this.nudLongitudeSeconds.DecimalPlaces = 3;
            this.nudLongitudeSeconds.Location = new System.Drawing.Point(310, 28);
            this.nudLongitudeSeconds.Maximum = new decimal(new int[] {
            59999,
            0,
            0,
            196608});
            this.nudLongitudeSeconds.Name = "nudLongitudeSeconds";
            this.nudLongitudeSeconds.Size = new System.Drawing.Size(62, 20);
            this.nudLongitudeSeconds.TabIndex = 6;
            this.nudLongitudeSeconds.TextChanged += new System.EventHandler(this.Longitude_TextChanged);
            this.nudLongitudeSeconds.ValueChanged += new System.EventHandler(this.nudLongitudeSeconds_ValueChanged);
            // 
            // nudLongitudeMinutes
            // 
            this.nudLongitudeMinutes.Location = new System.Drawing.Point(242, 28);
            this.nudLongitudeMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudLongitudeMinutes.Name = "nudLongitudeMinutes";
            this.nudLongitudeMinutes.Size = new System.Drawing.Size(40, 20);
            this.nudLongitudeMinutes.TabIndex = 5;
            this.nudLongitudeMinutes.TextChanged += new System.EventHandler(this.Longitude_TextChanged);
            this.nudLongitudeMinutes.ValueChanged += new System.EventHandler(this.nudLongitudeMinutes_ValueChanged);
            // 
            // ucCoordinatesDegreeMinutesSeconds
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblLongitudeSeconds);
            this.Controls.Add(this.lblLongitudeMinutes);
            this.Controls.Add(this.nudLongitudeSeconds);
            this.Controls.Add(this.nudLongitudeMinutes);
            this.Controls.Add(this.lblLatitudeSeconds);
            this.Controls.Add(this.lblLatitudeMinutes);
            this.Controls.Add(this.nudLatitudeSeconds);
            this.Controls.Add(this.nudLatitudeMinutes);
            this.LatitudeBackgroundColor = System.Drawing.Color.Orange;
            this.LongitudeBackgroundColor = System.Drawing.Color.Orange;
            this.Name = "ucCoordinatesDegreeMinutesSeconds";
            this.Controls.SetChildIndex(this.lblLatitude, 0);
            this.Controls.SetChildIndex(this.lblLongitude, 0);
            this.Controls.SetChildIndex(this.nudLatitudeMinutes, 0);
            this.Controls.SetChildIndex(this.nudLatitudeSeconds, 0);
            this.Controls.SetChildIndex(this.lblLatitudeMinutes, 0);
            this.Controls.SetChildIndex(this.lblLatitudeSeconds, 0);
            this.Controls.SetChildIndex(this.nudLongitudeMinutes, 0);
            this.Controls.SetChildIndex(this.nudLongitudeSeconds, 0);
            this.Controls.SetChildIndex(this.lblLongitudeMinutes, 0);
            this.Controls.SetChildIndex(this.lblLongitudeSeconds, 0);
            this.Controls.SetChildIndex(this.nudLatitudeDegrees, 0);
            this.Controls.SetChildIndex(this.lblLatitudeDegrees, 0);
            this.Controls.SetChildIndex(this.nudLongitudeDegrees, 0);
            this.Controls.SetChildIndex(this.lblLongitudeDegrees, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nudLatitudeDegrees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongitudeDegrees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatitudeMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLatitudeSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongitudeSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongitudeMinutes)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
#endregion
