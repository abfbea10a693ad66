/*
 * Prints a ListView's items on landscape pages with an optional title, bold underlined column
 * headers and a footer that shows the print time and page number. Init derives the title and
 * header fonts and falls back to a generic sans serif family when the list's family rejects bold
 * or underline. Print greys the selected items while the dialogs are open, snapshots column names
 * and widths, warns when they exceed the printable width, offers to print only the selection, and
 * queues each chosen item as one tab-joined line. PrintDocument then calls docPrint_PrintPage per
 * page until the queue is empty, and every exit path of Print restores the selection colours.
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
    public class PrintListView
    {
        /// <summary>
        /// The list being printed. Its columns, items and selection are read each time Print runs.
        /// </summary>
        private ListView LV;

        /// <summary>
        /// The list's own font object, used for rows and the footer. Its height drives the row
        /// spacing and the lines-per-page count.
        /// </summary>
        private Font PrintFont;
        private Font HeaderFont;
        private Font TitleFont;

        /// <summary>
        /// One tab-joined string per item, filled by GetPrintRow and taken from the front by
        /// docPrint_PrintPage. A new page is requested while it still holds lines.
        /// </summary>
        private ThreadQueue PrintListViewLineQueue = new ThreadQueue();

        private string TitleText = string.Empty;

        /// <summary>
        /// Applied to all four margins. The two-argument constructor passes 25 rather than this
        /// initial 50.
        /// </summary>
        private int Margins = 50;

        private int PageCount;
        
        /// <summary>
        /// Filled once the print dialog is accepted. Index i matches sub-item i of each item, and
        /// names are shortened in place on the first page, so later pages reuse the clipped
        /// headers.
        /// </summary>
        private string[] ColumnNames;
        private int[] ColumnWidths;
        private int ColumnCount;

        /// <summary>
        /// Back colours of the selected items saved by GreySelection, in SelectedItems order.
        /// UnGreySelection restores them by the same index, so the selection must stay unchanged
        /// between the two calls.
        /// </summary>
        private List<Color> PrevBGColor = new List<Color>();

        public PrintListView(string title, ListView listView)
        {
            Init(title, listView, 25);
        }

        public PrintListView(string title, ListView listView, int margin)
        {
            Init(title, listView, margin);
        }

        /// <summary>
        /// Shared by both constructors. A fallback font is chosen per font, and the user is told
        /// once when either fallback was used.
        /// </summary>
        private void Init(string title, ListView listView, int margin)
        {
            TitleText = title;

            LV = listView;

            bool titleFontSupported = true;
            bool headerFontSupported = true;

            try
            {
                TitleFont = new Font(LV.Font.FontFamily, 16, FontStyle.Bold);
            }
            catch (ArgumentException)
            {
                TitleFont = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold);
                titleFontSupported = false;
            }

            try
            {
                HeaderFont = new Font(LV.Font.FontFamily, LV.Font.Size, FontStyle.Bold | FontStyle.Underline);
            }
            catch (ArgumentException)
            {
                // The fallback keeps the list's font size, so header row spacing stays close to
                // the data rows.
                HeaderFont = new Font(FontFamily.GenericSansSerif, LV.Font.Size, FontStyle.Bold | FontStyle.Underline);
                headerFontSupported = false;
            }
            
            PrintFont = LV.Font;

            if (!titleFontSupported || !headerFontSupported)
            {
                // Reached only when at least one fallback was used, so the message always ends
                // with one of its three endings.
                ShowFontNotSupportedMessage(titleFontSupported, headerFontSupported, listView.Font);
            }

            Margins = margin;
        }
        
        private void ShowFontNotSupportedMessage(bool titleFontSupported, bool headerFontSupported, Font font)
        {
            // The text is built in two parts: this sentence ends with "for the", and the branches
            // below complete it with what changed.
            string strMessage = "The font " + font.FontFamily.Name.ToString() + " does not support bold and/or underline.  A generic sans serif font will be used for the ";

            if (!titleFontSupported && !headerFontSupported)
            {
                strMessage += "title and column headers.";
            }
            else if (!titleFontSupported)
            {
                strMessage += "title.";
            }
            else if (!headerFontSupported)
            {
                strMessage += "column headers.";
            }

            GenWatchHelper.Forms.frmMessageBox.ShowDialog(strMessage, "Font Not Supported");
        }

        public void Print()
        {
            try
            {
                using (PrintDialog prtDialog = new PrintDialog())
                {
                    using (PrintDocument prtDoc = new PrintDocument())
                    {
                        prtDoc.DefaultPageSettings.Margins.Top = Margins;
                        prtDoc.DefaultPageSettings.Margins.Left = Margins;
                        prtDoc.DefaultPageSettings.Margins.Bottom = Margins;
                        prtDoc.DefaultPageSettings.Margins.Right = Margins;
                        prtDoc.DefaultPageSettings.Landscape = true;

                        prtDialog.Document = prtDoc;

                        // Selected items are greyed before the dialog opens. Every path out of
                        // Print after this point calls UnGreySelection, whether the dialog is
                        // cancelled, a prompt is declined, printing finishes or an exception
                        // occurs.
                        GreySelection();

                        // If the dialog is not confirmed, control skips to UnGreySelection below
                        // without queuing anything.
                        if (prtDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Discards lines left from an earlier job on this instance.
                            PrintListViewLineQueue.Clear();

                            ColumnWidths = new int[LV.Columns.Count];
                            ColumnNames = new string[LV.Columns.Count];
                            ColumnCount = LV.Columns.Count;
                            
                            int countColWidths = 0;

                            for (int i = 0; i < ColumnCount; i++)
                            {
                                // ListView columns have no visibility flag, so every column's
                                // width is used as it stands. Zero-width columns still add nothing
                                // and are skipped when drawing.
                                ColumnWidths[i] = LV.Columns[i].Width;
                                ColumnNames[i] = LV.Columns[i].Text;
                                countColWidths += LV.Columns[i].Width;
                            }                                                        

                            // In landscape the code takes the PrintableArea height as the page
                            // width. For example, with a printable area of 800 by 1050 and margins
                            // of 25, the page width is 1050, right is 25 and paging is 1025, which
                            // gives printingWidth 1000.
                            float width = prtDoc.DefaultPageSettings.Landscape ? prtDoc.DefaultPageSettings.PrintableArea.Height : prtDoc.DefaultPageSettings.PrintableArea.Width;
                            float x = 0;
                            float right = x + prtDoc.DefaultPageSettings.Margins.Left;
                            float paging = x + width - prtDoc.DefaultPageSettings.Margins.Right;
                            float printingWidth = paging - right;

                            //if the columns are wider than the printable width the text will overflow, so ask the user whether to print anyway
                            if (countColWidths > printingWidth)
                            {
                                // Yes prints anyway with the current widths; No restores the
                                // colours and returns before anything is queued.
                                DialogResult overWriteOrExit = GenWatchHelper.Forms.frmMessageBox.ShowDialog("Text exceeds page size. You may want to resize the columns in the table before printing. \nClick 'Yes' to print anyway or 'No' to cancel printing.", "Page Size Exceeded", MessageBoxButtons.YesNo);
                                if (overWriteOrExit == DialogResult.No)
                                {
                                    UnGreySelection();
                                    return;
                                }
                            }

                            bool printSelected = false;

                            // The prompt only appears when multi-select is enabled and something
                            // is selected; otherwise every item is queued.
                            if (LV.MultiSelect && LV.SelectedIndices.Count > 0)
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
                                    // Any answer other than Yes or No cancels the job, and the
                                    // selection colours are restored before returning.
                                    UnGreySelection();
                                    return;
                                }
                            }

                            if (printSelected)
                            {
                                // Follows SelectedIndices order and queues each selected item once
                                // through GetPrintRow.
                                for (int i = 0; i < LV.SelectedIndices.Count; i++)
                                {
                                    GetPrintRow(LV.Items[LV.SelectedIndices[i]]);
                                }
                            }
                            else
                            {                                
                                for (int i = 0; i < LV.Items.Count; i++)
                                {                                    
                                    GetPrintRow(LV.Items[i]);                                    
                                }
                            }

                            // Numbering restarts for this job. The handler is attached to this new
                            // PrintDocument, and Print raises PrintPage until HasMorePages is
                            // false.
                            PageCount = 0;
                            prtDoc.PrintPage += new PrintPageEventHandler(docPrint_PrintPage);
                            prtDoc.Print();
                        }

                        UnGreySelection();
                    }
                }
            }
            catch (Exception ex)
            {
                // The colours are restored before the error is shown, so a failed print does not
                // leave the list greyed.
                UnGreySelection();
                GenWatchHelper.Forms.frmMessageBox.ShowDialog("The following error ocurred while attempting to print:\n  " + ex.Message);
            }
        }

        /// <summary>
        /// Paints the selected items dark grey so the user can see what a "print selected" answer
        /// would cover. Virtual-mode lists are left alone.
        /// </summary>
        private void GreySelection()
        {
            if (LV.VirtualMode)
                return;

            // Clears colours saved by an earlier job so the indices start at 0 and match
            // SelectedItems again.
            PrevBGColor.Clear();

            for (int i = 0; i < LV.SelectedItems.Count; i++)
            {
                PrevBGColor.Add(LV.SelectedItems[i].BackColor);
                LV.SelectedItems[i].BackColor = Color.DarkGray;
            }
        }

        private void UnGreySelection()
        {
            if (LV.VirtualMode)
                return;

            // Puts back each item's saved colour by position in SelectedItems, and does nothing in
            // virtual mode, matching GreySelection.
            for (int i = 0; i < LV.SelectedItems.Count; i++)
            {
                if (PrevBGColor != null)
                {
                    LV.SelectedItems[i].BackColor = PrevBGColor[i];
                }
                else
                {
                    LV.SelectedItems[i].BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Builds one line from all sub-items. The first field goes in unprefixed and each later
        /// field with a leading tab, because tmp is reassigned to "\t" rather than extended. For
        /// sub-items "A", "B", "C" the result is "A\tB\tC".
        /// </summary>
        private void GetPrintRow(ListViewItem aItem)
        {
            string tmp = string.Empty;
            StringBuilder row = new StringBuilder(string.Empty);

            for (int i = 0; i < aItem.SubItems.Count; i++)
            {
                if (i > 0)
                {
                    tmp = "\t";
                }
                tmp += aItem.SubItems[i].Text;
                row.Append(tmp);
            }

            PrintListViewLineQueue.Enqueue(row.ToString());
        }

        /// <summary>
        /// Draws one page: title, headers, as many queued rows as fit, then the footer. The page
        /// geometry comes from the document's DefaultPageSettings rather than ev.MarginBounds, with
        /// width and height swapped when Landscape is set.
        /// </summary>
        private void docPrint_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float xPos = 0;
            float yPos;
            string line = string.Empty;
            float w;// Width of the PrintableArea of the page.
            float h;// Height of the PrintableArea of the page.
            float l;// left
            float r;// right
            float t;// top
            float b;// bottom
            float tsd;// printable height


            PrintDocument doc = (PrintDocument)sender;

            float left = 0;
            float top = 0;

            // For example, a printable area of 800 by 1050 in landscape gives w = 1050 and h =
            // 800.
            w = (doc.DefaultPageSettings.Landscape) == false ? doc.DefaultPageSettings.PrintableArea.Width : doc.DefaultPageSettings.PrintableArea.Height;
            h = (doc.DefaultPageSettings.Landscape) == false ? doc.DefaultPageSettings.PrintableArea.Height : doc.DefaultPageSettings.PrintableArea.Width;


            l = left + doc.DefaultPageSettings.Margins.Left;
            r = left + w - doc.DefaultPageSettings.Margins.Right;
            t = top + doc.DefaultPageSettings.Margins.Top;
            // With h = 800 and margins of 25, t is 25, b is 775 and tsd is 750, so rows must fit
            // between those edges.
            b = top + h - doc.DefaultPageSettings.Margins.Bottom;
            tsd = b - t;

            int count = 0;

            line = string.Empty;

            xPos = l;
            yPos = t;

            if (!string.IsNullOrEmpty(TitleText))
            {
                ev.Graphics.DrawString(TitleText, TitleFont, Brushes.Black, xPos, yPos);
                xPos = l;
                // Leaves one blank PrintFont line between the title and the header row.
                yPos += TitleFont.GetHeight(ev.Graphics) + PrintFont.GetHeight(ev.Graphics); 
            }

            for (int i = 0; i < ColumnCount; i++)
            {
                if (ColumnWidths[i] > 0)
                {
                    SizeF colWSize = GenDX.gdiControl.GetTextSizeF(ColumnNames[i], HeaderFont);

                    // The +1 keeps at least one unit of slack: in a 60-wide column, text measuring
                    // 59.5 is still shortened because 60.5 exceeds 60. The shortened header is
                    // stored back for later pages.
                    while ((colWSize.Width + 1) > ColumnWidths[i] && ColumnNames[i].Length > 0)
                    {
                        ColumnNames[i] = ColumnNames[i].Remove(ColumnNames[i].Length - 1, 1);
                        colWSize = GenDX.gdiControl.GetTextSizeF(ColumnNames[i], HeaderFont);
                    }
                    ev.Graphics.DrawString(ColumnNames[i], HeaderFont, Brushes.Black, xPos, yPos);
                    // The cursor advances by the column width, not the text width, so headers and
                    // cells line up.
                    xPos += ColumnWidths[i];
                }
            }
            
            yPos += HeaderFont.GetHeight(ev.Graphics);

            if (!string.IsNullOrEmpty(TitleText))
            {
                // With tsd 750, title height 25, header 13 and row 13: (750 - 25 - 13) / 13 - 4 ≈
                // 50.77. The loop below then allows counts 0 to 49, which is 50 rows.
                linesPerPage = (float)((tsd - TitleFont.GetHeight(ev.Graphics) - HeaderFont.GetHeight(ev.Graphics)) / PrintFont.GetHeight(ev.Graphics)) - 4;
            }
            else
            {
                // Without a title and with the same heights, (750 - 13) / 13 - 3 ≈ 53.69, which
                // lets 53 rows print.
                linesPerPage = (float)((tsd - HeaderFont.GetHeight(ev.Graphics)) / PrintFont.GetHeight(ev.Graphics)) - 3;
            }            

            //print out row
            while (((count < linesPerPage - 1) && (PrintListViewLineQueue.Count > 0)))
            {
                line = PrintListViewLineQueue.Dequeue().ToString();
                string[] strArray = line.Split("\t".ToCharArray());

                xPos = l;
                for (int i = 0; i < ColumnCount; i++)
                {
                    if (ColumnWidths[i] > 0)
                    {
                        // An item with fewer sub-items than columns leaves the rest blank, but the
                        // cursor still moves across their widths.
                        if (strArray.Length > i)
                        {
                            SizeF colWSize = GenDX.gdiControl.GetTextSizeF(strArray[i], PrintFont);

                            // The same one-unit slack applies to cells. Only this local copy is
                            // shortened, since the queued line has already been removed.
                            while ((colWSize.Width + 1) > ColumnWidths[i] && strArray[i].Length > 0)
                            {
                                strArray[i] = strArray[i].Remove(strArray[i].Length - 1, 1);
                                colWSize = GenDX.gdiControl.GetTextSizeF(strArray[i], PrintFont);
                            }
                            ev.Graphics.DrawString(strArray[i], PrintFont, Brushes.Black, xPos, yPos);
                        }
                        xPos += ColumnWidths[i];
                    }
                }

                count ++;
                yPos += PrintFont.GetHeight(ev.Graphics);                                                                
            }            

            // The footer sits one text line above the bottom margin edge b, whatever height the
            // rows reached.
            yPos = b - PrintFont.GetHeight(ev.Graphics);
            ev.Graphics.DrawString(DateTime.Now.ToString(), PrintFont, Brushes.Black,l, yPos);

            PageCount++;

            SizeF sizeF = GenDX.gdiControl.GetTextSizeF("Page: " + PageCount.ToString(), PrintFont);
            // l is reused as the x position that right-aligns the page label against the right
            // margin edge r.
            l = r - sizeF.Width;

            ev.Graphics.DrawString("Page: " + PageCount.ToString(), PrintFont, Brushes.Black, l, yPos);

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
