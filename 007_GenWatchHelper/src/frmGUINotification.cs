/*
 * Keeps a newest-first list of alerts, each row tagged with its unique id, plus a lookup from id
 * to the full message text for tooltips. AddMessage inserts a red row, plays the optional sound
 * and starts the flash timer. UpdateMessage turns matching rows green; once no red rows remain, it
 * stops the flashing and closes the form, unless an operator has touched it. Selecting or clicking
 * a red row queues a NOTIFYRESPONSE packet on socketq, so socketq must be set before anyone
 * interacts with the list. The locked and resizing flags let the description column fill the spare
 * width without the handler's own width change counting as a manual resize.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

using System.IO;

using Genesis.Collections;

using GuiPacket;

#endregion

namespace GenWatchHelper {
    /// <summary>
    /// This form will appear when a need for Notification has arisen. Its purpose is to 
    /// supply the GwHelper with information for a Notification and send acknowledgements
    /// when the Notification has been read by an operator.
    /// </summary>
    public class frmGUINotification : Form {

        #region Constants
        /// <summary>
        /// Caps both the row text and the tooltip text; a 300-character message is shown as its
        /// first 256 characters followed by "...".
        /// </summary>
        private const int MAX_TOOLTIP_LENGTH = 256; // 256 characters good size; over would not fit
        #endregion Constants

        #region Private Properties
        /// <summary>
        /// Holds one entry per unique id, whatever the number of rows with that id, and keeps the
        /// full untrimmed text so tooltips can show more than the row.
        /// </summary>
        private SortedList<string, string> ListItemMessages = new SortedList<string, string>();
        #endregion

        #region Public Properties

        /// <summary>
        /// The queue that pushes messages from this form
        /// </summary>
        public ThreadQueue socketq;

        /// <summary>
        /// Sent as the "User" field of every acknowledgement. UpdateMessage also compares it with
        /// the responder for ids that contain "-".
        /// </summary>
        public string User = "Unknown";

        /// <summary>
        /// Keeps track of whether this frmGUINotification has been touched
        /// </summary>
        public bool touched;

        /// <summary>
        /// Keeps track of whether this frmGUINotification has Lock Mode activated
        /// </summary>
        public bool locked;

        /// <summary>
        /// Used to keep track of whether or not the listview is resizing itself
        /// </summary>
        public bool resizing;

        #endregion Public Properties

        #region Initialization
        public frmGUINotification()
        {
            InitializeComponent();

            SetGuiBranding();
        }

        private void SetGuiBranding() {

        }
        #endregion Initialization

        #region Public Methods

        /// <summary>
        /// Adds a message to this form as well as calls the appropriate method to
        /// indicate to a user that a message has arrived.
        /// 
        /// Note on scrolling: In the Gui Notification window, when new messages come in 
        /// they appear on top, so we did not want to scroll to the bottom to see the
        /// new message. 
        /// </summary>
        /// <param name="message">The message to add</param>
        /// <param name="uniq">The unique id associated with the message</param>
        /// <param name="soundFileName">The path of the sound file to play; null to skip playing</param>
        /// <param name="repeatInList">Whether to repeat items already in the list</param>
        public void AddMessage(string message, string uniq, string soundFileName, bool repeatInList) {
            // The duplicate scan is linear over the rows' Tag values. On a duplicate the sound
            // still plays, but no row is added and the flash timer is not restarted.
            int c;
            
            // Do not add if perfect duplicate is already added & repeat not permitted
            if (!repeatInList) {
                for (c = 0; c < lvMessages.Items.Count; c++) {
                    if (uniq == (string)lvMessages.Items[c].Tag) {
                        PlaySoundFile(soundFileName);
                        
                        return;
                    }
                }
            }
            
            // Now add it since it is not a duplicate, or exists but repeat is permitted
            ListViewItem item = new ListViewItem(DateTime.Now.ToString());
            
            // Set the message, trimming and adding elipses for lengths beyond our max tooltip length
            if (message.Length <= (MAX_TOOLTIP_LENGTH + 3)) {
                // The limit is 259, not 256, so text of up to 259 characters is shown whole. A
                // 260-character message becomes 256 characters plus "...", which is again 259.
                item.SubItems.Add(message);
            } 
            else {
                string messageToAdd = message.Substring(0, MAX_TOOLTIP_LENGTH) + "...";
                item.SubItems.Add(messageToAdd);
            }
            
            
            // These blank cells create the Recognized By and Response columns, so that SubItems[2]
            // and [3] exist for UpdateMessage to write into.
            item.SubItems.Add(string.Empty);
            item.SubItems.Add(string.Empty);
            item.Tag = uniq;
            // Red marks a row as unacknowledged. UpdateMessage counts red rows to decide when to
            // stop flashing, and the click handlers only acknowledge red rows.
            item.BackColor = Color.Red;
            item.ForeColor = Color.White;
            
            // Ensures that the latest messages show on top
            lvMessages.Items.Insert(0, item);

            // Add the unique & the message (untrimmed!) for use in our tooltip mouse lookup and other things
            if (!ListItemMessages.ContainsKey(uniq)) 
            {
                // When repeats are allowed, a repeated id keeps the text of its first message in
                // the lookup.
                ListItemMessages.Add(uniq, message);
            }

            // clean up if memory footprint is getting too large
            if (lvMessages.Items.Count > 500)
            {
                // get the last unique key to find in lookup
                string lastUniqToFind = (string)lvMessages.Items[lvMessages.Items.Count - 1].Tag;

                // look for it and remove it
                if (ListItemMessages.ContainsKey(lastUniqToFind)) 
                {
                    // Past 500 rows, each insert drops the bottom (oldest) row along with its id's
                    // lookup entry, so that id no longer has tooltip text.
                    ListItemMessages.Remove(lastUniqToFind);
                }

                // remove the listview item
                lvMessages.Items.Remove(lvMessages.Items[lvMessages.Items.Count - 1]);
            }

            PlaySoundFile(soundFileName); // Plays a single time at beep

            // Start the flashing animation. It is turned off automatically when all
            // messages have been recognized.
            tmrFlash.Enabled = true;
        }

        /// <summary>
        /// Updates or responds to a message
        /// </summary>
        /// <param name="response">The response to be shown</param>
        /// <param name="uniq">The unique id of the message to respond to</param>
        /// <param name="user">The user that responeded</param>
        public void UpdateMessage(string response, string uniq, string user) {
            // Counts rows still red after this update across the whole list, not only the rows
            // that match uniq.
            int count = 0;
            
            for (int c = 0; c < lvMessages.Items.Count; c++) {
                if ((string)lvMessages.Items[c].Tag == uniq) {
                    // Ids containing "-" are updated only when the responder matches this form's
                    // User, and they show the given response. For example, a reply from another
                    // user to "12-3" leaves the row red. Other ids show "Recognized" whoever
                    // responded.
                    if (uniq.IndexOf("-") >= 0) {
                        if (GWCommon.StringCompare(this.User, user)) {
                            lvMessages.Items[c].SubItems[2].Text = user;
                            lvMessages.Items[c].SubItems[3].Text = response;
                            lvMessages.Items[c].BackColor = Color.Green;
                            lvMessages.Items[c].ForeColor = Color.White;
                        }
                    }
                    else {
                        lvMessages.Items[c].SubItems[2].Text = user;
                        lvMessages.Items[c].SubItems[3].Text = "Recognized";
                        lvMessages.Items[c].BackColor = Color.Green;
                        lvMessages.Items[c].ForeColor = Color.White;
                    }
                }
                // This check runs after any recolouring, so a row acknowledged in this same pass
                // is not counted.
                if (lvMessages.Items[c].BackColor == Color.Red) {
                    count++;
                }
            }
            // With nothing red, flashing stops on blue. An untouched form clears its rows and
            // closes; a touched one stays open for the operator.
            if(count == 0) {
                tmrFlash.Enabled = false;
                BackColor = Color.Blue;
                if (!this.touched) {
                	Hiding();
                	Close();
                }
            }
        }
        /// <summary>
        /// Clears the rows and resets touched, but leaves the tooltip lookup as it is.
        /// </summary>
        private void Hiding() {
        	this.touched = false;
        	lvMessages.Items.Clear();
        }
        /// <summary>
        /// A null, empty or nonexistent path plays nothing and raises no error.
        /// </summary>
        private static void PlaySoundFile(string soundFileName) {
            if (string.IsNullOrEmpty(soundFileName))
                return;
            if (File.Exists(soundFileName)) {
                using (SoundPlayer player = new SoundPlayer(soundFileName)) {
                    player.Play();
                }
            }		
	    }

        /// <summary>
        /// Will set the location of the GUI Notification window near the point specified, 
        /// such that the floating notification window will not go off of the viewable
        /// screen area.
        /// </summary>
        /// <param name="location">The area that the user is near, ideally the mouse point</param>
        public void SetSafeDisplayLocationNearPoint(Point location) {
            // Do not let the form's bounds fall off the right side of the screen
            Rectangle screenBounds = Screen.FromPoint(location).Bounds;
            // The right-edge clamp runs first. On a 1920-wide screen starting at 0, a 626-wide
            // form placed at X 1500 moves to 1294.
            int maxViewableX = screenBounds.X + screenBounds.Width;
            if(location.X + Width > maxViewableX) {
                location.X = maxViewableX - Width;
            }
            // Because this left-edge clamp runs second, a form wider than the screen is pinned to
            // the left edge.
            if(location.X < screenBounds.X) {
                location.X = screenBounds.X;
            }

            // Do not let the form's bounds fall off the bottom of the screen
            int maxViewableY = screenBounds.Y + screenBounds.Height;
            // The same clamping applies vertically; a form taller than the screen is pinned to its
            // top edge.
            if(location.Y + Height > maxViewableY) {
                location.Y = maxViewableY - Height;
            }
            if(location.Y < screenBounds.Y) {
                location.Y = screenBounds.Y;
            }

            Location = location;
        }

        #endregion Public Methods

        #region Control Event Handlers
        /// <summary>
        /// Alternates the background between blue and red on each 500 ms tick, as set in
        /// InitializeComponent.
        /// </summary>
        private void tmrFlash_Tick(object sender, System.EventArgs e) {
            if (this.BackColor == Color.Blue) {
                this.BackColor = Color.Red;
            }
            else {
                this.BackColor = Color.Blue;
            }
        }
        private void lvMessages_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Touching the form stops UpdateMessage from closing it automatically.
            touched = true;
            if(lvMessages.SelectedItems.Count > 0) {
                string uniq = (string)lvMessages.SelectedItems[0].Tag;
                // Only red rows are acknowledged. The row stays red until a response arrives
                // through UpdateMessage and recolours it.
                if(lvMessages.SelectedItems[0].BackColor == Color.Red) {
                    GuiPacketClass packet = new GuiPacketClass();
                    packet.PacketType = GuiPacketClass.GuiPacketTypes.NOTIFYRESPONSE;
                    packet.Fields.Add("Type", "Responded");
                    packet.Fields.Add("Uniq", uniq);
                    packet.Fields.Add("Response", "Recognized");
                    packet.Fields.Add("User", User);
                    socketq.Enqueue(packet);
                }

                // Set the tool tip for this item relative to our lookup key
                string tip;
                // The tooltip comes from the untrimmed lookup rather than the row text, and is
                // then cut to 256 characters without an ellipsis.
                if (ListItemMessages.ContainsKey(uniq)) 
                {
                	tip = ListItemMessages[uniq];
                }
                else 
                {
                	tip = string.Empty;
                }
                
                // Final length check to protect for an awfully long message
                if (tip.Length > MAX_TOOLTIP_LENGTH) {
                	tip = tip.Substring(0, MAX_TOOLTIP_LENGTH);
                }
                
                toolTip1.SetToolTip(lvMessages, tip);
            }
        }
        private void frmGUINotification_Click(object sender, System.EventArgs e) {
            touched = true;
        }

        /// <summary>
        /// Also covers clicks on a row that is already selected, which raise no
        /// SelectedIndexChanged. A red row is acknowledged again on each click until it turns
        /// green.
        /// </summary>
        private void lvMessages_Click(object sender, System.EventArgs e)
        {
            touched = true;
            if (lvMessages.SelectedItems.Count > 0 && lvMessages.SelectedItems[0].BackColor == Color.Red)
            {
                GuiPacketClass packet = new GuiPacketClass();
                packet.PacketType = GuiPacketClass.GuiPacketTypes.NOTIFYRESPONSE;
                packet.Fields.Add("Type", "Responded");
                packet.Fields.Add("Uniq", (string)lvMessages.SelectedItems[0].Tag);
                packet.Fields.Add("Response", "Recognized");
                packet.Fields.Add("User", User);
                socketq.Enqueue(packet);
            }
        }
        /// <summary>
        /// The form starts at opacity 0.5 with chkSolid unchecked, so checking it makes the form
        /// fully solid.
        /// </summary>
        private void chkSolid_CheckedChanged(object sender, System.EventArgs e) {
            if (chkSolid.Checked) Opacity = 1.0;
            else Opacity = 0.5;
        }
        private void frmGUINotification_DoubleClick(object sender, System.EventArgs e)
        {
            // Toggling the check box raises CheckedChanged, which then switches the opacity.
            chkSolid.Checked = !chkSolid.Checked;
        }

        private void lvMessages_Resize(object sender, EventArgs e)
        {
            // Auto-Size Second Column
            if (locked)
            {
                // Column 1 takes the width that is left. With the designer sizes that is 602 - 132
                // - 100 - 70 - 5 = 295. The resizing flag stops the ColumnWidthChanged event
                // raised by this assignment from clearing locked.
                resizing = true;
                lvMessages.Columns[1].Width =
                    this.lvMessages.Width - lvMessages.Columns[0].Width
                    - lvMessages.Columns[2].Width - lvMessages.Columns[3].Width - 5;
                resizing = false;
            }
        }

        private void lvMessages_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // They resized the 2nd Column themselves, don't do automatic
            if (e.ColumnIndex == 1)
            {
                // When the user drags column 1 themselves, auto-sizing is switched off for the
                // life of this form.
                if (!resizing) locked = false;
            }

            // Auto-Size Second Column
            else if (locked)
            {
                // While auto-sizing is on, dragging any other column re-fits column 1 to fill the
                // remaining width.
                resizing = true;
                lvMessages.Columns[1].Width =
                    this.lvMessages.Width - lvMessages.Columns[0].Width
                    - lvMessages.Columns[2].Width - lvMessages.Columns[3].Width - 5;
                resizing = false;

            }
        }
        private void frmGUINotification_Shown(object sender, EventArgs e)
        {
            // Auto-sizing starts only once the form is shown, so resize events raised during
            // InitializeComponent leave the designer widths alone.
            locked = true;
        }
        #endregion Control Event Handlers

        #region Windows Form Designer generated code

        /// <summary>
        /// Public, so outside code can also start or stop the flashing directly.
        /// </summary>
        public System.Windows.Forms.Timer tmrFlash;
        private Genesis.Components.FFListView lvMessages;
        private System.Windows.Forms.ColumnHeader chDateTime;
        private System.Windows.Forms.ColumnHeader chDescription;
        private System.Windows.Forms.ColumnHeader chRecognizedBy;
        private System.Windows.Forms.ColumnHeader chResponse;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkSolid;
        private System.Windows.Forms.ToolTip toolTip1;

        protected override void Dispose(bool disposing) 
        {
            // Disposes the timer and the tooltip, which were both created inside components.
            if (disposing && components != null) components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the window up as topmost, half-transparent and absent from the taskbar, with a blue
        /// background and the flash timer initially off.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGUINotification));
            this.tmrFlash = new System.Windows.Forms.Timer(this.components);
            this.lvMessages = new Genesis.Components.FFListView();
            this.chDateTime = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.chRecognizedBy = new System.Windows.Forms.ColumnHeader();
            this.chResponse = new System.Windows.Forms.ColumnHeader();
            this.chkSolid = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // tmrFlash
            // 
            this.tmrFlash.Interval = 500;
            this.tmrFlash.Tick += new System.EventHandler(this.tmrFlash_Tick);
            // 
            // lvMessages
            // 
            this.lvMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDateTime,
            this.chDescription,
            this.chRecognizedBy,
            this.chResponse});
            this.lvMessages.FullRowSelect = true;
            this.lvMessages.Location = new System.Drawing.Point(10, 2);
            this.lvMessages.MultiSelect = false;
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.Size = new System.Drawing.Size(602, 152);
            this.lvMessages.TabIndex = 3;
            this.lvMessages.UseCompatibleStateImageBehavior = false;
            this.lvMessages.View = System.Windows.Forms.View.Details;
            this.lvMessages.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvMessages_ColumnWidthChanged);
            this.lvMessages.SelectedIndexChanged += new System.EventHandler(this.lvMessages_SelectedIndexChanged);
            this.lvMessages.Click += new System.EventHandler(this.lvMessages_Click);
            this.lvMessages.Resize += new System.EventHandler(this.lvMessages_Resize);
            // 
            // chDateTime
            // 
            this.chDateTime.Text = "Time";
            this.chDateTime.Width = 132;
            // 
            // chDescription
            // 
            this.chDescription.Text = "Desc.";
            this.chDescription.Width = 297;
            // 
            // chRecognizedBy
            // 
            this.chRecognizedBy.Text = "Recognized By";
            this.chRecognizedBy.Width = 100;
            // 
            // chResponse
            // 
            this.chResponse.Text = "Response";
            this.chResponse.Width = 70;
            // 
            // chkSolid
            // 
            this.chkSolid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSolid.AutoSize = true;
            this.chkSolid.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSolid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSolid.ForeColor = System.Drawing.Color.White;
            this.chkSolid.Location = new System.Drawing.Point(564, 158);
            this.chkSolid.Name = "chkSolid";
            this.chkSolid.Size = new System.Drawing.Size(49, 17);
            this.chkSolid.TabIndex = 5;
            this.chkSolid.Text = "Solid";
            this.chkSolid.UseVisualStyleBackColor = true;
            this.chkSolid.CheckedChanged += new System.EventHandler(this.chkSolid_CheckedChanged);
            // 
            // frmGUINotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Blue;
            this.ClientSize = new System.Drawing.Size(626, 176);
            this.Controls.Add(this.chkSolid);
            this.Controls.Add(this.lvMessages);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 200);
            this.Name = "frmGUINotification";
            this.Opacity = 0.5;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GenWatch Notification";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frmGUINotification_Shown);
            this.Click += new System.EventHandler(this.frmGUINotification_Click);
            this.DoubleClick += new System.EventHandler(this.frmGUINotification_DoubleClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
