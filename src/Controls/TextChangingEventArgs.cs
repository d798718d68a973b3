using System.ComponentModel;

namespace StatProgram.Controls
{
    /// <summary>
    /// A change about to be made to a FilterTextBox's text; set Cancel to refuse it.
    /// </summary>
    public class TextChangingEventArgs : CancelEventArgs
    {
        public TextChangingEventArgs(TextChangingType changeType, string insertedText, string afterText)
        {
            this.ChangeType = changeType;
            this.InsertedText = insertedText;
            this.AfterText = afterText;
        }

        public TextChangingType ChangeType { get; private set; }

        /// <summary>
        /// The text typed, pasted or assigned; empty for a deletion.
        /// </summary>
        public string InsertedText { get; private set; }

        /// <summary>
        /// The whole text as it will be once the change is made.
        /// </summary>
        public string AfterText { get; private set; }

        public bool IsAssign
        {
            get { return TextChangingType.Assign == this.ChangeType; }
        }

        public bool IsDelete
        {
            get { return TextChangingType.Backspace == this.ChangeType || TextChangingType.Clear == this.ChangeType || TextChangingType.Cut == this.ChangeType; }
        }
    }
}
