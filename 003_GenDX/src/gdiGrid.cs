/*
 * Draws and manages a scrollable grid control whose cells are shared between row objects and
 * column objects, so every cell sits in both its row's and its column's cell list. Edits and input
 * handlers mostly just raise one of two flags. NeedToUpdate is consumed by a timer tick (when
 * AutoRePaint is on), which recomputes row tops and column lefts, sorts, and invalidates.
 * needToSetScroll is consumed at the end of a paint, which re-measures rows and lays out both
 * scrollbars. Row 0 may be a Fixed header that stays on top, carries the sort arrow, and receives
 * header clicks. Values recorded during paint, such as FirstVisibleRow, FirstVisibleCol and
 * mostRecentRowHeight, feed the mouse hit tests, so hit testing follows the layout of the last
 * paint.
 */
namespace GenDX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Text;
    using System.Windows.Forms;
    using Genesis;

    public class gdiGrid : UserControl
    {
        /// <summary>
        /// Upper bound on a column width, applied both when the user drags a header border and when
        /// a double-click auto-fits a column to its widest text.
        /// </summary>
        private const int MAX_COLUMN_WIDTH = 8000;
        public int FadeB;
        public int FadeG;
        public int FadeR;
        public int FrameCount;
        public int FrameIndex;
        public bool Movable;
        public bool Regioned;
        public bool UseRegionRectangles;
        public string RegionRectangles;
        /// <summary>
        /// True while a header is being dragged to a new place. MouseMove sets it and keeps
        /// ColumnMovePos on the column under the pointer. MouseUp moves ColumnToMove to
        /// ColumnMovePos and clears it. While it is true, DrawFixedRow shades both headers.
        /// </summary>
        private bool IsMovingColumn = false;
        private int ColumnToMove;
        private int ColumnMovePos;
        /// <summary>
        /// Set by MouseDown when the left button goes down on a header cell and cleared by MouseUp.
        /// While set, DrawFixedRow gives ColumnHeaderClicked the darkest control shade.
        /// </summary>
        private bool ClickingColumnHeader = false;
        private int ColumnHeaderClicked;
        /// <summary>
        /// WinForms raises Click before MouseUp. When the Click handler has already changed the
        /// sort column or direction, this flag stops MouseUp from changing it a second time.
        /// MouseUp always resets it.
        /// </summary>
        private bool SortHandledOnClick = false;
        /// <summary>
        /// Only read by InsertRowAt(index, row), where it decides whether the current row index
        /// moves down or up after an insert.
        /// </summary>
        private int _MaxRows = 0;
        /// <summary>
        /// Column-resize state. MouseMove stores the column left of the border under the pointer
        /// and that column's client-space left edge. MouseDown turns Resizing on when the split
        /// cursor is showing. Later moves then set the width to mouse X minus ResizeColLeft.
        /// </summary>
        private int ResizeCol;
        private int ResizeColLeft;
        private bool Resizing;
        /// <summary>
        /// Modifier state mirrored from key events. ShiftCol and ShiftRow hold the current cell at
        /// the moment Shift was first pressed; SelectCell uses them as the anchor corner for range
        /// selection.
        /// </summary>
        private bool CtrlDown;
        private bool ShiftDown;
        private int ShiftCol;
        private int ShiftRow;
        /// <summary>
        /// Recorded while painting and read by the hit tests and by column-drag autoscrolling.
        /// FirstVisibleRow is the first data row drawn under the header. FirstVisibleCol is the
        /// leftmost column drawn even partly. LastVisibleCol is the rightmost one.
        /// </summary>
        private int FirstVisibleRow;
        private int FirstVisibleCol;
        private int LastVisibleCol;
        /// <summary>
        /// The repaint timer acts on NeedToUpdate; PaintGrid acts on needToSetScroll after drawing.
        /// Both are public, so outside code can request either step directly.
        /// </summary>
        public bool NeedToUpdate = true;
        public bool needToSetScroll;
        private bool fMovableColumns = false;
        /// <summary>
        /// Total column width as of the previous SetScroll. When columns grow, the difference is
        /// subtracted from the horizontal scroll value so the view does not jump right.
        /// </summary>
        private int PreviousTotalColumnWidth = 0;
        /// <summary>
        /// Current cell coordinates. A click sets them, arrow keys move them, and row inserts and
        /// removals adjust fRow.
        /// </summary>
        private int fRow;
        private int fCol;
        private bool fSorted;
        private gdiGridColItem fSortedColumn;
        private bool fSortDescending;
        private ContextMenu fContextMenu;
        private bool fAlternateRowColors;
        /// <summary>
        /// Scroll geometry shared by PaintGrid, SetRowHeights, SetScroll, CalculateFirstViewableRow
        /// and ResetVerticalScrollPos. Every row under the header is assumed to be RowHeight
        /// (copied from mostRecentRowHeight) pixels tall. maxViewableRows is how many of them fit
        /// in totalViewArea. DisplayPartialRow says whether the last one is cut off.
        /// </summary>
        private int HeaderRowHeight = 0;
        private int RowHeight = 0;
        private int firstViewableRow = 0;
        private int scrollBoxSize = 0;
        private int maxViewableRows;
        private double totalViewArea = 0;
        private bool DisplayPartialRow;
        /// <summary>
        /// Height of the most recently painted data row with index above 1; it seeds from the font
        /// height. It becomes the vertical SmallChange, so scroll values are whole multiples of one
        /// row height.
        /// </summary>
        private int mostRecentRowHeight;
        public Color TransparencyColor = SystemColors.Control;
        private Color fAlternatingRowColor = Color.LightGreen;
        /// <summary>
        /// Chooses the header look. When true, headers are a flat outline in the control's
        /// ForeColor. When false, they get a three-shade bevel.
        /// </summary>
        public bool Flat = true;
        /// <summary>
        /// Drives the deferred repaint cycle. It is created disabled, and AutoRePaint and Interval
        /// expose its Enabled and Interval.
        /// </summary>
        private System.Windows.Forms.Timer RePaintTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Pixel gap drawn before cell text. It is also added to every measured text width, so
        /// fitting and auto-sizing leave the same gap.
        /// </summary>
        private int LEFT_BUFFER = 4;
        /// <summary>
        /// Smallest width a drag-resize accepts. The same value is the pixel tolerance for hitting
        /// a header border and the edge zone that autoscrolls during a column drag.
        /// </summary>
        private int MIN_COLUMN_WIDTH = 3;
        private HScrollBar hScroll;
        private VScrollBar vScroll;
        private Container components = null;
        private gdiGridSelectionStyle fSelectionStyle = gdiGridSelectionStyle.SingleRowSelect;
        private int fDefaultRowHeight = 24;
        private int fDefaultColWidth = 100;

        /// <summary>
        /// Rows and Cols list the same cell objects from two directions. Each add, insert and
        /// remove below updates both lists so that this[col, row] and Cols[col].pCells[row] stay
        /// the same object.
        /// </summary>
        public gdiGridRowItemArray Rows = new gdiGridRowItemArray();
        public gdiGridColItemArray Cols = new gdiGridColItemArray();
        public gdiGridRowItemArray SelectedRows = new gdiGridRowItemArray();
        public gdiGridCellArray SelectedCells = new gdiGridCellArray();

        /// <summary>
        /// With this off, nothing clears NeedToUpdate, and row and column positions and sorting are
        /// not recomputed. The control repaints only when Windows asks it to.
        /// </summary>
        public bool AutoRePaint
        {
            get
            {
                return this.RePaintTimer.Enabled;
            }
            set
            {
                this.RePaintTimer.Enabled = value;
            }
        }

        public int MaxRows
        {
            get
            {
                return this._MaxRows;
            }
            set
            {
                this._MaxRows = value;
            }
        }

        public int Interval
        {
            get
            {
                return this.RePaintTimer.Interval;
            }
            set
            {
                this.RePaintTimer.Interval = value;
            }
        }

        public bool MovableColumns
        {
            get
            {
                return this.fMovableColumns;
            }
            set
            {
                this.fMovableColumns = value;
            }
        }

        /// <summary>
        /// Changing the style clears the current selection, so no cells stay selected under the
        /// rules of the previous style.
        /// </summary>
        public gdiGridSelectionStyle SelectionStyle
        {
            get
            {
                return this.fSelectionStyle;
            }
            set
            {
                this.fSelectionStyle = value;
                this.ClearSelection();
            }
        }

        /// <summary>
        /// Read-only current row; it changes through clicks, arrow keys and row inserts and
        /// removals, never through a setter.
        /// </summary>
        public int Row
        {
            get
            {
                return this.fRow;
            }
        }

        public int Col
        {
            get
            {
                return this.fCol;
            }
        }

        /// <summary>
        /// New rows start at this height, and PaintGrid also uses it as the smallest height a row
        /// can get. Setting it asks for a scrollbar re-layout.
        /// </summary>
        public int DefaultRowHeight
        {
            get
            {
                return this.fDefaultRowHeight;
            }
            set
            {
                this.fDefaultRowHeight = value;
                this.needToSetScroll = true;
            }
        }

        public int DefaultColWidth
        {
            get
            {
                return this.fDefaultColWidth;
            }
            set
            {
                this.fDefaultColWidth = value;
            }
        }

        /// <summary>
        /// Resizing works one row at a time. Shrinking always removes the last row, so going from 5
        /// to 3 removes index 4 and then index 3. Growing appends blank rows through AddRow.
        /// Setting the current count does nothing.
        /// </summary>
        public int RowCount
        {
            get
            {
                return this.Rows.pItems.Count;
            }
            set
            {
                if (value == this.Rows.pItems.Count)
                {
                    return;
                }

                if (value < this.Rows.pItems.Count)
                {
                    while (value < this.Rows.pItems.Count)
                    {
                        this.RemoveRowAt(this.Rows.pItems.Count - 1);
                    }
                }
                else
                {
                    while (value > this.Rows.pItems.Count)
                    {
                        this.AddRow();
                    }
                }

                this.needToSetScroll = true;
            }
        }

        /// <summary>
        /// Same scheme as RowCount: columns are removed from the end or blank ones are appended
        /// through AddCol.
        /// </summary>
        public int ColCount
        {
            get
            {
                return this.Cols.pItems.Count;
            }
            set
            {
                if (value == this.Cols.pItems.Count)
                {
                    return;
                }

                if (value < this.Cols.pItems.Count)
                {
                    while (value < this.Cols.pItems.Count)
                    {
                        this.RemoveColAt(this.Cols.pItems.Count - 1);
                    }
                }
                else
                {
                    while (value > this.Cols.pItems.Count)
                    {
                        this.AddCol();
                    }
                }

                this.needToSetScroll = true;
            }
        }

        /// <summary>
        /// Both indices are range-checked, and a plain Exception carrying the bad index is thrown.
        /// The getter reads through the row's cell list.
        /// </summary>
        public gdiGridCell this[int col, int row]
        {
            get
            {
                if (col < 0 || col >= this.Cols.pItems.Count)
                {
                    throw new Exception("Column index is out of range:  " + col.ToString());
                }

                if (row < 0 || row >= this.Rows.pItems.Count)
                {
                    throw new Exception("Row index is out of range:  " + row.ToString());
                }

                return this.Rows[row].pCells[col];
            }
            // The setter stores the cell in both the row's and the column's lists and points its
            // parent links at them, so both views keep returning the same object.
            set
            {
                if (col < 0 || col >= this.Cols.pItems.Count)
                {
                    throw new Exception("Column index is out of range:  " + col.ToString());
                }

                if (row < 0 || row >= this.Rows.pItems.Count)
                {
                    throw new Exception("Row index is out of range:  " + row.ToString());
                }

                this.Rows[row].pCells[col] = value;
                this.Cols.pItems[col].pCells[row] = value;
                this.Rows[row].pCells[col].pParentRow = this.Rows.pItems[row];
                this.Rows[row].pCells[col].pParentCol = this.Cols.pItems[col];
                this.NeedToUpdate = true;
            }
        }

        public bool Sorted
        {
            get
            {
                return this.fSorted;
            }
            set
            {
                this.fSorted = value;
                this.NeedToUpdate = true;
            }
        }

        /// <summary>
        /// The column object is stored rather than an index, so after a column is moved the getter
        /// reports where that column is now. An out-of-range value, or a grid with no columns,
        /// clears the sort column, and the getter then returns -1.
        /// </summary>
        public int SortedColumn
        {
            get
            {
                if (this.fSortedColumn != null)
                {
                    return this.fSortedColumn.Index;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                if (value >= 0 && value < this.Cols.Count && this.Cols.Count > 0)
                {
                    this.fSortedColumn = this.Cols[value];
                }
                else
                {
                    this.fSortedColumn = null;
                }

                this.NeedToUpdate = true;
            }
        }

        public bool SortDescending
        {
            get
            {
                return this.fSortDescending;
            }
            set
            {
                this.fSortDescending = value;
                this.NeedToUpdate = true;
            }
        }

        public ContextMenu ContextMenu
        {
            get
            {
                return this.fContextMenu;
            }
            set
            {
                this.fContextMenu = value;
            }
        }

        public bool AlternateRowColors
        {
            get
            {
                return this.fAlternateRowColors;
            }
            set
            {
                this.fAlternateRowColors = value;
                this.NeedToUpdate = true;
            }
        }

        public Color AlternatingRowColor
        {
            get
            {
                return this.fAlternatingRowColor;
            }
            set
            {
                this.fAlternatingRowColor = value;
                this.NeedToUpdate = true;
            }
        }

        /// <summary>
        /// The three paint styles make the control do all drawing itself into a double buffer.
        /// mostRecentRowHeight is seeded with the font height so that SetRowHeights never divides
        /// by zero before a row has been painted.
        /// </summary>
        public gdiGrid()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.InitializeComponent();
            this.mostRecentRowHeight = this.Font.Height;

            this.RePaintTimer.Enabled = false;
            this.RePaintTimer.Tick += new System.EventHandler(this.RePaintTimer_Tick);
            this.vScroll.GotFocus += new System.EventHandler(this.vScroll_GotFocus);
            this.hScroll.GotFocus += new System.EventHandler(this.hScroll_GotFocus);
            this.NeedToUpdate = true;

            this.Invalidated += new InvalidateEventHandler(this.gdiGrid_Invalidated);
            this.MouseWheel += new MouseEventHandler(this.gdiGrid_MouseWheel);
            this.KeyDown += new KeyEventHandler(this.gdiGrid_KeyDown);
            // This handler only refreshes the modifier flags on key release. Arrow navigation in
            // gdiGrid_KeyUp is reached through ProcessDialogKey, not through this event.
            this.KeyUp += delegate(object sender, KeyEventArgs e) { this.CtrlDown = e.Control; this.ShiftDown = e.Shift; };
            this.mostRecentRowHeight = this.Font.Height;
        }

        /// <summary>
        /// The timer is stopped first so that no tick invalidates the control while it is being
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.NeedToUpdate = false;
            this.RePaintTimer.Enabled = false;

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two scrollbars, hidden, at placeholder positions; SetScroll later places,
        /// sizes and shows them. It also wires the mouse, paint and resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.hScroll = new HScrollBar();
            this.vScroll = new VScrollBar();
            this.SuspendLayout();

            this.hScroll.Location = new Point(16, 92);
            this.hScroll.Name = "hScroll";
            this.hScroll.Size = new Size(80, 17);
            this.hScroll.TabIndex = 1;
            this.hScroll.Visible = false;
            this.hScroll.ValueChanged += new EventHandler(this.hScroll_ValueChanged);

            this.vScroll.Location = new Point(104, 8);
            this.vScroll.Name = "vScroll";
            this.vScroll.Size = new Size(17, 80);
            this.vScroll.TabIndex = 0;
            this.vScroll.Visible = false;
            this.vScroll.ValueChanged += new EventHandler(this.vScroll_ValueChanged);

            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.vScroll);
            this.Controls.Add(this.hScroll);
            this.Name = "gdiGrid";
            this.Size = new Size(128, 120);
            this.Click += new EventHandler(this.gdiGrid_Click);
            this.Paint += new PaintEventHandler(this.gdiGrid_Paint);
            this.DoubleClick += new EventHandler(this.gdiGrid_DoubleClick);
            this.MouseDown += new MouseEventHandler(this.gdiGrid_MouseDown);
            this.MouseMove += new MouseEventHandler(this.gdiGrid_MouseMove);
            this.MouseUp += new MouseEventHandler(this.gdiGrid_MouseUp);
            this.Resize += new System.EventHandler(this.gdiGrid_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Painting is skipped when the control has no parent form or that form is minimized.
        /// base.OnPaint raises Paint, whose handler sets NeedToUpdate again.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.ParentForm == null || this.ParentForm.WindowState == FormWindowState.Minimized)
            {
                return;
            }

            base.OnPaint(e);

            this.PaintGrid(e);
        }

        /// <summary>
        /// Draws the visible rows top to bottom and the visible columns of each row left to right,
        /// clipped to the horizontal scroll window. Along the way it fixes each drawn row's height,
        /// records the visible row and column range, and finally re-lays out the scrollbars if
        /// anything changed.
        /// </summary>
        private void PaintGrid(PaintEventArgs e)
        {
            if (this.ParentForm != null || this.Disposing)
            {
                if (this.ParentForm.WindowState == FormWindowState.Minimized || this.Disposing)
                {
                    return;
                }
            }

            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }

            // Focus is taken back from a scrollbar so that arrow keys keep reaching the grid.
            if (this.vScroll.Focused || this.hScroll.Focused)
            {
                this.Focus();
            }

            Graphics offscreen = e.Graphics;
            int viewleft = 0;
            int fixedtop = 0;
            int viewtop;
            int viewrow = 0;
            int viewcol = 0;
            Color backColorOfText;
            Color foreColorOfText;
            bool stopColumn = false;
            int maxWidthBeforeResize = this.Width;
            int maxHeightBeforeResize = this.Height;

            // With no rows there is nothing to draw, and the scrollbar re-layout at the end of
            // this method is skipped too.
            if (this.Rows == null || this.Rows.Count <= 0)
            {
                return;
            }

            // Row-fit values are refreshed from the current vScroll height before the first
            // visible row is worked out from them.
            SetRowHeights();
            
            // This is for when the control first opens up and we are not aware of the row height
            this.firstViewableRow = 0;
            
            // A leftover scroll offset is dropped when the scrollbar is hidden or its Maximum has
            // shrunk below the value, so drawing starts from the top.
            if ((vScroll.Visible == false && vScroll.Value > 0) || this.vScroll.Value > this.vScroll.Maximum)
            {
                vScroll.Value = 0;
            }

            // scrollBoxSize is only updated when the data rows are taller than the view. For
            // example, 11 rows with one header and RowHeight 20 give 200 pixels; with a 150-pixel
            // view, scrollBoxSize becomes 149. Wheel scrolling and the last-page test use it.
            double totalScrollableArea = 0;
            if (this.HeaderRowHeight > 0 && this.RowHeight > 0 && this.Rows.Count > 1)
            {
                totalScrollableArea = this.RowHeight * (Rows.Count - 1);
            }

            if (totalScrollableArea > totalViewArea)
            {
                this.scrollBoxSize = (int)totalViewArea - 1;
            }

            CalculateFirstViewableRow();
            this.FirstVisibleRow = this.firstViewableRow;

            fixedtop = 0;
            // One extra pass beyond maxViewableRows leaves room for the fixed header, which takes
            // pass 0.
            for (viewrow = 0; viewrow < this.maxViewableRows + 1; viewrow++)
            {
                int currentRowToViewIndex = this.firstViewableRow + viewrow;
                
                // When row 0 is fixed, pass 0 draws it as the header, and firstViewableRow is
                // lowered by one so that later passes continue at the intended row. With scroll
                // value 0 the first viewable row is 1 and is lowered to 0, so pass 1 draws row 0 +
                // 1 = 1.
                if (viewrow == 0 && this.Rows[viewrow].Fixed == true)
                {
                    currentRowToViewIndex = 0;

                    if (firstViewableRow > 0)
                    {
                        firstViewableRow = firstViewableRow - 1;
                    }
                }

                // Stops once the rows run out before the view is full.
                if (this.Rows.Count <= currentRowToViewIndex)
                {
                    break;
                }

                for (int i = 0; i < this.ColCount; i++)
                {
                    if (Cols[i].Visible == false)
                    {
                        continue;
                    }

                    // Columns wholly left of the horizontal scroll offset only advance viewleft.
                    // For widths 100 and 100 with scroll 150, column 0 is skipped, and column 1 is
                    // drawn starting 50 pixels left of the edge.
                    if (viewleft < hScroll.Value &&
                        hScroll.Value >= viewleft + Cols[i].Width)
                    {
                        viewleft = viewleft + Cols[i].Width;
                        continue;
                    }

                    // Columns starting at or beyond the right edge of the window (scroll value
                    // plus LargeChange, which SetScroll sets to the control width) are not drawn.
                    if (viewleft >= hScroll.Value + hScroll.LargeChange)
                    {
                        viewleft = viewleft + Cols[i].Width;
                        continue;
                    }

                    int colwidth = 0;
                    // The last drawn column is cut to the window's right edge, so borders and the
                    // sort arrow stay inside the view.
                    if (viewleft + Cols[i].Width <= hScroll.Value + hScroll.LargeChange)
                    {
                        colwidth = Cols[i].Width;
                    }
                    else
                    {
                        colwidth = hScroll.Value + hScroll.LargeChange - viewleft;
                    }

                    // stopColumn is reset after each row, so FirstVisibleCol is re-recorded on
                    // every row; every row gets the same value.
                    if (stopColumn == false)
                    {
                        this.FirstVisibleCol = i;
                        stopColumn = true;
                    }
                    
                    viewcol = viewleft - hScroll.Value;
                    viewtop = fixedtop;

                    SetSelectionColor(out backColorOfText, out foreColorOfText, currentRowToViewIndex, i);
                    
                    // Only this copy of the text is trimmed to fit; the cell's own Text is left
                    // unchanged.
                    StringBuilder wtext = new StringBuilder(this[i, currentRowToViewIndex].Text);

                    // The height of a sample string serves as the font's line height for sizing
                    // and vertical centering.
                    Size textSize = gdiControl.GetTextSize(offscreen, "WWW", this.Font);
                    int htext = textSize.Height;

                    // Each drawn row's height is set, on its first visible column, to the larger
                    // of DefaultRowHeight and the line height. With default 24 and a 16-pixel font
                    // the row is 24. Any change asks for a scroll re-layout.
                    if (i == this.FirstVisibleCol)
                    {
                        if (htext < DefaultRowHeight)
                        {
                            if (Rows[currentRowToViewIndex].Height != DefaultRowHeight)
                            {
                                Rows[currentRowToViewIndex].Height = DefaultRowHeight;
                                this.needToSetScroll = true;
                            }       
                        }
                        else
                        {
                            if (Rows[currentRowToViewIndex].Height != htext)
                            {
                                Rows[currentRowToViewIndex].Height = htext;
                                needToSetScroll = true;
                            }
                        }
                    }

                    int textWidth; 
                    int textHeight; 
                    int textViewleft;
                    int textViewtop;
                    CalculateTextPossition(viewtop, viewcol, maxWidthBeforeResize, maxHeightBeforeResize, currentRowToViewIndex, i, htext, out textWidth, out textHeight, out textViewleft, out textViewtop);

                    // Fixed rows get header styling and data rows get their fill and borders; the
                    // text and sort arrow are drawn after either.
                    if (Rows[currentRowToViewIndex].Fixed == true)
                    {
                        DrawFixedRow(offscreen, fixedtop, viewcol, ref foreColorOfText, currentRowToViewIndex, i, colwidth,
                            textWidth, textHeight, textViewleft);
                    }
                    else
                    {
                        ColorGrid(offscreen, viewtop, viewcol, ref backColorOfText, currentRowToViewIndex, i, colwidth,
                        textWidth, textHeight, textViewleft, textViewtop);
                    }

                    ResizeTextToArea(offscreen, colwidth, ref wtext);

                    DrawText(offscreen, viewtop, fixedtop, viewcol, ref foreColorOfText, currentRowToViewIndex, wtext, ref htext);
                    DrawSortSymbol(offscreen, viewcol, currentRowToViewIndex, i, colwidth);

                    this.LastVisibleCol = i;
                    viewleft = viewleft + Cols[i].Width;
                }

                stopColumn = false;
                // Despite its name, fixedtop is the running top of every row drawn in this pass,
                // advanced by each row's height.
                fixedtop = fixedtop + Rows[currentRowToViewIndex].Height;
                
                // Heights from rows with index above 1 become the row height assumed by all scroll
                // and hit-test math.
                if (currentRowToViewIndex > 1)
                {
                    this.mostRecentRowHeight = Rows[currentRowToViewIndex].Height;
                }

                viewleft = 0;
            }

            // A layout change found while drawing is applied after the frame. SetScroll sets
            // NeedToUpdate, so the timer repaints with the new layout.
            if (needToSetScroll == true)
            {
                this.SetRowHeights();
                this.SetScroll();
                needToSetScroll = false;
            }
        }

        /// <summary>
        /// Turns the vertical scroll value into a row index. The value divided by SmallChange (one
        /// row height) is the number of rows scrolled, plus one to step past a fixed header; value
        /// 60 with SmallChange 20 gives row 4. Near the end the index is pinned to the last full
        /// page. With 30 rows, 10 viewable and a computed 25, the index becomes 20, or 21 when a
        /// partial row is showing.
        /// </summary>
        private void CalculateFirstViewableRow()
        {
            this.firstViewableRow = (this.vScroll.Value / this.vScroll.SmallChange) + (this.Rows[0].Fixed ? 1 : 0);

            if (firstViewableRow > this.Rows.Count)
            {
                this.firstViewableRow = this.Rows.Count - 1;
            }
            else
            {
                if (((this.Rows.Count - 1) > this.maxViewableRows && firstViewableRow >= (this.Rows.Count - this.maxViewableRows))
                    || ((this.vScroll.Value + this.scrollBoxSize == this.vScroll.Maximum)
                        && (this.DisplayPartialRow == true && this.Rows.Count > this.maxViewableRows && this.vScroll.Visible == true)))
                {
                    if (DisplayPartialRow && firstViewableRow >= (this.Rows.Count - this.maxViewableRows))
                    {
                        this.firstViewableRow = this.Rows.Count - this.maxViewableRows + 1;
                    }
                    else
                    {
                        this.firstViewableRow = this.Rows.Count - this.maxViewableRows;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the header and row heights and works out how many rows fit in the vScroll's
        /// height. A leftover fraction above 0.2 of a row counts as one more, partially shown, row.
        /// With 20-pixel rows, 150 pixels gives 7.5 and therefore 8 rows with a partial row, while
        /// 142 pixels gives 7.1 and therefore 7 rows.
        /// </summary>
        private void SetRowHeights()
        {
            if (Rows[0].Fixed == true)
            {
                this.HeaderRowHeight = Rows[0].Height;
            }

            if (this.Rows.Count > 1)
            {
                this.RowHeight = this.mostRecentRowHeight;
            }

            this.totalViewArea = (this.vScroll.Bottom - this.vScroll.Top);
            double testForPartialRow = this.totalViewArea / this.mostRecentRowHeight;

            if ((int)testForPartialRow > 0)
            {
                this.maxViewableRows = (int)testForPartialRow;
            } 
            else
            {
                this.maxViewableRows = 1;
            }

            if (testForPartialRow - ((int)testForPartialRow) > .2)
            {
                this.maxViewableRows = (int)testForPartialRow + 1;
                this.DisplayPartialRow = true;
            }
            else
            {
                this.maxViewableRows = (int)testForPartialRow;
                this.DisplayPartialRow = false;
            }
        }

        /// <summary>
        /// Produces the fill rectangle for a cell, clipped to the control's client size. A column
        /// scrolled partly off the left edge gets a left of 0, and its width shrinks by the hidden
        /// part. With viewleft -30 and width 100, the fill is 70 pixels wide at x 0.
        /// </summary>
        private void CalculateTextPossition(int viewtop, int viewleft, int maxWidth, int maxHeight, int currentRow, 
            int currentColumn, int heightOfText, out int textWidth, out int textHeight, out int textViewleft, out int textViewtop)
        {
            textWidth = Cols[currentColumn].Width;
            textHeight = heightOfText;
            textViewleft = viewleft;
            textViewtop = viewtop;

            if ((viewleft + Cols[currentColumn].Width) > maxWidth)
            {
                textWidth = maxWidth - textViewleft;
            }

            if ((viewtop + Rows[currentRow].Height) > maxHeight)
            {
                textHeight = maxHeight - textViewtop;
            }

            // Adjust for column text that begins off the left screen in resizing
            if (textViewleft < 0)
            {
                // Add the negative number to the text width
                textWidth = textWidth + textViewleft;

                // If the text width is now greater than the max width, set it to that, in the event of an incredible resize
                if (textWidth > maxWidth)
                {
                    textWidth = maxWidth;
                }

                // Reset viewleft to 0
                textViewleft = 0;
            }
        }

        /// <summary>
        /// Selected cells use the system highlight colors; other cells use their own colors.
        /// </summary>
        private void SetSelectionColor(out Color backColor, out Color foreColor, int currentRow, int currentColumn)
        {
            if (this[currentColumn, currentRow].Selected == true)
            {
                backColor = SystemColors.Highlight;
                foreColor = SystemColors.HighlightText;
            }
            else
            {
                backColor = this[currentColumn, currentRow].BackColor;
                foreColor = this[currentColumn, currentRow].ForeColor;
            }
        }

        /// <summary>
        /// An empty fore color falls back to the control's ForeColor. htext enters as the text line
        /// height and leaves as the vertical centering offset. With a 24-pixel row and 16-pixel
        /// text it becomes 4, and the caller's variable receives that value through ref.
        /// </summary>
        private void DrawText(Graphics offscreen, int viewtop, int fixedtop, int viewleft, ref Color foreColor, int r, StringBuilder text, ref int htext)
        {
            Pen penText;
            Color colorText = Color.Black;

            if (foreColor == Color.Empty)
            {
                colorText = this.ForeColor;
            }
            else
            {
                colorText = foreColor;
            }

            // The pen only provides a solid brush in the text color.
            using (penText = new Pen(colorText))
            {
                htext = (Rows[r].Height - htext) / 2;

                if (Rows[r].Fixed)
                {
                    offscreen.DrawString(text.ToString(), this.Font, penText.Brush,
                        viewleft + this.LEFT_BUFFER, fixedtop + htext);
                }
                else
                {
                    offscreen.DrawString(text.ToString(), this.Font, penText.Brush,
                        viewleft + this.LEFT_BUFFER, viewtop + htext);
                }
            }
        }

        /// <summary>
        /// The fill comes from the cell's own back color when it differs from the control's.
        /// Otherwise, with alternating colors on, even row indices get the alternate color. A fill
        /// equal to the control's BackColor is not drawn. Borders are then drawn according to the
        /// cell's four border flags.
        /// </summary>
        private void ColorGrid(Graphics offscreen, int viewtop, int viewleft, ref Color backColor, int r, int c, int colwidth, 
            int tWidth, int tHeight, int tviewleft, int tviewtop)
        {
            Pen penFill;
            Color colorFill = this.BackColor;

            if (backColor != this.BackColor)
            {
                colorFill = backColor;
            }
            else if (fAlternateRowColors == true && r % 2 == 0)
            {
                colorFill = fAlternatingRowColor;
            }
            else
            {
                colorFill = this.BackColor;
            }

            if (colorFill != this.BackColor)
            {
                using (penFill = new Pen(colorFill))
                {
                    // Protect against running offscreen method with negative height or width
                    if (tWidth > 0 && tHeight > 0 && tviewleft >= 0 && tviewtop >= 0)
                    {
                        offscreen.FillRectangle(penFill.Brush, new Rectangle(tviewleft, tviewtop, tWidth, tHeight));
                    }
                }
            }

            Pen penCell;
            using (penCell = new Pen(this[c, r].BorderColor))
            {
                if (this[c, r].TopBorder == true)
                {
                    offscreen.DrawLine(penCell, viewleft, viewtop, viewleft + colwidth, viewtop);
                }

                if (this[c, r].BottomBorder == true)
                {
                    // The bottom and right edges are drawn one pixel inside the cell, so they stay
                    // inside the cell's own area.
                    offscreen.DrawLine(penCell, viewleft, viewtop + Rows[r].Height - 1, viewleft + colwidth, viewtop + Rows[r].Height - 1);
                }

                if (this[c, r].LeftBorder == true)
                {
                    offscreen.DrawLine(penCell, viewleft, viewtop, viewleft, viewtop + Rows[r].Height);
                }

                if (this[c, r].RightBorder == true)
                {
                    offscreen.DrawLine(penCell, viewleft + colwidth - 1, viewtop, viewleft + colwidth - 1, viewtop + Rows[r].Height);
                }
            }
        }

        /// <summary>
        /// Shades a header cell by drag and press state and then draws its frame. In flat mode it
        /// draws an outline and fills only during a column drag, so a pressed header is shaded only
        /// in the beveled style. Beveled mode fills any non-default shade and draws light, dark and
        /// darkest edges for a raised look. The header text color is reset to the cell's ForeColor,
        /// so selection highlight never colors header text.
        /// </summary>
        private void DrawFixedRow(Graphics offscreen, int fixedtop, int viewleft, ref Color foreColor, int r, int c, int colwidth, 
            int tWidth, int tHeight, int tviewleft)
        {
            Pen penBorders;
            Color backColorHeader = this.BackColor;
            int twidth = colwidth;
            int theight = Rows[r].Height;

            //setup fixed header row
            if (IsMovingColumn == true && c == ColumnMovePos)
            {
                backColorHeader = SystemColors.Control;
            }
            else if (IsMovingColumn == true && c == ColumnToMove)
            {
                backColorHeader = SystemColors.ControlDark;
            }
            else if (ClickingColumnHeader == true && c == ColumnHeaderClicked)
            {
                backColorHeader = SystemColors.ControlDarkDark;
            }
            else
            {
                backColorHeader = this.BackColor;
            }

            if (Flat == true)
            {
                using (penBorders = new Pen(this.ForeColor))
                {
                    // Protect against running offscreen method with negative height or width
                    if (tWidth > 0 && tHeight > 0 && tviewleft >= 0 && fixedtop >= 0)
                    {
                        offscreen.DrawRectangle(penBorders, tviewleft, fixedtop, tWidth, tHeight);
                    }                    

                    if (IsMovingColumn == true)
                    {
                        using (penBorders = new Pen(backColorHeader))
                        {
                            if (backColorHeader != this.BackColor)
                            {
                                // Protect against running offscreen method with negative height or width
                                if (tWidth > 0 && tHeight > 0 && tviewleft >= 0 && fixedtop >= 0)
                                {
                                    offscreen.FillRectangle(penBorders.Brush, tviewleft + 1, fixedtop + 1, tWidth - 2, tHeight - 2);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                using (penBorders = new Pen(backColorHeader))
                {
                    if (backColorHeader != this.BackColor)
                    {
                        // Protect against running offscreen method with negative height or width
                        if (tWidth > 0 && tHeight > 0 && tviewleft >= 0 && fixedtop >= 0)
                        {
                            offscreen.FillRectangle(penBorders.Brush, tviewleft, fixedtop, tWidth, tHeight);
                        }
                    }
                }

                using (penBorders = new Pen(SystemColors.ControlLight))
                {
                    offscreen.DrawLine(penBorders, viewleft + 1, fixedtop + 1, viewleft + twidth - 2, fixedtop + 1);
                    offscreen.DrawLine(penBorders, viewleft + 1, fixedtop + 1, viewleft + 1, fixedtop + theight - 2);
                }

                using (penBorders = new Pen(SystemColors.ControlDark))
                {
                    offscreen.DrawLine(penBorders, viewleft + 1, fixedtop + theight - 1, viewleft + twidth - 1, fixedtop + theight - 1);
                    offscreen.DrawLine(penBorders, viewleft + twidth - 1, fixedtop + 1, viewleft + twidth - 1, fixedtop + theight - 1);
                }

                using (penBorders = new Pen(SystemColors.ControlDarkDark))
                {
                    offscreen.DrawLine(penBorders, viewleft, fixedtop + theight, viewleft + twidth, fixedtop + theight);
                    offscreen.DrawLine(penBorders, viewleft + twidth, fixedtop, viewleft + twidth, fixedtop + theight);
                }
            }

            foreColor = this[c, r].ForeColor;
        }

        /// <summary>
        /// Draws a 9-pixel-wide, 5-line triangle in the sorted column's header, vertically centered
        /// in row 0. In columns at least 13 pixels wide it sits 11 pixels from the right edge;
        /// narrower columns center it, so width 11 gives an offset of 1. With a 24-pixel header its
        /// top is at 9. Descending draws the wide line on top, pointing down; ascending points up.
        /// </summary>
        private void DrawSortSymbol(Graphics offscreen, int viewleft, int r, int c, int colwidth)
        {
            //sort indicator.  only draw for fixed cells
            if (fSorted == true && r == 0 && Rows[0].Fixed == true && Rows[0].Height >= 5 && 
                fSortedColumn != null && c == fSortedColumn.Index && colwidth >= 9)
            {
                int viewtopIndicator = (Rows[0].Height - 5) / 2 ;
                int viewleftIndicator = 0;

                if (colwidth < 13)
                {
                    viewleftIndicator = (colwidth - 9) / 2;
                }
                else
                {
                    viewleftIndicator = colwidth - 11;
                }

                viewleftIndicator = viewleft + viewleftIndicator;

                using (Pen penSortIndicator = new Pen(SystemColors.Highlight))
                {
                    //descending indicator
                    if (fSortDescending == true)
                    {
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator, viewtopIndicator, viewleftIndicator + 8, viewtopIndicator);
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator + 1, viewtopIndicator + 1, viewleftIndicator + 7, viewtopIndicator + 1);
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator + 2, viewtopIndicator + 2, viewleftIndicator + 6, viewtopIndicator + 2);
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator + 3, viewtopIndicator + 3, viewleftIndicator + 5, viewtopIndicator + 3);
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator + 4, viewtopIndicator + 4, viewleftIndicator + 4, viewtopIndicator + 4);    
                    }
                    else
                    {
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator + 4, viewtopIndicator, viewleftIndicator + 4, viewtopIndicator);
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator + 3, viewtopIndicator + 1, viewleftIndicator + 5, viewtopIndicator + 1);
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator + 2, viewtopIndicator + 2, viewleftIndicator + 6, viewtopIndicator + 2);
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator + 1, viewtopIndicator + 3, viewleftIndicator + 7, viewtopIndicator + 3);
                        offscreen.DrawLine(penSortIndicator, viewleftIndicator, viewtopIndicator + 4, viewleftIndicator + 8, viewtopIndicator + 4);
                    }
                }
            }
        }

        //calculates the width of a text string in pixels whenever its 
        //called. 
        private int _MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            // Empty text short-circuits to 0 because a zero-length character range has nothing to
            // measure.
            if (text == "")
                return 0;

            // One character range covering the whole string is measured inside a large layout box,
            // with trailing spaces counted. The right edge of the bounds, truncated to int, is the
            // width. The regions and the format are disposed after use.
            StringFormat format = new StringFormat(StringFormat.GenericDefault);
            RectangleF rect = new RectangleF(0, 0, 10000, 10000);
            CharacterRange[] ranges;
            Region[] regions;
            ranges = new CharacterRange[] { new CharacterRange(0, text.Length) };
            regions = new Region[1];
            format.SetMeasurableCharacterRanges(ranges);
            format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            regions = graphics.MeasureCharacterRanges(text, font, rect, format);
            rect = regions[0].GetBounds(graphics);
            foreach (Region region in regions)
            {
                region.Dispose();
            }
            format.Dispose();
            return (int)(rect.Right);
        }

        /// <summary>
        /// Trims the text copy so that its measured width plus LEFT_BUFFER fits colwidth. It first
        /// cuts at an estimate from the average character width, then adds cut characters back
        /// while they fit, then drops characters from the end while it is too wide. Text that
        /// already fits, or a column no wider than the buffer, is left as is.
        /// </summary>
        private void ResizeTextToArea(Graphics offscreen, int colwidth, ref StringBuilder text)
        {
            int twidth = 0;
            StringBuilder textBuffer = new StringBuilder();

            if (text.Length > 0)
            {
                twidth = this._MeasureDisplayStringWidth(offscreen, text.ToString(), this.Font) + this.LEFT_BUFFER;

                if (twidth >= colwidth && (colwidth - this.LEFT_BUFFER) > 0)
                {
                    // Example: 20 characters measuring 204 pixels with the buffer give 10.2 per
                    // character. A 100-pixel column then cuts after (100 - 4) / 10.2, which is 9
                    // characters. The loops below correct for uneven glyph widths.
                    double charWidth = (double)twidth / (double)text.Length;
                    int truncateStart = (int)((colwidth - this.LEFT_BUFFER) / charWidth);

                    if (text.Length > truncateStart)
                    {
                        // The cut tail is kept in textBuffer so the loop below can return
                        // characters one at a time from its front.
                        textBuffer = textBuffer.Append(text.ToString().Substring(truncateStart, text.Length - truncateStart));
                        text = text.Remove(truncateStart, text.Length - truncateStart);
                    }

                    //make check to add back text that remained off the buffer on enlargement
                    while (textBuffer.Length > 0)
                    {
                        twidth = this._MeasureDisplayStringWidth(offscreen, text.ToString(), this.Font) + this.LEFT_BUFFER;

                        if (twidth > colwidth)
                        {
                            break;
                        }
                        else
                        {
                            text = text.Append(textBuffer[0]);
                            textBuffer.Remove(0, 1);
                        }
                    }
                
                    //make check for reduced width                    
                    while (text.Length > 0)
                    {
                        twidth = this._MeasureDisplayStringWidth(offscreen, text.ToString(), this.Font) + this.LEFT_BUFFER;
                    
                        if (twidth <= colwidth)
                        {
                            break;
                        }
                        else
                        {
                            text = text.Remove(text.Length - 1, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles header hover, resize dragging and column dragging. Over the header row, with no
        /// drag in progress, it looks for a column border near the pointer. Otherwise it may start
        /// a column drag. A drag in progress autoscrolls at the edges and tracks the drop column.
        /// </summary>
        private void gdiGrid_MouseMove(object sender, MouseEventArgs e)
        {
            int colLeft = 0;
            Point locationClient = this.PointToClient(MousePosition);

            if (this.RowCount > 0 && Resizing == false && IsMovingColumn == false && this.Rows[0].Fixed == true && locationClient.Y <= this.Rows[0].Height)
            {
                // The loop runs to ColCount inclusive so the right border of the last column can
                // also be hit. After the first visible column, colLeft is that column's on-screen
                // width. With column 0 at width 100 and no scroll, X 101 lies within 3 pixels of
                // the border at 100, so column 0 becomes ResizeCol with left edge 0.
                for (int i = FirstVisibleCol; i <= this.ColCount; i++)
                {
                    if (((locationClient.X - colLeft) < this.MIN_COLUMN_WIDTH &&
                            (locationClient.X - colLeft) > -1 * MIN_COLUMN_WIDTH) && (i > FirstVisibleCol))
                    {
                        this.Cursor = Cursors.VSplit;
                        this.ResizeCol = i - 1;
                        this.ResizeColLeft = colLeft - this.Cols[i - 1].Width;
                        // Returning here keeps the split cursor, so the reset further down does
                        // not undo it while the pointer rests on a border.
                        return;
                    }
                    else
                    {
                        if (i == FirstVisibleCol)
                        {
                            colLeft = Cols[i].Width - (hScroll.Value - Cols[i].Left);
                        }
                        else if (i < this.ColCount)
                        {
                            colLeft += Cols[i].Width;
                        }
                    }
                }

                // A drag starts only when the left button is held, no split cursor is showing, and
                // movable columns are on. The dragged column is also the first drop target.
                if (MouseButtons == MouseButtons.Left && this.Cursor == Cursors.Default && this.fMovableColumns == true)
                {
                    gdiGridColItem mouseOverCol = GetColAtPosition(this.PointToScreen(e.Location));

                    if (mouseOverCol != null)
                    {
                        this.IsMovingColumn = true;
                        this.ColumnToMove = mouseOverCol.Index;
                        this.ColumnMovePos = mouseOverCol.Index;
                        this.NeedToUpdate = true;
                    }
                }
            }

            if (IsMovingColumn == true)
            {
                // Near the left edge the view scrolls back by one default column width, provided
                // the scroll value is at least that much. Near the right edge it advances by the
                // width of the next column beyond the last visible one, as long as that stays
                // within Maximum.
                if (locationClient.X < MIN_COLUMN_WIDTH)
                {
                    if (this.FirstVisibleCol > 0)
                    {
                        if (this.hScroll.Value >= DefaultColWidth)
                        {
                            this.hScroll.Value = this.hScroll.Value - DefaultColWidth;
                        }

                        this.NeedToUpdate = true;
                    }
                }
                else if (locationClient.X > (this.Width - MIN_COLUMN_WIDTH) && this.LastVisibleCol != (ColCount - 1))
                {
                    if (hScroll.Value + Cols[LastVisibleCol + 1].Width <= hScroll.Maximum)
                    {
                        hScroll.Value = hScroll.Value + Cols[LastVisibleCol + 1].Width;
                        this.LastVisibleCol = this.LastVisibleCol + 1;
                    }

                    this.NeedToUpdate = true;
                }

                colLeft = 0;

                gdiGridColItem mouseMoveOverCol = GetColAtPosition(this.PointToScreen(e.Location));
                
                if (mouseMoveOverCol != null)
                {
                    this.ColumnMovePos = mouseMoveOverCol.Index;
                    this.NeedToUpdate = true;
                }
            }

            // Without the left button held, any resize ends and the cursor goes back to default,
            // which also clears a split cursor left over from hovering.
            if (MouseButtons != MouseButtons.Left)
            {
                Resizing = false;
                this.Cursor = Cursors.Default;
                return;
            }

            // The new width is the pointer X minus the column's left edge, capped at
            // MAX_COLUMN_WIDTH. Moves that would make the column MIN_COLUMN_WIDTH or narrower, or
            // that leave the control, are ignored.
            if (this.Resizing == true && this.ResizeCol >= this.FirstVisibleCol &&
                (locationClient.X - this.ResizeColLeft) > MIN_COLUMN_WIDTH && locationClient.X < this.Width)
            {
                if ((locationClient.X - this.ResizeColLeft) > MAX_COLUMN_WIDTH)
                {
                    this.Cols[ResizeCol].Width = MAX_COLUMN_WIDTH;
                }
                else
                {
                    this.Cols[ResizeCol].Width = locationClient.X - this.ResizeColLeft;
                }
                this.needToSetScroll = true;
            }
        }

        /// <summary>
        /// Double-clicking a header border auto-fits that column to the widest text among all its
        /// rows, plus LEFT_BUFFER, capped at MAX_COLUMN_WIDTH. Nothing changes when no text is
        /// wider than MIN_COLUMN_WIDTH.
        /// </summary>
        private void gdiGrid_DoubleClick(object sender, EventArgs e)
        {
            float maxStringSize = 0;
            float stringSize = 0;
            Size strSize;

            if (this.Cursor == Cursors.VSplit)
            {
                for (int i = 0; i < this.RowCount; i++)
                {
                    if (!String.IsNullOrEmpty(this[this.ResizeCol, i].Text))
                    {
                        strSize = gdiControl.GetTextSize(this[this.ResizeCol, i].Text, this.Font);
                        stringSize = strSize.Width + this.LEFT_BUFFER;
                        if (stringSize > maxStringSize)
                        {
                            maxStringSize = stringSize;
                        }
                    }
                }

                if (maxStringSize > this.MIN_COLUMN_WIDTH)
                {
                    if (((int)maxStringSize) > MAX_COLUMN_WIDTH)
                    {
                        Cols[ResizeCol].Width = MAX_COLUMN_WIDTH;
                    }
                    else
                    {
                        Cols[ResizeCol].Width = (int)maxStringSize;
                    }

                    this.Cursor = Cursors.Default;
                    this.NeedToUpdate = true;
                }
            }
        }

        private void gdiGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.IsMovingColumn == true)
            {
                // RemoveColAt renumbers the columns before the insert, so ColumnMovePos is applied
                // to the shortened list. Moving B (index 1) onto D (index 3) in A B C D E gives A
                // C D B E. The selection is cleared because cell positions have changed.
                gdiGridColItem movedCol = this.RemoveColAt(this.ColumnToMove);
                this.InsertColAt(this.ColumnMovePos, movedCol);
                this.IsMovingColumn = false;
                this.ClearSelection();
            }
            else if (e.Button == MouseButtons.Left && this.Resizing == false && this.Cols.Count > 0 && this.Rows.Count > 0 &&
                    this.Sorted == true && this.fSortedColumn != null && this.SortHandledOnClick == false)
            {
                if (this.Rows[0].Fixed == true)
                {
                    gdiGridRowItem mouseUpRow = this.GetRowAtPosition(this.PointToScreen(e.Location));
                    gdiGridColItem mouseUpCol = this.GetColAtPosition(this.PointToScreen(e.Location));

                    if (mouseUpRow != null && mouseUpCol != null && mouseUpRow.Index == 0)
                    {
                        if (mouseUpCol.Index != this.fSortedColumn.Index)
                        {
                            this.SortedColumn = mouseUpCol.Index;
                        }
                        else
                        {
                            this.SortDescending = !this.SortDescending;
                        }
                    }
                }
            }

            this.SortHandledOnClick = false;

            if (this.Resizing == true)
            {
                this.Resizing = false;
                this.needToSetScroll = true;
            }

            if (this.ClickingColumnHeader == true)
            {
                this.ClickingColumnHeader = false;
                this.NeedToUpdate = true;
            }

            // A right-button release shows the context menu assigned through this class's
            // ContextMenu property at the pointer.
            if (e.Button == MouseButtons.Right && this.fContextMenu != null)
            {
                this.fContextMenu.Show(this, e.Location);
            }
        }

        private void gdiGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseMove has already put up the split cursor over a border, so the press starts a
            // resize drag.
            if (this.Cursor == Cursors.VSplit)
            {
                this.Resizing = true;
            }

            // A left press on a header cell marks it pressed so that DrawFixedRow shades it until
            // the button is released.
            if (e.Button == MouseButtons.Left && this.Cols.Count > 0 && this.Rows.Count > 0 && this.Rows[0].Fixed == true)
            {
                gdiGridRowItem mouseDownRow = this.GetRowAtPosition(this.PointToScreen(e.Location));
                gdiGridColItem mouseDownCol = this.GetColAtPosition(this.PointToScreen(e.Location));

                if (mouseDownRow != null && mouseDownCol != null && mouseDownRow.Index == 0)
                {
                    this.ColumnHeaderClicked = mouseDownCol.Index;
                    this.ClickingColumnHeader = true;
                    this.NeedToUpdate = true;
                }
            }
        }

        /// <summary>
        /// Each wheel event moves exactly one SmallChange, one row height, whatever the size of
        /// Delta. Downward moves stop at Maximum minus scrollBoxSize, the last full page. Upward
        /// moves stop at 0.
        /// </summary>
        private void gdiGrid_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0) //down
            {
                if (this.vScroll.Value + this.vScroll.SmallChange <= this.vScroll.Maximum - this.scrollBoxSize)
                {
                    this.vScroll.Value = this.vScroll.Value + this.vScroll.SmallChange;
                }
                else
                {
                    this.vScroll.Value = this.vScroll.Maximum - this.scrollBoxSize;
                }
            }
            else if (e.Delta > 0) //up
            {
                if (this.vScroll.Value - this.vScroll.SmallChange >= this.vScroll.Minimum)
                {
                    this.vScroll.Value = this.vScroll.Value - this.vScroll.SmallChange;
                }
                else
                {
                    if (this.vScroll.Value < this.vScroll.SmallChange)
                    {
                        this.vScroll.Value = 0;
                    }
                }
            }
        }

        /// <summary>
        /// A click makes the cell under the pointer the current cell and applies the selection
        /// rules. A click on the fixed header while sorting is on switches the sort to that column,
        /// starting descending, or flips direction when the column is already sorted. It then sets
        /// SortHandledOnClick so that MouseUp does not flip it back.
        /// </summary>
        private void gdiGrid_Click(object sender, EventArgs e)
        {
            gdiGridCell mouseClickCell = this.GetCellAtPosition(e);

            if (mouseClickCell != null)
            {
                this.fCol = mouseClickCell.Col;
                this.fRow = mouseClickCell.Row;

                if (this.fSelectionStyle != gdiGridSelectionStyle.NoSelection)
                {
                    this.SelectCell(mouseClickCell);
                }                

                if (this.fSorted == true && mouseClickCell.ParentRow.Fixed == true && mouseClickCell.Row == 0)
                {
                    this.SortHandledOnClick = true;
                    if (this.SortedColumn != this.fCol)
                    {
                        this.SortedColumn = this.fCol;
                        this.SortDescending = true;
                    }
                    else
                    {
                        this.SortDescending = !this.SortDescending;
                    }
                }
            }
        }

        private void gdiGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // The anchor is captured only on the first Shift key-down: ShiftDown is still false
            // from earlier events, so auto-repeat does not move the anchor.
            if (ShiftDown == false && e.Shift == true)
            {
                ShiftCol = Col;
                ShiftRow = Row;
            }

            CtrlDown = e.Control;
            ShiftDown = e.Shift;
        }

        /// <summary>
        /// Arrow navigation for the current cell. ProcessDialogKey calls it with only the bare key,
        /// so the modifier flags are cleared first. Up never moves onto a fixed row. Down past the
        /// last row scrolls further in single-row mode. Left and Right stay within the column
        /// range.
        /// </summary>
        private void gdiGrid_KeyUp(object sender, KeyEventArgs e)
        {
            this.CtrlDown = e.Control;
            this.ShiftDown = e.Shift;

            if (e.KeyCode == Keys.Up)
            {
                if (this.fRow > 0)
                {
                    if (this.Rows[this.fRow - 1].Fixed == false)
                    {
                        this.fRow = this.fRow - 1;
                        this.SelectCell(this[this.fCol, this.fRow]);
                    }
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (this.fRow < (this.RowCount - 1))
                {
                    if (this.Rows[this.fRow + 1].Fixed == false)
                    {
                        this.fRow = this.fRow + 1;
                        this.SelectCell(this[this.fCol, this.fRow]);
                    }
                }
                else
                {
                    if (this.fSelectionStyle == gdiGridSelectionStyle.SingleRowSelect)
                    {
                        this.ResetVerticalScrollPos(true);
                    }
                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                if (this.fCol > 0)
                {
                    this.fCol = this.fCol - 1;
                    this.SelectCell(this[this.fCol, this.fRow]);
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                if (this.fCol < (this.ColCount - 1))
                {
                    this.fCol = this.fCol + 1;
                    this.SelectCell(this[this.fCol, this.fRow]);
                }
            }
        }

        /// <summary>
        /// Runs only when something asked for an update. It restacks row tops and column lefts,
        /// sorts, then invalidates. The flag is cleared after Invalidate because the Invalidated
        /// handler sets it again during that call. The Paint handler also sets it, so while
        /// AutoRePaint is on every painted frame queues the next one.
        /// </summary>
        private void RePaintTimer_Tick(Object sender, EventArgs e)
        {
            if (this.NeedToUpdate == true)
            {
                this.RecalcRowPositions();
                this.RecalcColumnPositions();
                this.Sort();
                this.Invalidate();
                NeedToUpdate = false;
            }
        }

        /// <summary>
        /// A size change only marks the scroll layout stale; PaintGrid re-lays out the scrollbars
        /// after its next frame.
        /// </summary>
        private void gdiGrid_Resize(object sender, System.EventArgs e)
        {
            this.needToSetScroll = true;
        }

        /// <summary>
        /// A focused scrollbar hands focus back to the grid after its caret is hidden. The
        /// horizontal bar passes focus to the vertical one, whose handler then returns it to the
        /// grid.
        /// </summary>
        private void vScroll_GotFocus(Object sender, EventArgs e)
        {
            Genesis.NativeMethods.HideCaret(this.vScroll.Handle.ToInt64());
            this.Focus();
        }

        private void hScroll_GotFocus(Object sender, EventArgs e)
        {
            Genesis.NativeMethods.HideCaret(this.hScroll.Handle.ToInt64());
            this.vScroll.Focus();
        }

        private void gdiGrid_Paint(object sender, PaintEventArgs e)
        {
            NeedToUpdate = true;
        }

        private void hScroll_ValueChanged(object sender, EventArgs e)
        {
            NeedToUpdate = true;
        }

        private void vScroll_ValueChanged(object sender, EventArgs e)
        {
            NeedToUpdate = true;
        }

        private void Cell_OnNeedToUpdate(object Sender)
        {
            NeedToUpdate = true;
        }

        private void Row_OnNeedToUpdate(object Sender)
        {
            NeedToUpdate = true;
        }

        /// <summary>
        /// Column changes mark the scroll layout stale rather than just asking for a repaint,
        /// because widths set the horizontal scroll range. SetScroll then requests the repaint.
        /// </summary>
        private void Col_OnNeedToUpdate(object Sender)
        {
            needToSetScroll = true;
        }

        private void gdiGrid_Invalidated(object sender, System.Windows.Forms.InvalidateEventArgs e)
        {
            NeedToUpdate = true;
        }

        /// <summary>
        /// Only bare arrow keys are taken here and sent to the navigation handler. Arrow keys with
        /// modifiers and all other keys go to the base dialog-key handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Down || keyData == Keys.Up || keyData == Keys.Right || keyData == Keys.Left)
            {
                this.gdiGrid_KeyUp(this, new KeyEventArgs(keyData));
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
            return false;
        }

        /// <summary>
        /// Each column's Left is the sum of the widths of the visible columns before it. Hidden
        /// columns get a Left but add no width, so widths 100 (hidden), 80 and 50 give lefts 0, 0
        /// and 80. The hit tests use Left to work out how much of the first visible column is
        /// scrolled away.
        /// </summary>
        private void RecalcColumnPositions()
        {
            int i;
            int newLeft;

            newLeft = 0;

            for (i = 0; i < this.Cols.Count; i++)
            {
                this.Cols[i].Left = newLeft;
                if (this.Cols[i].Visible == true)
                {
                    newLeft = newLeft + this.Cols[i].Width;
                }
            }
        }

        /// <summary>
        /// Stacks row tops from 0 using each row's current height, in list order.
        /// </summary>
        private void RecalcRowPositions()
        {
            int i;
            int newTop;

            newTop = 0;

            for (i = 0; i < this.Rows.Count; i++)
            {
                this.Rows[i].Top = newTop;
                newTop = newTop + this.Rows[i].Height;
            }
        }

        //
        //  Row and Column methods
        //

        public void AddRow()
        {
            // Appends a blank row with a cell for each column. Each cell is linked to both its row
            // and its column, takes the control's colors, and reports changes to the grid. The
            // row's index equals the old row count.
            gdiGridCell cell;
            gdiGridRowItem row = new gdiGridRowItem(this.Rows.pItems.Count, this.DefaultRowHeight);

            //add blank cells for each column
            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                cell = new gdiGridCell();
                cell.ParentRow = row;
                cell.ParentCol = this.Cols[i];
                cell.pForeColor = this.ForeColor;
                cell.pBackColor = this.BackColor;
                cell.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                row.pCells.Add(cell);
                this.Cols[i].pCells.Add(cell);
            }

            row.pIndex = this.Rows.pItems.Count; //new row index = number of current rows
            row.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Row_OnNeedToUpdate);
            this.Rows.pItems.Add(row);
            this.needToSetScroll = true;
        }

        /// <summary>
        /// Adopts an existing row whose cell count must equal the column count, or an exception is
        /// thrown. Its cells are linked to the matching columns and added to their lists; the row
        /// already holds them.
        /// </summary>
        public void AddRow(gdiGridRowItem arow)
        {
            if (arow.pCells.Count != this.Cols.pItems.Count)
            {
                throw new Exception("The number of cells in the row to be added does not match the number of columns in the grid.");
            }

            gdiGridCell cell;
            arow.isAttachedToGrid = true;

            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                cell = arow.pCells[i];
                cell.pParentRow = arow;
                cell.pParentCol = this.Cols[i];
                cell.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                this.Cols[i].pCells.Add(cell);
            }

            arow.pIndex = this.Rows.pItems.Count; //new row index = number of current rows
            arow.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Row_OnNeedToUpdate);
            this.Rows.pItems.Add(arow);
            this.needToSetScroll = true;
        }

        /// <summary>
        /// Appends a blank row and copies a ListViewItem into it: the Tag, and the text of up to
        /// ColCount sub-items, with extra sub-items ignored. A sub-item color that differs from the
        /// item's color is kept; otherwise the cell takes the grid's color.
        /// </summary>
        public void AddRow(ListViewItem aitem)
        {
            gdiGridCell cell;
            gdiGridRowItem row = new gdiGridRowItem(this.Rows.pItems.Count, this.DefaultRowHeight);

            //add blank cells for each column
            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                cell = new gdiGridCell();
                cell.ParentRow = row;
                cell.ParentCol = this.Cols[i];
                cell.pForeColor = this.ForeColor;
                cell.pBackColor = this.BackColor;
                cell.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                row.pCells.Add(cell);
                this.Cols[i].pCells.Add(cell);
            }

            row.pIndex = this.Rows.pItems.Count; //new row index = number of current rows
            row.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Row_OnNeedToUpdate);
            this.Rows.pItems.Add(row);

            //copy values from ListViewItem
            row.Tag = aitem.Tag;
            
            int iMaxSubItem = aitem.SubItems.Count;
            if (iMaxSubItem > this.Cols.Count)
            {
                iMaxSubItem = this.Cols.Count;
            }
            for (int i = 0; i < iMaxSubItem; i++)
            {
                row[i].Text = aitem.SubItems[i].Text;
                if (aitem.SubItems[i].BackColor != aitem.BackColor)
                {
                    row[i].BackColor = aitem.SubItems[i].BackColor;
                }
                else
                {
                    row[i].BackColor = this.BackColor;
                }
                if (aitem.SubItems[i].ForeColor != aitem.ForeColor)
                {
                    row[i].ForeColor = aitem.SubItems[i].ForeColor;
                }
                else
                {
                    row[i].ForeColor = this.ForeColor;
                }
            }

            this.needToSetScroll = true;
        }

        /// <summary>
        /// The index may equal the row count, which appends. Cells go into each column's list at
        /// the same index. Every row is then renumbered because all later rows shift down by one.
        /// </summary>
        public void InsertRowAt(int index)
        {
            if (index > this.Rows.pItems.Count)
            {
                throw new Exception("Index value provided for inserting the row is greater than the number of current rows:  " + index.ToString());
            }

            if (index < 0)
            {
                throw new Exception("Index value provided for inserting the row is negative:  " + index.ToString());
            }

            gdiGridCell cell;
            gdiGridRowItem row = new gdiGridRowItem(index, this.DefaultRowHeight);

            //add blank cells for each column
            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                cell = new gdiGridCell();
                cell.pParentRow = row;
                cell.pParentCol = this.Cols[i];
                cell.pForeColor = this.ForeColor;
                cell.pBackColor = this.BackColor;
                cell.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                row.pCells.Add(cell);
                this.Cols[i].pCells.Insert(index, cell);
            }
            
            row.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Row_OnNeedToUpdate);
            this.Rows.pItems.Insert(index, row);

            for (int i = 0; i < this.Rows.pItems.Count; i++)
            {
                this.Rows.pItems[i].pIndex = i;
            }

            this.needToSetScroll = true;
        }

        /// <summary>
        /// Same insertion as above, but for an existing row, whose cells must number at least the
        /// column count.
        /// </summary>
        public void InsertRowAt(int index, gdiGridRowItem arow)
        {
            if (index > this.Rows.pItems.Count)
            {
                throw new Exception("Index value provided for inserting the row is greater than the number of current rows:  " + index.ToString());
            }

            if (index < 0)
            {
                throw new Exception("Index value provided for inserting the row is negative:  " + index.ToString());
            }

            gdiGridCell cell;
            arow.isAttachedToGrid = true;

            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                cell = arow.pCells[i];
                cell.pParentRow = arow;
                cell.pParentCol = this.Cols[i];
                cell.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                this.Cols[i].pCells.Insert(index, cell);
            }

            arow.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Row_OnNeedToUpdate);
            this.Rows.pItems.Insert(index, arow);

            for (int i = 0; i < this.Rows.pItems.Count; i++)
            {
                this.Rows.pItems[i].pIndex = i;
            }

            // The current row index then moves. With MaxRows at its default of 0, the first test
            // is never true, so the index drops by one whenever it is above 0.
            if (this.fRow < this._MaxRows - 1)
            {
                this.fRow = this.fRow + 1;
            }
            else
            {
                if (this.fRow > 0)
                {
                    this.fRow = this.fRow - 1;
                }
            }

            this.needToSetScroll = true;
        }

        /// <summary>
        /// Removes a row from every column list and from Rows, cuts its cells' parent links and
        /// clears their selected flag. It returns the detached row with index -1, ready to insert
        /// again. The current row is clamped to the new last row, or 0, and the remaining rows are
        /// renumbered.
        /// </summary>
        public gdiGridRowItem RemoveRowAt(int index)
        {
            if (index >= this.Rows.pItems.Count)
            {
                throw new Exception("Index value provided for removing the row is greater than the number of current rows:  " + index.ToString());
            }

            if (index < 0)
            {
                throw new Exception("Index value provided for removing the row is negative:  " + index.ToString());
            }

            gdiGridCell cell;
            gdiGridRowItem removedRow = this.Rows[index];
            removedRow.isAttachedToGrid = false;
            removedRow.pIndex = -1;

            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                cell = removedRow.pCells[i];
                cell.pParentRow = null;
                cell.pParentCol = null;
                cell.pSelected = false;
                this.Cols[i].pCells.RemoveAt(index);
            }

            this.Rows.pItems.RemoveAt(index);

            if (this.fRow >= this.Rows.pItems.Count)
            {
                this.fRow = Math.Max(0, this.Rows.pItems.Count - 1);
            }

            for (int i = 0; i < this.Rows.pItems.Count; i++)
            {
                this.Rows.pItems[i].pIndex = i;
            }

            this.needToSetScroll = true;

            return removedRow;
        }

        /// <summary>
        /// Appends a column of DefaultColWidth, with a new blank cell for each existing row, linked
        /// both ways and given the control's colors.
        /// </summary>
        public void AddCol()
        {
            gdiGridCell cell;
            gdiGridColItem col = new gdiGridColItem();
            col.isAttachedToGrid = true;
            col.pIndex = this.Cols.pItems.Count;
            col.pWidth = this.DefaultColWidth;

            //add blank cells for each row of data
            for (int i = 0; i < this.Rows.pItems.Count; i++)
            {
                cell = new gdiGridCell();
                cell.ParentRow = this.Rows[i];
                cell.ParentCol = col;
                cell.pForeColor = this.ForeColor;
                cell.pBackColor = this.BackColor;
                cell.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                col.pCells.Add(cell);
                this.Rows[i].pCells.Add(cell);
            }

            col.pIndex = this.Cols.pItems.Count; //new col index = number of current cols
            col.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Col_OnNeedToUpdate);
            this.Cols.pItems.Add(col);
            this.needToSetScroll = true;
        }

        /// <summary>
        /// Adopts an existing column whose cell count must equal the row count. Its cells are
        /// appended to each row in row order.
        /// </summary>
        public void AddCol(gdiGridColItem acol)
        {
            if (acol.pCells.Count != this.Rows.pItems.Count)
            {
                throw new Exception("The number of cells in the column to be added does not match the number of rows in the grid.");
            }

            gdiGridCell cell;
            acol.isAttachedToGrid = true;

            for (int i = 0; i < this.Rows.pItems.Count; i++)
            {
                cell = acol.pCells[i];
                cell.pParentRow = this.Rows[i];
                cell.pParentCol = acol;
                cell.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                this.Rows[i].pCells.Add(cell);
            }

            acol.pIndex = this.Cols.pItems.Count; //new col index = number of current cols
            acol.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Col_OnNeedToUpdate);
            this.Cols.pItems.Add(acol);
            this.needToSetScroll = true;
        }

        /// <summary>
        /// The index may equal the column count. Cells go into each row's list at that index, and
        /// all columns are renumbered afterwards, which also replaces the provisional index set
        /// here.
        /// </summary>
        public void InsertColAt(int index)
        {
            if (index > this.Cols.pItems.Count)
            {
                throw new Exception("Index value provided for inserting the column is greater than the number of current columns:  " + index.ToString());
            }

            if (index < 0)
            {
                throw new Exception("Index value provided for inserting the column is negative:  " + index.ToString());
            }

            gdiGridCell cell;
            gdiGridColItem col = new gdiGridColItem();
            col.isAttachedToGrid = true;
            col.pIndex = this.Cols.pItems.Count;
            col.pWidth = this.DefaultColWidth;

            //add blank cells for each row of data
            for (int i = 0; i < this.Rows.pItems.Count; i++)
            {
                cell = new gdiGridCell();
                cell.pParentRow = this.Rows[i];
                cell.pParentCol = col;
                cell.pForeColor = this.ForeColor;
                cell.pBackColor = this.BackColor;
                cell.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                col.pCells.Add(cell);
                this.Rows[i].pCells.Insert(index, cell);
            }

            col.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Col_OnNeedToUpdate);
            this.Cols.pItems.Insert(index, col);

            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                this.Cols.pItems[i].pIndex = i;
            }

            this.needToSetScroll = true;
        }

        /// <summary>
        /// Reinserts an existing column, such as one returned by RemoveColAt during a header drag.
        /// </summary>
        public void InsertColAt(int index, gdiGridColItem acol)
        {
            if (index > this.Cols.pItems.Count)
            {
                throw new Exception("Index value provided for inserting the column is greater than the number of current columns:  " + index.ToString());
            }

            if (index < 0)
            {
                throw new Exception("Index value provided for inserting the column is negative:  " + index.ToString());
            }

            gdiGridCell cell;
            acol.isAttachedToGrid = true;

            for (int i = 0; i < this.Rows.pItems.Count; i++)
            {
                cell = acol.pCells[i];
                cell.pParentRow = this.Rows[i];
                cell.pParentCol = acol;
                // RemoveColAt leaves the handlers attached. Removing a handler before adding it
                // keeps exactly one subscription when a column is reinserted; removal matches a
                // delegate with the same target and method.
                cell.OnNeedToUpdate -= new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                cell.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Cell_OnNeedToUpdate);
                this.Rows[i].pCells.Insert(index, cell);
            }

            acol.OnNeedToUpdate -= new NeedToUpdateEventHandler(this.Col_OnNeedToUpdate);
            acol.OnNeedToUpdate += new NeedToUpdateEventHandler(this.Col_OnNeedToUpdate);
            this.Cols.pItems.Insert(index, acol);

            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                this.Cols.pItems[i].pIndex = i;
            }

            this.needToSetScroll = true;
        }

        /// <summary>
        /// Detaches the column from every row and clears its cells' links and selection flags. The
        /// column keeps its own cell list, so the returned object can be passed to InsertColAt.
        /// </summary>
        public gdiGridColItem RemoveColAt(int index)
        {
            if (index >= this.Cols.pItems.Count)
            {
                throw new Exception("Index value provided for removing the column is greater than the number of current columns:  " + index.ToString());
            }

            if (index < 0)
            {
                throw new Exception("Index value provided for removing the column is negative:  " + index.ToString());
            }

            gdiGridCell cell;
            gdiGridColItem removedCol = this.Cols[index];
            removedCol.isAttachedToGrid = false;
            removedCol.pIndex = -1;

            for (int i = 0; i < this.Rows.pItems.Count; i++)
            {
                cell = removedCol.pCells[i];
                cell.pParentRow = null;
                cell.pParentCol = null;
                cell.pSelected = false;
                this.Rows[i].pCells.RemoveAt(index);
            }

            this.Cols.pItems.RemoveAt(index);

            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                this.Cols.pItems[i].pIndex = i;
            }

            this.needToSetScroll = true;

            return removedCol;
        }

        //
        //  General methods
        //

        public void Clear()
        {
            // Removes every data row and keeps the leading run of fixed rows. Columns are dropped
            // too, but only when there was no fixed row, since a kept header still needs its
            // cells. With one header and ten data rows, the ten rows go and the columns stay.
            gdiGridCell cell;
            gdiGridRowItem row;
            gdiGridColItem col;

            for (int r = 0; r < this.Rows.pItems.Count; r++)
            {
                row = this.Rows.pItems[r];

                for (int i = 0; i < this.Cols.pItems.Count; i++)
                {
                    cell = row.pCells[i];
                    cell.pSelected = false;
                    if (row.Fixed == false)
                    {
                        cell.pParentCol = null;
                        cell.pParentRow = null;
                    }
                }
            }

            // x counts fixed rows only up to the first non-fixed row; a fixed row further down is
            // removed along with the data.
            int x = 0;
            for (int i = 0; i < this.Rows.pItems.Count; i++)
            {
                if (this.Rows.pItems[i].Fixed == false)
                {
                    break;
                }

                x++;
            }

            while (this.Rows.pItems.Count > x)
            {
                this.RemoveRowAt(x);
            }

            //rows are cleared beforehand
            if (x == 0)
            {
                while (this.Cols.pItems.Count > 0)
                {
                    col = this.Cols.pItems[0];
                    col.pIndex = -1;
                    col.isAttachedToGrid = false;
                    this.Cols.pItems.RemoveAt(0);
                }
            }

            this.needToSetScroll = true;
        }

        /// <summary>
        /// Lays out both scrollbars from the current content size and control size. The vertical
        /// bar spans from the header bottom to the top of the horizontal bar. Its SmallChange is
        /// one row height, so scroll values count whole rows. It ends by asking for a repaint.
        /// </summary>
        public void SetScroll()
        {
            int totalRowHeight = 0;
            int fixedRowHeight = 0;
            int totalViewArea = 0;

            //calculations for row heights
            if (HeaderRowHeight > 0)
            {
                if (Rows.Count > 0)
                {
                    fixedRowHeight = HeaderRowHeight; // for fixed row           
                    if (Rows.Count > 1)
                    {
                        totalRowHeight = this.RowHeight * (this.Rows.Count - 1);
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.Rows.pItems.Count; i++)
                {
                    if (this.Rows[i].Fixed == true)
                    {
                        fixedRowHeight = fixedRowHeight + this.Rows[i].Height;
                    }
                    else
                    {
                        totalRowHeight = totalRowHeight + this.Rows[i].Height;
                    }
                }
            }

            if (this.Height == 0)
            {
                return;
            }

            this.vScroll.Left = this.Width - this.vScroll.Width;
            this.vScroll.Height = this.Height - fixedRowHeight - hScroll.Height;
            this.vScroll.Top = fixedRowHeight;

            totalViewArea = (this.vScroll.Bottom - this.vScroll.Top);
            
            if (totalViewArea <= 0)
            {
                return;
            }

            // LargeChange, the page size, is the view height, but never less than one row.
            if (totalViewArea < this.mostRecentRowHeight)
            {
                this.vScroll.LargeChange = this.mostRecentRowHeight;
            }
            else
            {
                this.vScroll.LargeChange = totalViewArea;
            }

            this.vScroll.SmallChange = this.mostRecentRowHeight;
            this.vScroll.Minimum = 0;

            // With a known header height this test reduces to whether the view is taller than one
            // row. In that case Maximum is one row height per data row: 11 rows at 20 pixels give
            // 200.
            if (totalRowHeight < (totalViewArea + ((this.Rows.Count - 2) * this.RowHeight)))
            {
                if (this.maxViewableRows > 0)
                {
                    this.vScroll.Maximum = (this.Rows.Count - 1) * this.mostRecentRowHeight;
                }
                else
                {
                    this.vScroll.Maximum = totalViewArea;
                }
            }
            else
            {
                this.vScroll.Maximum = totalRowHeight;
            }            

            // The bar is hidden when all data rows fit in the view.
            if (totalRowHeight < totalViewArea)
            {
                this.vScroll.Visible = false;
            }
            else
            {
                this.vScroll.Visible = true;
            }

            //calculate range of hScroll
            int newTotalColumnWidth = 0;
            int newMaxViewableWidth = 0;
            int newLargeChange = 0;

            // The horizontal range is the sum of all column widths and the page is the control's
            // full width. One small step is a default column width.
            for (int i = 0; i < this.Cols.pItems.Count; i++)
            {
                newTotalColumnWidth = newTotalColumnWidth + this.Cols[i].Width;
            }

            newMaxViewableWidth = this.Width;
            newLargeChange = newMaxViewableWidth;

            this.hScroll.Minimum = 0;
            this.hScroll.Maximum = newTotalColumnWidth;
            this.hScroll.LargeChange = newLargeChange;   
            this.hScroll.SmallChange = this.DefaultColWidth;
            this.hScroll.Left = 0;
            this.hScroll.Width = newMaxViewableWidth - this.vScroll.Width;
            this.hScroll.Top = this.Height - this.hScroll.Height;

            if (!this.Resizing) 
            {
                // When not resizing, and the total width has grown since the last call, the scroll
                // value is pulled back by the growth so the view does not shift right. With a
                // previous width of 500, a new width of 600 and a value of 250, the value becomes
                // 150; a result at or below 0 resets to the first column.
                if (this.PreviousTotalColumnWidth != 0 && this.Resizing == false && this.PreviousTotalColumnWidth < newTotalColumnWidth)
                {
                    if (this.hScroll.Value - (newTotalColumnWidth - this.PreviousTotalColumnWidth) > 0)
                    {
                        this.hScroll.Value = this.hScroll.Value - (newTotalColumnWidth - this.PreviousTotalColumnWidth);
                    }
                    else
                    {
                        this.hScroll.Value = 0;
                        this.FirstVisibleCol = 0;
                    }
                }

                // When all columns fit, the bar is hidden and the offset reset, so drawing starts
                // at the left edge.
                if (newTotalColumnWidth < newMaxViewableWidth)
                {
                    this.hScroll.Value = 0;
                    this.hScroll.Visible = false;
                }
                else
                {
                    this.hScroll.Visible = true;
                }
            }

            this.PreviousTotalColumnWidth = newTotalColumnWidth;

            this.NeedToUpdate = true;
        }

        /// <summary>
        /// Clears the selected-row list, unflags every cell in the selected-cell list, then empties
        /// that list and asks for a repaint.
        /// </summary>
        public void ClearSelection()
        {
            this.SelectedRows.pItems.Clear();

            for (int i = 0; i < this.SelectedCells.pCells.Count; i++) 
            {
                this.SelectedCells[i].Selected = false;
            }

            this.SelectedCells.pCells.Clear();
            this.NeedToUpdate = true;
        }

        /// <summary>
        /// Applies one click or arrow move according to the selection style. Single styles first
        /// clear the selection. Multi styles extend from the Shift anchor, toggle with Ctrl, or
        /// otherwise replace the selection. Row styles select or clear every cell of a row and keep
        /// SelectedRows in step.
        /// </summary>
        public void SelectCell(gdiGridCell acell)
        {
            if (this.fSelectionStyle == gdiGridSelectionStyle.NoSelection)
            {
                acell.pSelected = false;
            }
            else if (this.fSelectionStyle == gdiGridSelectionStyle.SingleCellSelect)
            {
                // The test below reads the cell's Selected state after this clearing, and that
                // state decides whether the cell is flagged and added.
                this.ClearSelection();

                if (acell.Selected == true)
                {
                    acell.pSelected = false;
                }
                else
                {
                    acell.pSelected = true;
                    this.SelectedCells.pCells.Add(acell);
                }
            }
            else if (this.fSelectionStyle == gdiGridSelectionStyle.SingleRowSelect)
            {
                this.ClearSelection();

                if (acell.Selected == true)
                {
                    for (int c = 0; c < this.ColCount; c++)
                    {
                        this[c, acell.Row].pSelected = false;
                    }
                }
                else
                {
                    for (int c = 0; c < this.ColCount; c++)
                    {
                        this[c, acell.Row].pSelected = true;
                        this.SelectedCells.pCells.Add(this[c, acell.Row]);
                    }

                    this.SelectedRows.pItems.Add(this.Rows.pItems[acell.Row]);

                    // After a row is selected, the view scrolls so that the row is visible.
                    this.ResetVerticalScrollPos(false);
                }
            }
            else if (fSelectionStyle == gdiGridSelectionStyle.MultiCellSelect)
            {
                if (this.ShiftDown == true) //multi-cell select
                {
                    // The rectangle spans from the anchor to the clicked cell in both directions.
                    // With the anchor at column 1, row 2 and a click at column 3, row 5, the
                    // differences are -2 and -3, so columns 1 to 3 of rows 2 to 5 are selected.
                    int cellDiffCol = this.ShiftCol - acell.Col;
                    int cellDiffRow = this.ShiftRow - acell.Row;
                    int colBeginIndex = acell.Col;
                    int colEndIndex = acell.Col;
                    int rowBeginIndex = acell.Row;
                    int rowEndIndex = acell.Row;

                    this.ClearSelection();

                    if (cellDiffRow < 0)
                    {
                        rowBeginIndex = acell.Row + cellDiffRow;
                        rowEndIndex = acell.Row;
                    }
                    else if (cellDiffRow > 0)
                    {
                        rowBeginIndex = acell.Row;
                        rowEndIndex = acell.Row + cellDiffRow;
                    }

                    if (cellDiffCol < 0)
                    {
                        colBeginIndex = acell.Col + cellDiffCol;
                        colEndIndex = acell.Col;  
                    }
                    else if (cellDiffCol > 0)
                    {
                        colBeginIndex = acell.Col;
                        colEndIndex = acell.Col + cellDiffCol;
                    }

                    for (int r = rowBeginIndex; r <= rowEndIndex; r++)
                    {
                        for (int c = colBeginIndex; c <= colEndIndex; c++)
                        {
                            this[c, r].pSelected = true;
                            this.SelectedCells.pCells.Add(this[c, r]);
                        }
                    }
                }
                else if (this.CtrlDown == true) //one cell select at a time
                {
                    // Ctrl toggles just this cell and leaves the rest of the selection as it is.
                    if (acell.pSelected == true)
                    {
                        acell.pSelected = false;
                        this.SelectedCells.pCells.Remove(acell);
                    }
                    else
                    {
                        acell.pSelected = true;
                        this.SelectedCells.pCells.Add(acell);
                    }
                }
                else // select one cell (clear previous)
                {
                    this.ClearSelection();
                    acell.pSelected = true;
                    this.SelectedCells.pCells.Add(acell);
                }
            }
            else if (this.fSelectionStyle == gdiGridSelectionStyle.MultiRowSelect)
            {
                if (this.ShiftDown == true)
                {
                    int cellDiffRow = this.ShiftRow - acell.Row;
                    int rowBeginIndex = acell.Row;
                    int rowEndIndex = acell.Row;

                    this.ClearSelection();

                    if (cellDiffRow < 0)
                    {
                        rowBeginIndex = acell.Row + cellDiffRow;
                        rowEndIndex = acell.Row;
                    }
                    else if (cellDiffRow > 0)
                    {
                        rowBeginIndex = acell.Row;
                        rowEndIndex = acell.Row + cellDiffRow;
                    }

                    //multi-row select
                    for (int r = rowBeginIndex; r <= rowEndIndex; r++)
                    {
                        for (int c = 0; c < this.ColCount; c++)
                        {
                            this[c, r].pSelected = true;
                            this.SelectedCells.pCells.Add(this[c, r]);
                        }

                        this.SelectedRows.pItems.Add(this.Rows[r]);
                    }
                }
                else if (this.CtrlDown == true)
                {
                    // Whether the row is already selected is decided from SelectedRows by row
                    // index, and the whole row is then toggled.
                    bool isRowSelected = false;

                    for (int i = 0; i < this.SelectedRows.pItems.Count; i++)
                    {
                        if (this.SelectedRows[i].Index == acell.Row)
                        {
                            isRowSelected = true;
                            break;
                        }
                    }

                    if (isRowSelected == true)
                    {
                        //deselect rows one at time
                        for (int c = 0; c < this.ColCount; c++)
                        {
                            this[c, acell.Row].pSelected = false;
                            this.SelectedCells.pCells.Remove(this[c, acell.Row]);
                        }

                        this.SelectedRows.pItems.Remove(this.Rows[acell.Row]);
                    }
                    else
                    {
                        for (int c = 0; c < this.ColCount; c++)
                        {
                            this[c, acell.Row].pSelected = true;
                            this.SelectedCells.pCells.Add(this[c, acell.Row]);
                        }

                        this.SelectedRows.pItems.Add(this.Rows[acell.Row]);
                    }
                }
                else
                {
                    this.ClearSelection();

                    //select one row (clear previous)
                    for (int c = 0; c < this.ColCount; c++)
                    {
                        this[c, acell.Row].pSelected = true;
                        this.SelectedCells.pCells.Add(this[c, acell.Row]);
                    }

                    this.SelectedRows.pItems.Add(this.Rows[acell.Row]);
                }
            }

            this.NeedToUpdate = true;
        }
        
        /// <summary>
        /// Scrolls so that the first selected row is in full view, working in whole rows of
        /// SmallChange. A missing selection, or a first selected row at index 0 or below, leaves
        /// the view as it is.
        /// </summary>
        private void ResetVerticalScrollPos(bool scrollPastLast)
        {
            /* if bottom of control is cut off, increment Scroll down
             * If top is cut off, decrement scroll up
             * (keep in mind partially viewed rows)*/

            if (this.SelectedRows.pItems == null)
            {
                return;
            }

            if (this.SelectedRows.pItems.Count <= 0)
            {
                return;
            }

            if (this.SelectedRows.pItems[0].Index <= 0)
            {
                return;
            }

            //First check to see if any of the rows are partially showing and adjust accordingly
            if (vScroll.Value % vScroll.SmallChange > 0)
            {
                // The division is integer, so the value snaps down to a whole row: 45 with
                // SmallChange 20 gives 2 and becomes 40.
                double valueofLastScroll = vScroll.Value / vScroll.SmallChange;
                vScroll.Value = (int)Math.Round(valueofLastScroll, MidpointRounding.AwayFromZero) * vScroll.SmallChange;
            }

            //If new selected row is above the current view
            if (this.SelectedRows.pItems[0].Index * vScroll.SmallChange <= vScroll.Value)
            {
                int newScrollValue = (this.SelectedRows.pItems[0].Index - 1) * vScroll.SmallChange;

                if (newScrollValue > 0)
                {
                    vScroll.Value = newScrollValue;
                }
                else
                {
                    vScroll.Value = 0;
                }
            }

            //If the selected row is the row after the first fixed row
            else if (this.SelectedRows.pItems[0].Index == 1 && vScroll.Value > 0)
            {
                vScroll.Value = 0;
            }

            //If new selected row is below the current view
            else if ((this.SelectedRows.pItems[0].Index - 1) * vScroll.SmallChange >=
                (vScroll.Value + this.maxViewableRows * vScroll.SmallChange) ||
                ((this.maxViewableRows + (vScroll.Value / vScroll.SmallChange) == this.SelectedRows.pItems[0].Index ||
                this.maxViewableRows == this.SelectedRows.pItems[0].Index) && this.DisplayPartialRow && this.SelectedRows.pItems[0].Index >= this.maxViewableRows))
            {
                int modMaxViewRows;
                if (DisplayPartialRow && this.maxViewableRows > 1)
                {
                    modMaxViewRows = this.maxViewableRows - 1;
                }
                else
                {
                    modMaxViewRows = this.maxViewableRows;
                }

                int newScrollValue = (this.SelectedRows.pItems[0].Index - modMaxViewRows) * vScroll.SmallChange;
                vScroll.Value = (newScrollValue < vScroll.Maximum) ? newScrollValue : vScroll.Maximum;
            }

            else if (this.SelectedRows.pItems[0].Index == this.Rows.Count - 1)
            {
                //Scroll one row at a time until last row is visible
                if (scrollPastLast == true)
                {
                    // On the last row, Down steps one more row, or jumps to Maximum when the step
                    // would pass the end of the range.
                    if (this.vScroll.Value + this.vScroll.SmallChange + this.scrollBoxSize < this.vScroll.Maximum)
                    {
                        this.vScroll.Value = this.vScroll.Value + this.vScroll.SmallChange;
                    }
                    else
                    {
                        this.vScroll.Value = this.vScroll.Maximum;
                    }
                }
            }
        }

        //
        //  Find methods
        //

        public gdiGridCell GetCellAtPosition(EventArgs e)
        {
            // The cast requires mouse event arguments, and any other EventArgs type throws. The
            // client point is turned into screen coordinates because the position finders expect
            // them.
            MouseEventArgs me = (MouseEventArgs)e;
            gdiGridRowItem rowPos = this.GetRowAtPosition(this.PointToScreen(me.Location));
            gdiGridColItem colPos = this.GetColAtPosition(this.PointToScreen(me.Location));

            if (rowPos == null || colPos == null)
            {
                return null;
            }

            return this[colPos.Index, rowPos.Index];
        }

        public gdiGridColItem GetColAtPosition(Point p)
        {
            return this.GetColAtPosition(p.X, p.Y);
        }

        /// <summary>
        /// Walks columns from FirstVisibleCol, counting only the unscrolled part of the first one.
        /// Left 100, width 100 and scroll 150 give it 50 pixels, covering X 0 to 50. Both ends of
        /// each range are inclusive, so a border pixel matches the column on its left. Returns null
        /// past the last column.
        /// </summary>
        public gdiGridColItem GetColAtPosition(int x, int y)
        {
            gdiGridColItem col = null;
            int colLeft = 0;
            int i;
            int w = 0;
            bool found = false;
            Point screenPos = new Point(x, y);
            Point clientPos = this.PointToClient(screenPos);

            i = this.FirstVisibleCol;

            while (i < this.ColCount)
            {
                if (i == this.FirstVisibleCol)
                {
                    w = this.Cols[i].Width - (hScroll.Value - this.Cols[i].Left);
                }
                else
                {
                    w = this.Cols[i].Width;
                }

                if (clientPos.X >= colLeft && clientPos.X <= (colLeft + w))
                {
                    found = true;
                    break;
                }
                else
                {
                    colLeft = colLeft + w;
                }

                i++;
            }

            if (found == true)
            {
                col = this.Cols[i];
            }

            return col;
        }

        public gdiGridRowItem GetRowAtPosition(Point p)
        {
            return this.GetRowAtPosition(p.X, p.Y);
        }

        /// <summary>
        /// Checks the leading fixed rows first, stacked from the top. Below them it assumes every
        /// row is mostRecentRowHeight tall and counts down from the first row drawn by the last
        /// paint.
        /// </summary>
        public gdiGridRowItem GetRowAtPosition(int x, int y)
        {
            gdiGridRowItem row = null;
            int rowTop = 0;
            int i;        
            bool found = false;
            Point screenPos = new Point(x, y);
            Point clientPos = this.PointToClient(screenPos);
            
            i = 0;

            while (i < this.RowCount)
            {
                if (this.Rows[i].Fixed == false)
                {
                    break;
                }
                else
                {
                    if (clientPos.Y >= rowTop && clientPos.Y <= (rowTop + this.Rows[i].Height))
                    {
                        found = true;
                        break;
                    }
                    else
                    {
                        rowTop += this.Rows[i].Height;
                    }
                }
                i++;
            }
          
            //since position is not in header row, calculate correct row
            if (found == false)
            {
                // Counting starts one row before FirstVisibleRow at top 0 so that the header's
                // slot is counted as one row. With FirstVisibleRow 4, a Y one row below the top
                // maps to row 4. For FirstVisibleRow 1 the counting starts at row 1, one row
                // height down.
                rowTop = 0;

                if (FirstVisibleRow == 1)
                {
                    rowTop = this.RowHeight;
                }

                if (this.FirstVisibleRow > 1)
                {
                    i = this.FirstVisibleRow - 1;
                }
                else
                {
                    i = this.FirstVisibleRow;
                }

                while (i < this.RowCount)
                {
                    if (clientPos.Y >= rowTop && clientPos.Y <= (rowTop + this.mostRecentRowHeight))
                    {
                        found = true;
                        break;
                    }
                    else
                    {
                        rowTop = rowTop + this.mostRecentRowHeight;
                    }

                    i++;
                }
            }

            if (found == true)
            {
                row = this.Rows[i];
            }

            return row;
        }

        /// <summary>
        /// Looks the name up case-insensitively in row 0's cell text and returns -1 when nothing
        /// matches. On a grid with no rows the indexer throws.
        /// </summary>
        public int GetColIndex(string colname)
        {
            int result = -1;

            for (int i = 0; i < this.ColCount; i++)
            {
                //Search first row only
                if (String.Compare(colname, this[i, 0].Text, true) == 0)
                {
                    result = i;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Matches by object.Equals, so a null tag finds the first column whose Tag is null.
        /// </summary>
        public int GetColIndex(object coltag)
        {
            int result = -1;

            for (int i = 0; i < this.ColCount; i++)
            {
                if (object.Equals(coltag, this.Cols[i].Tag))
                {
                    result = i;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Each Tag goes through Convert.ToInt32, so a null Tag counts as 0, and a Tag that cannot
        /// be converted throws.
        /// </summary>
        public int GetColIndex(int coltag)
        {
            int result = -1;

            for (int i = 0; i < this.ColCount; i++)
            {
                if (coltag == Convert.ToInt32(this.Cols[i].Tag))
                {
                    result = i;
                    break;
                }
            }

            return result;
        }

        //
        //  Sorting and Formatting functions
        //

        public void Sort()
        {
            // Sorting needs sorting turned on, a sort column, and at least three rows. The row
            // collection does the actual ordering by the stored column and direction.
            if (this.fSorted == false ||
                this.Cols == null ||
                this.Rows == null ||
                this.Cols.Count <= 0 ||
                this.Rows.Count <= 2 ||
                this.fSortedColumn == null)
            {
                return;
            }

            this.Rows.SortByColumn(fSortedColumn, fSortDescending);
        }
    }

}
