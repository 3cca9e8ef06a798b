/*
 * Edits a decimal number on top of EditBase. Values are shown with group separators and up to ten
 * decimals, and zero can be shown as a chosen text. Typed text is parsed after spaces are removed:
 * the zero text maps back to 0, and a dot is accepted as the decimal separator where the culture
 * uses a comma. Typing is limited to digits, minus, comma, dot and control keys.
 */
namespace Cobra.Custom
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Tizedes szám szerkesztőmező; az értéke decimal vagy null.
    /// </summary>
    public class DecimalEdit : EditBase
    {
        private string mZeroString;

        /// <summary>
        /// A nulla érték megjelenített szövege; ha nincs megadva, a nulla számként jelenik meg.
        /// </summary>
        [DefaultValue(null)]
        public string ZeroString
        {
            get { return mZeroString; }
            set
            {
                mZeroString = value;
                if (!Focused)
                {
                    // Runs the value back through the Value setter so the text is redrawn with the
                    // new zero text, which also raises ValueChanged. This is skipped while focused
                    // so that the user's typing is not overwritten.
                    Value = Value;
                }
            }
        }

        protected override object ConvertValue(object value)
        {
            if (value is string)
            {
                return ParseText((string)value);
            }
            return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }

        protected override string FormatValue(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            decimal lValue = (decimal)value;
            if (lValue == 0m && !string.IsNullOrEmpty(mZeroString))
            {
                return mZeroString;
            }
            // Shows up to ten decimals and drops trailing zeros: 1234.5m becomes "1,234.5" under
            // en-US.
            return lValue.ToString("#,0.##########", CultureInfo.CurrentCulture);
        }

        protected override object ParseText(string text)
        {
            string lText = IntegerEdit.RemoveSpaces(text);
            if (lText.Length == 0)
            {
                return null;
            }
            // Both sides are compared without spaces, so a zero text typed with different spacing
            // still maps back to 0.
            if (!string.IsNullOrEmpty(mZeroString) && lText == IntegerEdit.RemoveSpaces(mZeroString))
            {
                return 0m;
            }
            // A tizedesjelként beírt pont vagy vessző egyaránt elfogadott.
            string lSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (lSeparator == ",")
            {
                lText = lText.Replace('.', ',');
            }
            decimal lResult;
            if (decimal.TryParse(lText, NumberStyles.Number, CultureInfo.CurrentCulture, out lResult))
            {
                return lResult;
            }
            return null;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != ',' && e.KeyChar != '.')
            {
                // Setting Handled drops the typed character; text that is pasted or set in another
                // way still goes through ParseText.
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
