/*
 * Prints a DataGridView's rows on landscape pages with an optional title, a bold underlined header
 * row and a footer that shows the print time and page number. Print shows the printer dialog and
 * snapshots each column's header text and width, giving hidden columns a width of 0. It then warns
 * if the widths exceed the page, offers to print only the selection, and queues each chosen row as
 * one tab-joined line. PrintDocument then raises docPrint_PrintPage once per page; it drains as
 * many lines as fit, clips each cell to its column width and asks for another page while lines
 * remain. The queue, the column arrays and PageCount carry state between the two methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.Media;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;

using Genesis.Collections;

namespace GenWatchHelper.Reporting
{
    public class PrintDataGridView
    {
        /// <summary>
        /// The grid being printed. Its rows and columns are read again each time Print runs, so the
        /// printout reflects the grid at that moment.
        /// </summary>
        private DataGridView GV;

        /// <summary>
        /// The grid's own font object, used for data rows and the footer. Its height also sets the
        /// row spacing and the lines-per-page count.
        /// </summary>
        private Font PrintFont;
        /// <summary>
        /// Built in Init from the grid's font family: the header font is bold and underlined at the
        /// grid's size, and the title font is bold at 16 points.
        /// </summary>
        private Font HeaderFont;
        private Font TitleFont;

        /// <summary>
        /// Holds one tab-joined string per row to print. Print fills it and docPrint_PrintPage
        /// takes lines from the front, so rows print in the order they were queued.
        /// </summary>
        private ThreadQueue PrintListViewLineQueue = new ThreadQueue();

        private string TitleText = string.Empty;

        /// <summary>
        /// Applied to all four page margins, which PageSettings measures in hundredths of an inch.
        /// The two-argument constructor passes 50.
        /// </summary>
        private int Margins = 50;

        /// <summary>
        /// Set to 0 just before each job and incremented once per drawn page, so the footer counts
        /// from "Page: 1".
        /// </summary>
        private int PageCount;

        /// <summary>
        /// Filled when the print dialog is accepted. Index i matches cell index i of every row, and
        /// a width of 0 marks a hidden column that is skipped when drawing. Names are shortened in
        /// place on the first page, so later pages reuse the already clipped headers.
        /// </summary>
        private string[] ColumnNames;
        private int[] ColumnWidths;
        private int ColumnCount;

        public PrintDataGridView(string title, DataGridView gridView)
        {
            Init(title, gridView, 50);
        }

        public PrintDataGridView(string title, DataGridView gridView, int margin)
        {
            Init(title, gridView, margin);
        }

        /// <summary>
        /// Shared by both constructors; only the fonts derived from the grid and the margin are set
        /// here, while column data waits until Print.
        /// </summary>
        private void Init(string title, DataGridView gridView, int margin)
        {
            TitleText = title;

            GV = gridView;

            TitleFont = new Font(GV.Font.FontFamily, 16, FontStyle.Bold);
            HeaderFont = new Font(GV.Font.FontFamily, GV.Font.Size, FontStyle.Bold | FontStyle.Underline);

            PrintFont = GV.Font;

            Margins = margin;
        }

        public void Print()
        {
            try
            {
                // The using blocks dispose the dialog and document on every exit, including the
                // early returns when the user declines a prompt.
                using (PrintDialog prtDialog = new PrintDialog())
                {
                    using (PrintDocument prtDoc = new PrintDocument())
                    {
                        prtDoc.DefaultPageSettings.Margins.Top = Margins;
                        prtDoc.DefaultPageSettings.Margins.Left = Margins;
                        prtDoc.DefaultPageSettings.Margins.Bottom = Margins;
                        prtDoc.DefaultPageSettings.Margins.Right = Margins;
                        // Landscape is set before the dialog, so the Bounds width checked below is
                        // taken from these landscape settings.
                        prtDoc.DefaultPageSettings.Landscape = true;

                        prtDialog.Document = prtDoc;

                        // Nothing is read or queued unless the user confirms the printer dialog.
                        if (prtDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Discards lines left from an earlier job, since the same instance can
                            // be printed again.
                            PrintListViewLineQueue.Clear();

                            ColumnWidths = new int[GV.Columns.Count];
                            ColumnNames = new string[GV.Columns.Count];
                            ColumnCount = GV.Columns.Count;

                            int countColWidths = 0;

                            for (int i = 0; i < ColumnCount; i++)
                            {
                                // Hidden columns add nothing to the total and are skipped later.
                                // For example, visible widths 300 and 400 plus a hidden 200 give a
                                // total of 700.
                                ColumnWidths[i] = GV.Columns[i].Visible ? GV.Columns[i].Width : 0;
                                ColumnNames[i] = GV.Columns[i].HeaderText;
                                countColWidths += ColumnWidths[i];
                            }

                            //if the columns are wider than the page the text will overflow, so ask the user whether to print anyway
                            if (countColWidths > prtDoc.DefaultPageSettings.Bounds.Width)
                            {
                                // Yes prints with the current widths anyway; No leaves before any
                                // row is queued.
                                DialogResult overWriteOrExit = GenWatchHelper.Forms.frmMessageBox.ShowDialog("Text exceeds page size.  You may want to resize the columns in your paused activity screen before printing. \nClick 'Yes' to print anyway or 'No' to cancel printing.", "Page Size Exceeded", MessageBoxButtons.YesNo);
                                if (overWriteOrExit == DialogResult.No)
                                {
                                    return;
                                }
                            }

                            bool printSelected = false;

                            // The selection prompt only appears for multi-select grids with at
                            // least one selected row; otherwise every row is printed.
                            if (GV.MultiSelect && GV.SelectedRows.Count > 0)
                            {
                                DialogResult overWriteOrExit = GenWatchHelper.Forms.frmMessageBox.ShowDialog("Press 'Yes' to print only the selected items.\nPress 'No' to print all items.\nPress 'Cancel' to cancel this print request.", "Print Selection Option", MessageBoxButtons.YesNoCancel);
                                if (overWriteOrExit == DialogResult.Yes)
                                {
                                    printSelected = true;
                                }
                                else if (overWriteOrExit == DialogResult.No)
                                {
                                    printSelected = false;
                                }
                                else
                                {
                                    // Any answer other than Yes or No cancels the job before
                                    // anything is queued.
                                    return;
                                }
                            }

                            if (printSelected)
                            {
                                // Walks all rows in grid order and keeps the selected ones, so the
                                // printout follows the display order rather than the order of
                                // selection.
                                for (int i = 0; i < GV.Rows.Count; i++)
                                {
                                    if (GV.Rows[i].Selected)
                                    {
                                        LoadRowIntoPrintDataQueue(GV.Rows[i]);
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < GV.Rows.Count; i++)
                                {
                                    LoadRowIntoPrintDataQueue(GV.Rows[i]);
                                }
                            }

                            // Numbering restarts for this job, and the handler is attached to this
                            // new PrintDocument. Print raises PrintPage repeatedly until the
                            // handler sets HasMorePages to false.
                            PageCount = 0;
                            prtDoc.PrintPage += new PrintPageEventHandler(docPrint_PrintPage);
                            prtDoc.Print();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialogs, reading rows or printing is shown in a message
                // box instead of reaching the caller.
                GenWatchHelper.Forms.frmMessageBox.ShowDialog("The following error ocurred while attempting to print:\n  " + ex.Message);
            }
        }

        /// <summary>
        /// Joins every cell value with tabs, hidden columns included, so field positions match
        /// ColumnWidths indices. Convert.ToString turns a null value into an empty string.
        /// </summary>
        private void LoadRowIntoPrintDataQueue(DataGridViewRow aItem)
        {
            StringBuilder strBldr = new StringBuilder();
            for (int i = 0; i < aItem.Cells.Count; i++)
            {
                if (i > 0)
                {
                    strBldr.Append("\t");
                }
                strBldr.Append(Convert.ToString(aItem.Cells[i].Value));
            }

            PrintListViewLineQueue.Enqueue(strBldr.ToString());
        }

        /// <summary>
        /// Draws one page from ev.MarginBounds: title, headers, as many queued rows as fit, then
        /// the footer. It consumes queue lines, so a page's content depends on how many earlier
        /// calls already took.
        /// </summary>
        private void docPrint_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float xPos = 0;

            int count = 0;
            string line = string.Empty;

            float left = ev.MarginBounds.Left;
            float top = ev.MarginBounds.Top;

            count = 0;

            line = string.Empty;

            xPos = left;

            float yPos = top;

            if (!string.IsNullOrEmpty(TitleText))
            {
                ev.Graphics.DrawString(TitleText, TitleFont, Brushes.Black, xPos, yPos);
                xPos = left;
                // Leaves one blank PrintFont line between the title and the header row.
                yPos += TitleFont.GetHeight(ev.Graphics) + PrintFont.GetHeight(ev.Graphics);
            }

            for (int i = 0; i < ColumnCount; i++)
            {
                if (ColumnWidths[i] > 0)
                {
                    SizeF colWSize = GenDX.gdiControl.GetTextSizeF(ColumnNames[i], HeaderFont);

                    // Removes the last character until the measured width fits the column or the
                    // text is empty. The shortened name is stored back, so later pages start from
                    // the clipped header.
                    while (colWSize.Width > ColumnWidths[i] && ColumnNames[i].Length > 0)
                    {
                        ColumnNames[i] = ColumnNames[i].Remove(ColumnNames[i].Length - 1, 1);
                        colWSize = GenDX.gdiControl.GetTextSizeF(ColumnNames[i], HeaderFont);
                    }
                    ev.Graphics.DrawString(ColumnNames[i], HeaderFont, Brushes.Black, xPos, yPos);
                    // The cursor advances by the column width rather than the text width, so
                    // columns line up on every row.
                    xPos += ColumnWidths[i];
                }
            }

            yPos += HeaderFont.GetHeight(ev.Graphics);

            if (!string.IsNullOrEmpty(TitleText))
            {
                // For example, with a margin height of 750, title height 25, header 13 and row 13:
                // (750 - 25 - 13) / 13 - 2 ≈ 52.77. The loop below then allows counts 0 to 51,
                // which is 52 rows.
                linesPerPage = (float)((ev.MarginBounds.Height - TitleFont.GetHeight(ev.Graphics) - HeaderFont.GetHeight(ev.Graphics)) / PrintFont.GetHeight(ev.Graphics)) - 2;
            }
            else
            {
                // Without a title and with the same heights, (750 - 13) / 13 - 1 ≈ 55.69, which
                // lets 55 rows print.
                linesPerPage = (float)(ev.MarginBounds.Height - HeaderFont.GetHeight(ev.Graphics)) / PrintFont.GetHeight(ev.Graphics) - 1;
            }

            //print out row
            while (((count < linesPerPage - 1) && (PrintListViewLineQueue.Count > 0)))
            {
                line = PrintListViewLineQueue.Dequeue().ToString();
                string[] strArray = line.Split("\t".ToCharArray());

                xPos = left;

                for (int i = 0; i < ColumnCount; i++)
                {
                    if (ColumnWidths[i] > 0)
                    {
                        // A line with fewer fields than columns leaves the remaining cells blank,
                        // but the cursor still moves past them.
                        if (strArray.Length > i)
                        {
                            SizeF colWSize = GenDX.gdiControl.GetTextSizeF(strArray[i], PrintFont);

                            while (colWSize.Width > ColumnWidths[i] && strArray[i].Length > 0)
                            {
                                // Only this row's local copy is shortened; the queued string is
                                // already consumed.
                                strArray[i] = strArray[i].Remove(strArray[i].Length - 1, 1);
                                colWSize = GenDX.gdiControl.GetTextSizeF(strArray[i], PrintFont);
                            }
                            ev.Graphics.DrawString(strArray[i], PrintFont, Brushes.Black, xPos, yPos);
                        }
                        xPos += ColumnWidths[i];
                    }
                }

                count++;
                yPos += PrintFont.GetHeight(ev.Graphics);
            }

            // The footer sits one text line above the bottom margin, whatever height the rows
            // reached.
            yPos = ev.MarginBounds.Bottom - PrintFont.GetHeight(ev.Graphics);
            ev.Graphics.DrawString(DateTime.Now.ToString(), PrintFont, Brushes.Black, left, yPos);

            PageCount++;

            SizeF sizeF = GenDX.gdiControl.GetTextSizeF("Page: " + PageCount.ToString(), PrintFont);
            // Right-aligns the page label by subtracting its measured width from the right margin
            // edge.
            float pagingCoord = ev.MarginBounds.Right - sizeF.Width;

            ev.Graphics.DrawString("Page: " + PageCount.ToString(), PrintFont, Brushes.Black, pagingCoord, yPos);

            // True makes PrintDocument raise PrintPage again. An empty queue at the start still
            // produces one page with the title, headers and footer.
            if (PrintListViewLineQueue.Count > 0)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
        }
    }
}
