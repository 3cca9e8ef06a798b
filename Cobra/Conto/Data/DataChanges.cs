namespace Cobra.Conto.Data
{
    using System.Data;

    /// <summary>
    /// Whether a table holds real changes: added or deleted rows, or modified rows with a value that
    /// differs from the original (a binding writing back an unchanged value does not count).
    /// </summary>
    internal static class DataChanges
    {
        public static bool Exist(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Deleted)
                    return true;
                if (row.RowState != DataRowState.Modified)
                    continue;
                foreach (DataColumn column in table.Columns)
                    if (!Equals(row[column, DataRowVersion.Original], row[column, DataRowVersion.Current]))
                        return true;
            }
            return false;
        }

        public static bool Exist(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables)
                if (Exist(table))
                    return true;
            return false;
        }
    }
}
