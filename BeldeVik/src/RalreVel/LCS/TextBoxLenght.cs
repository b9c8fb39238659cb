/*
 * A single-line text box for short product codes. It holds at most 5 characters, shows them in
 * upper case and turns yellow while it has focus. Key presses are filtered to word characters.
 * Pasting replaces the whole text with the upper-cased clipboard contents. Every text assignment
 * goes through the Text setter. Each change that leaves the text at full length raises
 * MaxLenghtText.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CYDAVIK.SpFnc;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text.RegularExpressions;
using System.Windows.Forms.Design;

namespace BeldeVik.RalreVel.LCS
{
    public class TextBoxLenght : TextBox
    {
        #region Definition EVENTS

        public delegate void MaxLenghtTextDataEventHandler(Object obj, EventArgs e);

        [
        Browsable(true),
        EditorBrowsable(EditorBrowsableState.Always),
        Category("OT-EVENT")]
        public event MaxLenghtTextDataEventHandler MaxLenghtText;
        #endregion

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The focus handlers cast sender to TextBox, which holds because the constructor attaches
        /// them only to this control.
        /// </summary>
        public TextBoxLenght()
        {
            MaxLength = 5;
            this.CharacterCasing = CharacterCasing.Upper;
             Enter += new EventHandler(TextBoxLenght_Enter);
            Leave += new EventHandler(TextBoxLenght_Leave);
        }

        void TextBoxLenght_Leave(object sender, EventArgs e)
        {
            TextBox t_sender = (TextBox)sender;
            t_sender.BackColor = System.Drawing.Color.White;
        }

        void TextBoxLenght_Enter(object sender, EventArgs e)
        {
            TextBox t_sender = (TextBox)sender;
            t_sender.BackColor = System.Drawing.Color.Yellow;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The event fires whenever the length is at or above MaxLength. With MaxLength 5, the
            // fifth character raises it. Every later change that keeps 5 characters raises it again.
            if (Text.Length >= MaxLength)
            {
                if (MaxLenghtText != null)
                {
                    MaxLenghtText(this, new EventArgs());
                }
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Setting Handled suppresses a rejected character. Base still runs, so KeyPress
            // subscribers see the event with Handled already set.
            e.Handled = !charIsOK(e.KeyChar);
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Accepts a digit, anything the regex \w matches (letters, digits, underscore and other
        /// Unicode word characters) or character code 8. For example, '-' and ' ' are rejected. The
        /// digit test returns before the regex is run.
        /// </summary>
        private bool charIsOK(char ch)
        {
            if (Char.IsDigit(ch))
            {
                return true;
            }

            if (System.Text.RegularExpressions.Regex.IsMatch(ch.ToString(), @"\w"))
            {
                return true;
            }

            if (ch == 8)
            {
                return true;
            }
            return false;
        }

        public bool IsVerifyTextOK()
        {
            // The length must match exactly, then every character must pass charIsOK. With
            // MaxLength 5, "AB12" fails on length and "AB-12" fails on the '-'.
            if (Text.Length != MaxLength)
            {
                return false;
            }

            foreach (char ch in Text)
            {
                if (charIsOK(ch) == false) return false;
            }
            return true;
        }

        public override string SelectedText
        {
            get
            {
                return base.SelectedText;
            }
            set
            {
                base.SelectedText = value;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region PASTE COMMAND
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+V and Shift+Insert (paste) are handled here. Returning true marks the key as
            // processed. Other keys go to base, so menu and form shortcuts still work.
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {

                // The clipboard text replaces the whole content instead of being inserted at the
                // caret, and it still passes through the Text setter.
                this.Text = Clipboard.GetText().ToUpper();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Every assignment, including a paste, goes through
                // StringFnc.GetOnlyStringAndNuber and then StringFnc.Truncate with MaxLength
                // before reaching the base control.
                String t_txt = StringFnc.GetOnlyStringAndNuber(value, true);
                base.Text = StringFnc.Truncate(t_txt, MaxLength);
            }
        }
    }
}
