/*
 * This TextBox cleans its own text when focus leaves it. The text goes through
 * ValidationHelper.GetExtAlphaNumeric, with spaces kept or dropped by the constructor's choice,
 * and is then trimmed. If the result differs from the original, it replaces the text and a tooltip
 * tells the user for 2500 ms. Each instance owns its ToolTip and disposes it when the box is
 * disposed.
 */
#region UserInputTextBox

using System;
using System.Windows.Forms;

namespace GenWatchHelper.Controls
{
    public class UserInputTextBox : TextBox
    {
        private ToolTip tt;
        /// <summary>
        /// Set once by a constructor and passed to GetExtAlphaNumeric on every Leave.
        /// </summary>
        private bool AllowSpaces;
        private System.ComponentModel.IContainer components;

        #region Constructors

        public UserInputTextBox()
        {
            InitializeComponent();

            AllowSpaces = true;     // By default, the old methonds allowed spaces.

            tt = new ToolTip();

            this.Leave += new EventHandler(UserInputTextBox_Leave);

            this.Disposed += new EventHandler(UserInputTextBox_Disposed);
        }

        public UserInputTextBox(bool allowSpaces)
        {
            InitializeComponent();

            this.AllowSpaces = allowSpaces;

            this.tt = new System.Windows.Forms.ToolTip();

            this.Leave += new EventHandler(UserInputTextBox_Leave);

            this.Disposed += new EventHandler(UserInputTextBox_Disposed);

        }

        #endregion Constructors

        #region Methods



        private void UserInputTextBox_Leave(object sender, EventArgs e)
        {
            // Empty or null text is left untouched, and no message is shown.
            if (string.IsNullOrEmpty(this.Text))
                return;

            string t = Genesis.Helper_Classes.ValidationHelper.GetExtAlphaNumeric(AllowSpaces, this.Text);
            // The trim runs even when spaces are allowed, so only inner spaces can survive.
            t = t.Trim();
            if (!GWCommon.StringCompare(this.Text, t))
            {
                // Assigning Text raises TextChanged, so listeners see the cleaned value.
                this.Text = t;
                tt.Show("This text box contained invalid characters.  These characters were removed.", this, 2500);
            }
        }

        private void UserInputTextBox_Disposed(object sender, EventArgs e)
        {
            tt.Dispose();
        }
        #endregion Methods



        #region Component Designer generated code

        ///<summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion
    }
}
#endregion
