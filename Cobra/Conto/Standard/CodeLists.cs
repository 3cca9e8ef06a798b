/*
 * Three tax-year code lists, each an int-valued enum plus a NamesBindingSource that pairs every
 * value with its display name through NameList.Create. The ValueMember and DisplayMember constants
 * name that list's columns for a combo's members. Each property read builds a new table and
 * binding source, so combos never share a position.
 */
namespace Cobra.Conto.Standard
{
    using System.Windows.Forms;

    /// <summary>How the foreign currency balances are evaluated (a tax year setting).</summary>
    public static class CurrencyEvaluationMode
    {
        public enum Value
        {
            /// <summary>
            /// Values start at 1 and are what the combo stores as its int value.
            /// </summary>
            ELSO = 1,
            MASODIK = 2
        }

        public const string ValueMember = NameList.ValueMember;
        public const string DisplayMember = NameList.DisplayMember;

        public static BindingSource NamesBindingSource
        {
            get { return NameList.Create((int)Value.ELSO, "Első módszer", (int)Value.MASODIK, "Második módszer"); }
        }
    }

    /// <summary>Which exchange rate applies (a tax year setting).</summary>
    public static class ExchangeTypes
    {
        public enum Value
        {
            ELSO = 1,
            IDOSZAKI = 2
        }

        public const string ValueMember = NameList.ValueMember;
        public const string DisplayMember = NameList.DisplayMember;

        public static BindingSource NamesBindingSource
        {
            get { return NameList.Create((int)Value.ELSO, "Első árfolyam", (int)Value.IDOSZAKI, "Időszaki árfolyam"); }
        }
    }

    /// <summary>How the stock is evaluated (a tax year setting).</summary>
    public static class StockEvaluationModes
    {
        public enum Value
        {
            NULLAZ = 1
        }

        public const string ValueMember = NameList.ValueMember;
        public const string DisplayMember = NameList.DisplayMember;

        public static BindingSource NamesBindingSource
        {
            get { return NameList.Create((int)Value.NULLAZ, "Nullázás"); }
        }
    }
}
