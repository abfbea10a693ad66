/*
 * Shows topics from a local HTML help file in an embedded WebBrowser by navigating to the file
 * path plus a "#" bookmark. The HelpProvider supplies the file path (HelpNamespace) and, per
 * control, the keyword used as the bookmark. When built for a parent form, F1 on the form or on
 * any nested control with a keyword goes to ctl_HelpRequested. That handler finds the control
 * under the mouse, climbs to the nearest keyword and shows it. Closing only hides the window, and
 * the last non-minimized window state is remembered so that showing a topic can restore it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;

namespace Genesis.Help
{
    /// <summary>
    /// GenHelp
    /// </summary>
    public class GenHelp : System.Windows.Forms.Form
    {
        #region Constants

        /// <summary>
        /// ShowTopic maps each value to the bookmark of the same name. Contents has the same value
        /// as TOC, so it opens the TOC bookmark.
        /// </summary>
        public enum HelpTopics
        {
            Top,
            Trademark,
            DocHistory,
            TOC,
            About,
            Overview,
            Contents = TOC,
        }

        #endregion

        #region Fields

        /// <summary>
        /// Source of HelpNamespace and keywords. The form and file constructors set it, the
        /// parameterless constructor leaves it null, and Dispose disposes it.
        /// </summary>
        private HelpProvider hpHelp;
        private Form frmParent;
        /// <summary>
        /// Window state to restore when a topic is shown while minimized; every resize that is not
        /// a minimize updates it.
        /// </summary>
        private FormWindowState WinState;
        /// <summary>
        /// Set to true in the constructor and never changed in this class, so closing always hides
        /// the window instead.
        /// </summary>
        private bool HideOnClose;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser wb;

        #endregion

        #region Methods

        /// <summary>
        /// GenHelp
        /// </summary>
        public GenHelp()
        {
            this.InitializeComponent();


            this.HideOnClose = true;
            // Keeps the caption in step with the loaded page; a page titled "Setup" gives "Setup
            // Help ".
            this.wb.DocumentTitleChanged += new EventHandler(wb_DocumentTitleChanged);
            
        }

        private void wb_DocumentTitleChanged(object sender, EventArgs e)
        {
            this.Text =  this.wb.DocumentTitle + " Help ";
        }

        /// <summary>
        /// GenHelp
        /// </summary>
        public GenHelp(System.Drawing.Icon HelpIcon)
            : this()
        {
            this.Icon = HelpIcon;
        }

        /// <summary>
        /// GenHelp
        /// </summary>
        public GenHelp(Form frmForm, HelpProvider help, System.Drawing.Icon HelpIcon)
            : this(HelpIcon)
        {
            this.hpHelp = help;
            this.frmParent = frmForm;
            // Starts from this form's own initial state; GenHelp_Resize replaces it later.
            this.WinState = this.WindowState;

										// The form itself is wired only when it has its own
										// keyword; its controls are wired separately just below.
										if (!string.IsNullOrEmpty(this.hpHelp.GetHelpKeyword(this.frmParent)))
            {
                this.frmParent.HelpRequested +=
                    new HelpEventHandler(ctl_HelpRequested);

            }

            wireUpCtls(this.frmParent.Controls);
        }

        /// <summary>
        /// GenHelp
        /// </summary>
        public GenHelp(string helpFile, System.Drawing.Icon HelpIcon)
            : this(HelpIcon)
        {
            // With only a file path there is no parent form, so no HelpRequested handlers are
            // wired and topics appear only through ShowTopic.
            this.hpHelp = new HelpProvider();
            this.hpHelp.HelpNamespace = helpFile;
            this.WinState = FormWindowState.Normal;
        }

        /// <summary>
        /// wireUpCtls
        /// Recurses through all of the controls of the parent form and connects them to the
        /// HelpRequested eventhandler.
        /// </summary>
        /// <param name="controls"></param>
        private void wireUpCtls(Control.ControlCollection controls)
        {
            foreach (Control ctl in controls)
            {
																// Turning ShowHelp off stops the HelpProvider from
																// answering F1 on this control itself, which leaves
																// ctl_HelpRequested as the handler.
																if (!string.IsNullOrEmpty(this.hpHelp.GetHelpKeyword(ctl)))
                {
                    this.hpHelp.SetShowHelp(ctl, false);
                    ctl.HelpRequested += new HelpEventHandler(ctl_HelpRequested);

                }
                // Recursion reaches children whether or not their parent had a keyword, so keyword
                // controls are wired at any depth.
                if (ctl.Controls != null)
                {
                    if (ctl.Controls.Count > 0)
                    {
                        wireUpCtls(ctl.Controls);
                    }
                }

            }
        }

        /// <summary>
        /// ctl_HelpRequested
        /// </summary>
        private void ctl_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            //  Get the coordinates of the click and set the parent control
            //  to the form.
            Point pt = hlpevent.MousePos;
            // The search always starts at the parent form, whichever control raised the event, and
            // uses the mouse position in screen coordinates.
            Control pCtrl = this.frmParent;

            //  Get the child control under the location of the click. If it
            //  has a child, continue to the next child, until we find the lowest
            //  level child
            Point ptCtrl = pCtrl.PointToClient(pt);
            // Only this first step skips invisible children; the loop below uses the default
            // GetChildAtPoint overload.
            Control cCtrl = pCtrl.GetChildAtPoint(ptCtrl, GetChildAtPointSkip.Invisible);
            // Goes down one level per pass until no child lies under the point, leaving pCtrl as
            // the deepest control there. For a textbox inside a panel, the passes go form, panel,
            // textbox.
            while (cCtrl != null)
            {
                pCtrl = cCtrl;
                ptCtrl = pCtrl.PointToClient(pt);
                cCtrl = pCtrl.GetChildAtPoint(ptCtrl);
            }
            cCtrl = pCtrl;

            //  Once a child has been found, if it does not already have a helpstring set,
            //  traverse its parents until one is found, or the top level form is reached.
																while (string.IsNullOrEmpty(this.hpHelp.GetHelpKeyword(cCtrl)))
            {
                // Stops at the top of the parent chain, where the keyword can still be empty.
                if (cCtrl.Parent == null)
                {
                    break;
                }
                cCtrl = cCtrl.Parent;
            }


            string strHelpString = this.hpHelp.GetHelpKeyword(cCtrl);

            // If no keyword exists anywhere in the chain nothing is shown, but the event is still
            // marked handled below.
            if (!string.IsNullOrEmpty(strHelpString))
            {
                this.ShowURL(this.hpHelp.HelpNamespace, strHelpString);
            }



            //  Set the handled property to true to tell the parent form that the event
            //  no longer needs to be handled.
            hlpevent.Handled = true;
        }

        /// <summary>
        /// GenHelp_FormClosing
        /// </summary>
        private void GenHelp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its browser alive, and ShowURL calls Show
            // again for the next topic.
            if (this.HideOnClose)
            {
                this.Hide();

                //  Set the cancel to true to tell the form to cancel the close event.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// GenHelp_Resize
        /// </summary>
        private void GenHelp_Resize(object sender, System.EventArgs e)
        {
            //  Trap for minimize
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Example: maximized, then minimized, leaves WinState at Maximized, so ShowURL
                // later restores the window maximized.
                this.WinState = this.WindowState;
            }
        }

        /// <summary>
        /// ShowTopic
        /// </summary>
        public void ShowTopic(HelpTopics topic)
        {
            // Any other number cast to HelpTopics falls through to default and shows nothing.
            switch (topic)
            {
                case HelpTopics.Top:
                    this.ShowURL(this.hpHelp.HelpNamespace, "Top");
                    break;

                case HelpTopics.Trademark:
                    this.ShowURL(this.hpHelp.HelpNamespace, "Trademark");
                    break;

                case HelpTopics.DocHistory:
                    this.ShowURL(this.hpHelp.HelpNamespace, "DocHistory");
                    break;

                case HelpTopics.TOC:
                    this.ShowURL(this.hpHelp.HelpNamespace, "TOC");
                    break;

                case HelpTopics.About:
                    this.ShowURL(this.hpHelp.HelpNamespace, "About");
                    break;

                case HelpTopics.Overview:
                    this.ShowURL(this.hpHelp.HelpNamespace, "Overview");
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ShowTopic
        /// </summary>
        /// <param name="topic"></param>
        public void ShowTopic(string topic)
        {
            // The string is used as the bookmark as given, even if no help page defines it.
            this.ShowURL(this.hpHelp.HelpNamespace, topic);
        }

        /// <summary>
        /// ShowURL
        /// </summary>
        /// <param name="strURL"></param>
        /// <param name="strBookmark"></param>
        private void ShowURL(string strURL, string strBookmark)
        {
            // HelpNamespace must name an existing local file; a web address or a missing file
            // leads to the message box instead.
            if (File.Exists(strURL))
            {
                // Example: C:\Help\app.htm with bookmark About navigates to C:\Help\app.htm#About.
                this.wb.Navigate(strURL + "#" + strBookmark);

                // Restoring before Show makes a minimized help window visible again in its
                // remembered state.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = this.WinState;
                }

                this.Show();
                this.BringToFront();

            }
            else
            {
                MessageBox.Show("Could not find HTML help file " + strURL + ".",
                    "Help File Missing");
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // The HelpProvider is disposed on every Dispose call, outside the disposing check,
            // even when it was supplied through the form constructor.
            if (this.hpHelp != null)
            {
                this.hpHelp.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Generated Code

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.wb = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wb
            // 
            this.wb.AllowWebBrowserDrop = false;
												this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.IsWebBrowserContextMenuEnabled = false;
            this.wb.Location = new System.Drawing.Point(0, 0);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(697, 716);
            this.wb.TabIndex = 0;
            this.wb.WebBrowserShortcutsEnabled = false;
            // 
            // GenHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 716);
            this.Controls.Add(this.wb);
            this.Name = "GenHelp";
            this.Text = "Genesis Help";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenHelp_FormClosing);
            this.Resize += new System.EventHandler(this.GenHelp_Resize);
            this.ResumeLayout(false);

        }

        #endregion


        #endregion
    }
}
