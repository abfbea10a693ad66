/*
 * The grid control that frmSetupXNLSlots names (GenSuite.Grid), written as a plain control with
 * only the members the dialog calls: a scrolling panel of rows and columns whose cells are either a
 * text (Cell) or a hosted control whose value is one of its properties (CellControl). Redim sets
 * the size, AutoSizeColumn/AutoSizeRow the widths and heights; a cell's Value reads or writes its
 * text or its control's property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GenSuite.Grid
{
    public enum GridContextMenu { None, Copy }

    /// <summary>
    /// Holds a value and builds a new view control at every layout. The Owner link, set by the
    /// grid's indexer, lets a value change re-run that grid's layout.
    /// </summary>
    public class Cell
    {
        private object value;
        internal Grid Owner;
        /// <summary>
        /// Stored only: LayoutCells sizes each cell to its own column whatever this holds.
        /// </summary>
        public int ColSpan = 1;
        /// <summary>
        /// Read when the view is built, so a change shows only at the next layout.
        /// </summary>
        public Color BackColor = SystemColors.Window;

        public Cell()
        {
        }

        public Cell(object value)
        {
            this.value = value;
        }

        public virtual object Value
        {
            get { return this.value; }
            // Rebuilds all views of the owning grid, since a Label takes its text only when it is
            // created.
            set { this.value = value; if (this.Owner != null) this.Owner.LayoutCells(); }
        }

        internal virtual Control CreateView()
        {
            Label label = new Label();
            // Convert.ToString gives an empty string for a null value.
            label.Text = Convert.ToString(this.value);
            label.BackColor = this.BackColor;
            label.TextAlign = ContentAlignment.MiddleLeft;
            return label;
        }
    }

    /// <summary>
    /// A cell that shows a control; its value is the named property of that control.
    /// </summary>
    public class CellControl : Cell
    {
        private readonly Control control;
        private readonly PropertyInfo property;

        public CellControl(Control control, PropertyInfo property)
        {
            this.control = control;
            this.property = property;
        }

        /// <summary>
        /// The value lives in the hosted control, so reads are always current and writes need no
        /// relayout. For a CheckBox with its Checked property, this returns a boxed bool.
        /// </summary>
        public override object Value
        {
            get { return this.property.GetValue(this.control, null); }
            set { this.property.SetValue(this.control, value, null); }
        }

        internal override Control CreateView()
        {
            // Returns the same control every time, so LayoutCells moves it rather than replacing
            // it and the control keeps its state and handlers.
            return this.control;
        }
    }

    public class Grid : Panel
    {
        /// <summary>
        /// Starts at 0 by 0. Widths and heights are kept apart from the array and only ever grow,
        /// so shrinking and regrowing keeps earlier sizes.
        /// </summary>
        private Cell[,] cells = new Cell[0, 0];
        private readonly List<int> widths = new List<int>();
        private readonly List<int> heights = new List<int>();

        public int AutoSizeMinHeight = 10;
        public int AutoSizeMinWidth = 10;
        public bool AutoStretchColumnsToFitWidth;
        public Cursor CellsContainerCursor = Cursors.Default;
        public string CellsContainerToolTipText = string.Empty;
        public Color ContainerBackColor = SystemColors.Window;
        public Size CustomScrollArea;
        public Point CustomScrollPosition;
        public bool EnableMultiSelection;
        public bool EnableRowColSpan;
        public int FixedCols;
        public int FixedRows;
        public GridContextMenu GridContextMenu;
        public Point GridScrollPosition;
        public bool Redraw = true;
        public bool ToolTipActive;

        public Grid()
        {
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        public int Rows
        {
            get { return this.cells.GetLength(0); }
            set { this.Redim(value, this.Cols); }
        }

        public int Cols
        {
            get { return this.cells.GetLength(1); }
            set { this.Redim(this.Rows, value); }
        }

        /// <summary>
        /// Assigning a cell attaches it to this grid and relays out; assigning null leaves that
        /// place blank.
        /// </summary>
        public Cell this[int row, int col]
        {
            get { return this.cells[row, col]; }
            set
            {
                this.cells[row, col] = value;
                if (value != null) value.Owner = this;
                this.LayoutCells();
            }
        }

        /// <summary>
        /// Sets the number of rows and columns, keeping the cells that still fit.
        /// </summary>
        public void Redim(int rows, int cols)
        {
            // Copies the overlap of old and new sizes. Going from 2x3 to 3x3 keeps all six cells
            // and adds an empty row, and new rows and columns get the minimum size.
            Cell[,] resized = new Cell[rows, cols];
            for (int r = 0; r < Math.Min(rows, this.Rows); r++)
                for (int c = 0; c < Math.Min(cols, this.Cols); c++)
                    resized[r, c] = this.cells[r, c];
            this.cells = resized;
            while (this.widths.Count < cols) this.widths.Add(this.AutoSizeMinWidth);
            while (this.heights.Count < rows) this.heights.Add(this.AutoSizeMinHeight);
            this.LayoutCells();
        }

        public void AutoSizeColumn(int col, int width)
        {
            while (this.widths.Count <= col) this.widths.Add(this.AutoSizeMinWidth);
            // Any gap up to col is filled with the minimum width, which also acts as a floor: a
            // width of 5 with minimum 10 stores 10.
            this.widths[col] = Math.Max(width, this.AutoSizeMinWidth);
            this.LayoutCells();
        }

        public void AutoSizeRow(int row, int height)
        {
            while (this.heights.Count <= row) this.heights.Add(this.AutoSizeMinHeight);
            this.heights[row] = Math.Max(height, this.AutoSizeMinHeight);
            this.LayoutCells();
        }

        internal void LayoutCells()
        {
            this.SuspendLayout();
            // Every layout removes and re-adds all views, placing cells edge to edge by running
            // totals of widths and heights. Label views are recreated each time, and an empty cell
            // leaves its space blank.
            this.Controls.Clear();
            int y = 0;
            for (int r = 0; r < this.Rows; r++)
            {
                int x = 0;
                for (int c = 0; c < this.Cols; c++)
                {
                    Cell cell = this.cells[r, c];
                    if (cell != null)
                    {
                        Control view = cell.CreateView();
                        view.Location = new Point(x, y);
                        // Each view is one pixel narrower than its column, leaving a gap between
                        // neighbouring cells.
                        view.Size = new Size(this.widths[c] - 1, this.heights[r]);
                        this.Controls.Add(view);
                    }
                    x += this.widths[c];
                }
                y += this.heights[r];
            }
            this.ResumeLayout();
        }
    }
}
