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
        /// Rows are added with the tool strip's insert button (InsertRow), not through a new-row
        /// placeholder: Mono's grid adds an empty data row whenever its current cell lands on the
        /// placeholder of a bound grid.
        /// </summary>
        public CDataGrid()
        {
            AllowUserToAddRows = false;
        }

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
                // Mono's grid shows a row added through the list twice; so the row is committed
                // at once and the grid re-reads the list.
                lManager.AddNew();
                lManager.EndCurrentEdit();
                lIndex = lManager.Position;
                lManager.Refresh();
                lManager.Position = lIndex;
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
        /// Az aktuális sor törlése (a még el nem mentett új sor szerkesztése elvetődik). Kötött
        /// rácsnál a sor az adatforrásból törlődik (a rács a lista változását követi): a Mono
        /// Rows.Remove-ja csak a rács sorát venné el, az adatsor megmaradna.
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
            CurrencyManager lManager = (DataSource == null) ? null : BindingContext[DataSource, DataMember] as CurrencyManager;
            if (lManager == null)
            {
                Rows.Remove(lRow);
                return;
            }
            lManager.RemoveAt(lRow.Index);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MakeRowCurrent(this, e);
        }

        /// <summary>
        /// A sor fejlécére kattintva az a sor lesz az aktuális, mint .NET alatt: az első látható cellája
        /// lesz az aktuális cella. (A Mono rácsa kijelöli a sort, de az aktuális cella a helyén marad,
        /// így a törlés és a megnyitás a korábbi sorra vonatkozna.) Ha a szerkesztés nem zárható le (a
        /// Mono egérlenyomása ezt már jelezte), az aktuális sor marad.
        /// </summary>
        internal static void MakeRowCurrent(DataGridView grid, MouseEventArgs e)
        {
            if (grid.IsCurrentCellInEditMode)
            {
                return;
            }
            DataGridView.HitTestInfo lHit = grid.HitTest(e.X, e.Y);
            if (lHit.Type == DataGridViewHitTestType.RowHeader && (grid.CurrentCell == null || grid.CurrentCell.RowIndex != lHit.RowIndex))
            {
                MoveToFirstVisibleCell(grid, lHit.RowIndex);
            }
        }

        /// <summary>
        /// A sor első látható cellája lesz az aktuális cella.
        /// </summary>
        internal static void MoveToFirstVisibleCell(DataGridView grid, int rowIndex)
        {
            foreach (DataGridViewColumn lColumn in grid.Columns)
            {
                if (lColumn.Visible)
                {
                    grid.CurrentCell = grid.Rows[rowIndex].Cells[lColumn.Index];
                    return;
                }
            }
        }
    }
}
