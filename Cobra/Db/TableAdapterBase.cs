/*
 * Subclasses load tables through FillTable and run single statements through ExecuteScalar or
 * ExecuteNonQuery. All of these use NewCommand, which builds each command on the shared connection
 * and the current transaction. Update and UpdateTable pass rows to one SqlDataAdapter. That
 * adapter's insert, update and delete commands are rebuilt from the SQL properties on every call,
 * and each parameter is bound to a column by its name. Setting Transaction also switches the
 * connection, so commands built afterwards run inside that transaction.
 */
namespace Cobra.Db
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text.RegularExpressions;

    /// <summary>
    /// What every typed DataSet's TableAdapter shares: the connection and transaction its
    /// commands run on, ClearBeforeFill, and filling / updating a table through parameterised
    /// commands. A parameter @Name of an insert, update or delete command takes the row's
    /// current value of column Name; @Original_Name takes the column's original value.
    /// </summary>
    public abstract class TableAdapterBase : Component
    {
        /// <summary>
        /// Group 1 is the name without the '@'; RowCommand turns each distinct match into one
        /// parameter.
        /// </summary>
        private static readonly Regex ParameterName = new Regex(@"@([A-Za-z_][A-Za-z0-9_]*)");
        private SqlConnection mConnection;
        private SqlTransaction mTransaction;
        /// <summary>
        /// True by default, so each FillTable call empties the table before loading; false keeps
        /// the rows already there.
        /// </summary>
        private bool mClearBeforeFill = true;
        /// <summary>
        /// One adapter serves every Update call; its three commands are replaced each time.
        /// </summary>
        private readonly SqlDataAdapter mAdapter = new SqlDataAdapter();

        public bool ClearBeforeFill
        {
            get { return mClearBeforeFill; }
            set { mClearBeforeFill = value; }
        }

        /// <summary>The connection the commands run on; by default a new one to the program's database.</summary>
        public SqlConnection Connection
        {
            get
            {
                // The connection is created on first read, so one set beforehand, directly or
                // through Transaction, is kept.
                if (mConnection == null)
                    mConnection = ConnectionManager.GetSqlConnection();
                return mConnection;
            }
            set { mConnection = value; }
        }

        /// <summary>The data adapter that Update sends the rows through.</summary>
        public SqlDataAdapter Adapter
        {
            get { return mAdapter; }
        }

        public SqlTransaction Transaction
        {
            get { return mTransaction; }
            set
            {
                mTransaction = value;
                // A null transaction, or one without a connection, leaves the current connection
                // unchanged.
                if (value != null && value.Connection != null)
                    mConnection = value.Connection;
            }
        }

        /// <summary>INSERT command (may end with a SELECT that reads the new row back), or null.</summary>
        protected virtual string InsertSql { get { return null; } }
        /// <summary>UPDATE command, or null.</summary>
        protected virtual string UpdateSql { get { return null; } }
        /// <summary>DELETE command, or null.</summary>
        protected virtual string DeleteSql { get { return null; } }

        protected static SqlParameter Param(string name, object value)
        {
            // A null value becomes DBNull.Value, so the parameter is sent as SQL NULL.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        protected SqlCommand NewCommand(string sql, params SqlParameter[] parameters)
        {
            // Reading Connection here creates the default connection when none has been set.
            SqlCommand command = new SqlCommand(sql, Connection, mTransaction);
            command.Parameters.AddRange(parameters);
            return command;
        }

        protected int FillTable(DataTable table, string sql, params SqlParameter[] parameters)
        {
            if (mClearBeforeFill)
                table.Clear();
            // Fill opens a closed connection for the load and closes it again, so Run is not
            // needed here.
            using (SqlDataAdapter adapter = new SqlDataAdapter(NewCommand(sql, parameters)))
                return adapter.Fill(table);
        }

        protected object ExecuteScalar(string sql, params SqlParameter[] parameters)
        {
            return Run(NewCommand(sql, parameters), c => c.ExecuteScalar());
        }

        protected int ExecuteNonQuery(string sql, params SqlParameter[] parameters)
        {
            return (int)Run(NewCommand(sql, parameters), c => c.ExecuteNonQuery());
        }

        private object Run(SqlCommand command, Func<SqlCommand, object> action)
        {
            // Run opens only a connection that was not open and closes only that one in finally,
            // so a connection the caller opened, for example for a transaction, stays open.
            bool open = command.Connection.State != ConnectionState.Open;
            if (open)
                command.Connection.Open();
            try
            {
                return action(command);
            }
            finally
            {
                if (open)
                    command.Connection.Close();
            }
        }

        public int Update(DataRow[] rows)
        {
            // An empty array returns 0 at once, because the commands are built against the first
            // row's table.
            if (rows.Length == 0)
                return 0;
            DataTable table = rows[0].Table;
            // A null SQL property leaves that command null; the adapter then throws if a row needs
            // that command.
            mAdapter.InsertCommand = RowCommand(InsertSql, table);
            mAdapter.UpdateCommand = RowCommand(UpdateSql, table);
            mAdapter.DeleteCommand = RowCommand(DeleteSql, table);
            return mAdapter.Update(rows);
        }

        protected int UpdateTable(DataTable table)
        {
            // Every row is copied, whatever its state: the adapter skips unchanged rows, and
            // deleted rows are still in Rows, so they are sent as deletes.
            DataRow[] rows = new DataRow[table.Rows.Count];
            table.Rows.CopyTo(rows, 0);
            return Update(rows);
        }

        private SqlCommand RowCommand(string sql, DataTable table)
        {
            if (sql == null)
                return null;
            SqlCommand command = NewCommand(sql);
            // Both lets the adapter write output parameters and the first returned record back
            // into the row, for example the new row read by a SELECT at the end of InsertSql.
            command.UpdatedRowSource = UpdateRowSource.Both;
            foreach (Match match in ParameterName.Matches(sql))
            {
                string name = match.Groups[1].Value;
                // A name used twice in the SQL gets only one parameter.
                if (command.Parameters.Contains("@" + name))
                    continue;
                // Substring(9) drops the 9-character "Original_" prefix. With a Price column,
                // @Original_Price binds Price's original value; without one, the full name binds
                // the current value of a column with that name.
                bool original = name.StartsWith("Original_") && table.Columns.Contains(name.Substring(9));
                SqlParameter parameter = new SqlParameter("@" + name, SqlDbType.Variant);
                parameter.SourceColumn = original ? name.Substring(9) : name;
                parameter.SourceVersion = original ? DataRowVersion.Original : DataRowVersion.Current;
                // When no column matches, the parameter keeps SqlDbType.Variant.
                DataColumn column = table.Columns[parameter.SourceColumn];
                if (column != null)
                    parameter.SqlDbType = SqlTypeOf(column.DataType);
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static SqlDbType SqlTypeOf(Type type)
        {
            // Any type not listed, string included, maps to NVarChar.
            if (type == typeof(int)) return SqlDbType.Int;
            if (type == typeof(long)) return SqlDbType.BigInt;
            if (type == typeof(short)) return SqlDbType.SmallInt;
            if (type == typeof(byte)) return SqlDbType.TinyInt;
            if (type == typeof(bool)) return SqlDbType.Bit;
            if (type == typeof(decimal)) return SqlDbType.Decimal;
            if (type == typeof(double)) return SqlDbType.Float;
            if (type == typeof(DateTime)) return SqlDbType.DateTime;
            if (type == typeof(Guid)) return SqlDbType.UniqueIdentifier;
            if (type == typeof(byte[])) return SqlDbType.VarBinary;
            return SqlDbType.NVarChar;
        }
    }
}
