/*
 * The text is re-checked whenever it changes, when focus leaves and once the window handle exists,
 * so CurrentValidity matches the text after each of these points. Validate computes a result from
 * the character and pattern rules and passes it through the ExternalValidation handlers. It then
 * stores the result, paints it when asked and returns it, so callers can also call it directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DrasaRex.Windows.Forms
{
    /// <summary>
    /// A text box that validates its text on every change: an empty text has fEmptyValidity; else
    /// the text is valid when all its characters are among fAllowedCharacters (when given) and it
    /// matches fRegularExpression (when given). ExternalValidation then may change the result.
    /// With fShowValidity the back colour shows the result. The hint and paste-alert settings are
    /// kept for the designer.
    /// </summary>
    public class SuperTextBox : TextBox
    {
        /// <summary>
        /// Unvalidated is the start value and the result for "no opinion"; it gets
        /// fColorUnvalidated, not the valid or invalid colour.
        /// </summary>
        public enum Validity { Unvalidated, Valid, Invalid }

        public class ValidationEventArgs : EventArgs
        {
            public Validity validity;

            public ValidationEventArgs(Validity v)
            {
                validity = v;
            }
        }

        public delegate void ValidationEventHandler(ValidationEventArgs v);

        /// <summary>
        /// All handlers get the same args object, so each sees and may overwrite the result the
        /// earlier ones left; whatever remains after the last handler becomes the validity.
        /// </summary>
        public event ValidationEventHandler ExternalValidation;

        public string fAllowedCharacters { get; set; } = "";
        public string fRegularExpression { get; set; } = "";
        public Validity fEmptyValidity { get; set; } = Validity.Unvalidated;
        public Color fColorValid { get; set; } = Color.White;
        public Color fColorInvalid { get; set; } = Color.LightPink;
        public Color fColorUnvalidated { get; set; } = SystemColors.Window;
        public Color fColorHint { get; set; } = Color.Gray;
        public string fHintText { get; set; } = "";
        public ContentAlignment fHintTextAlign { get; set; } = ContentAlignment.TopLeft;
        public bool fShowHint { get; set; }
        public bool fShowPasteAlert { get; set; }
        public bool fShowValidity { get; set; }

        private Validity fValidity = Validity.Unvalidated;

        [Browsable(false)]
        public Validity CurrentValidity { get { return fValidity; } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Validate();
        }

        public Validity Validate()
        {
            Validity v;
            // An empty text skips both the character rule and the pattern rule and takes
            // fEmptyValidity, which is Unvalidated unless set.
            if (Text.Length == 0)
            {
                v = fEmptyValidity;
            }
            else
            {
                v = Validity.Valid;
                // Both rules must pass: with fAllowedCharacters "0123456789", "12a" fails at 'a'.
                // Regex.IsMatch accepts a match anywhere in the text, so a pattern \d+ accepts
                // "a1" unless it is anchored with ^ and $.
                if (!string.IsNullOrEmpty(fAllowedCharacters) && !AllAllowed(Text)) v = Validity.Invalid;
                if (!string.IsNullOrEmpty(fRegularExpression) && !Regex.IsMatch(Text, fRegularExpression)) v = Validity.Invalid;
            }
            ValidationEventArgs args = new ValidationEventArgs(v);
            if (ExternalValidation != null) ExternalValidation(args);
            fValidity = args.validity;
            // With fShowValidity off, the back colour is left as it is.
            if (fShowValidity)
            {
                BackColor = fValidity == Validity.Valid ? fColorValid : fValidity == Validity.Invalid ? fColorInvalid : fColorUnvalidated;
            }
            return fValidity;
        }

        private bool AllAllowed(string text)
        {
            foreach (char c in text)
            {
                if (fAllowedCharacters.IndexOf(c) < 0) return false;
            }
            return true;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Validate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The check runs once the handle exists, so the first colour is painted before any
            // text change.
            Validate();
        }
    }
}
