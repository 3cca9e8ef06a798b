namespace Cobra.Conto.Admin
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Custom;

    /// <summary>
    /// An editable list of one table's rows: rows are added, edited and deleted in the grid and
    /// saved together, in one transaction, on OK. The derived screens name the table, its key,
    /// the query and the grid columns; the insert / update / delete commands are built from the
    /// edited columns, with parameters.
    /// </summary>
    public class GridEditDialog : DialogBase
    {
        protected readonly DataTable Table = new DataTable();
        protected readonly CDataGrid Grid;
        protected readonly DataGridToolStrip GridToolStrip;
        private readonly BindingSource mBindingSource = new BindingSource();
        private readonly List<string> mEditColumns = new List<string>();
        private readonly List<string> mRequiredColumns = new List<string>();
        private readonly string mTableName;
        private readonly string mKey;
        private readonly bool mIdentityKey;
        private readonly string mSelectSql;

        /// <summary>The delete command (parameter @Key: the row's key); by default a plain DELETE.</summary>
        protected string DeleteSql;

        protected GridEditDialog(string title, string tableName, string key, bool identityKey, string selectSql)
        {
            mTableName = tableName;
            mKey = key;
            mIdentityKey = identityKey;
            mSelectSql = selectSql;
            DeleteSql = string.Format("DELETE FROM [dbo].[{0}] WHERE [{1}] = @Key", tableName, key);
            Text = title;
            Grid = new CDataGrid();
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
            Table.TableNewRow += new DataTableNewRowEventHandler(Table_TableNewRow);
            GridToolStrip = new DataGridToolStrip();
            GridToolStrip.DataGrid = Grid;
            SuspendLayout();
            DataPanel.Controls.Add(Grid);
            DataPanel.Controls.Add(GridToolStrip);
            ClientSize = new Size(640, 440);
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            SetConnection();
        }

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
            Grid.Columns.Add(gridColumn);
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
            Table.Clear();
            using (SqlDataAdapter adapter = new SqlDataAdapter(mSelectSql, Connection))
                adapter.Fill(Table);
            foreach (DataColumn column in Table.Columns)
            {
                if (column.DataType == typeof(bool))
                    column.DefaultValue = false;
                else if (column.DataType == typeof(int) && column.ColumnName != mKey)
                    column.DefaultValue = 0;
                else if (column.DataType == typeof(string))
                    column.DefaultValue = string.Empty;
            }
            if (mIdentityKey)
            {
                Table.Columns[mKey].AutoIncrement = true;
                Table.Columns[mKey].AutoIncrementSeed = -1;
                Table.Columns[mKey].AutoIncrementStep = -1;
            }
            // Bound after the columns exist and the rows are read (Mono binds the columns only then).
            mBindingSource.DataSource = Table;
            Grid.DataSource = mBindingSource;
        }

        /// <summary>A new row of a table keyed by a uniqueidentifier gets a new Guid.</summary>
        private void Table_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (!mIdentityKey && Table.Columns[mKey].DataType == typeof(Guid))
                e.Row[mKey] = Guid.NewGuid();
        }

        protected override bool HasChanges()
        {
            Grid.EndEdit();
            mBindingSource.EndEdit();
            return Table.GetChanges() != null;
        }

        protected override void OnValidate()
        {
            foreach (DataRow row in Table.Rows)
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
            SqlConnection connection = Connection;
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                using (SqlDataAdapter adapter = new SqlDataAdapter())
                {
                    adapter.InsertCommand = RowCommand(InsertSql(), connection, transaction);
                    adapter.InsertCommand.UpdatedRowSource = mIdentityKey ? UpdateRowSource.FirstReturnedRecord : UpdateRowSource.None;
                    adapter.UpdateCommand = RowCommand(UpdateSql(), connection, transaction);
                    adapter.DeleteCommand = RowCommand(DeleteSql, connection, transaction);
                    adapter.Update(Table.Select(null, null, DataViewRowState.Deleted));
                    adapter.Update(Table.Select(null, null, DataViewRowState.ModifiedCurrent));
                    adapter.Update(Table.Select(null, null, DataViewRowState.Added));
                }
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                connection.Close();
            }
            Table.AcceptChanges();
        }

        protected override void RejectChanges()
        {
            Table.RejectChanges();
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
            return string.Format("UPDATE [dbo].[{0}] SET {1} WHERE [{2}] = @Key", mTableName, string.Join(", ", sets), mKey);
        }

        /// <summary>A command whose @Column parameters take the row's values and @Key the row's original key.</summary>
        private SqlCommand RowCommand(string sql, SqlConnection connection, SqlTransaction transaction)
        {
            SqlCommand command = new SqlCommand(sql, connection, transaction);
            foreach (Match match in Regex.Matches(sql, @"@([A-Za-z_][A-Za-z0-9_]*)"))
            {
                string name = match.Groups[1].Value;
                if (name != "Key" && Table.Columns.Contains(name) && !command.Parameters.Contains("@" + name))
                    command.Parameters.Add(new SqlParameter("@" + name, SqlTypeOf(Table.Columns[name].DataType), 0, name));
            }
            if (sql.Contains("@Key"))
            {
                SqlParameter key = new SqlParameter("@Key", SqlTypeOf(Table.Columns[mKey].DataType), 0, mKey);
                key.SourceVersion = DataRowVersion.Original;
                command.Parameters.Add(key);
            }
            return command;
        }

        private static SqlDbType SqlTypeOf(Type type)
        {
            if (type == typeof(int)) return SqlDbType.Int;
            if (type == typeof(bool)) return SqlDbType.Bit;
            if (type == typeof(DateTime)) return SqlDbType.DateTime;
            if (type == typeof(decimal)) return SqlDbType.Decimal;
            if (type == typeof(Guid)) return SqlDbType.UniqueIdentifier;
            return SqlDbType.NVarChar;
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            CMessageBox.Warning(this, e.Exception.Message);
            e.ThrowException = false;
        }
    }
}
