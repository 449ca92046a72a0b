/*
 * Tests how TNumEditBox filters keys. A subclass feeds each character to OnKeyPress and inserts it
 * only when the box leaves it unhandled, as a keyboard would.
 */
using System.Windows.Forms;
using Xunit;

namespace SelroLor.Tests
{
    public class TNumEditBoxTests
    {
        /// <summary>
        /// Types as the keyboard does: a key the box lets through replaces the selection.
        /// </summary>
        class TypedBox : TNumEditBox
        {
            /// <summary>
            /// Handled set to true means the box refused the key. Any other key replaces the
            /// selection, which at the caret is an insert.
            /// </summary>
            public void Type(string keys)
            {
                foreach (char c in keys)
                {
                    var e = new KeyPressEventArgs(c);
                    OnKeyPress(e);
                    if (!e.Handled)
                        SelectedText = c.ToString();
                }
            }
        }

        [Fact]
        public void ValueReadsTypedDigitsAndZeroWhenEmpty()
        {
            var box = new TypedBox();
            // An empty box reads as 0 rather than failing.
            Assert.Equal(0m, box.Value);
            // 'a' is refused and the rest kept, so "-1a2" becomes "-12".
            box.Type("-1a2");
            Assert.Equal("-12", box.Text);
            Assert.Equal(-12m, box.Value);
        }

        [Fact]
        public void MinusIsRefusedWithoutAllowNegative()
        {
            var box = new TypedBox { AllowNegative = false };
            // Here the minus is dropped and the digit still accepted.
            box.Type("-5");
            Assert.Equal("5", box.Text);
        }

        [Fact]
        public void OneSeparatorWithAtMostDecimalLengthDigits()
        {
            var box = new TypedBox { DecimalLength = 2 };
            string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // For "7.254." the third decimal '4' and the second separator are both refused,
            // leaving "7.25". The culture's own separator is used so the test holds under any
            // locale.
            box.Type("7" + sep + "254" + sep);
            Assert.Equal("7" + sep + "25", box.Text);
        }
    }
}
