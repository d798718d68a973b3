/*
 * Raises TextChanging before each edit to the box's text and drops the edit when a handler sets
 * Cancel. Typed characters and Backspace are checked in OnKeyPress, paste, cut and Delete
 * shortcuts in ProcessCmdKey, cut, paste and clear messages in WndProc, and assignment in the Text
 * setter. Each path builds the whole text as it would read afterwards, so a handler judges the
 * result rather than the single key. A paste reads the clipboard first and lets an empty one
 * through without an event.
 */
using System.Windows.Forms;

namespace StatProgram.Controls
{
    /// <summary>
    /// A TextBox that raises the cancellable TextChanging before its text changes by typing,
    /// Backspace, Delete, Cut, Paste or assignment of Text.
    /// </summary>
    public class FilterTextBox : TextBox
    {
        /// <summary>
        /// Edit messages the control can receive without a key press, for example from its context
        /// menu, so they pass the same check as the shortcuts.
        /// </summary>
        private const int WM_CUT = 0x300;
        private const int WM_PASTE = 0x302;
        private const int WM_CLEAR = 0x303;

        public event TextChangingEventHandler TextChanging;

        public virtual bool IsEmpty
        {
            get { return 0 == this.Text.Length; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Null becomes empty so handlers always get a string; the new text is both the
                // inserted and the resulting text, and a cancel leaves the old text in place.
                string text = value ?? string.Empty;
                if (this.Allow(TextChangingType.Assign, text, text)) base.Text = text;
            }
        }

        protected virtual void OnTextChanging(TextChangingEventArgs e)
        {
            if (null != this.TextChanging) this.TextChanging(this, e);
        }

        private bool Allow(TextChangingType type, string inserted, string after)
        {
            TextChangingEventArgs e = new TextChangingEventArgs(type, inserted, after);
            this.OnTextChanging(e);
            // Cancel starts false, so with no handler every change goes through.
            return !e.Cancel;
        }

        /// <summary>
        /// Whether the change is allowed when the selection (or, with none, the character after
        /// the caret, or before it when backwards) is replaced by the inserted text.
        /// </summary>
        private bool AllowEdit(TextChangingType type, string inserted, bool backwards)
        {
            // With no selection and nothing inserted, the removed span is one character. For "abc"
            // with the caret at 1, Backspace gives start 0, length 1 and the result "bc"; Delete
            // at position 3 removes nothing and is allowed without an event.
            int start = this.SelectionStart, length = this.SelectionLength;
            if (0 == length && 0 == inserted.Length)
            {
                if (backwards && start > 0) { start--; length = 1; }
                else if (!backwards && start < this.Text.Length) length = 1;
                else return true;
            }
            // Typing "x" over the selected "b" of "abc" (start 1, length 1) gives "a" + "x" + "c"
            // = "axc".
            return this.Allow(type, inserted, this.Text.Substring(0, start) + inserted + this.Text.Substring(start + length));
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // '\b' is Backspace; other control characters such as Ctrl+A are not checked. Setting
            // Handled swallows the key.
            if ('\b' == e.KeyChar)
                e.Handled = !this.AllowEdit(TextChangingType.Backspace, string.Empty, true);
            else if (!char.IsControl(e.KeyChar))
                e.Handled = !this.AllowEdit(TextChangingType.KeyPress, e.KeyChar.ToString(), false);
            // The base is called in every case, so KeyPress subscribers still run and see Handled.
            base.OnKeyPress(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool allowed = true;
            // Cut is checked only with a selection, because with none AllowEdit would report the
            // next character as removed although a cut removes nothing. Delete needs no selection,
            // since it does remove the next character.
            if ((Keys.Control | Keys.V) == keyData || (Keys.Shift | Keys.Insert) == keyData)
                allowed = this.AllowPaste();
            else if (((Keys.Control | Keys.X) == keyData || (Keys.Shift | Keys.Delete) == keyData) && this.SelectionLength > 0)
                allowed = this.AllowEdit(TextChangingType.Cut, string.Empty, false);
            else if (Keys.Delete == keyData)
                allowed = this.AllowEdit(TextChangingType.Clear, string.Empty, false);
            // Returning true marks the key as processed, so a refused edit never reaches the
            // TextBox.
            return !allowed || base.ProcessCmdKey(ref msg, keyData);
        }

        private bool AllowPaste()
        {
            // A clipboard without text counts as empty, and an empty paste changes nothing, so no
            // event is raised.
            string pasted = Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty;
            return 0 == pasted.Length || this.AllowEdit(TextChangingType.Paste, pasted, false);
        }

        protected override void WndProc(ref Message m)
        {
            // Returning without calling the base drops the message, so the refused edit never
            // happens.
            if ((WM_PASTE == m.Msg && !this.AllowPaste())
                || (WM_CUT == m.Msg && this.SelectionLength > 0 && !this.AllowEdit(TextChangingType.Cut, string.Empty, false))
                || (WM_CLEAR == m.Msg && this.SelectionLength > 0 && !this.AllowEdit(TextChangingType.Clear, string.Empty, false)))
                return;
            base.WndProc(ref m);
        }
    }
}
