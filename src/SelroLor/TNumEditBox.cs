using System;
using System.Globalization;
using System.Windows.Forms;

namespace SelroLor
{
    /// <summary>
    /// A TextBox for numbers. Typing lets through only digits, control keys, a leading minus when
    /// AllowNegative is set, and one decimal separator followed by at most DecimalLength digits.
    /// </summary>
    public class TNumEditBox : TextBox
    {
        private bool _allownegative = true;
        private int _decimallength = 0;

        public bool AllowNegative
        {
            get { return _allownegative; }
            set { _allownegative = value; }
        }

        /// <summary>
        /// Digits allowed after the decimal separator; 0 allows no separator.
        /// </summary>
        public int DecimalLength
        {
            get { return _decimallength; }
            set { _decimallength = value; }
        }

        /// <summary>
        /// The text read in the current culture, 0 when the box is empty. Throws on text that is
        /// no number, such as a lone minus.
        /// </summary>
        public decimal Value
        {
            get
            {
                if (Text.Length == 0)
                    return 0;
                return Decimal.Parse(Text, CultureInfo.CurrentCulture);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (Char.IsControl(e.KeyChar))
                return;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The typed key replaces the selection, so the rules look at the text without it.
            string rest = Text.Remove(SelectionStart, SelectionLength);
            int seppos = rest.IndexOf(sep);
            if (Char.IsDigit(e.KeyChar))
                e.Handled = (seppos >= 0) && (SelectionStart > seppos) && (rest.Length - seppos - sep.Length >= DecimalLength);
            else if (e.KeyChar == '-')
                e.Handled = !AllowNegative || (SelectionStart != 0) || rest.StartsWith("-");
            else if (e.KeyChar == sep[0])
                e.Handled = (DecimalLength == 0) || (seppos >= 0) || (rest.Length - SelectionStart > DecimalLength);
            else
                e.Handled = true;
        }
    }
}
