using System;
using System.Windows.Forms;

namespace DrasaRex.Windows.Forms
{
    /// <summary>
    /// The OK and Cancel bar at the bottom of the settings dialogs (EditSetting, CMAFSettingsDialog,
    /// the ToSQL SettingsDialog).
    /// </summary>
    public static class DialogButtons
    {
        /// <summary>
        /// Adds the bar to the dialog after its other controls (so it docks first, at the bottom) and
        /// makes its buttons the dialog's Accept and Cancel buttons. Gives back OK, which runs okClick
        /// and closes the dialog with OK.
        /// </summary>
        public static Button AddOkCancel(Form dialog, EventHandler okClick)
        {
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Click += okClick;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 35;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);

            dialog.Controls.Add(buttons);
            dialog.AcceptButton = ok;
            dialog.CancelButton = cancel;
            return ok;
        }
    }
}
