using System;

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
            if (!(e.Cancel || e.IsDelete))
            {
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
            }
            base.OnTextChanging(e);
        }
        public decimal DecimalValue
        {
            get
            {
                if (!IsEmpty) return Convert.ToDecimal(Text);
                throw new System.NotSupportedException("Textbox is blank");
            }
        }
    }
}
