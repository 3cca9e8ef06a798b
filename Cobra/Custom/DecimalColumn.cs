/*
 * Shows numbers right-aligned, with group separators and a set count of decimals. The column
 * stores Decimals, and its cell template reads it from the owning column each time a value is
 * formatted. Format and Alignment are filled in only where the effective cell style leaves them
 * unset.
 */
namespace Cobra.Custom
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Szám oszlop: jobbra igazítva, ezres csoportosítással és Decimals tizedesjeggyel jelenik meg,
    /// ha a cellastílus nem ad meg más formát.
    /// </summary>
    public class DecimalColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// Matches the DefaultValue(2) attribute on Decimals, so the designer treats 2 as
        /// unchanged.
        /// </summary>
        private int mDecimals = 2;

        public DecimalColumn()
        {
            CellTemplate = new DecimalCell();
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// A megjelenített tizedesjegyek száma.
        /// </summary>
        [DefaultValue(2)]
        public int Decimals
        {
            get { return mDecimals; }
            set { mDecimals = value; }
        }

        public override object Clone()
        {
            DecimalColumn lColumn = (DecimalColumn)base.Clone();
            // Decimals is copied by hand so that a cloned column keeps its value instead of the
            // constructor's default of 2.
            lColumn.mDecimals = mDecimals;
            return lColumn;
        }

        private class DecimalCell : DataGridViewTextBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                DecimalColumn lColumn = OwningColumn as DecimalColumn;
                // Format is filled only when the cell belongs to a DecimalColumn. For example,
                // Decimals 3 gives "N3", so 1234.5 shows as "1,234.500" under en-US.
                bool lFormat = (lColumn != null && string.IsNullOrEmpty(cellStyle.Format));
                bool lAlign = (cellStyle.Alignment == DataGridViewContentAlignment.NotSet);
                if (lFormat || lAlign)
                {
                    // The style is copied once, and only when something must change, so the
                    // caller's possibly shared style object is left as it was.
                    cellStyle = new DataGridViewCellStyle(cellStyle);
                    if (lFormat)
                    {
                        cellStyle.Format = "N" + lColumn.Decimals.ToString();
                    }
                    if (lAlign)
                    {
                        cellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }
    }
}
