using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GenDX
{
	/// <summary>
	/// Drawing surface for dial type instruments, offscreen buffer.
	/// Library routines for drawing on the surface.
	/// </summary>
	public class gdiDial : gdiControl
	{
		#region Class Members

		/// <summary>
		/// Array of Needle objects to draw, draws rear to front
		/// </summary>
		public gdiDialNeedleArray Needles;

		/// <summary>
		/// Flag to freeze painting while updating.
		/// </summary>
		bool updating;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		#endregion
		#region Constructor and destructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public gdiDial()
		{
			Needles = new gdiDialNeedleArray();
			Needles.OnNeedleAdded += new gdiDialNeedleArray.NeedleAddedEvent(Needles_OnNeedleAdded);

			// required for GDI                
			InitGDI(this);

			// Required for designer support.
			InitializeComponent();
		}

		/// <summary>
		/// Destructor, object cleanup.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{			
				Needles.Dispose();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(gdiDial));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));				

			// redefine control width, height
			this.Name = "gdiDial";
			this.Size = new System.Drawing.Size(180, 188);
		}
		#endregion

		#region Public Subs
		/// <summary>
		/// Initialize update sequence - turn off refreshes until done with all updates.
		/// </summary>
		public void BeginUpdate()
		{
			// don't update yet.			
			updating = true;
		}

		/// <summary>
		/// End update sequence - refresh whatever has been updated thus far, go back to normal refresh mode.
		/// </summary>
		public void EndUpdate()
		{
			updating = false;

			// refresh only the first time
			if(Needles.Count > 0)
			{
				needle_OnPaint(Needles[0]);
			}			
		}

		/// <summary>
		/// catch when needle events are initialized so we can catch when they paint themselves
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="needle"></param>
		private void Needles_OnNeedleAdded(object sender, gdiDialNeedle needle)
		{
			needle.OnPaint += new gdiDialNeedle.PaintEvent(needle_OnPaint);
		}

		/// <summary>
		/// intercept when someone paints, have dial repaint itself too since needles will be dependent on the background dial
		/// </summary>
		/// <param name="sender"></param>
		private void needle_OnPaint(object sender)
		{			
			this.Invalidate();
		}
		#endregion
		/// <summary>
		/// Paint the dial background, then the needles on top, and the labels above that
		/// </summary>
		/// <param name="offscreen">graphics object that we are drawing on</param>
		protected override void PaintBackground(ref Graphics offscreen)
		{
			base.PaintBackground(ref offscreen);

			if(updating)					
				return;

			for(int index = 0; index < this.Needles.Count; index++)
			{
				gdiDialNeedle needle = this.Needles[index];
				if(needle.Threshold.Enabled)
				{					
					Color threscolor = Color.Red;
					for(int i = 0; i < needle.Threshold.Ranges.Count; i++)
					{
						if(needle.Value >= needle.Threshold.Ranges[i].Minimum && needle.Value <= needle.Threshold.Ranges[i].Maximum)
							threscolor = needle.Threshold.Ranges[i].Color;
					}
					Color alphathrescolor = Color.FromArgb(75, threscolor);
					Pen p = null;
					switch(needle.Threshold.ThresholdType)
					{
						case gdiDialThresholdType.Arc:
						{
							RectangleF r = new RectangleF(needle.Threshold.Location, needle.Threshold.Size);
							
							using(GraphicsPath path = new GraphicsPath())
							{
								path.StartFigure();
								path.AddArc(r, (float)needle.Threshold.MinimumPosition, (float)needle.Threshold.MaximumPosition - (float)needle.Threshold.MinimumPosition);
								using(p = new Pen(alphathrescolor, needle.Threshold.ArcWidth))
								{
									offscreen.DrawPath(p, path);
								}
							}
							using(GraphicsPath path = new GraphicsPath())
							{
								path.StartFigure();

								// get actual threshold arc position
								float actualValue = (float)needle.Value;
								if(actualValue > needle.Threshold.MaximumValue)
									actualValue = (float)needle.Threshold.MaximumValue;
								else if(actualValue < needle.Threshold.MinimumValue)
									actualValue = (float)needle.Threshold.MinimumValue;

								// length of arc
								float startpos = (float)needle.Threshold.MinimumPosition;
								float endpos = (float)needle.Threshold.MaximumPosition;
								float minv = (float)needle.Threshold.MinimumValue;
								float maxv = (float)needle.Threshold.MaximumValue;
								float distance;
								float percentfrommax = (actualValue - minv) / (maxv - minv);
								float arcLength = endpos - startpos;
								distance = arcLength * percentfrommax;
								if(distance > 0 && distance < 0.04f)
									distance = 0.04f;
								path.AddArc(r, startpos, distance);
								using(p = new Pen(threscolor, needle.Threshold.ArcWidth))
								{
									offscreen.DrawPath(p, path);
								}

							}
							break;
						}
						case gdiDialThresholdType.HorizontalBar:
						{
							if(needle.Threshold.Size.Height >= 50)
							{
                                using (p = new Pen(alphathrescolor, 1))
                                {
                                    using (LinearGradientBrush gb = new LinearGradientBrush(new RectangleF(needle.Threshold.Location.X, needle.Threshold.Location.Y + 15.0f, needle.Threshold.Size.Width, needle.Threshold.Size.Height - 30.0f), Color.FromArgb(150, 0, 0, 0), alphathrescolor, LinearGradientMode.Vertical))
                                    {
                                        offscreen.FillRectangle(gb, needle.Threshold.Location.X, needle.Threshold.Location.Y + 15.0f, needle.Threshold.Size.Width, needle.Threshold.Size.Height - 30.0f);
                                    }
                                }
                                float width = needle.Threshold.Size.Width;
								float range = (float)(needle.Threshold.MaximumValue - needle.Threshold.MinimumValue);
								if(range == 0)
									range = 1;
								float scale = width / range;
								float actualValue = (float)needle.Value;
								if(actualValue > needle.Threshold.MaximumValue)
									actualValue = (float)needle.Threshold.MaximumValue;
								else if(actualValue < needle.Threshold.MinimumValue)
									actualValue = (float)needle.Threshold.MinimumValue;
								actualValue -= (float)needle.Threshold.MinimumValue;
								float graphValue = actualValue * scale;
                                using (p = new Pen(threscolor, 1))
                                {
                                    using (LinearGradientBrush gb = new LinearGradientBrush(new RectangleF(needle.Threshold.Location.X, needle.Threshold.Location.Y + 15.0f, graphValue <= 0 ? 1 : graphValue, needle.Threshold.Size.Height - 30.0f), threscolor, Color.FromArgb(150, 0, 0, 0), LinearGradientMode.Vertical))
                                    {
                                        offscreen.FillRectangle(gb, needle.Threshold.Location.X, needle.Threshold.Location.Y + 15.0f, graphValue, needle.Threshold.Size.Height - 30.0f);
                                    }
                                }
                                actualValue = (float)needle.LastMaxAchieved;
								if(actualValue > needle.Threshold.MaximumValue)
									actualValue = (float)needle.Threshold.MaximumValue;
								else if(actualValue < needle.Threshold.MinimumValue)
									actualValue = (float)needle.Threshold.MinimumValue;
								actualValue -= (float)needle.Threshold.MinimumValue;
								float lastMaxValue = actualValue * scale;
								using(p = new Pen(threscolor, 2))
								{
									offscreen.DrawLine(p, needle.Threshold.Location.X + lastMaxValue, needle.Threshold.Location.Y + 15.0f, needle.Threshold.Location.X + lastMaxValue, needle.Threshold.Location.Y + 15.0f + needle.Threshold.Size.Height - 30.0f);
								}

                                using (p = new Pen(Color.Black, 1))
                                {
                                  offscreen.DrawRectangle(p, needle.Threshold.Location.X, needle.Threshold.Location.Y + 15.0f, needle.Threshold.Size.Width, needle.Threshold.Size.Height - 30.0f);
                                }
								RectangleF r = new RectangleF();
								r.X = needle.Threshold.Location.X + graphValue - 2.0f;
								r.Y = needle.Threshold.Location.Y + 13.0f;
								r.Width = 5.0f;
								r.Height = needle.Threshold.Size.Height - 26.0f;
                                using (LinearGradientBrush gb = new LinearGradientBrush(r, Color.White, Color.FromArgb(255, 0, 0, 0), LinearGradientMode.Vertical))
                                {
                                  offscreen.FillRectangle(gb, r);
                                  offscreen.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                                }
								using(Font f = new Font(FontFamily.GenericSansSerif, 10.0f, FontStyle.Bold))
								{
									SizeF size = gdiControl.GetTextSizeF(needle.LastMaxAchieved.ToString(), f);
									if(lastMaxValue > needle.Threshold.Size.Width/2)
										offscreen.DrawString(needle.LastMaxAchieved.ToString(), f, Brushes.Black, needle.Threshold.Location.X + (lastMaxValue - size.Width) + 10.0f, needle.Threshold.Location.Y - 1.0f);
									else
										offscreen.DrawString(needle.LastMaxAchieved.ToString(), f, Brushes.Black, needle.Threshold.Location.X + lastMaxValue - 4.0f, needle.Threshold.Location.Y - 1.0f);
									size = gdiControl.GetTextSizeF(needle.Value.ToString(), f);
									if(graphValue > needle.Threshold.Size.Width/2)
										offscreen.DrawString(needle.Value.ToString(), f, Brushes.Black, needle.Threshold.Location.X + (graphValue - size.Width) + 10.0f, needle.Threshold.Location.Y + needle.Threshold.Size.Height - 14.0f);
									else
										offscreen.DrawString(needle.Value.ToString(), f, Brushes.Black, needle.Threshold.Location.X + graphValue - 4.0f, needle.Threshold.Location.Y + needle.Threshold.Size.Height - 14.0f);
								}
							}
							break;
						}
					}
				}

				// draw image layer 0 in the back, doesn't move
				if(needle.ImageLayers != null && needle.ImageLayersVisible && needle.ImageLayers.Count > 0)
				{
					PointF center = new Point(0, 0);
					center.X = needle.Location.X - needle.ImageLayers[0].Width/2.0f;
					center.Y = needle.Location.Y - needle.ImageLayers[0].Height/2.0f;					
					// account for different resolution, scale image needle to fit intended size display
					offscreen.ResetTransform();					
					offscreen.ScaleTransform((needle.ImageLayers[0].HorizontalResolution/offscreen.DpiX), (needle.ImageLayers[0].VerticalResolution/offscreen.DpiY));
					offscreen.DrawImage(needle.ImageLayers[0], center);
				}

				if(needle.ValueLabel.Visible)
					DrawText(needle.ValueLabel, offscreen);

				if(needle.TextLabel.Visible)
					DrawText(needle.TextLabel, offscreen);

				// draw needle				
				DrawNeedle(needle, ref offscreen);

				// draw image layer 2 in front of needle
				if(needle.ImageLayers != null && needle.ImageLayersVisible && needle.ImageLayers.Count > 2)
				{
					PointF center = new Point(0, 0);
					center.X = needle.Location.X - needle.ImageLayers[2].Width/2.0f;
					center.Y = needle.Location.Y - needle.ImageLayers[2].Height/2.0f;					
					// account for different resolution, scale image needle to fit intended size display
					offscreen.ResetTransform();					
					offscreen.ScaleTransform((needle.ImageLayers[2].HorizontalResolution / offscreen.DpiX), (needle.ImageLayers[2].VerticalResolution / offscreen.DpiY));
					offscreen.DrawImage(needle.ImageLayers[2], center);
				}
			}
		}

		/// <summary>
		/// draw a needle
		/// </summary>
		/// <param name="dn">gdiDialNeedle that needs to be rendered</param>
		/// <param name="offscreen">graphics object that we are drawing on</param>
		private void DrawNeedle(gdiDialNeedle dn, ref Graphics offscreen)
		{			
			double posx, posy;

			// calculate real angle target
			double targetPos;
			if(dn.SweepMovement)
				targetPos = dn.SweepPosition;
			else
				targetPos = dn.Position;
			double calcPos;
			if(dn.Clockwise)			
				calcPos = targetPos;
			else
				calcPos = dn.MaxPosition - (targetPos - dn.MinPosition);
			double angle;
			angle = (calcPos / 180.0d) * Math.PI;

			// project position
			posx = Math.Cos(angle) * dn.Length;
			posy = Math.Sin(angle) * dn.Length;

			// actual render
			switch(dn.NeedleType)
			{
				case gdiDialNeedle.NeedleTypes.RedLine:
					DrawNeedleRedLine(dn, posx, posy, ref offscreen);
					break;
				case gdiDialNeedle.NeedleTypes.Fancy:
					DrawNeedleFancy(dn, angle, ref offscreen);
					break;
				default:
					DrawNeedleRedLine(dn, posx, posy, ref offscreen);
					break;
			}
		}

		/// <summary>
		/// draw a red-line needle
		/// </summary>
		/// <param name="dn">gdiDialNeedle that needs to be rendered</param>
		/// <param name="posx">x location of needle end</param>
		/// <param name="posy">y location of needle end</param>
		/// <param name="offscreen">graphics object that we are drawing on</param>
		private void DrawNeedleRedLine(gdiDialNeedle dn, double posx, double posy, ref Graphics offscreen)
		{
			using(Pen p = new Pen(dn.NeedleColor))
			{
				p.Width = dn.Width;
				Point p1, p2, p3;
				Size diameter;
				Rectangle r;
				p1 = new Point(dn.Location.X, dn.Location.Y);
				p2 = new Point((int)(dn.Location.X - posx), (int)(dn.Location.Y - posy));

				offscreen.DrawLine(p, p1, p2);

				if(dn.Circle.Visible)
				{
					p.Width = dn.Circle.Width;
					p.Color = dn.Circle.Color;
					p3 = new Point(dn.Location.X - dn.Circle.Radius, dn.Location.Y - dn.Circle.Radius);
					diameter = new Size(dn.Circle.Radius * 2, dn.Circle.Radius * 2);
					r = new Rectangle(p3, diameter);
					offscreen.DrawEllipse(p, r);						
				}
			}
		}

		/// <summary>
		/// draw a fancy needle
		/// </summary>
		/// <param name="dn">gdiDialNeedle that needs to be rendered</param>
		/// <param name="angle">angle amount in radians</param>
		/// <param name="offscreen">graphics object that we are drawing on</param>
		private void DrawNeedleFancy(gdiDialNeedle dn, double angle, ref Graphics offscreen)
		{			
			// draw needle on top of bottom layer of imagelayers				
			if(dn.ImageLayers != null && dn.ImageLayersVisible && dn.ImageLayers.Count > 1)
			{
				PointF needleCoord = new Point(0, 0);									
				needleCoord.X = (-1 * dn.ImageLayers[1].Width / 2.0f);
				needleCoord.X = needleCoord.X * (offscreen.DpiX / dn.ImageLayers[1].HorizontalResolution);
				needleCoord.Y = (-1 * dn.ImageLayers[1].Height / 2.0f);
				needleCoord.Y = needleCoord.Y * (offscreen.DpiY / dn.ImageLayers[1].VerticalResolution);
				offscreen.ResetTransform();
				offscreen.TranslateTransform(dn.Location.X, dn.Location.Y);
				offscreen.RotateTransform((float)(angle * 180.0d / (float)Math.PI));
				// account for different resolution, scale image needle to fit intended size display
				offscreen.ScaleTransform((dn.ImageLayers[1].HorizontalResolution/offscreen.DpiX), (dn.ImageLayers[1].VerticalResolution / offscreen.DpiY));
				offscreen.DrawImage(dn.ImageLayers[1], new PointF(needleCoord.X, needleCoord.Y));						
				offscreen.ResetTransform();
			}
		}						
	}

	/// <summary>
	/// Array of gdiDialNeedle objects to use on a dial
	/// </summary>
	public class gdiDialNeedleArray : IDisposable
	{
		/// <summary>
		/// gets or sets the gdiDialNeedle object at the given index
		/// </summary>
		public gdiDialNeedle this[int index]
		{
			get
			{
				return fNeedles[index];
			}
			set
			{
				fNeedles[index] = value;
			}
		}

		/// <summary>
		/// Gets the number of gdiDialNeedle objects in the list
		/// </summary>
		public int Count
		{
			get
			{
				return fNeedles.Count;
			}
		}

        /// <summary>
        /// Event for when needle is added
        /// </summary>
        public event NeedleAddedEvent OnNeedleAdded;        
        /// <summary>
        /// delegate def for this event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="needle">the needle that was added to the array</param>
        public delegate void NeedleAddedEvent(object sender, gdiDialNeedle needle);

		/// <summary>
		/// Method to add a gdiDialNeedle object to the list
		/// </summary>
		/// <param name="needle"></param>
		/// <returns>number of needles in the list after the addition</returns>
		public int Add(gdiDialNeedle needle)
		{
            if (OnNeedleAdded != null)
            {
                OnNeedleAdded(this, needle);
            }			
			fNeedles.Add(needle);
			return fNeedles.Count;
		}

		/// <summary>
		/// Method to add a gdiDialNeedle object to the list
		/// </summary>
		/// <param name="location">needle center</param>
		/// <param name="pos">position on the dial</param>
		/// <param name="len">needle length</param>
		/// <param name="color">needle color</param>
		/// <returns>the newly created addition</returns>
		public gdiDialNeedle Add(Point location, int pos, int len, Color color)
		{
			gdiDialNeedle gdn = new gdiDialNeedle();
			gdn.Length = len;
			gdn.Location = location;
			gdn.NeedleColor = color;
			gdn.Position = pos;
			this.Add(gdn);
			return gdn;
		}

		/// <summary>
		/// Deletes all objects in the list
		/// </summary>
		public void Clear()
		{
			fNeedles.Clear();
		}

		/// <summary>
		/// Removes a gdiDialNeedle object at the given location
		/// </summary>
		/// <param name="index"></param>
		public void RemoveAt(int index)
		{
			fNeedles.RemoveAt(index);
		}

		/// <summary>
		/// storage list for the needles
		/// </summary>
		private List<gdiDialNeedle> fNeedles = new List<gdiDialNeedle>();

        /// <summary>
        /// Object destruction.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);

            for (int i = 0; i < fNeedles.Count; i++)
            {
                gdiDialNeedle dn = fNeedles[i];
                dn.Dispose();
            }

            fNeedles.Clear();
        }
    }

	/// <summary>
	/// Single needle object, can be dependent on a dial or independently placed
	/// </summary>
	public class gdiDialNeedle : IDisposable
	{
		#region Class Variables

		// dial defined
		private Point fLocation;
		private double fPosition;
		private Color fNeedleColor;
		private int fLength;
		private int fWidth;
		private double fMaxPosition;
		private double fMinPosition;
		private bool fClockwise;
		private NeedleTypes needleType;

		// self defined - not bound by physical dial
		private double fValue;
		private double fMaxValue;
		private double fMinValue;

		/// <summary>
		/// Label for the needle to place a value
		/// </summary>
		public gdiNeedleLabel ValueLabel; /* for the needle's value */

		/// <summary>
		/// Label to place as an indentifier for the needle
		/// </summary>
		public gdiNeedleLabel TextLabel; /* for the needle's measurement */

		/// <summary>
		/// Circle display options for the needle (large needle visible or invisible rotation effect)
		/// </summary>
		public gdiNeedleCircle Circle;

		/// <summary>
		/// Ball bearing effect, simulates a jerking start or stop then moves smoothly between positions
		/// </summary>
		public bool SweepMovement; /* ball bearing effect */
		private double fSweepPosition;
		private double fSweepValue;
		/// <summary>
		/// Previous value, used as a reference point for sweep movement algorithm
		/// </summary>
		public double SweepPreviousValue;

		private double fLastMaxAchieved;

		#endregion
		#region Class Properties

		/// <summary>
		/// Gets or sets the location of the center of the needle on the dial (x,y)
		/// </summary>
		public Point Location
		{
			get
			{
				return this.fLocation;
			}
			set
			{
				this.fLocation = value;	
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the needles position in angular terms (deg)
		/// </summary>
		public double Position
		{
			get
			{
				return this.fPosition;
			}
			set
			{
				this.fPosition = value;
				// translate position to value
				double t = (this.fPosition - this.fMinPosition) / (this.fMaxPosition - this.fMinPosition);
				t *= (this.fMaxValue - this.fMinValue);
				t += this.fMinValue;
				this.fValue = t;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// gets or sets the color of the needle
		/// </summary>
		public Color NeedleColor
		{
			get
			{
				return this.fNeedleColor;
			}
			set
			{
				this.fNeedleColor = value;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the needle length in pixels
		/// </summary>
		public int Length
		{
			get
			{
				return this.fLength;
			}
			set
			{
				this.fLength = value;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the width of the individual needle in pixels
		/// </summary>
		public int Width
		{
			get
			{
				return this.fWidth;
			}
			set
			{
				this.fWidth = value;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the maximum angular position of the needle
		/// </summary>
		public double MaxPosition
		{
			get
			{
				return this.fMaxPosition;
			}
			set
			{
				this.fMaxPosition = value;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the minimum angular position of the needle
		/// </summary>
		public double MinPosition
		{
			get
			{
				return this.fMinPosition;
			}
			set
			{
				this.fMinPosition = value;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the needle directional movement on the dial setting (true = clockwise, false = ccw)
		/// </summary>
		public bool Clockwise
		{
			get
			{
				return this.fClockwise;
			}
			set
			{
				this.fClockwise = value;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the type of needle that will be drawn (Red Line, Fancy)
		/// </summary>
		public NeedleTypes NeedleType
		{
			get { return this.needleType;}
			set { this.needleType = value;}
		}

		/// <summary>
		/// The value of the needle, gives a value reading (other than object location). Ex. Needle value is 50.0
		/// </summary>
		public double Value
		{
			get
			{
				return this.fValue;
			}
			set
			{
				double t = 0.0d;
				this.fValue = value;
				t = (this.fValue - this.fMinValue) / (this.fMaxValue - this.fMinValue);
				t *= (this.fMaxPosition - this.fMinPosition);
				t += this.fMinPosition;
				this.fPosition = t;
				this.ValueLabel.Text = this.fValue.ToString();
				if(value > this.LastMaxAchieved)
					this.LastMaxAchieved = value;
			}
		}

		/// <summary>
		/// The maximum Value of the needle (for central points or custom dials)
		/// </summary>
		public double MaxValue
		{
			get
			{
				return this.fMaxValue;
			}
			set
			{
				this.fMaxValue = value;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// The minimum Value of the needle (for central points or custom dials)
		/// </summary>
		public double MinValue
		{
			get
			{
				return this.fMinValue;
			}
			set
			{
				this.fMinValue = value;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// The value of a sweep simulation position if Sweep Movement is enabled
		/// </summary>
		public double SweepPosition
		{
			get { return fSweepPosition;}
		}

		/// <summary>
		/// gets or sets the ball bearing simulation value
		/// </summary>
		public double SweepValue
		{
			get
			{
				return this.fSweepValue;
			}			
			set
			{
				double t = 0.0d;
				fSweepValue = value;
				t = (fSweepValue - this.fMinValue) / (this.fMaxValue - this.fMinValue);
				t *= (this.fMaxPosition - this.fMinPosition);
				t += this.fMinPosition;
				this.fSweepPosition = t;
			}
		}

		/// <summary>
		/// gets or sets the highest value this needle has achieved over the course of its usage (displays a line at this position)
		/// </summary>
		public double LastMaxAchieved
		{
			get
			{
				return this.fLastMaxAchieved;
			}
			set
			{
				this.fLastMaxAchieved = value;
			}
		}
		#endregion
		#region Events

		/// <summary>
		/// Event so the gauge can draw itself when the needle has been changed
		/// and it needs to paint.
		/// </summary>
		public event PaintEvent OnPaint;
		/// <summary>
		/// delegate def
		/// </summary>
		/// <param name="sender"></param>
		public delegate void PaintEvent(object sender);
		#endregion

		#region Class Constants

		/// <summary>
		/// Needle type constants
		/// </summary>
		public enum NeedleTypes
		{
			/// <summary>
			/// line going toward the item
			/// </summary>
			RedLine,
			/// <summary>
			/// image layers variable used to draw a needle
			/// </summary>
			Fancy
		}

		/// <summary>
		/// List of images to draw both in front of and behind the needle, used if you need 
		/// to have your threshold needles not be drawn behind the needle image.
		/// </summary>
		public System.Collections.Generic.List<Image> ImageLayers = new System.Collections.Generic.List<Image>();
		/// <summary>
		/// Determines whether the imagelayers are visible when drawing needle on surface. Allows you to hide certain
		/// objects if set to false, doesn't erase, you need to paint a new needle over old image layers when you need
		/// to update
		/// </summary>
		public bool ImageLayersVisible = true;

		/// <summary>
		/// Timer for the smooth sweep movement mechanism. Allows things like ball bearings to simulate measurement.
		/// </summary>
		public Timer SweepTimer = new Timer();
		/// <summary>
		/// Interval to draw the smooth movement mechanism (ms)
		/// </summary>
		public int SweepDrawInterval = 50;
		/// <summary>
		/// Time it takes for the needle to go from Value1 to Value2
		/// </summary>
		public int SweepDrawTarget = 1000;

		/// <summary>
		/// Threshold object for the needle
		/// </summary>
		public gdiDialThreshold Threshold = new gdiDialThreshold();		

		#endregion

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public gdiDialNeedle()
		{
			this.fNeedleColor = Color.Red;
			this.fLocation = new Point(0, 0);
			this.fLength = 10;
			this.fWidth = 5;
			this.fClockwise = true;
			this.fMaxPosition = 180;
			this.fMaxValue = 180;
			this.ValueLabel = new gdiNeedleLabel();
			ValueLabel.OnPaint += new gdiControlLabel.PaintEvent(ValueLabel_OnPaint);
			this.TextLabel = new gdiNeedleLabel();
			TextLabel.OnPaint += new gdiControlLabel.PaintEvent(TextLabel_OnPaint);
			this.Circle = new gdiNeedleCircle();
			this.Circle.Visible = false;
			Circle.OnPaint += new gdiNeedleCircle.PaintEvent(Circle_OnPaint);
			SweepTimer.Interval = SweepDrawInterval;
			SweepTimer.Tick += new EventHandler(SweepTimer_Tick);
			SweepTimer.Enabled = true;
		}
		#endregion

		#region Public Subs

		/// <summary>
		/// Align position and value
		/// </summary>
		/// <param name="minp"></param>
		/// <param name="maxp"></param>
		/// <param name="minv"></param>
		/// <param name="maxv"></param>
		public void AlignValPos(double minp, double maxp, double minv, double maxv)
		{
			fMinValue = minv;
			fMaxValue = maxv;
			fMinPosition = minp;
			fMaxPosition = maxp;
			fPosition = minp;
			Value = minv;
		}

		#endregion
		#region Event Handlers

		/// <summary>
		/// repaint
		/// </summary>
		/// <param name="sender"></param>
		private void TextLabel_OnPaint(object sender)
		{
			if(OnPaint != null)
				OnPaint(this);
		}

		/// <summary>
		/// repaint
		/// </summary>
		/// <param name="sender"></param>
		private void ValueLabel_OnPaint(object sender)
		{
			if(OnPaint != null)
				OnPaint(this);
		}

		private void Circle_OnPaint(object sender)
		{
			if(OnPaint != null)
				OnPaint(this);
		}

		/// <summary>
		/// Timer tick event used for ball bearing (sweep) like movement simulation
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SweepTimer_Tick(object sender, EventArgs e)
		{
			if(SweepMovement)
			{
				if(SweepValue == Value)
				{
					SweepPreviousValue = Value;
					SweepValue = Value;
					return;
				}
				if(Value == SweepPreviousValue)
				{
					SweepPreviousValue = SweepValue;				
				}
				// move towards target slower to make sweep effect				
				if(Value < SweepPreviousValue)
				{
					SweepValue -= ((SweepPreviousValue - Value) / (SweepDrawTarget / SweepDrawInterval));
					if(SweepValue < Value) // prevent overshoot
						SweepValue = Value;
				}
				else
				{
					SweepValue += (Value - SweepPreviousValue) / (SweepDrawTarget / SweepDrawInterval);
					if(SweepValue > Value) // prevent overshoot
						SweepValue = Value;
				}
				if(OnPaint != null)
					OnPaint(this);
			}
		}
		#endregion

		#region Destructor
        /// <summary>
        /// Object destruction.
        /// </summary>
        public void Dispose()
		{
			GC.SuppressFinalize(this);			            
			
			this.SweepTimer.Enabled = false;
			SweepTimer.Dispose();
            for (int i = 0; i < this.ImageLayers.Count; i++)
            {
                this.ImageLayers[i].Dispose();
            }
			ImageLayers.Clear();
        }
		#endregion
	}

	/// <summary>
	/// Container object common among all dial-like gauges (i.e. Temp gauges can incorporate this object for
	/// Water H2O and Cent C information. dxControlLabel's are printed to the screen.
	/// </summary>
	public class gdiControlLabel
	{
		#region Class Variables

		private string fName = "dxControlLabel";
		private ContentAlignment fTextAlign;
		private string fText;
		private Font fFont;
		private Color fColor;
		private bool fVisible;
		private bool fDynamicFontSize;
		private Point fPrevLocation;
		private Point fLocation;
		private Size fPrevSize;
		private Size fSize;
		private Rectangle fClientRect;
		private int fHeight, fWidth;
		private int fLeft, fTop;
		#endregion
		#region Class Properties

		/// <summary>
		/// Gets or sets the name of this dxControlLabel
		/// </summary>
		public string Name
		{
			get { return fName;}
			set { fName = value;}
		}

		/// <summary>
		/// Gets or sets the text alingment
		/// </summary>
		public ContentAlignment TextAlign
		{
			get
			{
				return fTextAlign;
			}
			set
			{
				fTextAlign = value;
				if(Visible & OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the required text to print to the dxControlLabel
		/// </summary>
		public string Text
		{
			get
			{
				return fText;
			}
			set
			{
				fText = value;
				if(Visible & OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the font for the dxControlLabel to use
		/// </summary>
		public Font Font
		{
			get
			{
				return fFont;
			}
			set
			{
				fFont.Dispose();
				fFont = new Font(value.FontFamily.Name, value.Size, value.Style);				
				if(Visible & OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the required color of the dxControlLabel's text
		/// </summary>
		public Color Color
		{
			get
			{
				return fColor;
			}
			set
			{
				fColor = value;
				if(Visible & OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the visibility of the dxControlLabel
		/// </summary>
		public bool Visible
		{
			get
			{
				return fVisible;
			}
			set
			{
				fVisible = value;
				if(OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets or sets the dynamic font resizing capability of the dxControlLabel
		/// </summary>
		public bool DynamicFontSize
		{
			get
			{
				return fDynamicFontSize;
			}
			set
			{
				fDynamicFontSize = value;
				if(Visible & OnPaint != null)
					OnPaint(this);
			}
		}

		/// <summary>
		/// Gets a point object representing the previous location of the Label
		/// </summary>
		public Point PrevLocation
		{
			get
			{
				return fPrevLocation;
			}
		}

		/// <summary>
		/// Gets or sets a point object for the upper-left hand corner of the dxControlLabel (x,y)
		/// </summary>
		public Point Location
		{
			get
			{
				return fLocation;
			}
			set
			{
				fLocation = value;
				fLeft = fLocation.X;
				fTop = fLocation.Y;
				AdjustClientRect();
				if(Visible & OnPaint != null)
					OnPaint(this);
				fPrevLocation = fLocation;
			}
		}

		/// <summary>
		/// Gets a size object representing the previous size of the Label
		/// </summary>
		public Size PrevSize
		{
			get
			{
				return fPrevSize;
			}
		}

		/// <summary>
		/// Gets or sets a size object (height, width) of the dxControlLabel
		/// </summary>
		public Size Size
		{
			get
			{
				return fSize;
			}
			set
			{
				fSize = value;
				fHeight = fSize.Height;
				fWidth = fSize.Width;
				AdjustClientRect();				
				if(Visible & OnPaint != null)
					OnPaint(this);
				fPrevSize = fSize;
			}
		}

		/// <summary>
		/// Gets a rectangle that represents the area where the dxControlLabel is bordering (padding)
		/// </summary>
		public Rectangle ClientRect
		{
			get
			{
				return fClientRect;
			}
		}

		/// <summary>
		/// Gets or sets the height of the dxControlLabel
		/// </summary>
		public int Height
		{
			get
			{
				return fHeight;
			}
			set
			{
				fHeight = value;
				fSize = new Size(fWidth, fHeight);
				AdjustClientRect();				
				if(Visible & OnPaint != null)
					OnPaint(this);
				fPrevSize = fSize;
			}
		}

		/// <summary>
		/// Gets or sets the approximate width of the dxControlLabel
		/// </summary>
		public int Width
		{
			get
			{
				return fWidth;
			}
			set
			{
				fWidth = value;
				fSize = new Size(fWidth, fHeight);
				AdjustClientRect();				
				if(Visible & OnPaint != null)
					OnPaint(this);
				fPrevSize = fSize;
			}
		}

		/// <summary>
		/// Gets or sets the x coordinate of the left hand corner (padding box "Left") of the rectangle [Point (x, y)]
		/// </summary>
		public int Left
		{
			get
			{
				return fLeft;
			}
			set
			{
				fLeft = value;
				fLocation = new Point(fLeft, fTop);
				AdjustClientRect();
				if(Visible & OnPaint != null)
					OnPaint(this);
				fPrevLocation = fLocation;
			}
		}

		/// <summary>
		/// Gets or sets the y coordinate of the top left hand corner (padding box "Top") of the rectangle [Point (x, y)]
		/// </summary>
		public int Top
		{
			get
			{
				return fTop;
			}
			set
			{
				fTop = value;
				fLocation = new Point(fLeft, fTop);
				AdjustClientRect();
				if(Visible & OnPaint != null)
					OnPaint(this);
				fPrevLocation = fLocation;
			}
		}
		#endregion
		#region Events

		/// <summary>
		/// Event to repaint the gauge areas that need to be updated.
		/// </summary>
		public event PaintEvent OnPaint;
		/// <summary>
		/// delegate def
		/// </summary>
		/// <param name="sender"></param>
		public delegate void PaintEvent(object sender);
		#endregion

		#region Constructor
		/// <summary>
        /// Constructor.
        /// </summary>
		public gdiControlLabel()
		{
            fText = " ";
            fFont = new Font("Microsoft Sans Serif", 10);
            fColor = Color.Black;
            fLocation = new Point(1, 1);
			fLeft = 1;
			fTop = 1;
            fPrevLocation = fLocation;
            fSize = new Size(100, 25);
			fHeight = 25;
			fWidth = 100;
            fPrevSize = fSize;
            fClientRect = new Rectangle(fLocation, fSize);
            fTextAlign = ContentAlignment.TopLeft;
            fVisible = true;
            DynamicFontSize = false;
		}
		#endregion
		#region Subs

		/// <summary>
		/// Helper function to adjust the bounding box
		/// </summary>
		private void AdjustClientRect()
		{
			fClientRect.Location = fLocation;
			fClientRect.Size = fSize;
		}
		#endregion
	}
}
