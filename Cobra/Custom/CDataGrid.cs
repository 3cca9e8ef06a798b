namespace Cobra.Custom
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Szerkeszthető adatrács; sorai a hozzá rendelt DataGridToolStrip gombjaival vehetők fel és
    /// törölhetők (a felvitel gombja ShowInsert szerint látszik).
    /// </summary>
    public class CDataGrid : DataGridView
    {
        private bool mShowInsert = true;

        /// <summary>
        /// A ShowInsert megváltozott (az eszköztár ehhez igazítja a gombjait).
        /// </summary>
        internal event System.EventHandler CommandsChanged;

        [DefaultValue(true)]
        public bool ShowInsert
        {
            get { return mShowInsert; }
            set
            {
                mShowInsert = value;
                if (CommandsChanged != null)
                {
                    CommandsChanged(this, System.EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Új sor a rács végére (kötött rácsnál az adatforrásba), és a szerkesztés az első
        /// szerkeszthető cellájában kezdődik.
        /// </summary>
        internal void InsertRow()
        {
            if (!EndEdit())
            {
                return;
            }
            int lIndex;
            if (DataSource == null)
            {
                lIndex = Rows.Add();
            }
            else
            {
                CurrencyManager lManager = BindingContext[DataSource, DataMember] as CurrencyManager;
                if (lManager == null)
                {
                    return;
                }
                lManager.AddNew();
                lIndex = lManager.Position;
            }
            if (lIndex < 0 || lIndex >= Rows.Count)
            {
                return;
            }
            foreach (DataGridViewColumn lColumn in Columns)
            {
                if (lColumn.Visible && !lColumn.ReadOnly)
                {
                    CurrentCell = Rows[lIndex].Cells[lColumn.Index];
                    BeginEdit(true);
                    break;
                }
            }
        }

        /// <summary>
        /// Az aktuális sor törlése (a még el nem mentett új sor szerkesztése elvetődik).
        /// </summary>
        internal void DeleteCurrentRow()
        {
            DataGridViewRow lRow = CurrentRow;
            if (lRow == null)
            {
                return;
            }
            if (lRow.IsNewRow)
            {
                CancelEdit();
                return;
            }
            EndEdit();
            Rows.Remove(lRow);
        }
    }
}
