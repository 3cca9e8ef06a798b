namespace Cobra.Conto.Standard
{
    using System.Data;
    using System.Windows.Forms;

    /// <summary>The value / name lists that the code lists' combos show (columns Value and Name).</summary>
    internal static class NameList
    {
        public const string ValueMember = "Value";
        public const string DisplayMember = "Name";

        /// <summary>A new binding source over the pairs (value, name, value, name, ...): each combo gets its own position.</summary>
        public static BindingSource Create(params object[] pairs)
        {
            DataTable table = new DataTable("Names");
            table.Columns.Add(ValueMember, typeof(int));
            table.Columns.Add(DisplayMember, typeof(string));
            for (int i = 0; i < pairs.Length; i += 2)
                table.Rows.Add((int)pairs[i], (string)pairs[i + 1]);
            return new BindingSource(table, null);
        }
    }
}
