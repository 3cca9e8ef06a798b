namespace Cobra.Conto.Data
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The change log of the records: a text of what a save changes (new values, old -> new, deleted
    /// values), stored as SystemLog rows whose SystemId is the table type (Cobra.Conto.Data.TableType),
    /// so the log of a table can be listed by its type.
    /// </summary>
    public static class ChangeLog
    {
        /// <summary>The text of the pending changes of the table's rows (empty when nothing changed). Call it before the save accepts them.</summary>
        public static string MakeRecordChangeLog(DataTable table)
        {
            StringBuilder text = new StringBuilder();
            foreach (DataRow row in table.Rows)
                text.Append(RowLog(row));
            return text.ToString();
        }

        /// <summary>Writes one SystemLog row (SystemId = tableType) per changed row of the table, on the caller's connection and transaction. Call it before the save accepts the changes.</summary>
        public static void StoreTableChangeLog(DataTable table, int tableType, int contoUserId, SqlConnection connection, SqlTransaction transaction)
        {
            foreach (DataRow row in table.Rows)
            {
                string log = RowLog(row);
                if (log.Length == 0)
                    continue;
                using (SqlCommand command = new SqlCommand(
                    "INSERT INTO [dbo].[SystemLog] ([SystemId], [ContoUserId], [LogDate], [LogText]) VALUES (@SystemId, @ContoUserId, GETDATE(), @LogText)",
                    connection, transaction))
                {
                    command.Parameters.AddWithValue("@SystemId", tableType);
                    command.Parameters.AddWithValue("@ContoUserId", contoUserId > 0 ? (object)contoUserId : DBNull.Value);
                    command.Parameters.AddWithValue("@LogText", log);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Shows the change log of the table type.</summary>
        public static void ShowTableChangeLog(TableType tableType, IWin32Window owner)
        {
            using (ChangeLogViewer viewer = new ChangeLogViewer((int)tableType))
                viewer.SafeShowDialog(owner);
        }

        private static string RowLog(DataRow row)
        {
            StringBuilder text = new StringBuilder();
            DataTable table = row.Table;
            switch (row.RowState)
            {
                case DataRowState.Added:
                    text.AppendLine(string.Format("{0}: új rekord", table.TableName));
                    foreach (DataColumn column in table.Columns)
                        if (!column.AutoIncrement && Loggable(column) && !row.IsNull(column))
                            text.AppendLine(string.Format("  {0}: {1}", column.ColumnName, Format(row[column])));
                    break;
                case DataRowState.Modified:
                    text.AppendLine(string.Format("{0}: módosítás{1}", table.TableName, KeyText(row, DataRowVersion.Original)));
                    foreach (DataColumn column in table.Columns)
                    {
                        object before = row[column, DataRowVersion.Original];
                        object after = row[column, DataRowVersion.Current];
                        if (Loggable(column) && !Equals(before, after))
                            text.AppendLine(string.Format("  {0}: {1} -> {2}", column.ColumnName, Format(before), Format(after)));
                    }
                    break;
                case DataRowState.Deleted:
                    text.AppendLine(string.Format("{0}: törlés{1}", table.TableName, KeyText(row, DataRowVersion.Original)));
                    foreach (DataColumn column in table.Columns)
                        if (Loggable(column) && !(row[column, DataRowVersion.Original] is DBNull))
                            text.AppendLine(string.Format("  {0}: {1}", column.ColumnName, Format(row[column, DataRowVersion.Original])));
                    break;
            }
            return text.ToString();
        }

        private static bool Loggable(DataColumn column)
        {
            return column.DataType != typeof(byte[]);
        }

        private static string KeyText(DataRow row, DataRowVersion version)
        {
            DataColumn[] key = row.Table.PrimaryKey;
            if (key.Length == 0)
                return string.Empty;
            StringBuilder text = new StringBuilder(" (");
            for (int i = 0; i < key.Length; i++)
                text.AppendFormat("{0}{1} = {2}", i > 0 ? ", " : string.Empty, key[i].ColumnName, Format(row[key[i], version]));
            return text.Append(")").ToString();
        }

        private static string Format(object value)
        {
            if (value == null || value is DBNull)
                return "(üres)";
            IFormattable formattable = value as IFormattable;
            return formattable == null ? value.ToString() : formattable.ToString(null, CultureInfo.CurrentCulture);
        }
    }
}
