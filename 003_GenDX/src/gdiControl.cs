/*
 * Turns a background bitmap, split horizontally into equal-width frames, into per-frame clipping
 * regions for a host control, and paints the current frame plus text labels onto that host.
 * InitGDI attaches the handlers to the host. BitmapToRegion then builds one unscaled GraphicsPath
 * per frame: from rectangle text, from a pixel scan against the transparency color, or as a full
 * rectangle. GetScaledPath stretches clones of these paths into the Regions array. Property
 * setters rebuild or repaint at once unless a BeginInit/EndInit bracket is open. The mouse
 * handlers drag the host when Movable is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GenDX
{
    /// <summary>
    /// ISupportInitialize lets designer code wrap its property assignments in BeginInit/EndInit, so
    /// the costly region rebuilds in the setters run once at the end instead of once per property.
    /// </summary>
    public class gdiControl : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
    {
        #region Variables
        /// <summary>
        /// A list of System.Drawing.Image objects that make up the frames of the control.
        /// </summary>
        public List<Image> Frames = new List<Image>();

        /// <summary>
        /// The form/control that the GDI event handlers are attached to.
        /// </summary>
        internal Control theform;

        /// <summary>
        /// The labels drawn on the control.
        /// </summary>
        public gdiControlLabelArray Labels = new gdiControlLabelArray();
        
        private bool fMovable;
        /// <summary>
        /// Indicates if the control can move around the screen (true/false).
        /// </summary>
        public bool Movable
        {
            get { return fMovable; }
            set { fMovable = value; }
        }

        private bool fUseRegionRectangles = true;
        /// <summary>
        /// Indicates if the RegionRectangles text is used to create a region (true/false).
        /// </summary>
        public bool UseRegionRectangles
        {
            get { return fUseRegionRectangles; }
            set { fUseRegionRectangles = value; }
        }

        /// <summary>
        /// Frames are separated by '*', rectangles within a frame by '|', and each rectangle is
        /// x&amp;y&amp;width&amp;height in bitmap pixels before scaling. For example
        /// "0&amp;0&amp;10&amp;5|10&amp;0&amp;4&amp;4*0&amp;0&amp;20&amp;20" gives frame 0 two
        /// rectangles and frame 1 one.
        /// </summary>
        private string fRegionRectangles = string.Empty;
        /// <summary>
        /// The text used to create a region based on rectangles.
        /// </summary>
        public string RegionRectangles
        {
            get { return fRegionRectangles; }
            
            set
            {
                fRegionRectangles = value;

                // Rebuilds only when rectangle text actually shapes the region, which requires
                // Regioned on and a bitmap already loaded.
                if (fUseRegionRectangles && (this.BackgroundBitmap != null) && (fRegioned) && (!isInitting))
                {
                    // BitmapToRegion rebuilds the paths and regions for every frame and returns
                    // the one for the current FrameIndex.
                    theform.Region = BitmapToRegion();
                    
                    RePaint();
                }
            }
        }

        /// <summary>
        /// When false, every frame's path is a single rectangle the size of the host, so the host
        /// keeps its plain rectangular shape.
        /// </summary>
        private bool fRegioned;
        /// <summary>
        /// Indicates if the control is region shaped (true/false).
        /// </summary>
        public bool Regioned
        {
            get {return fRegioned;}

            set
            {
                fRegioned = value;

                // Rebuilds whether the flag was turned on or off, because turning it off also
                // needs the full-rectangle region put back.
                if (this.BackgroundBitmap != null & !isInitting)
                {
                    theform.Region = BitmapToRegion();
                    RePaint();
                }    
            }
        }

        /// <summary>
        /// Selects both the slot in GPaths/Regions and the horizontal slice of the bitmap to draw.
        /// </summary>
        private int fIndex;
        /// <summary>
        /// Represents which frame of the control is currently displayed.
        /// </summary>
        public int FrameIndex
        {
            get { return fIndex; }
            set
            {
                // No range check here; OnPaintBackground resets an index at or beyond FrameCount
                // to 0 before using it.
                fIndex = value;
                if (!isInitting) { RePaint(); }
            }
        }

        /// <summary>
        /// Per-channel tolerance. A pixel counts as transparent only when each channel's absolute
        /// difference from TransparencyColor is at most the matching value. With key (255,0,255)
        /// and fade (10,10,10), pixel (250,5,255) is transparent but (240,0,255) is not, since 15
        /// &gt; 10. With zeros only an exact match is transparent.
        /// </summary>
        private gdiFadeRange Fade = new gdiFadeRange(0,0,0);
        /// <summary>
        /// The color fade allowance used when determining areas of the control to paint invisible.
        /// </summary>
        public int FadeR
        { get { return Fade.R; } set { Fade.R = value; if(bImage != null && theform != null && !isInitting) {SetBackgroundBitmap(bImage, fTransparencyColor); RePaint();}}}
        public int FadeG
        { get { return Fade.G; } set { Fade.G = value; if (bImage != null && theform != null && !isInitting) { SetBackgroundBitmap(bImage, fTransparencyColor); RePaint(); } } }
        public int FadeB
        { get { return Fade.B; } set { Fade.B = value; if (bImage != null && theform != null && !isInitting) { SetBackgroundBitmap(bImage, fTransparencyColor); RePaint(); } } }

        /// <summary>
        /// BitmapToRegion divides the bitmap width by this value with integer division, so it must
        /// be at least 1. A 300-pixel-wide bitmap with 3 frames gives 100-pixel frames, with frame
        /// k starting at x = 100*k.
        /// </summary>
        private int fFrameCount = 1;
        /// <summary>
        /// When the background image is used as the source of the control, this value represents
        /// how many sections the bitmap is divided into.  The display control will look for these 
        /// separate sections for the FrameIndex value to determine which frame to display.
        /// </summary>
        public int FrameCount
        {
            get { return fFrameCount; }

            set
            {
                fFrameCount = value;
                // Keeps the current index inside the new count so later indexing of Regions stays
                // in range.
                if (fIndex >= fFrameCount) { fIndex = 0; }

                if (BackgroundBitmap != null & !isInitting)
                {
                    // The returned region is not assigned here; the rebuilt arrays take effect on
                    // the next paint, where OnPaintBackground assigns Regions[fIndex] to the host.
                    BitmapToRegion();
                    RePaint();
                }
            }    
        }

        private Color fTransparencyColor = Color.FromArgb(255, 0, 255);
        /// <summary>
        /// The color that should be treated as the TransparencyColor when building the control's region.
        /// </summary>
        public Color TransparencyColor
        {
            get { return fTransparencyColor; }

            set
            {
                fTransparencyColor = value;

                // SetBackgroundBitmap stores the color again itself, then rebuilds every frame's
                // region with it.
                if (bImage != null && theform != null && !isInitting)
                {
                    SetBackgroundBitmap(bImage, fTransparencyColor);
                    RePaint();
                }
            } 
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new gdiControl object.  Do not use this constructor for Form objects.
        /// </summary>
        public gdiControl()
        {
            // Double buffering, together with doing all painting in WM_PAINT (skipping the
            // separate background erase), reduces flicker when the control paints itself.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Name = "gdiControl";
            this.Size = new Size(136, 136);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Host events are unhooked first so no handler runs against bitmaps that are about to be
        /// disposed. In design mode the images are left undisposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnhookGDI();
                if (bImage != null && !this.DesignMode) { bImage.Dispose(); }
                if (BackgroundBitmap != null && !this.DesignMode) { BackgroundBitmap.Dispose(); }

                // The path and region arrays are created and owned by this control, so each
                // element is disposed here.
                if (GPaths != null)
                {
                    for (int i = 0; i < GPaths.GetLength(0); i++)
                    {
                        GPaths[i].Dispose();
                    }
                }
                if (Regions != null)
                {
                    for (int i = 0; i < Regions.GetLength(0); i++)
                    {
                        Regions[i].Dispose();
                    }
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region InitGDI
        /// <summary>
        /// Loads the theform object with the parameter passed and hooks the GDI event handlers
        /// to the new form object.
        /// </summary>
        /// <param name="ctrl">The form/control to load and attach the events to.</param>
        public virtual void InitGDI(Control ctrl)
        {
            // Unhooking first means that calling InitGDI again, with the same host or another one,
            // does not leave duplicate handlers on the previous host.
            UnhookGDI();
            theform = ctrl;
            
            if (theform != null)
            {
                // Painting is driven by the host's Paint event, not this control's own OnPaint, so
                // all drawing lands on the host's surface.
                theform.Paint += new PaintEventHandler(this.OnPaintBackground);
                theform.Resize += new EventHandler(this.OnResize);
                theform.MouseDown += new MouseEventHandler(this.OnMouseDown);
                theform.MouseUp += new MouseEventHandler(this.OnMouseUp);
                theform.MouseMove += new MouseEventHandler(this.OnMouseMove);
                theform.LostFocus += new EventHandler(this.OnLostFocus);
            }
            // Any label change raises OnPaint on the array, which invalidates the host through
            // RePaint.
            Labels.OnPaint += new gdiControlLabelArray.PaintEvent(this.Labels_OnPaint);
        }

        private void UnhookGDI()
        {
            if (theform != null)
            {
                // Removing a newly created delegate works because delegates compare equal when
                // target and method match.
                theform.Paint -= new PaintEventHandler(this.OnPaintBackground);
                theform.Resize -= new EventHandler(this.OnResize);
                theform.MouseDown -= new MouseEventHandler(this.OnMouseDown);
                theform.MouseUp -= new MouseEventHandler(this.OnMouseUp);
                theform.MouseMove -= new MouseEventHandler(this.OnMouseMove);
                theform.LostFocus -= new EventHandler(this.OnLostFocus);
            }
            Labels.OnPaint -= new gdiControlLabelArray.PaintEvent(this.Labels_OnPaint);
        }
        #endregion
        
        /// <summary>
        /// isInitting suppresses setter rebuilds. initcount lets BeginInit/EndInit pairs nest.
        /// </summary>
        bool isInitting = false;
        int initcount = 0;
        /// <summary>
        /// Begins initializing the gdi control for runtime.
        /// </summary>
        public void BeginInit()
        {
            isInitting = true;
            initcount++;
        }
        /// <summary>
        /// Must be called after BeginInit to complete the runtime initialization.
        /// </summary>
        public void EndInit()
        {
            // Only the outermost EndInit ends initialization. After BeginInit twice the count is
            // 2; the first EndInit leaves 1 and still defers, and the second reaches 0 and
            // rebuilds.
            initcount--;

            if (initcount == 0)
            {
                isInitting = false;
                
                if (bImage != null && theform != null)
                {
                    // One rebuild applies every property value set during initialization. No
                    // repaint is requested here.
                    SetBackgroundBitmap(bImage, fTransparencyColor);
                }
            }
        }

        #region Events
        /// <summary>
        /// This event is fired when the mouse presses down on the control/form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Recorded even when not Movable; OnMouseUp and OnLostFocus clear it.
            bMouseDown = true;

            if (this.Movable)
            {//Commences moving the control/form.                
                // wpoint holds the cursor's screen offset from the host's top-left so the grab
                // point stays under the cursor. For example, with the host at (100,50) and a click
                // at screen (130,70), wpoint is (30,20). Moving to screen (200,100) then sets
                // Left=170 and Top=80.
                cpoint.X = e.X; cpoint.Y = e.Y;
                cpoint = theform.PointToScreen(cpoint);
                wpoint.X = cpoint.X - theform.Left;
                wpoint.Y = cpoint.Y - theform.Top;
            }
        }
        
        internal Point cpoint = new Point(0, 0);
        internal Point wpoint = new Point(0, 0);
        /// <summary>
        /// Setting either flag to false locks the drag along that axis.
        /// </summary>
        public bool MoveVertical = true;
        public bool MoveHorizontal = true;
        /// <summary>
        /// This event is fired when the mouse moves over the control/form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (this.bMouseDown && this.Movable)
            {//Move the form/control around the screen if Movable is set to true.
                cpoint.X = e.X; cpoint.Y = e.Y;
                cpoint = theform.PointToScreen(cpoint);
                if (this.MoveHorizontal) { theform.Left = cpoint.X - wpoint.X; }
                if (this.MoveVertical) { theform.Top = cpoint.Y - wpoint.Y; }
            }
        }
        
        /// <summary>
        /// This event is fired when the mouse button is raised above the form/control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMouseUp(object sender, MouseEventArgs e)
        {
            // The final position is applied once more at release before the drag state is cleared.
            if (this.Movable && bMouseDown)
            {//Finish moving the form/control around the screen if Movable is set to true.
                cpoint.X = e.X; cpoint.Y = e.Y;
                cpoint = theform.PointToScreen(cpoint);
                if (this.MoveHorizontal) { theform.Left = cpoint.X - wpoint.X; }
                if (this.MoveVertical) { theform.Top = cpoint.Y - wpoint.Y; }
            }

            bMouseDown = false;
        }

        private void Labels_OnPaint(object sender)
        {
            RePaint();
        }

        /// <summary>
        /// This event is fired when the form/control is resized on the screen.
        /// Rescales the regions of all frames to the new size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnResize(object sender, System.EventArgs e)
        {
            // The string comparison matches only an exact System.Windows.Forms.Form; a class
            // derived from Form does not match and skips the minimized check.
            if (theform.GetType().ToString() == "System.Windows.Forms.Form")
            {
                if (((Form)theform).WindowState == FormWindowState.Minimized) { return; }
            }
            if (GPaths != null && !isInitting)
            {
                // Each region is rebuilt from a clone of the stored unscaled path. Every resize
                // therefore scales from bitmap coordinates rather than compounding earlier scales.
                // The loop relies on the arrays having FrameCount entries.
                for (int q = 0; q < FrameCount; q++)
                {
                    Regions[q].Dispose();
                    GraphicsPath GPath = (GraphicsPath)GPaths[q].Clone();
                    Regions[q] = new Region(GetScaledPath(GPath));
                    GPath.Dispose();
                }

                // Reapplies the current frame's freshly scaled region to the host.
                theform.Region = Regions[FrameIndex];
            }
        }

        public bool bMouseDown = false;
        public void OnLostFocus(object sender, EventArgs e)
        {
            bMouseDown = false;

            // Only when the runtime type is exactly gdiButton is a repaint requested, so it
            // redraws with bMouseDown cleared.
            if (this.GetType().ToString() == "GenDX.gdiButton")
            {
                this.RePaint();
            }
        }

        /// <summary>
        /// When set, the paint handler returns at once: no bitmap, labels or PaintBackground hook
        /// are drawn.
        /// </summary>
        public bool DoNotPaintBackground = false;
        /// <summary>
        /// This event is fired when the form/control's background requires a paint.
        /// Perform additional paint functions in the overridden PaintBackground method.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="pea"></param>
        public void OnPaintBackground(object obj, PaintEventArgs pea)
        {
            if (DoNotPaintBackground) { return; }

            // For gdiSkin the host itself is cast to Form and must be one. Other types check their
            // own ParentForm instead.
            if (this.GetType().ToString() == "GenDX.gdiSkin")
            {
                if (theform == null || ((Form)theform).WindowState == FormWindowState.Minimized) { return; }
            }
            else
            {
                if (this.ParentForm == null || this.ParentForm.WindowState == FormWindowState.Minimized) { return; }
            }
            if (this.IsDisposed) { return; }

            if (theform.IsDisposed == false)//To handle IllegalState exceptions after form is closed/disposed.
            {
                Graphics offscreen = pea.Graphics;
                if (this.IsDisposed) { return; }
                //It's possible to set the FrameCount back, then repaint immediately 
                //and get an outofrange exception since the FrameIndex hasn't been 
                //adjusted.  Check for it to prevent this...
                if (fIndex >= FrameCount)
                {
                    fIndex = 0;
                }

                // Regions exist only after BitmapToRegion has run. Before that only labels and the
                // PaintBackground hook are drawn.
                if (Regions != null)
                {
                    // The current frame's region is rebuilt on every paint from the unscaled path
                    // so it matches the current ClientSize. Assigning it to the host here is also
                    // how FrameIndex changes reshape the host.
                    Regions[fIndex].Dispose();
                    GraphicsPath GPath = (GraphicsPath)GPaths[fIndex].Clone();
                    theform.Region = Regions[fIndex] = new Region(GetScaledPath(GPath));
                    GPath.Dispose();

                    Point Loc = new Point(0, 0);
                    // The slice width uses float division. For a 301-pixel bitmap with 3 frames, w
                    // is about 100.33, so frame 2 starts at (int)200.67 = 200 with width 100. The
                    // slice is stretched to the full ClientSize.
                    float w = (float)BackgroundBitmap.Width / (float)FrameCount;
                    Loc.X = (int)(w * fIndex);
                    Size Val = new Size((int)w, BackgroundBitmap.Height);
                    Rectangle srcRect = new Rectangle(Loc, Val);
                    Rectangle destRect = new Rectangle(new Point(0, 0), theform.ClientSize);

                    offscreen.DrawImage(BackgroundBitmap, destRect, srcRect, GraphicsUnit.Pixel);
                }

                // Labels are drawn after the bitmap, so they sit on top; PaintBackground runs last
                // and can draw over both.
                if (Labels.Count > 0)
                {
                    for (int i = 0; i < Labels.Count; i++)
                    {
                        gdiControlLabel dl = Labels[i];

                        DrawText(dl, offscreen);
                    }
                }

                PaintBackground(ref offscreen);
            }
        }

        /// <summary>
        /// Fits one label into its ClientRect. It optionally shrinks the font, then trims
        /// characters, then positions the text by TextAlign and draws it.
        /// </summary>
        protected void DrawText(gdiControlLabel dl, Graphics offscreen)
        {
            if (!dl.Visible || string.IsNullOrEmpty(dl.Text))
            {
                return;
            }

            float x, y;
            string text = dl.Text;
            Font font = dl.Font;

            SizeF size = offscreen.MeasureString(text, dl.Font);

            // Shrinks one point at a time, down to no less than half the original size. A 12pt
            // font tries 11, 10 and so on down to 6, stopping at the first that fits; 5 is never
            // tried because it is below the 6pt minimum. The new fonts take only family and size,
            // so they use the regular style.
            if (dl.DynamicFontSize)
            {
                if (text.Length > 0)
                {
                    if (size.Width > dl.ClientRect.Width)
                    {
                        float minsize = dl.Font.Size / 2;

                        while (size.Width > dl.ClientRect.Width && font.Size - 1 >= minsize)
                        {
                            Font next = new Font(font.FontFamily, font.Size - 1);
                            // Intermediate fonts created in the loop are disposed; the label's own
                            // Font is never disposed here.
                            if (font != dl.Font) { font.Dispose(); }
                            font = next;
                            size = offscreen.MeasureString(text, font);
                        }
                    }
                }
            }

            //Make sure the label fits... Remove chars until it does...
            bool etc = false;
            // Whatever the font step left too wide is trimmed one character at a time from the end
            // until it fits or is empty.
            while (size.Width > dl.ClientRect.Width && text.Length > 0)
            {
                text = text.Substring(0, text.Length - 1);
                size = offscreen.MeasureString(text, font);
                etc = true;
            }

            //Add "..." to the ending of the label if part of the text was removed...
            if (etc && text.Length > 2)
            {
                text = text.Substring(0, text.Length - 3);
                text += "...";
            }

            // Positions are computed from ClientRect and the measured size. TopLeft and any
            // unlisted alignment fall to the default top-left position.
            switch (dl.TextAlign)
            {
                case ContentAlignment.MiddleCenter:
                    x = ((dl.ClientRect.Right - dl.ClientRect.Left) / 2 + dl.ClientRect.Left) - (size.Width / 2);
                    y = ((dl.ClientRect.Bottom - dl.ClientRect.Top) / 2 + dl.ClientRect.Top) - (size.Height / 2);
                    break;
                case ContentAlignment.MiddleLeft:
                    x = dl.ClientRect.Left;
                    y = ((dl.ClientRect.Bottom - dl.ClientRect.Top) / 2 + dl.ClientRect.Top) - (size.Height / 2);
                    break;
                case ContentAlignment.TopCenter:
                    x = ((dl.ClientRect.Right - dl.ClientRect.Left) / 2 + dl.ClientRect.Left) - (size.Width / 2);
                    y = dl.ClientRect.Top;
                    break;
                case ContentAlignment.TopRight:
                    x = dl.ClientRect.Right - size.Width;
                    y = dl.ClientRect.Top;
                    break;
                case ContentAlignment.BottomCenter:
                    x = ((dl.ClientRect.Right - dl.ClientRect.Left) / 2 + dl.ClientRect.Left) - (size.Width / 2);
                    y = dl.ClientRect.Bottom - size.Height;
                    break;
                case ContentAlignment.BottomLeft:
                    x = dl.ClientRect.Left;
                    y = dl.ClientRect.Bottom - size.Height;
                    break;
                case ContentAlignment.BottomRight:
                    x = dl.ClientRect.Right - size.Width;
                    y = dl.ClientRect.Bottom - size.Height;
                    break;
                case ContentAlignment.MiddleRight:
                    x = dl.ClientRect.Right - size.Width;
                    y = ((dl.ClientRect.Bottom - dl.ClientRect.Top) / 2 + dl.ClientRect.Top) - (size.Height / 2);
                    break;
                default:
                    x = dl.ClientRect.Left;
                    y = dl.ClientRect.Top;
                    break;
            }

            using (Pen p = new Pen(dl.Color))
            using (Brush b = p.Brush)
            {
                offscreen.DrawString(text, font, b, new PointF(x, y));
            }

            // Disposes the shrunken font if one was created; the label's own font stays with the
            // label.
            if (font != dl.Font) { font.Dispose(); }
        }

        /// <summary>
        /// Hook for subclasses to draw on the host's Graphics after the bitmap and labels.
        /// </summary>
        protected virtual void PaintBackground(ref Graphics offscreen)
        { }
        #endregion

        #region Bitmap Functions
        /// <summary>
        /// BackgroundBitmap becomes a separate Bitmap built from the image and owned by this
        /// control, then the regions are rebuilt. A host must already be set.
        /// </summary>
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            if (BackgroundBitmap != null) { BackgroundBitmap.Dispose(); }
            BackgroundBitmap = new Bitmap(image);

            //This assignment must occur before SetBitmapToForm.
            fTransparencyColor = transparencyColor;
            // SetBitmapToForm reads TransparencyColor, which is why the color is stored first.
            SetBitmapToForm();
        }

        private void SetBitmapToForm()
        {
            // Rebuilds every frame's paths and regions and gives the host the current frame's
            // region.
            theform.Region = BitmapToRegion();
        }
        #endregion

        #region Region Functions
        /// <summary>
        /// The background bitmap represents the control.
        /// </summary>
        public Bitmap BackgroundBitmap = null;
        /// <summary>
        /// The image as supplied. BackgroundBitmap is derived from it. Outside design mode the
        /// setter disposes the previous image when a different one is assigned, so callers must not
        /// keep using the old one.
        /// </summary>
        Image bImage = null;
        public Image BackgroundImage
        {
            get { return bImage; }
            set
            {
                if (bImage != null && bImage != value && !this.DesignMode) { bImage.Dispose(); }
                bImage = value;

                if (bImage != null && theform != null && !isInitting)
                {
                    SetBackgroundBitmap(bImage, fTransparencyColor);
                    RePaint();
                }
            }
        }
        /// <summary>
        /// GPaths holds each frame's outline in unscaled bitmap pixels; Regions holds the versions
        /// scaled to the host. Both are indexed by frame and sized to FrameCount at the last build.
        /// </summary>
        GraphicsPath[] GPaths = null;
        Region[] Regions = null;
        /// <summary>
        /// Creates a Region object for the control from the BackgroundBitmap.
        /// </summary>
        /// <returns></returns>
        protected Region BitmapToRegion()
        {
            if (BackgroundBitmap == null)
                throw new ArgumentNullException("Bitmap cannot be null!", new Exception());

            try
            {
                int height = BackgroundBitmap.Height;
                // Integer division: with a 301-pixel bitmap and 3 frames each frame is 100 pixels,
                // so the last column is never scanned.
                int width = BackgroundBitmap.Width / FrameCount;
                byte tRed = TransparencyColor.R;
                byte tGreen = TransparencyColor.G;
                byte tBlue = TransparencyColor.B;
                
                //Dispose existing regions to redo them and reduce memory usage...
                if (GPaths != null)
                {
                    for (int i = 0; i < GPaths.GetLength(0); i++)
                    {
                        GPaths[i].Dispose();
                    }
                }
                if (Regions != null)
                {
                    for (int i = 0; i < Regions.GetLength(0); i++)
                    {
                        Regions[i].Dispose();
                    }
                }

                GPaths = new GraphicsPath[FrameCount];
                Regions = new Region[FrameCount];
                
                for (int k = 0; k < FrameCount; k++)
                {
                    GPaths[k] = new GraphicsPath();
                    
                    // Three sources for a frame's outline: a full host-size rectangle when not
                    // Regioned, the RegionRectangles text, or a pixel scan of the frame's slice.
                    if (this.Regioned)
                    {
                        if (this.UseRegionRectangles)
                        {
                            if (string.IsNullOrEmpty(RegionRectangles))
                            {
                                GPaths[k].AddRectangle(new Rectangle(new Point(0, 0), theform.Size));
                            }
                            else
                            {
                                try
                                {
                                    char[] sep = new char[] { '*' };
                                    char[] sep2 = new char[] { '|' };
                                    char[] sep3 = new char[] { '&' };
                                    string[] frames = RegionRectangles.Split(sep);
                                    // If the text has fewer '*' segments than FrameCount, or a
                                    // rectangle has fewer than four numbers or a non-number, the
                                    // exception is caught and this frame falls back to a full
                                    // rectangle.
                                    string[] rects = frames[k].Split(sep2);
                                    
                                    for (int rect = 0; rect < rects.Length; rect++)
                                    {
                                        string[] chars = rects[rect].Split(sep3);

                                        GPaths[k].AddRectangle(new Rectangle(int.Parse(chars[0]), int.Parse(chars[1]),
                                            int.Parse(chars[2]), int.Parse(chars[3])));
                                    }
                                }
                                catch (Exception) 
                                {
                                    // Reset discards any rectangles added before the failure so
                                    // the frame is not left partly shaped.
                                    GPaths[k].Reset();
                                    GPaths[k].AddRectangle(new Rectangle(new Point(0, 0), theform.Size));
                                }
                            }
                        }
                        else
                        {
                            // Run-length scan of each row: every run of consecutive
                            // non-transparent pixels becomes a one-pixel-tall rectangle. For a
                            // 6-pixel row y=3 reading opaque, opaque, transparent, opaque, opaque,
                            // opaque, the inner loop stops at x=2 and adds (0,3,2,1). The outer
                            // x++ skips the transparent pixel, and the next run adds (3,3,3,1).
                            for (int y = 0; y < height; y++)
                            {
                                for (int x = 0; x < width; x++)
                                {
                                    int x0 = x;
                                    Color pixel;
                                    for (; x < width; x++)
                                    {
                                        // Adding width*k shifts the read into frame k's slice of
                                        // the bitmap.
                                        pixel = BackgroundBitmap.GetPixel(x + width * k, y);

                                        if (Math.Abs(pixel.R - tRed) <= Fade.R && Math.Abs(pixel.G - tGreen) <= Fade.G && Math.Abs(pixel.B - tBlue) <= Fade.B)
                                        {
                                            break;
                                        }
                                    }

                                    if (x0 != x)
                                    {
                                        GPaths[k].AddRectangle(new Rectangle(x0, y, x - x0, 1));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        GPaths[k].AddRectangle(new Rectangle(new Point(0, 0), theform.Size));
                    }

                    // GetScaledPath transforms its argument in place, so a clone is scaled and the
                    // stored path stays in bitmap coordinates for later rescaling.
                    GraphicsPath GPath = (GraphicsPath)GPaths[k].Clone();
                    Regions[k] = new Region(GetScaledPath(GPath));
                    GPath.Dispose();
                }

                return Regions[this.FrameIndex];
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception carrying only the prefixed message;
                // the original exception type is not kept.
                throw new Exception("BitmapToRegion:  " + ex.Message);
            }
        }

        /// <summary>
        /// Maps frame pixel coordinates onto the host's ClientSize. For a 100x50 frame and a
        /// 200x100 client area the scale is 2 both ways, so rectangle (10,5,20,1) becomes
        /// (20,10,40,2). The path passed in is modified and returned, hence callers pass clones.
        /// </summary>
        protected GraphicsPath GetScaledPath(GraphicsPath path)
        {
            using (Matrix m = new Matrix())
            {
                float scaleW, scaleH;
                Size ClientSize = theform.ClientSize;
                scaleW = (float)ClientSize.Width / (float)(BackgroundBitmap.Width / FrameCount);
                scaleH = (float)theform.ClientSize.Height / (float)BackgroundBitmap.Height;
                m.Scale(scaleW, scaleH);
                path.Transform(m);
            }

            return path;
        }
        #endregion        

        /// <summary>
        /// Raises a Paint event for the Form/control manually.
        /// </summary>
        public void RePaint()
        {
            // Invalidate only queues a repaint; the host's Paint event then runs
            // OnPaintBackground.
            theform.Invalidate();
        }

        #region measurement/text drawing helper functions
        /// <summary>
        /// These helpers measure with TextRenderer, not the Graphics.MeasureString that DrawText
        /// uses, so the two can give different sizes for the same text.
        /// </summary>
        public static SizeF GetTextSizeF(string text, Font font)
        {
            Size sz = gdiControl.GetTextSize(text, font);
            return new SizeF(sz.Width, sz.Height);
        }

        public static Size GetTextSize(string text, Font font)
        {
            return GetTextSize(null, text, font);
        }

        public static Size GetTextSize(Graphics graphics, string text, Font font)
        {
            // Null or empty text measures as zero width and height.
            if (string.IsNullOrEmpty(text))
                return new Rectangle(0, 0, 0, 0).Size;

            if (graphics == null)
                return TextRenderer.MeasureText(text, font);
            // With a Graphics, text is measured without padding inside an unbounded area. Without
            // one, the simpler overload and its default flags are used.
            return TextRenderer.MeasureText(graphics, text, font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding);
        }
        #endregion
    }
}
