namespace Cobra.Conto.Standard
{
    using System.Windows.Forms;

    /// <summary>
    /// A voucher number built from its parts: sign, counter (padded to Digits), year and the two
    /// separators, in the order the format says. E.g. SignCounterYear, "XX", 1, 5 digits, "-", "/",
    /// 2024 gives "XX-00001/2024".
    /// </summary>
    public class VoucherNumber
    {
        public enum Formats
        {
            /// <summary>Sign, counter, year.</summary>
            SignCounterYear = 0,
            /// <summary>Sign, year, counter.</summary>
            SignYearCounter = 1,
            /// <summary>Year, sign, counter.</summary>
            YearSignCounter = 2,
            /// <summary>Sign and counter (the second separator ends it).</summary>
            SignCounter = 3
        }

        public const string ValueMember = NameList.ValueMember;
        public const string DisplayMember = NameList.DisplayMember;

        /// <summary>The formats with their names, for a combo (a new binding source on each call).</summary>
        public static BindingSource NamesBindingSource
        {
            get
            {
                return NameList.Create((int)Formats.SignCounterYear, "Jel - sorszám - év", (int)Formats.SignYearCounter, "Jel - év - sorszám",
                    (int)Formats.YearSignCounter, "Év - jel - sorszám", (int)Formats.SignCounter, "Jel - sorszám");
            }
        }

        public Formats Format { get; set; }
        public int Counter { get; set; }
        public string Sign { get; set; }
        public int Digits { get; set; }
        public string SeparatorFirst { get; set; }
        public string SeparatorLast { get; set; }
        public int Year { get; set; }

        public override string ToString()
        {
            string counter = Digits > 0 ? Counter.ToString().PadLeft(Digits, '0') : Counter.ToString();
            string sign = Sign ?? string.Empty;
            string first = SeparatorFirst ?? string.Empty;
            string last = SeparatorLast ?? string.Empty;
            switch (Format)
            {
                case Formats.SignYearCounter:
                    return sign + first + Year + last + counter;
                case Formats.YearSignCounter:
                    return Year + first + sign + last + counter;
                case Formats.SignCounter:
                    return sign + first + counter + last;
                default:
                    return sign + first + counter + last + Year;
            }
        }
    }
}
