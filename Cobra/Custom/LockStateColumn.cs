namespace Cobra.Custom
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Lezártság (zárolt / nyitott) oszlop egy logikai mezőhöz, vagy a TrueValue / FalseValue
    /// értékeket tartalmazó mezőhöz (pl. egész szám 1 / 0). A Mono DataGridViewCheckBoxCell-je ezeket
    /// az értékeket nem veti össze: a jelölőnégyzet üresnek látszik, és a kattintás nem váltja át.
    /// </summary>
    public class LockStateColumn : DataGridViewCheckBoxColumn
    {
        public LockStateColumn()
        {
            CellTemplate = new LockStateCell();
        }

        private class LockStateCell : DataGridViewCheckBoxCell
        {
            /// <summary>
            /// A TrueValue / FalseValue érték logikai értékként (ezt rajzolja és váltja át a cella).
            /// </summary>
            protected override object GetValue(int rowIndex)
            {
                object lValue = base.GetValue(rowIndex);
                if (TrueValue != null && TrueValue.Equals(lValue))
                {
                    return true;
                }
                if (FalseValue != null && FalseValue.Equals(lValue))
                {
                    return false;
                }
                return lValue;
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                if (true.Equals(formattedValue) && TrueValue != null)
                {
                    return TrueValue;
                }
                if (false.Equals(formattedValue) && FalseValue != null)
                {
                    return FalseValue;
                }
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }
    }
}
