/*
 * Edits a whole number on top of EditBase. Values are shown with or without group separators, and
 * typed text is parsed after space characters are stripped. Typing is limited to digits, minus and
 * control keys. DecimalEdit reuses RemoveSpaces.
 */
namespace Cobra.Custom
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Egész szám szerkesztőmező; az értéke int vagy null.
    /// </summary>
    public class IntegerEdit : EditBase
    {
        private bool mGroupSeparator = true;

        /// <summary>
        /// Ezres csoportosítás a megjelenítésben.
        /// </summary>
        [DefaultValue(true)]
        public bool GroupSeparator
        {
            get { return mGroupSeparator; }
            set
            {
                mGroupSeparator = value;
                if (!Focused)
                {
                    // Reassigns the value so the text is reformatted with the new setting. This is
                    // skipped while focused so that the text being typed stays as it is.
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
            return Convert.ToInt32(value, CultureInfo.CurrentCulture);
        }

        protected override string FormatValue(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            // "N0" groups digits, so 1234567 shows as "1,234,567" under en-US, while "0" gives
            // "1234567".
            return ((int)value).ToString(mGroupSeparator ? "N0" : "0", CultureInfo.CurrentCulture);
        }

        protected override object ParseText(string text)
        {
            int lResult;
            string lText = RemoveSpaces(text);
            // Empty text, text with other characters and numbers outside the int range all fail
            // here and give null. AllowThousands lets the culture's group separators through.
            if (int.TryParse(lText, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out lResult))
            {
                return lResult;
            }
            return null;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        internal static string RemoveSpaces(string text)
        {
            // Az ezres csoportosítás szóköze (a magyar kultúrában nem törhető szóköz) elhagyható.
            return text.Replace(" ", string.Empty).Replace("\u00A0", string.Empty).Replace("\u202F", string.Empty).Trim();
        }
    }
}
