using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace StatProgram.Controls
{
    public class NumericTextBox : FilterTextBox
    {
        public NumericTextBox()
        {
            
        }
        protected override void OnTextChanging(TextChangingEventArgs e)
        {
            string str;
            // Deletions skip the checks, because removing characters from a text that fits the
            // pattern below still leaves one that fits.
            if (!(e.Cancel || e.IsDelete))
            {
                // A whole new text is checked character by character; a typed or pasted insert
                // checks only the inserted characters.
                if (e.IsAssign) str = e.AfterText;
                else str = e.InsertedText;
                foreach (char c in str)
                {
                    if (!(char.IsDigit(c) || '.' == c || '-' == c))
                    {
                        e.Cancel = true;
                        break;
                    }
                }
                // The whole text must still read as a number, or as its start: a leading minus
                // sign, then digits with at most one point.
                if (!Regex.IsMatch(e.AfterText, @"^-?[0-9]*\.?[0-9]*$")) e.Cancel = true;
            }
            base.OnTextChanging(e);
        }
        /// <summary>
        /// Blank, or only a sign or point: there is no value to read yet.
        /// </summary>
        public override bool IsEmpty
        {
            get { return !Regex.IsMatch(Text, "[0-9]"); }
        }
        public decimal DecimalValue
        {
            get
            {
                // Invariant culture makes '.' the decimal point whatever the user's locale. A lone
                // "-" or "." counts as empty, so it never reaches the conversion.
                if (!IsEmpty) return Convert.ToDecimal(Text, CultureInfo.InvariantCulture);
                // Callers are expected to test IsEmpty first.
                throw new System.NotSupportedException("Textbox is blank");
            }
        }
    }
}
