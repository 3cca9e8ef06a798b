namespace Cobra.Custom
{
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Lenyíló lista.
    /// Bound to a list (DataSource) it shows the list's current item as on .NET: after the items are
    /// set (DataSource, a refill of the list) the item at the binding's position is selected, and
    /// SelectedIndex = -1 empties the combo without moving the position (FormattingEnabled). Mono's
    /// ComboBox drops the selection at a refill but keeps the old text, and at -1 moves the position
    /// to 0 and then selects that item.
    /// </summary>
    public class CComboBox : ComboBox
    {
        /// <summary>SelectedIndex = -1 is being set: the position Mono moves is put back.</summary>
        private bool mKeepPosition;

        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                CurrencyManager manager = DataManager;
                // Mono's list control follows the position it has just moved.
                if (mKeepPosition && manager != null && value == manager.Position)
                    return;
                if (value != -1 || manager == null || manager.Position < 0 || !FormattingEnabled)
                {
                    base.SelectedIndex = value;
                    return;
                }
                int position = manager.Position;
                mKeepPosition = true;
                try
                {
                    base.SelectedIndex = -1;
                    manager.Position = position;
                }
                finally
                {
                    mKeepPosition = false;
                }
            }
        }

        protected override void SetItemsCore(IList value)
        {
            base.SetItemsCore(value);
            CurrencyManager manager = DataManager;
            if (manager == null || mKeepPosition)
                return;
            if (manager.Position >= 0 && manager.Position < Items.Count)
                SelectedIndex = manager.Position;
            else if (DropDownStyle != ComboBoxStyle.DropDownList)
                Text = string.Empty;
        }
    }
}
