/*
 * Loads, for display only, the user list and the log entries of one system, filtered by user and
 * by an optional date range. Each adapter's Fill runs one SELECT, and the log query joins the user
 * table to attach each entry's user name. Nothing is written back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of ShowSystemLog: the users (ContoUser) and the system log entries of one
    /// system (SystemLog, with the user's full name).
    /// </summary>
    public partial class ShowSystemLogDataSet : DataSet
    {
        public ShowSystemLogDataSet()
        {
            DataSetName = "ShowSystemLogDataSet";
            Tables.Add(new ContoUserDataTable());
            // No relation links SystemLog to ContoUser; the log's FullName arrives already joined
            // by the SQL.
            Tables.Add(new SystemLogDataTable());
        }

        public ContoUserDataTable ContoUser
        {
            get { return (ContoUserDataTable)Tables["ContoUser"]; }
        }

        public SystemLogDataTable SystemLog
        {
            get { return (SystemLogDataTable)Tables["SystemLog"]; }
        }

        public partial class ContoUserDataTable : DataTable
        {
            public ContoUserDataTable()
            {
                TableName = "ContoUser";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("FullName", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataTable CreateInstance() { return new ContoUserDataTable(); }
        }

        public partial class SystemLogDataTable : DataTable
        {
            public SystemLogDataTable()
            {
                TableName = "SystemLog";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("LogDate", typeof(DateTime));
                Columns.Add("FullName", typeof(string));
                Columns.Add("LogText", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// Typed rows let the LogDate, FullName and LogText getters be used on filled rows.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SystemLogRow(builder); }
            protected override Type GetRowType() { return typeof(SystemLogRow); }
            protected override DataTable CreateInstance() { return new SystemLogDataTable(); }
        }

        public partial class SystemLogRow : DataRow
        {
            internal SystemLogRow(DataRowBuilder rb) : base(rb) { }

            public DateTime LogDate { get { return (DateTime)this["LogDate"]; } set { this["LogDate"] = value; } }
            /// <summary>
            /// FullName passes through ISNULL in the query, so an entry with no matching user holds
            /// an empty string rather than DBNull.
            /// </summary>
            public string FullName { get { return (string)this["FullName"]; } set { this["FullName"] = value; } }
            public string LogText { get { return (string)this["LogText"]; } set { this["LogText"] = value; } }
        }
    }
}

namespace Lorlalia.Util.ShowSystemLogDataSetTableAdapters
{
    public partial class ContoUserTableAdapter : Cobra.Db.TableAdapterBase
    {
        public int Fill(ShowSystemLogDataSet.ContoUserDataTable dataTable)
        {
            // Users are loaded in FullName order.
            return FillTable(dataTable, "SELECT [Id], [FullName] FROM [dbo].[ContoUser] ORDER BY [FullName]");
        }
    }

    public partial class SystemLogTableAdapter : Cobra.Db.TableAdapterBase
    {
        /// <summary>
        /// The log of one system; contoUserId 0 gives every user, a null date leaves that end of
        /// the range open.
        /// </summary>
        public int Fill(ShowSystemLogDataSet.SystemLogDataTable dataTable, int systemId, int contoUserId,
            DateTime? fromDate, DateTime? toDate)
        {
            // The parameter is typed explicitly because its value may be DBNull.Value, which
            // carries no type of its own. A null date sends NULL, which makes the IS NULL test
            // true for every row.
            SqlParameter from = new SqlParameter("@FromDate", SqlDbType.DateTime);
            from.Value = fromDate.HasValue ? (object)fromDate.Value : DBNull.Value;
            SqlParameter to = new SqlParameter("@ToDate", SqlDbType.DateTime);
            to.Value = toDate.HasValue ? (object)toDate.Value : DBNull.Value;
            // The LEFT OUTER JOIN keeps entries whose ContoUserId has no user row. Both bounds are
            // inclusive and compare full date-time values, so a toDate at midnight leaves out
            // later entries of that day. Entries come oldest first.
            return FillTable(dataTable,
                "SELECT l.[Id], l.[LogDate], ISNULL(u.[FullName], N'') AS [FullName], l.[LogText] "
                + "FROM [dbo].[SystemLog] l LEFT OUTER JOIN [dbo].[ContoUser] u ON u.[Id] = l.[ContoUserId] "
                + "WHERE (l.[SystemId] = @SystemId) AND ((@ContoUserId = 0) OR (l.[ContoUserId] = @ContoUserId)) "
                + "AND ((@FromDate IS NULL) OR (l.[LogDate] >= @FromDate)) "
                + "AND ((@ToDate IS NULL) OR (l.[LogDate] <= @ToDate)) "
                + "ORDER BY l.[LogDate]",
                Param("@SystemId", systemId), Param("@ContoUserId", contoUserId), from, to);
        }
    }
}
