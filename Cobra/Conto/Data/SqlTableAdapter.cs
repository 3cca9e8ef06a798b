namespace Cobra.Conto.Data
{
    using System.Data;
    using System.Data.SqlClient;
    using Cobra.Db;

    /// <summary>
    /// The TableAdapter of the framework's small screens: one plain DataTable, filled and saved
    /// through the SQL its user gives (parameters @Col / @Original_Col bind to the row's columns).
    /// </summary>
    public class SqlTableAdapter : TableAdapterBase
    {
        private readonly string mSelectSql;
        private readonly string mInsertSql;
        private readonly string mUpdateSql;
        private readonly string mDeleteSql;

        public SqlTableAdapter(string selectSql, string insertSql, string updateSql, string deleteSql)
        {
            mSelectSql = selectSql;
            mInsertSql = insertSql;
            mUpdateSql = updateSql;
            mDeleteSql = deleteSql;
        }

        protected override string InsertSql { get { return mInsertSql; } }
        protected override string UpdateSql { get { return mUpdateSql; } }
        protected override string DeleteSql { get { return mDeleteSql; } }

        public int Fill(DataTable table, params SqlParameter[] parameters)
        {
            return FillTable(table, mSelectSql, parameters);
        }

        public int Update(DataTable table)
        {
            return UpdateTable(table);
        }

        public static SqlParameter NewParam(string name, object value)
        {
            return Param(name, value);
        }

        /// <summary>A table with an int identity key "Id" whose new rows get negative ids until saved.</summary>
        public static DataTable NewIdentityTable(string name)
        {
            DataTable table = new DataTable(name);
            DataColumn id = table.Columns.Add("Id", typeof(int));
            id.AutoIncrement = true;
            id.AutoIncrementSeed = -1;
            id.AutoIncrementStep = -1;
            table.PrimaryKey = new DataColumn[] { id };
            return table;
        }
    }
}
