/*
 * Holds the data model of a grid: cells, rows, columns and list wrappers for each. Each cell is
 * stored twice, in its row's pCells indexed by column and in its column's pCells indexed by row,
 * and each row and column keeps its own position in pIndex. Public setters raise OnNeedToUpdate so
 * a listener can repaint, while the grid writes the internal p... fields directly to change state
 * without that event. SortByColumn reorders the rows below the fixed header rows and rewrites both
 * indexes so the two cell lists stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GenDX
{
	public delegate void NeedToUpdateEventHandler(object sender);

	public enum gdiGridSelectionStyle
	{
		NoSelection,
		SingleRowSelect,
		MultiRowSelect,
		SingleCellSelect,
		MultiCellSelect
	}

	/// <summary>
	/// A cell of a gdiGrid. The p... fields are set by the grid without raising OnNeedToUpdate.
	/// </summary>
	public class gdiGridCell
	{
		internal gdiGridRowItem pParentRow;
		internal gdiGridColItem pParentCol;
		internal bool pSelected;
		internal Color pForeColor = Color.Empty;
		internal Color pBackColor = Color.Empty;
		private string fText = string.Empty;
		private Color fBorderColor = Color.Gray;
		private bool fTopBorder, fBottomBorder, fLeftBorder, fRightBorder;

		public event NeedToUpdateEventHandler OnNeedToUpdate;

		/// <summary>
		/// Every public setter calls this. The null check skips the raise when nothing is
		/// subscribed.
		/// </summary>
		private void Changed()
		{
			if (OnNeedToUpdate != null)
				OnNeedToUpdate(this);
		}

		public string Text
		{
			get { return fText; }
			set { fText = value; Changed(); }
		}

		public int Row
		{
			// A result of -1 means the cell is not attached to a row; Col works the same way for
			// columns.
			get { return pParentRow == null ? -1 : pParentRow.Index; }
		}

		public int Col
		{
			get { return pParentCol == null ? -1 : pParentCol.Index; }
		}

		public gdiGridRowItem ParentRow
		{
			get { return pParentRow; }
			set { pParentRow = value; Changed(); }
		}

		public gdiGridColItem ParentCol
		{
			get { return pParentCol; }
			set { pParentCol = value; Changed(); }
		}

		public bool Selected
		{
			get { return pSelected; }
			set { pSelected = value; Changed(); }
		}

		public Color ForeColor
		{
			get { return pForeColor; }
			set { pForeColor = value; Changed(); }
		}

		public Color BackColor
		{
			get { return pBackColor; }
			set { pBackColor = value; Changed(); }
		}

		public Color BorderColor
		{
			get { return fBorderColor; }
			set { fBorderColor = value; Changed(); }
		}

		public bool TopBorder
		{
			get { return fTopBorder; }
			set { fTopBorder = value; Changed(); }
		}

		public bool BottomBorder
		{
			get { return fBottomBorder; }
			set { fBottomBorder = value; Changed(); }
		}

		public bool LeftBorder
		{
			get { return fLeftBorder; }
			set { fLeftBorder = value; Changed(); }
		}

		public bool RightBorder
		{
			get { return fRightBorder; }
			set { fRightBorder = value; Changed(); }
		}
	}

	/// <summary>
	/// A row of a gdiGrid; a Fixed row is a header that stays on top and out of sorting.
	/// </summary>
	public class gdiGridRowItem
	{
		internal int pIndex;
		internal List<gdiGridCell> pCells = new List<gdiGridCell>();
		internal bool isAttachedToGrid;
		private int fHeight;
		private int fTop;
		private bool fFixed;
		public object Tag;

		public event NeedToUpdateEventHandler OnNeedToUpdate;

		public gdiGridRowItem(int index, int height)
		{
			pIndex = index;
			fHeight = height;
		}

		private void Changed()
		{
			if (OnNeedToUpdate != null)
				OnNeedToUpdate(this);
		}

		public int Index
		{
			get { return pIndex; }
		}

		public gdiGridCell this[int col]
		{
			get { return pCells[col]; }
		}

		public int Height
		{
			get { return fHeight; }
			set { fHeight = value; Changed(); }
		}

		public int Top
		{
			get { return fTop; }
			// Top is a layout position; unlike Height, setting it raises no update.
			set { fTop = value; }
		}

		public bool Fixed
		{
			get { return fFixed; }
			set { fFixed = value; Changed(); }
		}
	}

	/// <summary>
	/// A column of a gdiGrid.
	/// </summary>
	public class gdiGridColItem
	{
		internal int pIndex;
		internal int pWidth;
		internal List<gdiGridCell> pCells = new List<gdiGridCell>();
		internal bool isAttachedToGrid;
		private int fLeft;
		private bool fVisible = true;
		public object Tag;

		public event NeedToUpdateEventHandler OnNeedToUpdate;

		private void Changed()
		{
			if (OnNeedToUpdate != null)
				OnNeedToUpdate(this);
		}

		public int Index
		{
			get { return pIndex; }
		}

		public int Width
		{
			get { return pWidth; }
			set { pWidth = value; Changed(); }
		}

		public int Left
		{
			get { return fLeft; }
			// Left raises no update, like Top; Width and Visible do raise one.
			set { fLeft = value; }
		}

		public bool Visible
		{
			get { return fVisible; }
			set { fVisible = value; Changed(); }
		}
	}

	public class gdiGridRowItemArray
	{
		/// <summary>
		/// The order of this list is the display order, and each row's pIndex must equal its
		/// position in it.
		/// </summary>
		internal List<gdiGridRowItem> pItems = new List<gdiGridRowItem>();

		public int Count
		{
			get { return pItems.Count; }
		}

		public gdiGridRowItem this[int index]
		{
			get { return pItems[index]; }
		}

		/// <summary>
		/// Sorts the rows below the fixed rows by the text of the column's cells (as numbers when
		/// both are numbers) and renumbers them.
		/// </summary>
		public void SortByColumn(gdiGridColItem col, bool descending)
		{
			int c = col.Index;
			int first = 0;
			// Fixed rows are skipped only while they form an unbroken block at the top. A fixed
			// row that follows a non-fixed one is sorted with the rest.
			while (first < pItems.Count && pItems[first].Fixed)
				first++;

			// This snapshot keeps the order from before the sort and serves as the tie-breaker,
			// because List.Sort is not stable.
			List<gdiGridRowItem> rows = pItems.GetRange(first, pItems.Count - first);
			List<gdiGridRowItem> sorted = new List<gdiGridRowItem>(rows);
			sorted.Sort(delegate(gdiGridRowItem a, gdiGridRowItem b)
			{
				// Every sorted row must have a cell at index c. On a tie, rows keep their earlier
				// relative order, because the tie-break is not negated for descending sorts.
				int result = CompareText(a.pCells[c].Text, b.pCells[c].Text);
				if (result == 0)
					result = rows.IndexOf(a).CompareTo(rows.IndexOf(b)); // keeps equal rows in order
				else if (descending)
					result = -result;
				return result;
			});

			for (int i = 0; i < sorted.Count; i++)
			{
				// Rows are written back starting at slot first, and pIndex is renumbered to match.
				pItems[first + i] = sorted[i];
				sorted[i].pIndex = first + i;
				foreach (gdiGridCell cell in sorted[i].pCells)
				{
					// The column's list is indexed by row, so each cell must move to its row's new
					// slot. Cells without a column are left out.
					if (cell.pParentCol != null)
						cell.pParentCol.pCells[first + i] = cell; // the columns hold the cells in row order too
				}
			}
		}

		/// <summary>
		/// A numeric comparison is used only when both strings parse as double under the current
		/// culture. For example, "9" comes before "10" as numbers, but "10" and "x" are compared as
		/// text, ignoring case.
		/// </summary>
		private static int CompareText(string a, string b)
		{
			double da, db;
			if (double.TryParse(a, out da) && double.TryParse(b, out db))
				return da.CompareTo(db);
			return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
		}
	}

	public class gdiGridColItemArray
	{
		internal List<gdiGridColItem> pItems = new List<gdiGridColItem>();

		public int Count
		{
			get { return pItems.Count; }
		}

		public gdiGridColItem this[int index]
		{
			get { return pItems[index]; }
		}
	}

	public class gdiGridCellArray
	{
		internal List<gdiGridCell> pCells = new List<gdiGridCell>();

		public gdiGridCell this[int index]
		{
			get { return pCells[index]; }
		}
	}
}
