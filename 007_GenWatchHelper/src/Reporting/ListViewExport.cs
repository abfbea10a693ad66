using System;
using System.Text;
using System.Windows.Forms;
using System.Media;

namespace GenWatchHelper.Reporting
{
    public class ListViewExport
    {
		/// <summary>
		/// Exports the specified listview to the given path.  Assumes you do not want to include headers.
		/// </summary>
		/// <param name="path">Path of the file to create</param>
		/// <param name="lv">The listview to export</param>
		/// <param name="resultMessage">Receives a description of the result</param>
		/// <returns>True if able to export all information, else false</returns>
        public static bool Export(string path, ListView lv, ref string resultMessage)
        {
            return Export(false, path, lv, ref resultMessage);
        }

		/// <summary>
		/// Exports the specified listview to the given path.
		/// </summary>
		/// <param name="includeHeaders">True to include column headers as the first line of the file.</param>
		/// <param name="path">Path of the file to create</param>
		/// <param name="lv">The listview to export</param>
		/// <param name="resultMessage">Receives a description of the result</param>
		/// <returns>True if able to export all information, else false</returns>
        public static bool Export(bool includeHeaders, string path, ListView lv, ref string resultMessage)
        {
            System.IO.StreamWriter sWriter = null;

            try
            {
                if (System.IO.File.Exists(path))
                {
                    if (GenWatchHelper.Forms.frmMessageBox.ShowDialog("The file " + path + " already exists.  Click OK to overwrite the file.  Click Cancel to append to the file.", "Target File Already Exists", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        try
                        {
                            sWriter = System.IO.File.AppendText(path);
                        }
                        catch (Exception ex)
                        {
                            resultMessage = "Error appending to existing file " + path + ": " + ex.Message + "\n\nCheck permissions and try again.";
                            return false;
                        }
                    }
                    else
                    {
                        try
                        {
                            System.IO.File.Delete(path);
                        }
                        catch (Exception ex)
                        {
                            resultMessage = "Error deleting existing file " + path + ": " + ex.Message + "\n\nCheck permissions and try again.";
                            return false;
                        }

                        try
                        {
                            sWriter = System.IO.File.CreateText(path);
                        }
                        catch (Exception ex)
                        {
                            resultMessage = "Error creating export file " + path + ": " + ex.Message + "\n\nCheck permissions and try again.";
                            return false;
                        }
                    }
                }
                else
                {
                    try
                    {
                        sWriter = System.IO.File.CreateText(path);
                    }
                    catch (Exception ex)
                    {
                        resultMessage = "Error creating export file " + path + ": " + ex.Message + "\n\nCheck permissions and try again.";
                        return false; 
                    }
                }

                if (includeHeaders)
                {
                    StringBuilder sb = new StringBuilder(string.Empty);
                    for (int i = 0; i < lv.Columns.Count; i++)
                    {
                        if (i > 0)
                        {
                            sb.Append("\t");
                        }
                        sb.Append(lv.Columns[i].Text);
                    }

                    sWriter.Write(sb.ToString() + "\r\n"); 
                }

                for (int i = 0; i < lv.Items.Count; i++)
                {
                    StringBuilder line = new StringBuilder(string.Empty);
                    for (int j = 0; j < lv.Items[i].SubItems.Count; j++)
                    {
                        if (j > 0)
                        {
                            line.Append("\t");
                        }
                        line.Append(lv.Items[i].SubItems[j].Text);
                    }

                    sWriter.Write(line.ToString() + "\r\n");
                }

                resultMessage = "Exported " + lv.Items.Count + " rows to file " + path + ".";
                return true;
            }
            finally
            {
                if (sWriter != null)
                {
                    sWriter.Close();
                }
            }
        }

		/// <summary>
		/// Copies all contents to the clipboard.
		/// </summary>
		/// <param name="includeHeaders">True to include column headers as the first line of copied information</param>
		/// <param name="lv">The listview to export to clipboard</param>
		/// <returns>True if the contents were copied, else false</returns>
        public static bool CopyToClipboard(bool includeHeaders, ListView lv)
        {
            System.Windows.Forms.Clipboard.Clear();

            StringBuilder sb = new StringBuilder(string.Empty);
            if (includeHeaders)
            {
                for (int i = 0; i < lv.Columns.Count; i++)
                {
                    if (i > 0)
                    {
                        sb.Append("\t");
                    }
                    sb.Append(lv.Columns[i].Text);
                }

                sb.Append("\r\n");
            }

            for (int i = 0; i < lv.Items.Count; i++)
            {
                for (int j = 0; j < lv.Items[i].SubItems.Count; j++)
                {
                    if (j > 0)
                    {
                        sb.Append("\t");
                    }
                    sb.Append(lv.Items[i].SubItems[j].Text);
                }

                sb.Append("\r\n");
            }

            try
            {
                Clipboard.SetText(sb.ToString());
                SystemSounds.Beep.Play();
            }
            catch
            {
                return false;
            }
            return true;
        }        
    }
}
