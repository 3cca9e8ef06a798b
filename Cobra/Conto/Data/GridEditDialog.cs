namespace Cobra.Conto.Data
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Custom;

    /// <summary>
    /// Editing the rows of one small table in a grid (new row, delete row, edit in place); OK
    /// saves every change in one transaction. Columns show their Caption; an AutoIncrement column
    /// is hidden. The framework's code-list screens (currencies, channels) are built on it.
    /// </summary>
    internal class GridEditDialog : DialogBase
    {
        private readonly CDataGrid mGrid;
        private readonly DataGridToolStrip mToolStrip;
        private readonly DataTable mTable;
        private readonly SqlTableAdapter mAdapter;

        public GridEditDialog(string title, DataTable table, SqlTableAdapter adapter)
        {
            mTable = table;
            mAdapter = adapter;
            mGrid = new CDataGrid();
            mGrid.Name = "grid";
            mGrid.Dock = DockStyle.Fill;
            mGrid.AllowUserToAddRows = false;
            mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            mToolStrip = new DataGridToolStrip();
            mToolStrip.Name = "toolStrip";
            mToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            mToolStrip.DataGrid = mGrid;
            DataPanel.Controls.Add(mGrid);
            DataPanel.Controls.Add(mToolStrip);
            Text = title;
            ClientSize = new Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;
            SetConnection();
        }

        /// <summary>Key value of the row made current after loading (null: the first row).</summary>
        public object CurrentKey { get; set; }

        /// <summary>Key value of the current row (null when there is none).</summary>
        public object CurrentRowKey
        {
            get
            {
                DataRowView view = mGrid.CurrentRow == null ? null : mGrid.CurrentRow.DataBoundItem as DataRowView;
                return view == null ? null : view.Row[mTable.PrimaryKey[0]];
            }
        }

        protected override void SafeLoad()
        {
            mAdapter.Fill(mTable);
            mGrid.DataSource = mTable;
            foreach (DataGridViewColumn column in mGrid.Columns)
            {
                DataColumn dataColumn = mTable.Columns[column.DataPropertyName];
                column.HeaderText = dataColumn.Caption;
                column.Visible = !dataColumn.AutoIncrement;
            }
            if (CurrentKey == null)
                return;
            foreach (DataGridViewRow row in mGrid.Rows)
            {
                DataRowView view = row.DataBoundItem as DataRowView;
                if (view != null && Equals(view.Row[mTable.PrimaryKey[0]], CurrentKey))
                {
                    mGrid.CurrentCell = row.Cells[mGrid.FirstDisplayedCell == null ? 0 : mGrid.FirstDisplayedCell.ColumnIndex];
                    break;
                }
            }
        }

        protected override bool HasChanges()
        {
            mGrid.EndEdit();
            ((CurrencyManager)BindingContext[mTable]).EndCurrentEdit();
            return DataChanges.Exist(mTable);
        }

        protected override void AcceptChanges()
        {
            Connection.Open();
            SqlTransaction transaction = Connection.BeginTransaction();
            try
            {
                // Saved from a copy: a failed save leaves the rows and their states as they were.
                mAdapter.Transaction = transaction;
                mAdapter.Update(mTable.Copy());
                transaction.Commit();
            }
            catch (Exception)
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                mAdapter.Transaction = null;
                Connection.Close();
            }
            mTable.AcceptChanges();
        }

        protected override void RejectChanges()
        {
            mTable.RejectChanges();
        }
    }
}
