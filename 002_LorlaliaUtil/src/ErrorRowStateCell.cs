/*
 * Turns a row-state cell value into the picture the grid draws: 0 or false gives an empty image, 1
 * or true the error image, and anything else the owning column's Image.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Lorlalia.Util
{
  /// <summary>
  /// Fejléc oszlopcella, mely a hibás adatú sor fölé biggyeszt egy hibát jelző halványpiros háromszöget.
  /// </summary>
  public class ErrorRowStateCell : DataGridViewImageCell
  {
    protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
    {
      System.Drawing.Image image = null;
      // A bool becomes 0 or 1 so both types share the switch; any other int leaves image null and
      // reaches the fallback.
      if ((value is int) || (value is bool))
      {
        int IdxValue;
        if (value is bool)
        {
          IdxValue = ((bool)value) ? 1 : 0;
        }
        else
        {
          IdxValue = (int)value;
        }
        switch (IdxValue)
        {
          case 0:
            image = Lorlalia.Util.Properties.Resources.empty;
            break;
          case 1:
            image = Lorlalia.Util.Properties.Resources.error_in_row;
            break;
        }
      }
      if (image != null) return image;
      else
        if (OwningRowStateColumn != null)
          return OwningRowStateColumn.Image;
        else
          return null;
    }

    /// <summary>
    /// Null when the owning column is not an ErrorRowStateColumn; the fallback then returns null.
    /// </summary>
    private ErrorRowStateColumn OwningRowStateColumn
    {
      get
      {
        return OwningColumn as ErrorRowStateColumn;
      }
    }
  }
}
