/*
 * Draws a multi-series chart on a WinForms user control with GDI+: 2D or 3D bars, lines, areas,
 * antenna marks, or flat and 3D pies. Callers build the data with AddSeries and AddPoints. Screen
 * repaints, the Paint event and printing all end in DrawPoints, which recomputes the Y extremes,
 * draws the frame, titles and axis walls, then hands off to DrawBarsAndLines, DrawPie2D or
 * DrawPie3D, and finally the legend. The shared Index field, moved by the paging buttons, picks
 * which run of points a windowed chart shows, and mouse moves map the cursor back to a point for a
 * hover hint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using GenDX;

namespace GenDX
{
	/// <summary>
	/// Graph control drawn with GDI+.
	/// </summary>
	public class gdiGraph : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Hover hint label; it stays hidden until dxGraph_MouseMove finds the cursor over a data
		/// slot, then holds one line per series.
		/// </summary>
		private System.Windows.Forms.Label lblHint;
		/// <summary>
		/// Multiplier from degrees to radians, applied before Math.Cos and Math.Sin in the pie
		/// code; fromrad below is its inverse and turns Math.Acos results back into degrees.
		/// </summary>
		private static double torad = 0.017453292519943295;
		private static double fromrad = 57.29577951308232;
		private gdiButton btnPrevious;
		private gdiButton btnLast;
		private gdiButton btnNext;
		private gdiButton btnFirst;
		private gdiButton btnPrevPoint;
		private gdiButton btnNextPoint;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// When true, bar and antenna charts split each X slot among the series instead of stacking
		/// or overlapping them; every branch that reads both flags checks this one before Stacked.
		/// </summary>
		public bool SideBySide;
		/// <summary>
		/// When true, only WindowPointCount points starting at Index are drawn, and the six
		/// navigation buttons appear once there are more points than fit.
		/// </summary>
		public bool Windowed;
		/// <summary>
		/// First visible point in windowed mode. DrawBarsAndLines resets it to 0 whenever Windowed
		/// is false; the page methods keep it within 0..XAxis.Count - WindowPointCount, while
		/// NextPoint can move it up to XAxis.Count - 1.
		/// </summary>
		public int Index;
		public bool Stacked=true;
		/// <summary>
		/// Reentrancy flag shared by the screen paint handler and the print page handler; while it
		/// is set, a second draw request draws nothing.
		/// </summary>
		private bool IsDrawing = false;
		/// <summary>
		/// Every series is expected to hold one point per X index; AddSeries pads new series with
		/// zero points and AddPoints appends one point to each series so the lengths stay equal.
		/// </summary>
		public List<dxGraphSeries> Series;
		/// <summary>
		/// Pixel gap on every side between the control edge and the plot; the plot is Width -
		/// 2*Margin by Height - 2*Margin, and titles, axis labels and buttons are drawn inside this
		/// gap.
		/// </summary>
		public int Margin = 50;
		public int PieHeight = 50;
		/// <summary>
		/// Fraction of the remaining plot height given to the ellipse of a single 3D pie, which
		/// flattens it into a tilted disc; PieHeight is the pixel thickness of the disc's side.
		/// </summary>
		public double PiePerspective = 1.0 / 3.0;
		/// <summary>
		/// Pixel length of the receding diagonal in 3D charts; it offsets the back wall and
		/// shortens the usable plot width and value height.
		/// </summary>
		public int BarDepth = 6;
		/// <summary>
		/// When true a pie has one slice per series, sized by that series' total; when false one
		/// pie per X index is drawn from that index's values.
		/// </summary>
		public bool TotalPie = true;
		public int WindowPointCount = 20;
		public dxGraphAxis XAxis;
		public dxGraphAxis YAxis;
		public bool ShowLegend = true;
		public int LegendColumnCount = 1;
		public int LegendX = 10;
		public int LegendY = 10;
		/// <summary>
		/// Overwritten by DrawLegend on every draw; the title centring in DrawPoints reads it
		/// before the legend is drawn, so it uses the width from the previous draw.
		/// </summary>
		public int LegendWidth = 100;
		public bool DrawBorder = true;
		public bool DrawFrame = true;
		public string TitleHeader = "";
		public string TitleKicker = "";
		public GraphTypeEnum GraphType;
		public Brush BrushFloor = Brushes.LightGray;
		public Brush BrushLeftWall = Brushes.Gray;
		public Brush BrushBackWall = Brushes.DarkGray;
		public Pen WallLines = Pens.Black;
		/// <summary>
		/// Background image drawn stretched over the whole control; when null the canvas is cleared
		/// to white instead.
		/// </summary>
		private Image gback;
		public bool ShowNoDataText = true;
		private string fNoDataText = "NO DATA";
		private System.Drawing.Printing.PrintDocument pd;
		private bool printpreview = false;
		/// <summary>
		/// Largest single Y value from the last scan, stored without HighYBuffer; the HighY getter
		/// applies the buffer.
		/// </summary>
		private double highY;
		/// <summary>
		/// Headroom multiplier applied to both HighY and YAxis.Max, so 1.1 leaves ten percent of
		/// space above the tallest value.
		/// </summary>
		public double HighYBuffer=1;


		public string NoDataText
		{
			get{return fNoDataText;}
			// Redraws at once only while Series is empty.
			set{fNoDataText = value; if(Series.Count == 0){RePaint();}}
		}
		/// <summary>
		/// Overridden so the image is kept in gback and painted by DrawPoints instead of the base
		/// control; every assignment redraws.
		/// </summary>
		public override Image BackgroundImage
		{
			get{return gback;}
			set{gback = value; RePaint();}
		}

		public double HighY
		{
			// Example: with highY 80 and HighYBuffer 1.25 the getter returns 100.
			get {return highY * HighYBuffer;}
			set {highY = value;}
		}

		/// <summary>
		/// Gives series by position, so this[i][j] in DrawPoints reads point j of series i.
		/// </summary>
		public dxGraphSeries this[int seriesindex]
		{
			get{return Series[seriesindex];}
			set{Series[seriesindex] = value;}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Each series is disposed before the list is cleared, then the designer components
				// follow.
				foreach(dxGraphSeries ser in Series)
				{
					ser.Dispose();
				}
				Series.Clear();
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(gdiGraph));
			this.lblHint = new System.Windows.Forms.Label();
			this.btnPrevious = new gdiButton();
			this.btnLast = new gdiButton();
			this.btnNext = new gdiButton();
			this.btnFirst = new gdiButton();
			this.btnPrevPoint = new gdiButton();
			this.btnNextPoint = new gdiButton();
			this.SuspendLayout();
			// 
			// lblHint
			// 
			this.lblHint.AutoSize = true;
			this.lblHint.BackColor = System.Drawing.SystemColors.Info;
			this.lblHint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHint.Location = new System.Drawing.Point(40, 96);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(16, 19);
			this.lblHint.TabIndex = 0;
			this.lblHint.Text = "...";
			this.lblHint.Visible = false;
			// 
			// btnPrevious
			// 
			this.btnPrevious.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrevious.BackgroundImage")));
			this.btnPrevious.Checkable = false;
			this.btnPrevious.Checked = false;
			this.btnPrevious.FrameCount = 3;
			this.btnPrevious.FrameIndex = 0;
			this.btnPrevious.Location = new System.Drawing.Point(184, 40);
			this.btnPrevious.Movable = false;
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.RadioButton = false;
			this.btnPrevious.Regioned = true;
			this.btnPrevious.Size = new System.Drawing.Size(24, 24);
			this.btnPrevious.TabIndex = 5;
			this.btnPrevious.TransparencyColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(255)));
			this.btnPrevious.Visible = false;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnLast
			// 
			this.btnLast.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLast.BackgroundImage")));
			this.btnLast.Checkable = false;
			this.btnLast.Checked = false;
			this.btnLast.FrameCount = 3;
			this.btnLast.FrameIndex = 0;
			this.btnLast.Location = new System.Drawing.Point(184, 136);
			this.btnLast.Movable = false;
			this.btnLast.Name = "btnLast";
			this.btnLast.RadioButton = false;
			this.btnLast.Regioned = true;
			this.btnLast.Size = new System.Drawing.Size(24, 24);
			this.btnLast.TabIndex = 9;
			this.btnLast.TransparencyColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(255)));
			this.btnLast.Visible = false;
			this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
			// 
			// btnNext
			// 
			this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
			this.btnNext.Checkable = false;
			this.btnNext.Checked = false;
			this.btnNext.FrameCount = 3;
			this.btnNext.FrameIndex = 0;
			this.btnNext.Location = new System.Drawing.Point(184, 112);
			this.btnNext.Movable = false;
			this.btnNext.Name = "btnNext";
			this.btnNext.RadioButton = false;
			this.btnNext.Regioned = true;
			this.btnNext.Size = new System.Drawing.Size(24, 24);
			this.btnNext.TabIndex = 8;
			this.btnNext.TransparencyColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(255)));
			this.btnNext.Visible = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnFirst
			// 
			this.btnFirst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFirst.BackgroundImage")));
			this.btnFirst.Checkable = false;
			this.btnFirst.Checked = false;
			this.btnFirst.FrameCount = 3;
			this.btnFirst.FrameIndex = 0;
			this.btnFirst.Location = new System.Drawing.Point(184, 16);
			this.btnFirst.Movable = false;
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.RadioButton = false;
			this.btnFirst.Regioned = true;
			this.btnFirst.Size = new System.Drawing.Size(24, 24);
			this.btnFirst.TabIndex = 4;
			this.btnFirst.TransparencyColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(255)));
			this.btnFirst.Visible = false;
			this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
			// 
			// btnPrevPoint
			// 
			this.btnPrevPoint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrevPoint.BackgroundImage")));
			this.btnPrevPoint.Checkable = false;
			this.btnPrevPoint.Checked = false;
			this.btnPrevPoint.FrameCount = 3;
			this.btnPrevPoint.FrameIndex = 0;
			this.btnPrevPoint.Location = new System.Drawing.Point(184, 64);
			this.btnPrevPoint.Movable = false;
			this.btnPrevPoint.Name = "btnPrevPoint";
			this.btnPrevPoint.RadioButton = false;
			this.btnPrevPoint.Regioned = true;
			this.btnPrevPoint.Size = new System.Drawing.Size(24, 24);
			this.btnPrevPoint.TabIndex = 6;
			this.btnPrevPoint.TransparencyColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(255)));
			this.btnPrevPoint.Visible = false;
			this.btnPrevPoint.Click += new System.EventHandler(this.dxPrevPoint_Click);
			// 
			// btnNextPoint
			// 
			this.btnNextPoint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNextPoint.BackgroundImage")));
			this.btnNextPoint.Checkable = false;
			this.btnNextPoint.Checked = false;
			this.btnNextPoint.FrameCount = 3;
			this.btnNextPoint.FrameIndex = 0;
			this.btnNextPoint.Location = new System.Drawing.Point(184, 88);
			this.btnNextPoint.Movable = false;
			this.btnNextPoint.Name = "btnNextPoint";
			this.btnNextPoint.RadioButton = false;
			this.btnNextPoint.Regioned = true;
			this.btnNextPoint.Size = new System.Drawing.Size(24, 24);
			this.btnNextPoint.TabIndex = 7;
			this.btnNextPoint.TransparencyColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(255)));
			this.btnNextPoint.Visible = false;
			this.btnNextPoint.Click += new System.EventHandler(this.dxNextPoint_Click);
			// 
			// dxGraph
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.btnNextPoint);
			this.Controls.Add(this.btnPrevPoint);
			this.Controls.Add(this.btnFirst);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnLast);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.lblHint);
			this.Name = "dxGraph";
			this.Size = new System.Drawing.Size(224, 200);
			this.Resize += new System.EventHandler(this.dxGraph_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(OnPaintBackground);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dxGraph_MouseMove);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Builds the child buttons and hint label, prepares one PrintDocument reused by Print and
		/// PrintPreview, and starts with an array X axis, a range Y axis and a 3D bar chart.
		/// </summary>
		public gdiGraph()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			pd = new System.Drawing.Printing.PrintDocument();
			// Each printed page is drawn by pd_PrintPage through the same DrawPoints used on
			// screen.
			pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);
			pd.DefaultPageSettings.Color = true;
			pd.DocumentName = "Graph";
			Series = new List<dxGraphSeries>();
			XAxis = new dxGraphAxis();
			XAxis.AxisType = AxisTypeEnum.Array;
			YAxis = new dxGraphAxis();
			YAxis.AxisType = AxisTypeEnum.Range;
			GraphType = GraphTypeEnum.Bar3D;
		}

		public void RePaint()
		{
			// Draws at once instead of invalidating: a PaintEventArgs over the full client size
			// goes to OnPaint, which raises Paint and so reaches OnPaintBackground. Nothing
			// happens while the control has no parent form or the form is minimized.
			if (this.FindForm() != null && this.FindForm().WindowState != FormWindowState.Minimized)
			{
				Point pnt = new Point(0, 0);
				Rectangle rect = new Rectangle(pnt, Size);
				Graphics grfx = CreateGraphics();
				using (PaintEventArgs pea = new PaintEventArgs(grfx, rect))
				{
					OnPaint(pea);
				}
				grfx.Dispose();
			}
		}

		/// <summary>
		/// Same as RePaint but limits the copy to rect, since OnPaintBackground copies only the
		/// clip rectangle from its bitmap.
		/// </summary>
		public void RePaint(Rectangle rect)
		{
			if (this.FindForm() != null && this.FindForm().WindowState != FormWindowState.Minimized)
			{
				Graphics grfx = CreateGraphics();
				using (PaintEventArgs pea = new PaintEventArgs(grfx, rect))
				{
					OnPaint(pea);
				}
				grfx.Dispose();
			}
		}

		public void SetGraphType(GraphTypeEnum atype)
		{
			// Sets the chart kind and redraws immediately.
			GraphType = atype;
			RePaint();
		}

		/// <summary>
		/// Handler hooked to the Paint event in InitializeComponent. It renders the whole chart
		/// into an off-screen bitmap the size of the control, then copies only the clip rectangle
		/// to the screen, so a partial repaint still shows a complete image without flicker.
		/// </summary>
		public void OnPaintBackground(Object obj, PaintEventArgs pea)
		{
			// A paint that arrives while another draw runs is dropped instead of nested.
			if(!(IsDrawing))
			{
				IsDrawing = true;
				try
				{
					if (this.FindForm() != null && this.FindForm().WindowState != FormWindowState.Minimized)
					{
						Graphics grfx = pea.Graphics;
						Graphics tg;
						using(Bitmap b = new Bitmap(Width,Height))
						{
							tg = Graphics.FromImage(b);
							try
							{
								DrawPoints(tg);
								grfx.DrawImage(b,pea.ClipRectangle,pea.ClipRectangle,GraphicsUnit.Pixel);
							}
							finally
							{
								tg.Dispose();
							}
						}
					}
				}
				finally
				{
					// Cleared in finally so an exception while drawing does not block later
					// paints.
					IsDrawing = false;
				}
			}
		}

		/// <summary>
		/// Renders a full chart onto any Graphics, the screen bitmap or a printer page. Order
		/// matters: the Y extremes are recomputed first because axis labels and bar scaling read
		/// them; then background, border, frame, titles, paging controls and axis walls are drawn;
		/// and only after the no-data check are the series and legend drawn on top.
		/// </summary>
		public void DrawPoints(Graphics grfx)
		{
			// Plot size; with Width 400, Height 300 and Margin 50 this is 300 wide and 200 high.
			double gheight = this.Height - 2 * Margin;
			double gwidth = this.Width - 2 * Margin;
			double temp1 = 0, temp2 = 0, temp3;

			// Scans every X index: temp1 keeps the largest single value, used for unstacked
			// charts, and temp2 the largest column sum across series, used for stacked ones.
			// Reading this[i][j] for j below Series[0].Points.Count expects each series to be at
			// least as long as the first.
			if(Series.Count > 0){
				for(int j=0;j<Series[0].Points.Count;j++)
				{
					temp3 = 0;
					for(int i=0;i<Series.Count;i++)
					{
						if(this[i][j].Y > temp1)
						{
							temp1 = this[i][j].Y;
						}
						temp3 = temp3 + this[i][j].Y;
					}
					if(temp3 > temp2)
					{
						temp2 = temp3;
					}
				}
				// Example: series A = 3, 5 and B = 4, 2 give temp1 5 and column sums 7 and 7; with
				// HighYBuffer 1.2, HighY then returns 6 and YAxis.Max becomes 8.4.
				HighY = temp1;
				YAxis.Max = temp2 * HighYBuffer;
			}

			else{
				HighY = 0;
				YAxis.Max = 0;
			}

			if (gback != null)
			{
				grfx.DrawImage(gback,0,0,Width,Height);
			}
			else
			{
				grfx.Clear(Color.White);
			}
			using (Font lFont = new Font("Arial",10, FontStyle.Bold,GraphicsUnit.Pixel))
			{
				// Presence of data is judged by the X point count, not by Series; with zero points
				// the series and legend drawing below is skipped.
				bool DataExists = (XAxis.Count > 0) ? true : false;
			
				if(DrawBorder)
				{
					grfx.DrawRectangle(Pens.Blue,Margin, Margin, Convert.ToInt32(gwidth), Convert.ToInt32(gheight));
				}

				if(DrawFrame)
				{
					grfx.DrawRectangle(WallLines,0, 0, this.Width - 1, this.Height - 1);
				}
				using (Font titlefont = new Font("Arial",14,FontStyle.Bold,GraphicsUnit.Pixel))
				using (Font kikerfont = new Font("Arial",10,FontStyle.Regular,GraphicsUnit.Pixel))
				{
					SizeF stringsize1 = gdiControl.GetTextSizeF(TitleHeader, titlefont);
					SizeF stringsize2 = gdiControl.GetTextSizeF(TitleKicker, kikerfont);

					// Centres each title line between the left margin and the right edge, then
					// shifts it right by half the legend width plus LegendX. Example: Width 400,
					// Margin 50, a header 100 wide, LegendWidth 100 and LegendX 10 give 175 - 50 +
					// 50 + 10 = 185.
					int xpos1 = ((this.Width - Margin) / 2)- Convert.ToInt32(stringsize1.Width) / 2 + LegendWidth / 2 + LegendX;
					int xpos2 = ((this.Width - Margin) / 2)- Convert.ToInt32(stringsize2.Width) / 2 + LegendWidth / 2 + LegendX;
					int ypos1, ypos2;

					// With a kicker, both lines together are centred vertically in the top margin;
					// without one, the header alone is.
					if(TitleKicker.Length > 0)
					{
						ypos1 = (Margin - Convert.ToInt32(stringsize2.Height + stringsize1.Height)) / 2;
					}
					else
					{
						ypos1 = (Margin - Convert.ToInt32(stringsize1.Height)) / 2;
					}

					ypos2 = ypos1 + Convert.ToInt32(stringsize1.Height);
					grfx.DrawString(TitleHeader, titlefont, Brushes.Black, xpos1, ypos1);
					grfx.DrawString(TitleKicker, kikerfont, Brushes.Black, xpos2, ypos2);
				}

				// Draw Data Point (ItemX) and Window Buttons
				if(Windowed && XAxis.Count > WindowPointCount)
				{
					// The buttons are shown only when there are more points than one window,
					// stacked top to bottom half a margin in from the right edge; starting 72
					// pixels above mid-height centres the six 24-pixel buttons.
					btnFirst.Visible = true;
					btnNext.Visible = true;
					btnPrevious.Visible = true;
					btnLast.Visible = true;
					btnPrevPoint.Visible = true;
					btnNextPoint.Visible = true;

					int x = this.Width - Margin / 2 - 12;
					int y = this.Height / 2 - 72;
					btnFirst.Top = y;
					btnFirst.Left = x;
					btnPrevious.Top = btnFirst.Bottom;
					btnPrevious.Left = x;
					btnPrevPoint.Top = btnPrevious.Bottom;
					btnPrevPoint.Left = x;
					btnNextPoint.Top = btnPrevPoint.Bottom;
					btnNextPoint.Left = x;
					btnNext.Top = btnNextPoint.Bottom;
					btnNext.Left = x;
					btnLast.Top = btnNext.Bottom;
					btnLast.Left = x;
					// CurEndPtr is one past the last visible index, capped at XAxis.Count; for
					// example Index 30, a window of 20 and 45 points give 45 and the text "Items
					// 31 through 45 of 45".
					int CurEndPtr = 0;

					if(XAxis.Count > WindowPointCount)
					{
						if(Index + WindowPointCount >= XAxis.Count)
						{
							CurEndPtr = XAxis.Count;
						}
						else
						{
							CurEndPtr = Index + WindowPointCount;
						}
					}

					string numstring;
					// When the window starts on the very last point, only that single item is
					// reported.
					if(Index + 1 == XAxis.Count)
					{
						numstring = "Item " + Convert.ToString(Index + 1) + " of " + XAxis.Count;
					}
					else
					{
						numstring = "Items " + Convert.ToString(Index + 1) + " through " + CurEndPtr +  " of " + XAxis.Count;
					}

					SizeF ctextsize = gdiControl.GetTextSizeF(numstring, lFont);
					// The counter is right-aligned three pixels in from the top-right corner.
					grfx.DrawString(numstring, lFont, Brushes.Black, (this.Width - (Convert.ToInt32(ctextsize.Width) + 3)), 3);

				}
				else
				{
					btnFirst.Visible = false;
					btnNext.Visible = false;
					btnPrevious.Visible = false;
					btnLast.Visible = false;
					btnPrevPoint.Visible = false;
					btnNextPoint.Visible = false;
				}

				// 2D charts get horizontal grid lines across the plot with value labels on the
				// left; the 3D branch below does the same on its walls.
				if(GraphType == GraphTypeEnum.Bar2D || GraphType == GraphTypeEnum.Antenna ||
					GraphType == GraphTypeEnum.Line2D || GraphType == GraphTypeEnum.Area2D)
				{
					if(DataExists && YAxis.LabelCount > 0)
					{
						// temp3 becomes the value at the top of the axis: HighY for side-by-side
						// or unstacked charts, whose values each start at the floor, and
						// YAxis.Max, the largest column sum, for stacked ones.
						if (GraphType == GraphTypeEnum.Bar3D || GraphType == GraphTypeEnum.Bar2D)
						{
							if (SideBySide)
							{
								temp3 = HighY;
							}
							else if (!Stacked)
							{
								temp3 = HighY;
							}
							else
								temp3 = YAxis.Max;
						}
						else if (!Stacked)
						{
							temp3 = HighY;
						}
						else
							temp3 = YAxis.Max;

						// Large axis tops are rescaled and the title gets a multiplier suffix; any
						// earlier suffix beginning with "(x1" is stripped first so repeated draws
						// do not append it again. Example: a top of 250000 becomes 250 with "
						// (x1000)" appended.
						if(YAxis.ShowTitle && YAxis.Title.Length > 0)
						{
							// Real axis labels
							if (temp3 > 999999999)
							{
								temp3 /= 1000000;
								if(YAxis.Title.IndexOf("(x1") > -1){YAxis.Title = YAxis.Title.Substring(0,YAxis.Title.LastIndexOf("(x1")).TrimEnd();}
								YAxis.Title = YAxis.Title + " (x1000000)";
							}
							else if (temp3 > 99999)
							{
								temp3 /= 1000;
								if(YAxis.Title.IndexOf("(x1") > -1){YAxis.Title = YAxis.Title.Substring(0,YAxis.Title.LastIndexOf("(x1")).TrimEnd();}
								YAxis.Title = YAxis.Title + " (x1000)";
							}
							else
							{
								if(YAxis.Title.IndexOf("(x1") > -1){YAxis.Title = YAxis.Title.Substring(0,YAxis.Title.LastIndexOf("(x1")).TrimEnd();}
							}
							// The title is drawn vertically near the left edge: the origin moves
							// to x 15 and below mid-height by half the text length, is rotated 180
							// degrees, and both transforms are undone afterwards so later drawing
							// is not affected.
							grfx.TranslateTransform(15,this.Height / 2 + gdiControl.GetTextSizeF(YAxis.Title,lFont).Width / 2);
							grfx.RotateTransform(180);
							using (StringFormat stringFormat = new StringFormat(StringFormatFlags.DirectionVertical))
							{
								grfx.DrawString(YAxis.Title,lFont, Brushes.Black,0,0,stringFormat);
							}
							grfx.RotateTransform((180));
							grfx.TranslateTransform(-15,-(this.Height / 2 + gdiControl.GetTextSizeF(YAxis.Title,lFont).Width / 2));
						}
						// Label i sits i/(LabelCount - 1) of the way down the plot and shows temp3
						// minus the same fraction of temp3. Example: temp3 250 and 6 labels on a
						// 200-pixel plot give lines every 40 pixels labelled 250, 200, 150, 100,
						// 50 and 0.
						for(int i=0;i<YAxis.LabelCount;i++)
						{
							temp2 = gheight;
							temp2 = temp2 / (YAxis.LabelCount - 1);
							temp2 = i * temp2;
							temp2 = temp2 + Margin;
							temp1 = temp2;
							grfx.DrawLine(WallLines,Margin - 8,(int)temp1,this.Width - Margin, (int)temp1);
							temp2 = temp3;
							temp2 = temp2 / (YAxis.LabelCount - 1);
							temp2 = i * temp2;
							temp2 = temp3 - temp2;
							string value;
							// Decimals grow as the axis top shrinks: whole numbers from 100 up,
							// one decimal from 10, two from 0.1, three from 0.01, four from 0.001,
							// and scientific notation below that.
							if(temp2 == 0 || temp3 == 0)
							{
								value = "0";
							}
							else if(temp3 >= 100)
							{
								value = ((int)temp2).ToString();
							}
							else if(temp3 >= 10)
							{
								value = temp2.ToString("0.0");
							}
							else if(temp3 >= 0.1)
							{
								value = temp2.ToString("0.00");
							}
							else if(temp3 >= 0.01)
							{
								value = temp2.ToString("0.000");
							}
							else if(temp3 >= 0.001)
							{
								value = temp2.ToString("0.0000");
							}
							else
							{
								value = temp2.ToString("0.0e0");
							}
							// The right-to-left format makes each label end near Margin - 10,
							// right-aligning the labels against the axis.
							using (StringFormat stringFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft))
							{
								grfx.DrawString(value,lFont, Brushes.Black, Margin - 10,(int)temp1 - 5,stringFormat);
							}
							// No minor marks follow the last label, which lies on the plot floor.
							if(i != YAxis.LabelCount - 1)
							{
								for(int j = 0; j < YAxis.MarksBetweenLabelsCount; j++)
								{
									temp2 = gheight / (YAxis.LabelCount - 1);
									temp2 = temp2 / (YAxis.MarksBetweenLabelsCount + 1);
									temp2 = temp1 + temp2;
									grfx.DrawLine(WallLines,Margin - 4,(int)temp2,Margin, (int)temp2);
								}
							}
						}
					}
				}

				else if(GraphType == GraphTypeEnum.Bar3D || GraphType == GraphTypeEnum.Line3D || GraphType == GraphTypeEnum.Area3D)
				{
					// 3D charts get a floor parallelogram, a left wall and a back wall, each
					// receding up and to the right by BarDepth pixels; every shape is filled first
					// and then outlined with WallLines.
					if(DataExists)
					{
						// halfdepth equals BarDepth here and is the offset of the back plane.
						double halfdepth = BarDepth;
						using (GraphicsPath floorPath = new GraphicsPath())
						{
							floorPath.AddLine(Margin,this.Height - Margin,Margin + (int)halfdepth,this.Height - Margin - (int)halfdepth);
							floorPath.AddLine(Margin + (int)halfdepth,this.Height - Margin - (int)halfdepth,this.Width - Margin,this.Height - Margin - (int)halfdepth);
							floorPath.AddLine(this.Width - Margin,this.Height - Margin - (int)halfdepth,this.Width - Margin - (int)halfdepth,this.Height - Margin);
							floorPath.AddLine(this.Width - Margin - (int)halfdepth,this.Height - Margin,Margin,this.Height - Margin);
							floorPath.CloseFigure();
							grfx.FillPath(BrushFloor,floorPath);
						}
						grfx.DrawLine(WallLines,Margin,this.Height - Margin,Margin + (int)halfdepth,this.Height - Margin - (int)halfdepth);
						grfx.DrawLine(WallLines,Margin + (int)halfdepth,this.Height - Margin - (int)halfdepth, this.Width - Margin,this.Height - Margin - (int)halfdepth);
						grfx.DrawLine(WallLines,this.Width - Margin,this.Height - Margin - (int)halfdepth, this.Width - Margin - (int)halfdepth,this.Height - Margin);
						grfx.DrawLine(WallLines,this.Width - Margin - (int)halfdepth, this.Height - Margin,Margin,this.Height - Margin);
						using (GraphicsPath wallPath = new GraphicsPath())
						{
							wallPath.AddLine(Margin,this.Height - Margin,Margin + (int)halfdepth,this.Height - Margin - (int)halfdepth);
							wallPath.AddLine(Margin + (int)halfdepth,this.Height - Margin - (int)halfdepth,Margin + (int)halfdepth,Margin);
							wallPath.AddLine(Margin + (int)halfdepth,Margin,Margin,Margin + (int)halfdepth);
							wallPath.AddLine(Margin,Margin + (int)halfdepth,Margin,this.Height - Margin);
							wallPath.CloseFigure();
							grfx.FillPath(BrushLeftWall, wallPath);
						}
						grfx.DrawLine(WallLines,Margin,this.Height - Margin,Margin + (int)halfdepth,this.Height - Margin - (int)halfdepth);
						grfx.DrawLine(WallLines,Margin + (int)halfdepth,this.Height - Margin - (int)halfdepth,Margin + (int)halfdepth,Margin);
						grfx.DrawLine(WallLines,Margin + (int)halfdepth,Margin,Margin,Margin + (int)halfdepth);
						grfx.DrawLine(WallLines,Margin,Margin + (int)halfdepth,Margin,this.Height - Margin);
						// The back wall is the plot rectangle shifted right by the depth and
						// shortened by it in both directions.
						grfx.FillRectangle(this.BrushBackWall,Margin + (int)halfdepth,Margin,this.Width - 2 * Margin - (int)halfdepth, this.Height - 2 * Margin - (int)halfdepth);
						grfx.DrawRectangle(WallLines,Margin + (int)halfdepth,Margin,this.Width - 2 * Margin -(int)halfdepth , this.Height - 2 * Margin -(int)halfdepth);

						if(YAxis.LabelCount > 0)
						{
							if (GraphType == GraphTypeEnum.Bar3D || GraphType == GraphTypeEnum.Bar2D)
							{
								if (SideBySide)
								{
									temp3 = HighY;
								}
								else if (!Stacked)
								{
									temp3 = HighY;
								}
								else
									temp3 = YAxis.Max;
							}
							else if (!Stacked)
							{
								temp3 = HighY;
							}
							else
								temp3 = YAxis.Max;

							if(YAxis.ShowTitle && YAxis.Title.Length > 0)
							{
								if (temp3 > 999999999)
								{
									temp3 /= 1000000;
									if(YAxis.Title.IndexOf("(x1") > -1){YAxis.Title = YAxis.Title.Substring(0,YAxis.Title.LastIndexOf("(x1")).TrimEnd();}
									YAxis.Title = YAxis.Title + " (x1000000)";
								}
								else if(temp3 > 99999)
								{
									temp3 /= 1000;
									if(YAxis.Title.IndexOf("(x1") > -1){YAxis.Title = YAxis.Title.Substring(0,YAxis.Title.LastIndexOf("(x1")).TrimEnd();}
									YAxis.Title = YAxis.Title + " (x1000)";
								}
								else
								{
									if(YAxis.Title.IndexOf("(x1") > -1){YAxis.Title = YAxis.Title.Substring(0,YAxis.Title.LastIndexOf("(x1")).TrimEnd();}
								}
								grfx.TranslateTransform(15,this.Height / 2 + gdiControl.GetTextSizeF(YAxis.Title,lFont).Width / 2);
								grfx.RotateTransform(180);
								using (StringFormat stringFormat = new StringFormat(StringFormatFlags.DirectionVertical))
								{
									grfx.DrawString(YAxis.Title,lFont, Brushes.Black,0,0,stringFormat);
								}
								grfx.RotateTransform(180);
								grfx.TranslateTransform(-15,-(this.Height / 2 + gdiControl.GetTextSizeF(YAxis.Title,lFont).Width / 2));
							}
							// Each grid line starts at the front axis, climbs the left wall
							// diagonally and runs across the back wall, depth pixels above the
							// label; spacing uses gheight - depth so the first label lands at the
							// top of the left wall and the last on the floor's front edge.
							for(int i=0;i<YAxis.LabelCount;i++)
							{
								temp2 = gheight - halfdepth;
								temp2 = temp2 / (YAxis.LabelCount - 1);
								temp2 = i * temp2;
								temp2 = temp2 + halfdepth + Margin;
								temp1 = temp2;
								grfx.DrawLine(WallLines,Margin - 8,(int)temp1,Margin,(int)temp1);
								grfx.DrawLine(WallLines,Margin,(int)temp1,Margin + (int)halfdepth,(int)(temp1 - halfdepth));
								grfx.DrawLine(WallLines,Margin + (int)halfdepth,(int)(temp1 - halfdepth),this.Width - Margin,(int)(temp1 - halfdepth));
								temp2 = temp3;
								temp2 = temp2 / (YAxis.LabelCount - 1);
								temp2 = i * temp2;
								temp2 = temp3 - temp2;
								string value;
								if(temp2 == 0 || temp3 == 0)
								{
									value = "0";
								}
								else if(temp3 >= 100)
								{
									value = ((int)temp2).ToString();
								}
								else if(temp3 >= 10)
								{
									value = temp2.ToString("0.0");
								}
								else if(temp3 >= 0.1)
								{
									value = temp2.ToString("0.00");
								}
								else if(temp3 >= 0.01)
								{
									value = temp2.ToString("0.000");
								}
								else if(temp3 >= 0.001)
								{
									value = temp2.ToString("0.0000");
								}
								else
								{
									value = temp2.ToString("0.0e0");
								}

								using (StringFormat stringFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft))
								{
									grfx.DrawString(value,lFont, Brushes.Black, Margin - 10,(int)temp1 - 5,stringFormat);
								}
								if(i != YAxis.LabelCount - 1)
								{
									for(int j = 0; j < YAxis.MarksBetweenLabelsCount; j++)
									{
										temp2 = gheight - halfdepth;
										temp2 = temp2 / (YAxis.LabelCount - 1);
										temp2 = temp2 / (YAxis.MarksBetweenLabelsCount + 1);
										temp2 = temp1 + temp2;
										grfx.DrawLine(WallLines,Margin - 4,(int)temp2,Margin, (int)temp2);
									}
								}
							}
						}
					}
				}

				// With no X points the optional no-data text is centred and the method returns
				// before any series or legend is drawn.
				if(!DataExists)
				{
					if(ShowNoDataText)
					{
						using (Font font = new Font("Arial",20, FontStyle.Bold,GraphicsUnit.Pixel))
						{
							int t_xpos = this.Width / 2 - Convert.ToInt32(gdiControl.GetTextSizeF(NoDataText,font).Width) / 2;
							int t_ypos = this.Height / 2;
							grfx.DrawString(NoDataText, font, Brushes.Black, t_xpos, t_ypos);
						}
					}
					return;
				}

				// Pie types fall into neither axis branch above, so they get no grid and draw only
				// the pies and legend.
				if(GraphType == GraphTypeEnum.Pie2D)
				{
					DrawPie2D(grfx, gheight, gwidth, lFont);
				}
				else if(GraphType == GraphTypeEnum.Pie3D)
				{
					DrawPie3D(grfx, gheight, gwidth, lFont);
				}
				else
				{
					DrawBarsAndLines(grfx, gheight, gwidth);
				}
				//Draw Legend
				DrawLegend(grfx, lFont);
			}
		}
		
		private void DrawLegend(Graphics grfx, Font lfont)
		{
			// Sizes the legend from the widest series name plus 20 pixels for swatch and gap,
			// stores the result in LegendWidth, and lays the series out row by row in
			// LegendColumnCount columns, 15 pixels per row.
			if(ShowLegend && XAxis.Count > 0)
			{
				dxGraphSeries ser;
				int maxWidth = 0, width;
				foreach(dxGraphSeries s in Series)
				{
					width = (int)gdiControl.GetTextSizeF(s.Name, lfont).Width;
					if(width > maxWidth)
					{
						maxWidth = width;
					}
				}
				maxWidth += 20;
				LegendWidth = LegendColumnCount * maxWidth + 5;
				// Rows are rounded up: 5 series in 2 columns need 3 rows, so the box is 15*3 + 5 =
				// 50 pixels tall.
				if(Series.Count%LegendColumnCount > 0)
				{
					grfx.FillRectangle(Brushes.White,LegendX,LegendY,LegendWidth, 15* (Series.Count/LegendColumnCount + 1) + 5);
					grfx.DrawRectangle(Pens.Black,LegendX,LegendY,LegendWidth, 15* (Series.Count/LegendColumnCount + 1) + 5);
				}
				else
				{
					grfx.FillRectangle(Brushes.White,LegendX,LegendY,LegendWidth, 15* (Series.Count/LegendColumnCount) + 5);
					grfx.DrawRectangle(Pens.Black,LegendX,LegendY,LegendWidth, 15* (Series.Count/LegendColumnCount) + 5);
				}
				int xpos = 5 + LegendX;
				int ypos = 5 + LegendY;
				for(int i = 0; i < Series.Count; i++)
				{
					ser = Series[i];
					grfx.FillRectangle(ser.Color,xpos,ypos,10,10);
					grfx.DrawRectangle(Pens.Black,xpos,ypos,10,10);
					grfx.DrawString(ser.Name, lfont, ser.Color, xpos + 10 + 5, ypos);
					// After the last column of a row the position returns to the left edge and
					// moves down one row.
					if((i + 1) % LegendColumnCount == 0)
					{
						ypos += 15;
						xpos = 5 + LegendX;
					}
					else
					{
						xpos += maxWidth;
					}
				}
			}
		}

		/// <summary>
		/// Draws flat pies inside the plot rectangle. Angles follow GDI+, in degrees clockwise from
		/// the positive X axis, and each slice starts where the previous one ended.
		/// </summary>
		private void DrawPie2D(Graphics grfx, double gheight, double gwidth, Font lfont)
		{
			double xbottomcorner, ybottomcorner, tsweep, total;
			double sweep = 0;
			dxGraphSeries sr;
			dxGraphPoint tp;
			if(TotalPie)
			{
				double tempsweep;
				total = 0;
				for(int i=0;i<Series.Count;i++)
				{
					sr = Series[i];
					total = total + sr.YTotal;
				}
				for(int j=0;j<Series.Count;j++)
				{
					sr = Series[j];
					// Slice angle is the series' share of the grand total; series totals 30 and 10
					// give 270 and 90 degrees.
					tempsweep = sr.YTotal / total * 360;
					grfx.FillPie(sr.Color, Margin, Margin, (float)gwidth, (float)gheight, (float)sweep, (float)tempsweep);
					if(sr.Outline)
					{
						grfx.DrawPie(sr.OutlineColor, Margin, Margin, (float)gwidth, (float)gheight, (float)sweep, (float)tempsweep);
					}
					// The percentage is truncated, so the shown percentages can add up to less
					// than 100.
					int percent  = (int)(sr.YTotal / total * 100);
					string value = sr.YTotal.ToString() + " (" + percent.ToString() + "%)";
					// The label anchor is the point on the ellipse at the slice's middle angle,
					// measured around the control centre. For the 270-degree slice above the
					// middle is 135 degrees, lower left, so the leader goes down and left and the
					// right-to-left text ends at its tip.
					xbottomcorner = Math.Cos((sweep + tempsweep / 2) * torad) * (gwidth / 2);
					xbottomcorner = this.Width / 2.0 + xbottomcorner;
					ybottomcorner = Math.Sin((sweep + tempsweep / 2) * torad) * (gheight / 2);
					ybottomcorner = this.Height / 2.0 + ybottomcorner;
					// Middle angles from 90 up to 270 lie on the left half and get text ending
					// left of the leader; within each half the leader bends down for the lower
					// quarter and up for the upper one.
					if(sweep + tempsweep / 2 >= 90 && sweep + tempsweep / 2 < 270)
					{
						using (StringFormat stringFormat= new StringFormat(StringFormatFlags.DirectionRightToLeft))
						{
							if(sweep + tempsweep / 2 <= 180)
							{
								grfx.DrawLine(Pens.Black,(float)xbottomcorner,(float)ybottomcorner,(float)(xbottomcorner - 15), (float)(ybottomcorner + 15));
								grfx.DrawLine(Pens.Black,(float)(xbottomcorner - 15),(float)(ybottomcorner + 15),(float)(xbottomcorner - 15 - 10), (float)(ybottomcorner + 15));
								grfx.DrawString(value, lfont, Brushes.Black, (float)(xbottomcorner - 12 - 15), (float)(ybottomcorner + 15 - 5), stringFormat);
							}
							else
							{
								grfx.DrawLine(Pens.Black,(float)xbottomcorner,(float)ybottomcorner,(float)(xbottomcorner - 15), (float)(ybottomcorner - 15));
								grfx.DrawLine(Pens.Black,(float)(xbottomcorner - 15),(float)(ybottomcorner - 15),(float)(xbottomcorner - 15 - 10), (float)(ybottomcorner - 15));
								grfx.DrawString(value, lfont, Brushes.Black, (float)(xbottomcorner - 12 - 15), (float)(ybottomcorner - 15 - 5), stringFormat);
							}
						}
					}
					else
					{
						if(sweep + tempsweep / 2 < 90)
						{
							grfx.DrawLine(Pens.Black,(float)xbottomcorner,(float)ybottomcorner,(float)(xbottomcorner +15), (float)(ybottomcorner + 15));
							grfx.DrawLine(Pens.Black,(float)(xbottomcorner + 15),(float)(ybottomcorner + 15),(float)(xbottomcorner + 15 + 10), (float)(ybottomcorner + 15));
							grfx.DrawString(value, lfont, Brushes.Black, (float)(xbottomcorner + 12 + 15), (float)(ybottomcorner + 15 - 5));
						}
						else
						{
							grfx.DrawLine(Pens.Black,(float)xbottomcorner,(float)ybottomcorner,(float)(xbottomcorner + 15), (float)(ybottomcorner - 15));
							grfx.DrawLine(Pens.Black,(float)(xbottomcorner + 15),(float)(ybottomcorner - 15),(float)(xbottomcorner + 15 + 10), (float)(ybottomcorner - 15));
							grfx.DrawString(value, lfont, Brushes.Black, (float)(xbottomcorner + 12 + 15), (float)(ybottomcorner - 15 - 5));
						}
					}
					sweep = sweep + tempsweep;
				}
			}
			else
			{
				// One pie per X index, drawn from largest to smallest: pie i is scaled by (Count -
				// i)/Count and inset by half the shrink so all share one centre. Example: with 4
				// points, pie 1 is 75 percent of the plot size and inset 12.5 percent on each
				// side; later, smaller pies cover the middle of earlier ones.
				double tempheight;
				total = 0;
				for(int i=0;i<XAxis.Count;i++)
				{
					sweep = 0;
					total = 0;
					tempheight = (XAxis.Count - i) / (double)XAxis.Count;
					for(int j=0;j<Series.Count;j++)
					{
						sr = Series[j];
						total = total + sr.Points[i].Y;
					}
					for(int k=0;k<Series.Count;k++)
					{
						sr = Series[k];
						tp = sr.Points[i];
						// Slices of one pie are shares of that index's sum across all series.
						tsweep = tp.Y / total * 360;
						grfx.FillPie(sr.Color, (float)(Margin + 0.5 * (i / (double)XAxis.Count) * gwidth), (float)(Margin + 0.5 * (i / (double)XAxis.Count) * gheight), (float)(gwidth * tempheight), (float)(gheight * tempheight), (float)sweep, (float)tsweep);
						if(sr.Outline)
						{
							grfx.DrawPie(sr.OutlineColor, (float)(Margin + 0.5 * (i / (double)XAxis.Count) * gwidth), (float)(Margin + 0.5 * (i / (double)XAxis.Count) * gheight), (float)(gwidth * tempheight), (float)(gheight * tempheight), (float)sweep, (float)tsweep);
						}
						sweep = sweep + tsweep;
					}
				}
			}
		}

		/// <summary>
		/// Draws pies as tilted discs: a flattened ellipse for the top and, for each slice's part
		/// on the front half (angles below 180, which GDI+ places below the centre), a side band
		/// PieHeight pixels deep in the series' dark brush.
		/// </summary>
		private void DrawPie3D(Graphics grfx, double gheight, double gwidth, Font lfont)
		{

			dxGraphSeries sr;
			dxGraphPoint tp;
			if(TotalPie)
			{
				double originwidth = gwidth;
				// The ellipse height comes from the plot height left after the thickness and a
				// gap, scaled by PiePerspective; toppty then centres ellipse plus thickness
				// vertically in the control.
				double originheight = Margin + 10 + (int)((gheight - PieHeight - 10) * PiePerspective) - 10;
				double lasteta = 0;
				double etasum = 0;
				double etasum2 = 0;
				double toppt2x;
				double toppt2y;

				double toppty = Margin + 10 + (this.Height - (2 * Margin + originheight + PieHeight + 10)) / 2;

				for(int i=0;i<Series.Count;i++)
				{
					sr = Series[i];
					etasum2 = etasum2 + sr.YTotal;
				}
				for(int j=0;j<Series.Count;j++)
				{
					sr = Series[j];
					// etasum is the running end angle of the slice on a circle; the lines below
					// map it to the polar angle of the matching point on the flattened ellipse,
					// which is what the arc calls receive. Acos gives 0 to 180, and a negative Y
					// flips it into 180 to 360.
					etasum = etasum + sr.YTotal / etasum2 * 360;
					double topptonx = Math.Cos(etasum * torad) * originwidth / 2;
					double topptony = Math.Sin(etasum * torad) * originheight / 2;
					double tightraius = Math.Sqrt(topptonx * topptonx + topptony * topptony);
					double toppty1 = Math.Acos(topptonx/tightraius) * fromrad;
					if(topptony < 0)
					{
						toppty1 = 360 - toppty1;
					}
					// An end angle that comes back as 0 after a larger start is turned into 360,
					// so the sweep toppty1 - lasteta stays positive.
					if(toppty1 < lasteta)
					{
						if(toppty1 == 0)
						{
							toppty1 = 360;
						}
					}
					grfx.FillPie(sr.Color, Margin, (float)toppty, (float)originwidth, (float)originheight, (float)lasteta, (float)(toppty1-lasteta));
					if(sr.Outline)
					{
						grfx.DrawPie(sr.OutlineColor, Margin, (float)toppty, (float)originwidth, (float)originheight, (float)lasteta, (float)(toppty1-lasteta));
					}
					// The side band covers the slice's front part: the whole slice when both edges
					// are below 180, or from the start to 180 when the slice crosses it. It is
					// built from the top arc forward and the same arc PieHeight lower traced
					// backward.
					if(toppty1 < 180 || lasteta < 180)
					{
						if(lasteta < 180 && toppty1 < 180)
						{
							using (GraphicsPath piePath1 = new GraphicsPath())
							{
								piePath1.AddArc(Margin, (float)toppty, (float)originwidth, (float)originheight, (float)lasteta, (float)(toppty1-lasteta));
								piePath1.AddArc(Margin, (float)(toppty + PieHeight), (float)originwidth, (float)originheight, (float)toppty1, (float)(-toppty1+lasteta));
								piePath1.CloseFigure();
								grfx.FillPath(sr.DarkColor,piePath1);
								if(sr.Outline)
								{
									grfx.DrawPath(sr.OutlineColor, piePath1);
								}
							}
						}
						else if(lasteta < 180)
						{
							using (GraphicsPath piePath2 = new GraphicsPath())
							{
								piePath2.AddArc(Margin, (float)toppty, (float)originwidth, (float)originheight, (float)lasteta, (float)(180-lasteta));
								piePath2.AddArc(Margin, (float)(toppty + PieHeight), (float)originwidth, (float)originheight, 180,(float)(-180+lasteta));
								piePath2.CloseFigure();
								grfx.FillPath(sr.DarkColor,piePath2);
								if(sr.Outline)
								{
									grfx.DrawPath(sr.OutlineColor, piePath2);
								}
							}
						}
					}
					// Labels use the middle of the slice's circle angles around the control
					// centre; lower-half labels start PieHeight lower to clear the side band, and
					// every label point is then raised by PieHeight/2 - 5.
					double t_eta = ((etasum - lasteta) / 2 + lasteta);
					toppt2x = Math.Cos(t_eta * torad) * originwidth / 2;
					toppt2x = toppt2x + this.Width / 2.0;
					toppt2y = Math.Sin(t_eta * torad) * originheight / 2;
					toppt2y = toppt2y + this.Height / 2.0;
					int percent = (int)(sr.YTotal / etasum2 * 100);
					string value = sr.YTotal.ToString() + " (" + percent.ToString() + "%)";
					double lx, ly, mx, my, ex, ey;
					// sfmt stays null for right-half labels, which are drawn left to right from
					// the leader's end.
					StringFormat sfmt = null;
					if(t_eta >= 90 && t_eta < 270)
					{
						sfmt = new StringFormat(StringFormatFlags.DirectionRightToLeft);
						if(t_eta <= 180)
						{
							lx = toppt2x;
							ly = toppt2y + PieHeight;
							mx = toppt2x - 15;
							my = toppt2y + PieHeight + 15;
							ex = toppt2x - 15 - 10;
							ey = toppt2y + PieHeight + 15;
							toppt2x = toppt2x - 12 - 15;
							toppt2y = toppt2y + PieHeight + 15 - 5;
						}
						else
						{
							lx = toppt2x;
							ly = toppt2y;
							mx = toppt2x - 15;
							my = toppt2y - 15;
							ex = toppt2x - 15 - 10;
							ey = toppt2y - 15;
							toppt2x = toppt2x - 12 - 15;
							toppt2y = toppt2y - 15 - 5;
						}
					}
					else
					{
						if(t_eta < 90)
						{
							lx = toppt2x;
							ly = toppt2y + PieHeight;
							mx = toppt2x + 15;
							my = toppt2y + PieHeight + 15;
							ex = toppt2x + 15 + 10;
							ey = toppt2y + PieHeight + 15;
							toppt2x = toppt2x + 12 + 15;
							toppt2y = toppt2y + PieHeight + 15 - 5;
						}
						else
						{
							lx = toppt2x;
							ly = toppt2y;
							mx = toppt2x + 15;
							my = toppt2y - 15;
							ex = toppt2x + 15 + 10;
							ey = toppt2y - 15;
							toppt2x = toppt2x + 12 + 15;
							toppt2y = toppt2y - 15 - 5;
						}
					}
					ly = ly - PieHeight / 2.0 + 5;
					my = my - PieHeight / 2.0 + 5;
					ey = ey - PieHeight / 2.0 + 5;
					toppt2y = toppt2y - PieHeight / 2.0 + 5;
					grfx.DrawLine(Pens.Black,(float)lx,(float)ly,(float)mx,(float)my);
					grfx.DrawLine(Pens.Black,(float)mx,(float)my,(float)ex,(float)ey);
					if(sfmt == null)
					{
						grfx.DrawString(value,lfont, Brushes.Black, (float)toppt2x, (float)toppt2y);
					}
					else
					{
						grfx.DrawString(value,lfont, Brushes.Black, (float)toppt2x, (float)toppt2y, sfmt);
					}
					// The next slice starts at this slice's ellipse angle.
					lasteta = toppty1;
				}
			}
			else
			{
				double originwidth = gwidth;
				double originheight;
				// Non-total 3D pies stack one disc per X index from top to bottom; with several
				// points each ellipse gets an equal share of the plot height after the thicknesses
				// and a 10-pixel gap per disc, and ytemp places disc i below the i earlier ones.
				if(XAxis.Count == 1)
				{
					originheight = (int)((gheight - PieHeight - 10) * PiePerspective) - 10;
				}
				else
				{
					originheight = (int)((gheight - PieHeight * XAxis.Count - 10 * (XAxis.Count)) / XAxis.Count) - 10;
				}
				for(int i=0;i<XAxis.Count;i++)
				{
					double lasteta = 0;
					double etasum = 0;
					double etasum2 = 0;
					int ytemp = 10 + Margin + (int)((originheight + PieHeight + 10) * i);
					for(int j=0;j<Series.Count;j++)
					{
						sr = Series[j];
						etasum2 = etasum2 + sr.Points[i].Y;
					}
					for(int k=0;k<Series.Count;k++)
					{
						sr = Series[k];
						tp = sr.Points[i];
						etasum = etasum + tp.Y / etasum2 * 360;
						double topptonx = Math.Cos(etasum * torad) * originwidth / 2;
						double topptony = Math.Sin(etasum * torad) * originheight / 2;
						double tightraius = Math.Sqrt(topptonx * topptonx + topptony * topptony);
						double toppty1 = Math.Acos(topptonx/tightraius) * fromrad;
						if(topptony < 0)
						{
							toppty1 = 360 - toppty1;
						}
						if(toppty1 < lasteta)
						{
							if(toppty1 == 0)
							{
								toppty1 = 360;
							}
						}

						// Angles are truncated to whole degrees here, so slice edges can differ by
						// up to a degree from the total-pie drawing.
						grfx.FillPie(sr.Color, Margin, ytemp, (int)originwidth, (int)originheight, (int)lasteta, (int)toppty1 - (int)lasteta);
						if(sr.Outline)
						{
							grfx.DrawPie(sr.OutlineColor, Margin, ytemp, (int)originwidth, (int)originheight, (int)lasteta, (int)toppty1 - (int)lasteta);
						}
					
						if(toppty1 < 180 || lasteta < 180)
						{
							if(lasteta < 180 && toppty1 < 180)
							{
								using (GraphicsPath piePath1 = new GraphicsPath())
								{
									piePath1.AddArc(Margin, (float)ytemp, (float)originwidth, (float)originheight, (float)lasteta, (float)(toppty1-lasteta));
									piePath1.AddArc(Margin, (float)(ytemp + PieHeight), (float)originwidth, (float)originheight, (float)toppty1, (float)(-toppty1+lasteta));
									piePath1.CloseFigure();
									grfx.FillPath(sr.DarkColor,piePath1);
									if(sr.Outline)
									{
										grfx.DrawPath(sr.OutlineColor, piePath1);
									}
								}
							}
							else if(lasteta < 180)
							{
								using (GraphicsPath piePath2 = new GraphicsPath())
								{
									piePath2.AddArc(Margin, (float)ytemp, (float)originwidth, (float)originheight, (float)lasteta, (float)(180-lasteta));
									piePath2.AddArc(Margin, (float)(ytemp + PieHeight), (float)originwidth, (float)originheight, 180,(float)(-180+lasteta));
									piePath2.CloseFigure();
									grfx.FillPath(sr.DarkColor,piePath2);
									if(sr.Outline)
									{
										grfx.DrawPath(sr.OutlineColor, piePath2);
									}
								}
							}
						}
						lasteta = toppty1;
					}
				}
			}
		}

		/// <summary>
		/// Draws every non-pie chart type. For each visible X index it walks the series in order,
		/// computing temp3, the left pixel of the slot, and temp4, the top of the value, draws the
		/// X tick and label, then the shape for the current type. LastPoint keeps each series'
		/// previous temp3 and temp4 so lines and areas join consecutive indexes, and ysum holds the
		/// pixel height already stacked below the current series.
		/// </summary>
		private void DrawBarsAndLines(Graphics grfx, double gheight, double gwidth)
		{
			double temp1, temp2, temp3, temp4, depth, offset, ysum, x2, y2, x3, y3, x4, y4, xypt_x, xypt_y, basey, lowx, lowy, lowcur;
			dxGraphSeries sr;
			dxGraphPoint tp;
			double num_x, num_y;
			// num_x is how many slots the width is divided into: the axis maximum for a range X
			// axis, the window size when windowed, otherwise the point count.
			if(XAxis.AxisType == AxisTypeEnum.Range)
			{
				num_x = XAxis.Max;
			}
			else if(Windowed)
			{
				num_x = WindowPointCount;
			}
			else
			{
				num_x = XAxis.Count;
			}
			// num_y is the value at the plot top, chosen the same way as the top label in
			// DrawPoints so bars and labels agree; zero is replaced by 1 below so the scales never
			// divide by zero.
			if(YAxis.AxisType == AxisTypeEnum.Range)
			{
				if (GraphType == GraphTypeEnum.Bar3D || GraphType == GraphTypeEnum.Bar2D)
				{
					if (SideBySide)
					{
						num_y = HighY;
					}
					else if (!Stacked)
					{
						num_y = HighY;
					}
					else
						num_y = YAxis.Max;
				}
				else if (!Stacked)
				{
					num_y = HighY;
				}
				else
					num_y = YAxis.Max;
			}
			else
			{
				num_y = YAxis.Count;
			}
			if(num_x == 0)
			{
				num_x = 1;
			}
			if(num_y == 0)
			{
				num_y = 1;
			}
			// 3D types give up BarDepth pixels of width to the receding depth.
			if(GraphType == GraphTypeEnum.Bar3D || GraphType == GraphTypeEnum.Line3D || GraphType == GraphTypeEnum.Area3D)
			{
				gwidth = gwidth - BarDepth;
			}

			// Example: a 300-pixel plot with 20 slots gives 15 pixels per slot, and a 200-pixel
			// plot with num_y 100 gives 2 pixels per unit.
			double wtoy_scale = gwidth / num_x;
			double wheight_scale = gheight /num_y;
			int end;
			// end is one past the last index drawn.
			if(Windowed)
			{
				if(Index + WindowPointCount >= XAxis.Count)
				{
					end = XAxis.Count;
				}
				else
				{
					end = Index + WindowPointCount;
				}
			}

			else
			{
				Index = 0;
				end = XAxis.Count;
			}

			// LastPoint starts at (0,0); connecting segments are drawn only from the second
			// visible index, so these starting values are not drawn.
			DoublePoint[] LastPoint = new DoublePoint[Series.Count];
			int j;
			for (j=0; j<Series.Count; j++)
			{
				LastPoint[j] = new DoublePoint(0,0);
			}

			// tpoint receives the previous series' position from the prior index before LastPoint
			// is overwritten, giving stacked areas the lower corner of their band.
			DoublePoint tpoint = new DoublePoint(0,0);

			for(int i=Index;i<end;i++)
			{
				ysum = 0;
				for(j=0;j<Series.Count;j++)
				{
					sr = Series[j];
					tp = sr.Points[i];
					if(XAxis.AxisType == AxisTypeEnum.Range)
					{
						// A range X axis puts point X in slot X - 1, so X = 1 starts at the left
						// margin; an array axis puts index i in slot i - Index.
						temp3 = tp.X * (wtoy_scale) - wtoy_scale + Margin;
					}
					else
					{
						temp3 = (i - Index) * wtoy_scale + Margin;
					}
					if(YAxis.AxisType == AxisTypeEnum.Range)
					{
						// Example for 2D: Height 300, Margin 50, scale 2 and Y 40 give temp4 = 300
						// - 50 - 80 = 170. Stacked charts also add ysum, and 3D types scale the
						// height by (gheight - BarDepth)/gheight so the back edge of the top value
						// reaches the top of the back wall.
						if(GraphType == GraphTypeEnum.Bar3D)
						{
							if(!Stacked || SideBySide)
							{
								temp4 = this.Height - Margin - tp.Y * wheight_scale * ((gheight - BarDepth)/gheight);
							}
							else
							{
								temp4 = this.Height - Margin - (tp.Y * wheight_scale + ysum)* ((gheight - BarDepth)/gheight);
							}
						}
						else if(GraphType == GraphTypeEnum.Line3D || GraphType == GraphTypeEnum.Area3D)
						{
							if(!Stacked)
							{
								temp4 = this.Height - Margin - tp.Y * wheight_scale * ((gheight - BarDepth)/gheight);
							}
							else
							{
								temp4 = this.Height - Margin - (tp.Y * wheight_scale + ysum)* ((gheight - BarDepth)/gheight);
							}
						}
						else if(GraphType == GraphTypeEnum.Bar2D || GraphType == GraphTypeEnum.Antenna)
						{
							if(!Stacked || SideBySide)
							{
								temp4 = this.Height - Margin - tp.Y * wheight_scale;
							}
							else
							{
								temp4 = this.Height - Margin - (tp.Y * wheight_scale + ysum);
							}
						}
						else
						{
							if(!Stacked)
							{
								temp4 = this.Height - Margin - tp.Y * wheight_scale;
							}
							else
							{
								temp4 = this.Height - Margin - (tp.Y * wheight_scale + ysum);
							}
						}
					}
					else
					{
						// With a non-range Y axis the vertical position steps by index instead of
						// by value.
						temp4 = (i - Index) * (wheight_scale) + Margin;
					}
					// Draw X Ticks

					grfx.DrawLine(WallLines, (float)(temp3 + wtoy_scale/2), (float)(this.Height - Margin + 2), (float)(temp3 + wtoy_scale/2), (float)(this.Height - Margin + 4 + 2));
					// X labels are drawn vertically below a tick at the slot's centre, showing the
					// numeric X for a range axis and the point's XString otherwise; they are drawn
					// once per series at the same place.
					using (StringFormat stringFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical))
					{
						using (Font f1 = new Font("Arial", 9, GraphicsUnit.Pixel))
						{
							if (XAxis.AxisType == AxisTypeEnum.Range)
							{
								grfx.DrawString(tp.X.ToString(), f1, Brushes.Black, (float)(temp3 + wtoy_scale/2 + 5), (float)(this.Height - Margin + 4 + 2 + 2),stringFormat);
							}
							else
							{
								grfx.DrawString(tp.XString, f1, Brushes.Black, (float)(temp3 + wtoy_scale/2 + 5), (float)(this.Height - Margin + 4 + 2 + 2),stringFormat);
							}
						}
					}

					// A small circle marks the value, with a line down to its base: the floor for
					// side-by-side or unstacked charts, or the top of the stack below for stacked
					// ones. Side-by-side marks are spread across the slot by series.
					if(GraphType == GraphTypeEnum.Antenna)
					{
						if(SideBySide)
						{
							temp1 = this.Height - Margin;
							temp3 = temp3 + (j * (wtoy_scale / Series.Count));
						}
						else if(Stacked)
						{
							temp1 = (double)this.Height - (double)Margin - ysum;
							temp3 = temp3 + wtoy_scale / 2;
						}
						else
						{
							temp1 = this.Height - Margin;
							temp3 = temp3 + wtoy_scale / 2;
						}
						using (Pen apen = new Pen(sr.Color))
						{
							grfx.DrawEllipse(apen,(float)(temp3-2), (float)(temp4-2), 4, 4);
							grfx.DrawLine(apen,(float)temp3,(float)temp4,(float)temp3,(float)temp1);
						}
					}


					else if(GraphType == GraphTypeEnum.Bar2D)
					{
						// Bars leave a 4-pixel gap per slot, and side-by-side bars share the rest
						// equally. Stacked bars rely on temp4 already including ysum, so each sits
						// on the one before it.
						if(SideBySide)
						{
							temp1 = tp.Y * wheight_scale;
							temp2 = (wtoy_scale - 4) / Series.Count;  
							temp3 = temp3 + (j * (((double)wtoy_scale - 4) / Series.Count));
						}
						else
						{
							temp1 = tp.Y * wheight_scale;
							temp2 = wtoy_scale - 4;
						}
						grfx.FillRectangle(sr.Color,(float)temp3,(float)temp4,(float)temp2,(float)temp1);
						if(sr.Outline)
						{
							grfx.DrawRectangle(sr.OutlineColor,(float)temp3,(float)temp4,(float)temp2,(float)temp1);
						}
					}

					else if(GraphType == GraphTypeEnum.Bar3D)
					{
						// Each bar is a front rectangle, a right side in the dark brush and a top
						// in the light brush, both parallelograms receding by depth. Bars leave a
						// 10-pixel gap when the slot is wider than 10 pixels.
						PointF[] pts = new PointF[4];
						if(SideBySide)
						{
							depth = BarDepth;
							if(wtoy_scale > 10)
							{
								temp2 = (wtoy_scale - 10) / Series.Count;
								temp3 = temp3 + j * (wtoy_scale - 10) / Series.Count;
							}
							else
							{
								temp2 = wtoy_scale / Series.Count;
								temp3 = temp3 + j * (wtoy_scale) / Series.Count;
							}
							temp1 = this.Height - Margin - temp4;
						}
						else if(Stacked)
						{
							if(wtoy_scale > 10)
							{
								temp2 = (wtoy_scale - 10);
							}
							else
							{
								temp2 = wtoy_scale;
							}
							
							depth = BarDepth;
							// This equals tp.Y * wheight_scale * (gheight - BarDepth) / gheight,
							// the same compressed height used for temp4.
							temp1 = tp.Y * wheight_scale - BarDepth * (tp.Y / num_y);
						}
						else
						{
							if(wtoy_scale > 10)
							{
								temp2 = wtoy_scale - 10;
							}
							else
							{
								temp2 = wtoy_scale;
							}
							// Unstacked bars of all series overlap in one slot, each pushed up and
							// right by its share of BarDepth so the first series is furthest back
							// and later ones are drawn in front. Example: 3 series and BarDepth 6
							// give depth 2 and offsets 4, 2 and 0.
							depth = (double)BarDepth / (double)Series.Count;
							offset = ((double)Series.Count - 1 - j) * depth;
							temp3 = temp3 + offset;
							temp4 = temp4 - offset;
							temp1 = tp.Y * wheight_scale - BarDepth * (tp.Y / num_y);
						}
						// The side face is skipped for zero or negative values; the top face is
						// still drawn.
						if(tp.Y > 0)
						{
							grfx.FillRectangle(sr.Color,(float)temp3,(float)temp4,(float)temp2,(float)temp1);
							if(sr.Outline)
							{
								grfx.DrawRectangle(sr.OutlineColor,(float)temp3,(float)temp4,(float)temp2,(float)temp1);
							}
							pts[0].X = (float)(temp3 + temp2);
							pts[0].Y = (float)(temp4 + temp1);
							pts[1].X = (float)(temp3 + temp2);
							pts[1].Y = (float)(temp4);
							pts[2].X = (float)(temp3 + temp2 + depth);
							pts[2].Y = (float)(temp4 - depth);
							pts[3].X = (float)(temp3 + temp2 + depth);
							pts[3].Y = (float)(temp4 - depth + temp1);
							grfx.FillPolygon(sr.DarkColor,pts);
							if(sr.Outline)
							{
								grfx.DrawPolygon(sr.OutlineColor,pts);
							}
						}
						pts[0].X = (float)temp3;
						pts[0].Y = (float)temp4;
						pts[1].X = (float)(temp3 + depth);
						pts[1].Y = (float)(temp4 - depth);
						pts[2].X = (float)(temp3 + temp2 + depth);
						pts[2].Y = (float)(temp4 - depth);
						pts[3].X = (float)(temp3 + temp2);
						pts[3].Y = (float)(temp4);
						grfx.FillPolygon(sr.LightColor, pts);
						if(sr.Outline)
						{
							grfx.DrawPolygon(sr.OutlineColor,pts);
						}
					}
					else if(GraphType == GraphTypeEnum.Line2D)
					{
						// Joins the previous index's value to this one at slot centres; nothing is
						// drawn at the first visible index.
						xypt_x = LastPoint[j].X + wtoy_scale/2;
						xypt_y = LastPoint[j].Y;
						x2 = temp3 + wtoy_scale/2;
						y2 = temp4;
						if (i != Index)
						{
							using (Pen apen = new Pen(sr.Color))
							{
								grfx.DrawLine(apen, (float)xypt_x, (float)xypt_y, (float)x2, (float)y2);
							}
						}
					}
					else if(GraphType == GraphTypeEnum.Line3D)
					{
						// Each segment becomes a ribbon: the segment plus a copy shifted up and
						// right by depth. Unstacked series get their own depth share and offset,
						// as unstacked 3D bars do.
						if(Stacked)
						{
							depth = BarDepth;
							x2 = temp3 + wtoy_scale/2;
							y2 = temp4;
							xypt_x = LastPoint[j].X + wtoy_scale/2;
							xypt_y = LastPoint[j].Y;
							x3 = x2 + depth;
							y3 = y2 - depth;
							x4 = xypt_x + depth;
							y4 = xypt_y - depth;
						}
						else
						{
							depth = (double)BarDepth / (double)Series.Count;
							offset = ((double)Series.Count - 1 - j) * depth;
							x2 = temp3 + offset + wtoy_scale/2;
							y2 = temp4 - offset;
							xypt_x = LastPoint[j].X + offset + wtoy_scale/2;
							xypt_y = LastPoint[j].Y - offset;
							x3 = x2 + depth;
							y3 = y2 - depth;
							x4 = xypt_x + depth;
							y4 = xypt_y - depth;
						}
						if (i != Index)						
						{
							// Brush choice: a falling segment (y2 larger, so lower on screen) gets
							// the dark brush, a level one the main colour, and a rising one the
							// light brush only when ddd is set by the test below, otherwise the
							// dark brush.
							double xtotal = 0, ytotal = 0, m, b, c;
							bool ddd = false;
							m = (x2 - xypt_x) / (y2 - xypt_y);
							b = xypt_x - m * xypt_y;
							c = x4 - -m * y4;
							xtotal = (c - b) / (2 * m);
							ytotal = m * xtotal + b;
							if (y2 < xypt_y && xtotal >= y4 && ytotal >= x4)
							{
								ddd = true;
							}
							using (GraphicsPath piePath1 = new GraphicsPath())
							{
								piePath1.AddLine((float)xypt_x, (float)xypt_y, (float)x2, (float)y2);
								piePath1.AddLine((float)x2, (float)y2, (float)x3, (float)y3);
								piePath1.AddLine((float)x3, (float)y3, (float)x4, (float)y4);
								piePath1.AddLine((float)x4, (float)y4, (float)xypt_x, (float)xypt_y);
								piePath1.CloseFigure();
								if (y2 > xypt_y)
								{
									grfx.FillPath(sr.DarkColor, piePath1);
								}
								else if (y2 == xypt_y)
								{
									grfx.FillPath(sr.Color, piePath1);
								}
								else if (ddd)
								{
									grfx.FillPath(sr.LightColor, piePath1);
								}
								else
								{
									grfx.FillPath(sr.DarkColor, piePath1);
								}
								if (sr.Outline)
								{
									grfx.DrawPath(sr.OutlineColor, piePath1);
								}
							}
						}
					}
					else if(GraphType == GraphTypeEnum.Area2D)
					{
						// Fills the band between this series' segment and the line below it: the
						// floor for the first or any unstacked series, or, when stacked, the
						// previous series' segment from tpoint to its current point.
						if(Stacked)
						{
							xypt_x = LastPoint[j].X + wtoy_scale/2;
							xypt_y = LastPoint[j].Y;
							x2 = temp3 + wtoy_scale/2;
							y2 = temp4;
							basey = this.Height - Margin;
							if(j == 0)
							{
								lowx = xypt_x;
								lowy = basey;
								lowcur = basey;
							}
							else
							{
								lowx = tpoint.X + wtoy_scale/2;
								lowy = tpoint.Y;
								lowcur = LastPoint[j-1].Y;
							}
						}
						else
						{
							xypt_x = LastPoint[j].X + wtoy_scale/2;
							xypt_y = LastPoint[j].Y;
							x2 = temp3 + wtoy_scale/2;
							y2 = temp4;
							basey = this.Height - Margin;
							lowx = xypt_x;
							lowy = basey;
							lowcur = basey;
						}
						if(i != Index)
						{
							using (GraphicsPath piePath1 = new GraphicsPath())
							{								
								piePath1.AddLine((float)xypt_x, (float)xypt_y, (float)x2, (float)y2);
								piePath1.AddLine((float)x2, (float)y2, (float)x2, (float)lowcur);
								piePath1.AddLine((float)x2, (float)lowcur, (float)lowx, (float)lowy);
								piePath1.AddLine((float)lowx, (float)lowy, (float)xypt_x, (float)xypt_y);
								piePath1.CloseFigure();
								grfx.FillPath(sr.Color, piePath1);
								if(sr.Outline)
								{
									grfx.DrawLine(sr.OutlineColor, (float)xypt_x, (float)xypt_y, (float)x2, (float)y2);
									grfx.DrawLine(sr.OutlineColor, (float)x2, (float)lowcur, (float)lowx, (float)lowy);
								}
							}
						}
					}
					else if(GraphType == GraphTypeEnum.Area3D)
					{
						if(Stacked)
						{
							depth = BarDepth;
							basey = this.Height - Margin;
							x2 = temp3 + wtoy_scale/2;
							y2 = temp4;
							xypt_x = LastPoint[j].X + wtoy_scale/2;
							xypt_y = LastPoint[j].Y;
							x3 = x2 + depth;
							y3 = y2 - depth;
							x4 = xypt_x + depth;
							y4 = xypt_y - depth;
							if(j == 0)
							{
								lowx = xypt_x;
								lowy = basey;
								lowcur = basey;
							}
							else
							{
								lowx = tpoint.X + wtoy_scale/2;
								lowy = tpoint.Y;
								lowcur = LastPoint[j-1].Y;
							}
						}
						else
						{
							depth = (double)BarDepth / (double)Series.Count;
							offset = ((double)Series.Count - 1 - j) * depth;
							basey = this.Height - Margin - offset;
							x2 = temp3 + offset + wtoy_scale/2;
							y2 = temp4 - offset;
							xypt_x = LastPoint[j].X + offset + wtoy_scale/2;
							xypt_y = LastPoint[j].Y - offset;
							x3 = x2 + depth;
							y3 = y2 - depth;
							x4 = xypt_x + depth;
							y4 = xypt_y - depth;
							lowx = xypt_x;
							lowy = basey;
							lowcur = basey;
						}
						// The first visible index draws the left end face and the last visible
						// index the right end face, both in the dark brush.
						if(i == Index)
						{
							using (GraphicsPath piePath1 = new GraphicsPath())
							{
								piePath1.AddLine((float)x2, (float)y2, (float)x3, (float)y3);
								piePath1.AddLine((float)x3, (float)y3, (float)x3, (float)(lowcur - depth));
								piePath1.AddLine((float)x3, (float)(lowcur - depth), (float)x2, (float)lowcur);
								piePath1.AddLine((float)x2, (float)lowcur, (float)x2, (float)y2);
								piePath1.CloseFigure();
								grfx.FillPath(sr.DarkColor, piePath1);
								if(sr.Outline)
								{
									grfx.DrawPath(sr.OutlineColor, piePath1);
								}
							}
						}
						if(i != Index)
						{
							double xtotal = 0, ytotal = 0, m, b, c;
							bool ddd = false;
							m = (x2 - xypt_x) / (y2 - xypt_y);
							b = xypt_x - m * xypt_y;
							c = x4 - -m * y4;
							xtotal = (c - b) / (2 * m);
							ytotal = m * xtotal + b;
							if(y2 < xypt_y && xtotal >= y4 && ytotal >= x4)
							{
								ddd = true;
							}
							// The top ribbon is drawn when the edge falls or stays level, when ddd
							// is set, or for a transparent series in an unstacked chart; the front
							// face is then filled over it in the main colour.
							if(y2 >= xypt_y || ddd || (sr.Transparent && !Stacked))
							{
								using (GraphicsPath piePath1 = new GraphicsPath())
								{
									piePath1.AddLine((float)xypt_x, (float)xypt_y, (float)x2, (float)y2);
									piePath1.AddLine((float)x2, (float)y2, (float)x3, (float)y3);
									piePath1.AddLine((float)x3, (float)y3, (float)x4, (float)y4);
									piePath1.AddLine((float)x4, (float)y4, (float)xypt_x, (float)xypt_y);
									piePath1.CloseFigure();
									if(y2 > xypt_y)
									{
										grfx.FillPath(sr.DarkColor, piePath1);
									}
									else
									{
										grfx.FillPath(sr.LightColor, piePath1);
									}
									if(sr.Outline)
									{
										grfx.DrawPath(sr.OutlineColor, piePath1);
									}
								}
							}
							using (GraphicsPath piePath1 = new GraphicsPath())
							{
								piePath1.AddLine((float)xypt_x, (float)xypt_y, (float)x2, (float)y2);
								piePath1.AddLine((float)x2, (float)y2, (float)x2, (float)lowcur);
								piePath1.AddLine((float)x2, (float)lowcur, (float)lowx, (float)lowy);
								piePath1.AddLine((float)lowx, (float)lowy, (float)xypt_x, (float)xypt_y);
								piePath1.CloseFigure();
								grfx.FillPath(sr.Color, piePath1);
							}
						}
						if(i == end - 1)
						{
							using (GraphicsPath piePath1 = new GraphicsPath())
							{
								piePath1.AddLine((float)x2, (float)y2, (float)x3, (float)y3);
								piePath1.AddLine((float)x3, (float)y3, (float)x3, (float)(lowcur - depth));
								piePath1.AddLine((float)x3, (float)(lowcur - depth), (float)x2, (float)lowcur);
								piePath1.AddLine((float)x2, (float)lowcur, (float)x2, (float)y2);
								piePath1.CloseFigure();
								grfx.FillPath(sr.DarkColor, piePath1);
								if(sr.Outline)
								{
									grfx.DrawPath(sr.OutlineColor, piePath1);
								}
							}
						}
					}
					// ysum grows by this series' pixel height so the next series stacks on top,
					// and tpoint saves the old LastPoint before it is replaced by this index's
					// position.
					ysum = ysum + tp.Y * wheight_scale;
					tpoint.X = LastPoint[j].X;
					tpoint.Y = LastPoint[j].Y;
					LastPoint[j].X = temp3;
					LastPoint[j].Y = temp4;

				}
			}
		}
		
		/// <summary>
		/// Picks light and dark companion brushes for 3D faces by comparing the series' brush with
		/// specific Brushes properties by reference, so a separately created brush of the same
		/// colour falls to the gray default. For purple, gray and brown the main brush is also
		/// swapped for another shade.
		/// </summary>
		public static void SetShading(dxGraphSeries aseries)
		{
			if(aseries.Color == Brushes.Red)
			{
				aseries.LightColor = Brushes.LightCoral;
				aseries.DarkColor = Brushes.DarkRed;
			}

			else if(aseries.Color == Brushes.Orange)
			{
				aseries.LightColor = Brushes.PaleGoldenrod;
				aseries.DarkColor = Brushes.DarkOrange;
			}

			else if(aseries.Color == Brushes.Blue)
			{
				aseries.LightColor = Brushes.SkyBlue;
				aseries.DarkColor = Brushes.DarkBlue;
			}

			else if(aseries.Color == Brushes.Yellow)
			{
				aseries.LightColor = Brushes.LightYellow;
				aseries.DarkColor = Brushes.DarkGoldenrod;
			}

			else if(aseries.Color == Brushes.Green)
			{
				aseries.LightColor = Brushes.LightGreen;
				aseries.DarkColor = Brushes.DarkGreen;
			}

			else if(aseries.Color == Brushes.Purple)
			{
				aseries.Color = Brushes.DarkViolet;
				aseries.LightColor = Brushes.Lavender;
				aseries.DarkColor = Brushes.Purple;
			}

			else if(aseries.Color == Brushes.Gray)
			{
				aseries.Color = Brushes.DarkGray;
				aseries.LightColor = Brushes.LightGray;
				aseries.DarkColor = Brushes.Gray;
			}

			else if(aseries.Color == Brushes.Brown)
			{
				aseries.Color = Brushes.Chocolate;
				aseries.LightColor = Brushes.Tan;
				aseries.DarkColor = Brushes.Brown;
			}
			else
			{
				aseries.LightColor = Brushes.LightGray;
				aseries.DarkColor = Brushes.DarkGray;
			}
		}

		public dxGraphSeries AddSeries(string name, Brush color)
		{
			// Shades the new series and gives it one zero point for each existing X index, so it
			// matches the length of the other series.
			dxGraphSeries aSeries = dxGraphSeries.CreateSeries(name,color);
			SetShading(aSeries);
			Series.Add(aSeries);
			for(int i = 0;i<XAxis.Count;i++)
			{
				aSeries.AddPoint(dxGraphPoint.CreatePoint(0,0,0));
			}
			return aSeries;
		}

		/// <summary>
		/// Returns the first series whose name is exactly equal, or null when none matches.
		/// </summary>
		public dxGraphSeries GetSeries(string seriesname)
		{
			dxGraphSeries aseries;
			for(int i=0;i<Series.Count;i++)
			{
				aseries = Series[i];
				if(aseries.Name == seriesname)
				{
					return aseries;
				}
			}
			return null;
		}

		public void AddPoints(dxGraphPoint[] points, bool repaint)
		{
			// Appends one point per series, in Series order, as a new X index and raises HighY and
			// YAxis.Max when exceeded; a wrong count throws before anything is added. DrawPoints
			// recomputes both extremes on every draw.
			if(points.GetLength(0) != Series.Count)
			{
				throw new Exception("The number of points passed must equal the number of series.");
			}
			double temp = 0;
			for(int i=0;i<Series.Count;i++)
			{
				Series[i].AddPoint(points[i]);
				temp = temp + points[i].Y;
				if(points[i].Y > HighY)
				{
					HighY = points[i].Y;
				}
			}
			XAxis.Count = XAxis.Count + 1;
			if(temp > YAxis.Max)
			{
				YAxis.Max = temp;
			}
			if(repaint)
			{
				RePaint();
			}

		}

		public void RemovePointsAt(int index, bool repaint)
		{
			// An out-of-range index is ignored; otherwise that point is removed from every series
			// and the count drops by one, leaving Index unchanged.
			if(index < 0 || index >= XAxis.Count)
			{
				return;
			}
			
			for(int i=0; i < Series.Count; i++)
			{
				Series[i].RemovePointAt(index);
			}
			
			XAxis.Count = XAxis.Count - 1;
			if(repaint)
			{
				RePaint();
			}

		}

		public void NextPoint()
		{
			// Moves the window one point forward, no further than the last point.
			if (Index + 1 < XAxis.Count)
			{
				System.Threading.Interlocked.Increment(ref Index);
			}
			RePaint();
		}

		public void PreviousPoint()
		{
			if (Index - 1 >= 0)
			{
				System.Threading.Interlocked.Decrement(ref Index);
			}
			RePaint();
		}

		public void NextPage()
		{
			// Advances Index by a full window but never past XAxis.Count - WindowPointCount, so
			// the last page is always full. Example with 45 points and a window of 20: 0 goes to
			// 20, 20 goes to 25 because only 5 would remain, and 25 stays 25.
			if(WindowPointCount >= XAxis.Count)
			{
				Index = 0;
			}
			else
			{
				if(Index + WindowPointCount >= XAxis.Count)
				{
					Index = XAxis.Count - WindowPointCount;
				}
				else
				{
					if(XAxis.Count - (Index + WindowPointCount) < WindowPointCount)
					{
						Index = XAxis.Count - WindowPointCount;
					}
					else
					{
						Index = Index + WindowPointCount;
					}
				}
			}
			RePaint();
		}

		public void PreviousPage()
		{
			// Moves back a full window, stopping at 0.
			if(WindowPointCount >= XAxis.Count)
			{
				Index = 0;
			}
			else
			{
				if(Index - WindowPointCount < 0)
				{
					Index = 0;
				}
				else
				{
					Index = Index - WindowPointCount;
				}
			}
			RePaint();
		}

		public void FirstPage()
		{
			Index = 0;
			RePaint();
		}

		public void LastPage()
		{
			// Shows the last full window, or index 0 when every point fits.
			if(WindowPointCount >= XAxis.Count)
			{
				Index = 0;
			}
			else
			{
				Index = XAxis.Count - WindowPointCount;
			}
			RePaint();
		}

		public void Clear()
		{
			// Removes all series and resets counts, maxima and Index, then redraws; the overload
			// below makes the redraw optional.
			Series.Clear();
			XAxis.Count = 0;
			XAxis.Max = 0;
			YAxis.Max = 0;
			YAxis.Count = 0;
			Index = 0;
			RePaint();
		}

		public void Clear(bool repaint)
		{
			Series.Clear();
			XAxis.Count = 0;
			XAxis.Max = 0;
			YAxis.Max = 0;
			YAxis.Count = 0;
			Index = 0;
			if (repaint)
				RePaint();
		}

		public void Print(bool ShowPrintDialog)
		{
			// Prints landscape in monochrome, optionally after a printer dialog; printer errors
			// are shown in a message box instead of being thrown.
			try
			{
				if(ShowPrintDialog)
				{
					using(PrintDialog pdlg = new PrintDialog())
					{
						pd.DefaultPageSettings.Landscape = true;
						pd.PrinterSettings.DefaultPageSettings.Landscape = true;
						pd.DefaultPageSettings.Color = false;
						pdlg.Document = pd;
						if(pdlg.ShowDialog() == DialogResult.OK)
						{
							pdlg.Document.Print();
						}
					}
				}
				else
				{
					pd.DefaultPageSettings.Landscape = true;
					pd.DefaultPageSettings.Color = false;
					pd.Print();
				}
			}
			catch(InvalidPrinterException ipe)
			{
				MessageBox.Show("Error communicating with printer.  Check connections and try again.\n\n" + ipe.Message, "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void PrintPreview()
		{
			try
			{
				// printpreview tells pd_PrintPage to place the chart by margin bounds alone; the
				// finally block resets it even when the dialog throws.
				printpreview = true;
				using(PrintPreviewDialog previewDialog = new PrintPreviewDialog())
				{
					pd.PrinterSettings.DefaultPageSettings.Landscape = true;
					pd.DefaultPageSettings.Landscape = true;
					previewDialog.Document = pd;
					previewDialog.ShowDialog();
					printpreview = false;
				}
			}
			catch(InvalidPrinterException ipe)
			{
				MessageBox.Show("Error communicating with printer.  Check connections and try again.\n\n" + ipe.Message, "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				printpreview = false;
			}
		}

		private void dxGraph_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Shows a hint with every series' value for the X slot under the cursor, for non-pie
			// charts only; outside the plot or over an invalid slot the hint is hidden.
			if (GraphType == GraphTypeEnum.Bar3D ||
				GraphType == GraphTypeEnum.Bar2D ||
				GraphType == GraphTypeEnum.Line2D ||
				GraphType == GraphTypeEnum.Line3D ||
				GraphType == GraphTypeEnum.Area2D ||
				GraphType == GraphTypeEnum.Area3D ||
				GraphType == GraphTypeEnum.Antenna)
			{
				Point pt = PointToClient(Control.MousePosition);
				if (pt.X >= Margin && pt.X <= this.Width - Margin && pt.Y >= Margin && pt.Y <= this.Height - Margin && XAxis.Count > 0)
				{
					int ptx;
					int y = 0; double width=0;
					if (GraphType == GraphTypeEnum.Area3D || GraphType == GraphTypeEnum.Bar3D || GraphType == GraphTypeEnum.Line3D)
					{
						width = Width - Margin*2 - BarDepth;
					}
					else
					{
						width = Width - Margin*2;
					}
					// The slot is the cursor's distance from the left margin divided by the slot
					// width. Example: a 300-pixel plot windowed to 20 points gives 15-pixel slots,
					// so x 95 is slot 3 and point Index + 3.
					if(Windowed)
					{
						ptx = pt.X ;
						ptx -= Margin;
						if (WindowPointCount > 0)
						{
							width /= WindowPointCount;
							if (width > 0)
							{
								ptx = (int)(ptx / width);
								if (ptx >= WindowPointCount)
								{
									ptx = -1;
								}
								else
								{
									ptx += Index;
								}
							}
							else ptx = -1;
						}
						else
							ptx = -1;
					}
					else
					{
						ptx = pt.X ;
						ptx -= Margin;
						if (XAxis.Count > 0)
						{
							width /= XAxis.Count;
							if (width > 0)
							{
								ptx = (int)(ptx / width);
							}
							else
								ptx = -1;
						}
						else
							ptx = -1;
					}
					if (ptx < XAxis.Count && ptx >= 0)
					{
						if (this.Height - Margin > 0)
						{
							Point ptx2 = PointToClient(Control.MousePosition);

							string lsHint = string.Empty;
							for(y = 0; y < Series.Count; y++)
							{
								double dataY = Series[y].Points[ptx].Y;

								if(y != 0)
								{
									lsHint += "\n";
								}

								// Each line reads series name, the X text of series 0, and the
								// value with two decimals.
								lsHint = lsHint + Series[y].Name + ", "  + Series[0].Points[ptx].XString + ": " + dataY.ToString("0.00");
							}

							// Text and location are assigned only when they change, so moving
							// within one slot does not reset the label.
							if( string.Compare(lsHint, lblHint.Text, true) != 0 )
							{
								lblHint.Text = lsHint;
							}

							// The hint goes 20 pixels right of the cursor unless it would cross
							// the right margin, then 20 pixels left of it.
							if(ptx2.X + lblHint.Width < this.Width - Margin)
							{
								ptx2.X = ptx2.X + 20;
								if (lblHint.Location != ptx2)
								{
									lblHint.Location = ptx2;
								}
							}
							else
							{
								ptx2.X = ptx2.X - 20 - lblHint.Width;
								if (lblHint.Location != ptx2)
								{
									lblHint.Location = ptx2;
								}
							}
							if(lblHint.Visible == false)
							{
								lblHint.Visible = true;
							}
						}
						else
						{
							if(lblHint.Visible == true){lblHint.Visible = false;}
						}
					}
					else
					{
						if(lblHint.Visible == true){lblHint.Visible = false;}
					}
				}
				else
				{
					if(lblHint.Visible == true){lblHint.Visible = false;}
				}
			}
			else
			{
				if(lblHint.Visible == true){lblHint.Visible = false;}
			}
		}
		
		private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Shares IsDrawing with the screen paint handler; while a screen draw runs, the page
			// gets nothing drawn.
			if(!(IsDrawing))
			{
				IsDrawing = true;
				if(printpreview)
				{
					// Scales the control-sized drawing to the page's margin bounds; for real
					// printing the origin is also moved back by half the difference between the
					// page and the printable area.
					float sx = (float)e.MarginBounds.Width / (float)this.Width;
					float sy = (float)e.MarginBounds.Height / (float)this.Height;
					float dx = (float)e.MarginBounds.Left;
					float dy = (float)e.MarginBounds.Top;
					e.Graphics.TranslateTransform(dx,dy);
					e.Graphics.ScaleTransform(sx,sy);
				}
				else
				{
					float sx = (float)e.MarginBounds.Width / (float)this.Width;
					float sy = (float)e.MarginBounds.Height / (float)this.Height;
					float dx = e.MarginBounds.Left - (e.PageBounds.Width - e.Graphics.VisibleClipBounds.Width)/2;
					float dy = e.MarginBounds.Top - (e.PageBounds.Height - e.Graphics.VisibleClipBounds.Height)/2;
					e.Graphics.TranslateTransform(dx,dy);
					e.Graphics.ScaleTransform(sx,sy);
				}
				
				DrawPoints(e.Graphics);
				IsDrawing = false;
			}
		}

		private void btnFirst_Click(object sender, System.EventArgs e)
		{
			// The navigation buttons forward to the paging methods, each of which redraws.
			FirstPage();
		}

		private void btnPrevious_Click(object sender, System.EventArgs e)
		{
			PreviousPage();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			NextPage();
		}

		private void btnLast_Click(object sender, System.EventArgs e)
		{
			LastPage();
		}

		private void dxGraph_Resize(object sender, System.EventArgs e)
		{
			// Redraws immediately on every resize.
			RePaint();
		}

		private void dxPrevPoint_Click(object sender, System.EventArgs e)
		{
			PreviousPoint();			
		}

		private void dxNextPoint_Click(object sender, System.EventArgs e)
		{
			NextPoint();
		}
	}
}
