/*
 * Edits a date in a text box built on EditBase. Values set in code are converted, and strings are
 * parsed. Typed text is tried first with the current culture and then with a few fixed year-first
 * patterns. Values are shown as short dates.
 */
namespace Cobra.Custom
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Dátum szerkesztőmező; az értéke DateTime (a nap, időrész nélkül megjelenítve) vagy null.
    /// </summary>
    public class DateEdit : EditBase
    {
        protected override object ConvertValue(object value)
        {
            // Strings take the same path as typed text, so an unreadable string becomes null.
            if (value is string)
            {
                return ParseText((string)value);
            }
            return Convert.ToDateTime(value, CultureInfo.CurrentCulture);
        }

        protected override string FormatValue(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return ((DateTime)value).ToString("d", CultureInfo.CurrentCulture);
        }

        protected override object ParseText(string text)
        {
            string lText = text.Trim();
            if (lText.Length == 0)
            {
                return null;
            }
            DateTime lResult;
            if (DateTime.TryParse(lText, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out lResult))
            {
                return lResult;
            }
            // A magyar írásmód (2024.05.31.) más kultúrában is elfogadott.
            if (DateTime.TryParseExact(lText.TrimEnd('.'), new string[] { "yyyy.MM.dd", "yyyy.M.d", "yyyy-MM-dd" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out lResult))
            {
                // This is reached only through the fallback, where trailing dots are trimmed
                // first: "2024.5.3." becomes "2024.5.3" and matches yyyy.M.d.
                return lResult;
            }
            return null;
        }
    }
}
