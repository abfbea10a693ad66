/*
 * Orders list view rows by comparing the text of one column, ignoring case under the current
 * culture; choosing the column already in use again switches between ascending and descending.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace GenWatchHelper
{
    /// <summary>
    /// Sorts list view rows by the text of one column; choosing the same column again reverses the order.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int currentColumn;
        private bool descending;

        public ListViewItemComparer(int column)
        {
            currentColumn = column;
        }

        public int CurrentColumn
        {
            get { return currentColumn; }
            set
            {
                // Sorting by column 2 ascending, then setting 2 gives descending, and setting 2
                // once more gives ascending; any other column resets to ascending.
                descending = value == currentColumn && !descending;
                currentColumn = value;
            }
        }

        public int Compare(object x, object y)
        {
            int result = String.Compare(Text(x), Text(y), StringComparison.CurrentCultureIgnoreCase);
            return descending ? -result : result;
        }

        private string Text(object item)
        {
            ListViewItem row = (ListViewItem)item;
            // Rows with fewer sub-items than the column compare as empty text, so they sort first
            // when ascending.
            return currentColumn < row.SubItems.Count ? row.SubItems[currentColumn].Text : string.Empty;
        }
    }
}
