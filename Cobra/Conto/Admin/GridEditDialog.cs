namespace Cobra.Conto.Admin
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Data;
    using Cobra.Custom;

    /// <summary>
    /// An editable list of one table's rows: rows are added, edited and deleted in the grid and
    /// saved together, in one transaction, on OK (from a copy: a failed save leaves the rows and
    /// their states as they were). Two ways to use it:
    /// - given a DataTable and its SqlTableAdapter (the code lists: currencies, channels,
    ///   categories): the grid's columns are made from the table's, headed by their Caption; an
    ///   AutoIncrement column is hidden, a text column takes at most the MaxLength;
    /// - derived, naming the table, its key and query and adding the grid columns with AddColumn
    ///   (the admin screens): the insert / update / delete commands are built from the edited
    ///   columns, with parameters.
    /// </summary>
    public class GridEditDialog : DialogBase
    {
        private readonly CDataGrid mGrid;
        private readonly DataTable mTable;
        private SqlTableAdapter mAdapter;
        private readonly List<string> mEditColumns = new List<string>();
        private readonly List<string> mRequiredColumns = new List<string>();
        private readonly string mTableName;
        private readonly string mKey;
        private readonly bool mIdentityKey;
        private readonly string mSelectSql;

        /// <summary>The delete command of a derived screen (parameter @Original_&lt;key&gt;: the row's key); by default a plain DELETE.</summary>
        protected string DeleteSql;

        public GridEditDialog(string title, DataTable table, SqlTableAdapter adapter)
            : this(title, table)
        {
            mAdapter = adapter;
            mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ClientSize = new Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;
        }

        protected GridEditDialog(string title, string tableName, string key, bool identityKey, string selectSql)
            : this(title, new DataTable())
        {
            mTableName = tableName;
            mKey = key;
            mIdentityKey = identityKey;
            mSelectSql = selectSql;
            DeleteSql = string.Format("DELETE FROM [dbo].[{0}] WHERE [{1}] = @Original_{1}", tableName, key);
            mGrid.AutoGenerateColumns = false;
            mTable.TableNewRow += new DataTableNewRowEventHandler(Table_TableNewRow);
            ClientSize = new Size(640, 440);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private GridEditDialog(string title, DataTable table)
        {
            mTable = table;
            mGrid = new CDataGrid();
            mGrid.Name = "grid";
            mGrid.Dock = DockStyle.Fill;
            mGrid.AllowUserToAddRows = false;
            mGrid.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
            DataGridToolStrip toolStrip = new DataGridToolStrip();
            toolStrip.Name = "toolStrip";
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.DataGrid = mGrid;
            DataPanel.Controls.Add(mGrid);
            DataPanel.Controls.Add(toolStrip);
            Text = title;
            SetConnection();
        }

        /// <summary>Key value of the row made current after loading (null: the first row).</summary>
        public object CurrentKey { get; set; }

        /// <summary>Adds a text column bound to the table column; an editable column is saved.</summary>
        protected DataGridViewColumn AddColumn(string column, string header, int width, bool editable, bool required)
        {
            return AddColumn(new DataGridViewTextBoxColumn(), column, header, width, editable, required);
        }

        protected DataGridViewColumn AddColumn(DataGridViewColumn gridColumn, string column, string header, int width, bool editable, bool required)
        {
            gridColumn.Name = column + "Column";
            gridColumn.DataPropertyName = column;
            gridColumn.HeaderText = header;
            gridColumn.Width = width;
            gridColumn.ReadOnly = !editable;
            mGrid.Columns.Add(gridColumn);
            if (editable)
                mEditColumns.Add(column);
            if (required)
                mRequiredColumns.Add(column);
            return gridColumn;
        }

        /// <summary>A new connection's rows for a lookup (e.g. a combo column's list).</summary>
        protected DataTable Query(string sql)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, Connection))
                adapter.Fill(table);
            return table;
        }

        protected override void SafeLoad()
        {
            if (mAdapter == null)
                mAdapter = new SqlTableAdapter(mSelectSql, InsertSql(), UpdateSql(), DeleteSql);
            mAdapter.Fill(mTable);
            if (mKey != null)
                SetColumnDefaults();
            // Bound after the columns exist and the rows are read (Mono binds the columns only then).
            mGrid.DataSource = mTable;
            if (mGrid.AutoGenerateColumns)
            {
                foreach (DataGridViewColumn column in mGrid.Columns)
                {
                    DataColumn dataColumn = mTable.Columns[column.DataPropertyName];
                    column.HeaderText = dataColumn.Caption;
                    column.Visible = !dataColumn.AutoIncrement;
                    if (column is DataGridViewTextBoxColumn && dataColumn.MaxLength > 0)
                        ((DataGridViewTextBoxColumn)column).MaxInputLength = dataColumn.MaxLength;
                }
                // Mono leaves the current cell in the column hidden here: typed text would go there.
                if (mGrid.CurrentCell != null && !mGrid.CurrentCell.Visible)
                    CDataGrid.MoveToFirstVisibleCell(mGrid, mGrid.CurrentCell.RowIndex);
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

        /// <summary>
        /// The columns read from the query: new rows get empty values and, by an identity key, negative ids until saved.
        /// A column chosen from a list (a combo column, e.g. a foreign key) stays DBNull until the user picks a value.
        /// </summary>
        private void SetColumnDefaults()
        {
            foreach (DataColumn column in mTable.Columns)
            {
                if (mGrid.Columns[column.ColumnName + "Column"] is DataGridViewComboBoxColumn)
                    continue;
                if (column.DataType == typeof(bool))
                    column.DefaultValue = false;
                else if (column.DataType == typeof(int) && column.ColumnName != mKey)
                    column.DefaultValue = 0;
                else if (column.DataType == typeof(string))
                    column.DefaultValue = string.Empty;
            }
            if (mIdentityKey)
            {
                mTable.Columns[mKey].AutoIncrement = true;
                mTable.Columns[mKey].AutoIncrementSeed = -1;
                mTable.Columns[mKey].AutoIncrementStep = -1;
            }
        }

        /// <summary>A new row of a table keyed by a uniqueidentifier gets a new Guid.</summary>
        private void Table_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (!mIdentityKey && mTable.Columns[mKey].DataType == typeof(Guid))
                e.Row[mKey] = Guid.NewGuid();
        }

        protected override bool HasChanges()
        {
            mGrid.EndEdit();
            ((CurrencyManager)BindingContext[mTable]).EndCurrentEdit();
            return DataChanges.Exist(mTable);
        }

        protected override void OnValidate()
        {
            foreach (DataRow row in mTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                foreach (string column in mRequiredColumns)
                {
                    if (row.IsNull(column) || row[column].ToString().Trim().Length == 0)
                        throw new InvalidValueException(CMessageBox.MsgErrNotNull);
                }
            }
        }

        protected override void AcceptChanges()
        {
            DataTable table = mTable.Copy();
            Connection.Open();
            SqlTransaction transaction = Connection.BeginTransaction();
            try
            {
                mAdapter.Transaction = transaction;
                mAdapter.Update(table.Select(null, null, DataViewRowState.Deleted));
                mAdapter.Update(table.Select(null, null, DataViewRowState.ModifiedCurrent));
                mAdapter.Update(table.Select(null, null, DataViewRowState.Added));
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

        private string InsertSql()
        {
            List<string> columns = new List<string>(mEditColumns);
            if (!mIdentityKey && !columns.Contains(mKey))
                columns.Insert(0, mKey);
            string sql = string.Format("INSERT INTO [dbo].[{0}] ([{1}]) VALUES (@{2})", mTableName, string.Join("], [", columns), string.Join(", @", columns));
            if (mIdentityKey)
                sql += string.Format("; SELECT [{1}] FROM [dbo].[{0}] WHERE [{1}] = SCOPE_IDENTITY()", mTableName, mKey);
            return sql;
        }

        private string UpdateSql()
        {
            List<string> sets = new List<string>();
            foreach (string column in mEditColumns)
                sets.Add(string.Format("[{0}] = @{0}", column));
            return string.Format("UPDATE [dbo].[{0}] SET {1} WHERE [{2}] = @Original_{2}", mTableName, string.Join(", ", sets), mKey);
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            CMessageBox.Warning(this, e.Exception.Message);
            e.ThrowException = false;
        }
    }
}
