/*
 * Shows a text column's values as short dates. The column installs a cell template that supplies
 * the "d" format whenever the effective cell style has no Format, and otherwise leaves formatting
 * to the base cell.
 */
namespace Cobra.Custom
{
    using System.Windows.Forms;

    /// <summary>
    /// Dátum oszlop: rövid dátumként jelenik meg, ha a cellastílus nem ad meg más formát.
    /// </summary>
    public class DateColumn : DataGridViewTextBoxColumn
    {
        public DateColumn()
        {
            CellTemplate = new DateCell();
        }

        private class DateCell : DataGridViewTextBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
                DataGridViewDataErrorContexts context)
            {
                if (string.IsNullOrEmpty(cellStyle.Format))
                {
                    // The style is copied before Format is set, so the style object the grid
                    // passed in stays unchanged. That object may be shared by other cells.
                    cellStyle = new DataGridViewCellStyle(cellStyle);
                    cellStyle.Format = "d";
                }
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }
    }
}
