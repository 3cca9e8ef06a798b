namespace Cobra.Custom
{
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Listás oszlop: a cella az értékéhez (ValueMember) tartozó szöveget (DisplayMember) mutatja,
    /// a listából választott szövegből pedig az elem értékét menti. A Mono DataGridViewComboBoxCell-je
    /// egyiket sem keresi ki: az értéket magát írja ki, és a választott szöveget írná az adatba.
    /// </summary>
    public class ComboColumn : DataGridViewComboBoxColumn
    {
        public ComboColumn()
        {
            CellTemplate = new ComboCell();
        }

        private class ComboCell : DataGridViewComboBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                object lItem = FindItem(ValueMember, value);
                return base.GetFormattedValue((lItem == null) ? value : ItemValue(lItem, DisplayMember), rowIndex, ref cellStyle,
                    valueTypeConverter, formattedValueTypeConverter, context);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                object lItem = FindItem(DisplayMember, formattedValue);
                if (lItem != null)
                {
                    return ItemValue(lItem, ValueMember);
                }
                if (string.Empty.Equals(formattedValue))
                {
                    return cellStyle.DataSourceNullValue;
                }
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }

            /// <summary>
            /// A szerkesztő lista a cella elemén áll (a Mono a szöveget az elemek között keresné).
            /// </summary>
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                ComboBox lCombo = DataGridView.EditingControl as ComboBox;
                if (lCombo != null && initialFormattedValue != null)
                {
                    lCombo.SelectedIndex = lCombo.FindStringExact(initialFormattedValue.ToString());
                }
            }

            private object FindItem(string member, object key)
            {
                return ComboColumn.FindItem(DataSource, ValueMember, DisplayMember, member, key);
            }
        }

        /// <summary>
        /// A lista (dataSource) eleme, amelynek member tulajdonsága key; null, ha nincs ilyen, vagy az
        /// oszlopnak nincs ValueMember / DisplayMember beállítása.
        /// </summary>
        internal static object FindItem(object dataSource, string valueMember, string displayMember, string member, object key)
        {
            IEnumerable lItems = ListBindingHelper.GetList(dataSource) as IEnumerable;
            if (lItems == null || key == null || string.IsNullOrEmpty(valueMember) || string.IsNullOrEmpty(displayMember))
            {
                return null;
            }
            foreach (object lItem in lItems)
            {
                if (key.Equals(ItemValue(lItem, member)))
                {
                    return lItem;
                }
            }
            return null;
        }

        internal static object ItemValue(object item, string member)
        {
            return TypeDescriptor.GetProperties(item)[member].GetValue(item);
        }
    }
}
