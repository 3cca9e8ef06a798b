/*
 * Holds the tables of one status comparison report and fills two of them from SQL Server.
 * ValueQuantityTableAdapter writes at most one row per requested status into ValueQuantity, with
 * the status name, the summed value and the deal count. ContoUserTableAdapter lists users into
 * ContoUser. No adapter here fills ProcessingResult: the caller adds its rows through
 * NewProcessingResultRow and AddProcessingResultRow. Unlike the other two tables, ValueQuantity
 * has no primary key, so its rows are read by position or scanned, not found by status.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of EvaluationDialog: the value and number of deals per final status, the
    /// rows and shares the dialog computes from them, and the users of the salesperson filter.
    /// </summary>
    public partial class EvaluationDataSet : DataSet
    {
        private ValueQuantityDataTable tableValueQuantity;
        private ProcessingResultDataTable tableProcessingResult;
        private ContoUserDataTable tableContoUser;

        public EvaluationDataSet()
        {
            DataSetName = "EvaluationDataSet";
            tableValueQuantity = new ValueQuantityDataTable();
            Tables.Add(tableValueQuantity);
            tableProcessingResult = new ProcessingResultDataTable();
            Tables.Add(tableProcessingResult);
            tableContoUser = new ContoUserDataTable();
            Tables.Add(tableContoUser);
        }

        public ValueQuantityDataTable ValueQuantity
        {
            get { return tableValueQuantity; }
        }

        public ProcessingResultDataTable ProcessingResult
        {
            get { return tableProcessingResult; }
        }

        public ContoUserDataTable ContoUser
        {
            get { return tableContoUser; }
        }

        public partial class ValueQuantityDataTable : TypedTableBase<ValueQuantityRow>
        {
            public ValueQuantityDataTable()
            {
                TableName = "ValueQuantity";
                // There is no key and no Find method. Rows arrive ordered by StatusId, so with
                // statuses 4 and 5 requested, the row for 4 comes first when both have deals.
                Columns.Add("StatusId", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Value", typeof(decimal));
                Columns.Add("Quantity", typeof(int));
            }

            /// <summary>
            /// Makes rows created or loaded here ValueQuantityRow instances, so the typed
            /// properties work on them.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ValueQuantityRow(builder); }
            protected override Type GetRowType() { return typeof(ValueQuantityRow); }
            protected override DataTable CreateInstance() { return new ValueQuantityDataTable(); }
        }

        public partial class ValueQuantityRow : DataRow
        {
            internal ValueQuantityRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// The getters cast directly and would throw on DBNull. Rows from the adapter avoid
            /// that: Name falls back to N'' through ELSE, Value comes through ISNULL, and Quantity
            /// from COUNT(*).
            /// </summary>
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public decimal Value { get { return (decimal)this["Value"]; } set { this["Value"] = value; } }
            public int Quantity { get { return (int)this["Quantity"]; } set { this["Quantity"] = value; } }
        }

        public partial class ProcessingResultDataTable : TypedTableBase<ProcessingResultRow>
        {
            public ProcessingResultDataTable()
            {
                TableName = "ProcessingResult";
                Columns.Add("Name", typeof(string));
                Columns.Add("Total", typeof(decimal));
                Columns.Add("Result", typeof(decimal));
                Columns.Add("ResultPercent", typeof(decimal));
                Columns.Add("Color", typeof(string));
            }

            /// <summary>
            /// The new row stays detached, and outside the table, until AddProcessingResultRow adds
            /// it.
            /// </summary>
            public ProcessingResultRow NewProcessingResultRow() { return (ProcessingResultRow)NewRow(); }
            public void AddProcessingResultRow(ProcessingResultRow row) { Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ProcessingResultRow(builder); }
            protected override Type GetRowType() { return typeof(ProcessingResultRow); }
            protected override DataTable CreateInstance() { return new ProcessingResultDataTable(); }
        }

        public partial class ProcessingResultRow : DataRow
        {
            internal ProcessingResultRow(DataRowBuilder rb) : base(rb) { }

            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public decimal Total { get { return (decimal)this["Total"]; } set { this["Total"] = value; } }
            public decimal Result { get { return (decimal)this["Result"]; } set { this["Result"] = value; } }
            public decimal ResultPercent { get { return (decimal)this["ResultPercent"]; } set { this["ResultPercent"] = value; } }
        }

        public partial class ContoUserDataTable : TypedTableBase<ContoUserRow>
        {
            public ContoUserDataTable()
            {
                TableName = "ContoUser";
                // Id is the key, so a second user row with the same Id is rejected.
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("FullName", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContoUserRow(builder); }
            protected override Type GetRowType() { return typeof(ContoUserRow); }
            protected override DataTable CreateInstance() { return new ContoUserDataTable(); }
        }

        public partial class ContoUserRow : DataRow
        {
            internal ContoUserRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Sales.SalesForms.EvaluationDataSetTableAdapters
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Cobra.Db;

    /// <summary>
    /// Fills the value and number of the deals in either of two statuses, one row per status,
    /// named as StatusChangeForm names the statuses. A null date leaves that end of the period
    /// open; a user id of 0 takes every salesperson.
    /// </summary>
    public partial class ValueQuantityTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// If statusId equals otherStatusId, the OR collapses to a single status. A status with no
        /// deals in the period gives no row, so the table can end up with zero, one or two rows.
        /// The dates come before userId, and otherStatusId is the last argument.
        /// </summary>
        public int Fill(EvaluationDataSet.ValueQuantityDataTable dataTable, int statusId, DateTime? fromDate, DateTime? toDate, int userId, int otherStatusId)
        {
            // The CASE texts match SalesEnums.Status.Names for ids 0 to 5, so renaming a status
            // there must be repeated here; any other id gets an empty name. The N prefix keeps the
            // accented literals Unicode. The period filter tests the deal's Date with both ends
            // inclusive, and null dates are sent as DBNull.Value so the IS NULL test opens that
            // end.
            return FillTable(dataTable,
                "SELECT s.[StatusId], CASE s.[StatusId] WHEN 0 THEN N'Érdeklődés' WHEN 1 THEN N'Kapcsolatfelvétel' WHEN 2 THEN N'Értékesítés' " +
                "WHEN 3 THEN N'Megrendelve' WHEN 4 THEN N'Teljesítve' WHEN 5 THEN N'Lezárva' ELSE N'' END AS [Name], " +
                "ISNULL(SUM(s.[Value]), 0) AS [Value], COUNT(*) AS [Quantity] FROM [dbo].[Sales] s " +
                "WHERE (s.[StatusId] = @StatusId OR s.[StatusId] = @OtherStatusId) " +
                "AND (@FromDate IS NULL OR s.[Date] >= @FromDate) AND (@ToDate IS NULL OR s.[Date] <= @ToDate) " +
                "AND (@UserId = 0 OR s.[SalesUserId] = @UserId) " +
                "GROUP BY s.[StatusId] ORDER BY s.[StatusId]",
                Param("@StatusId", statusId), Param("@OtherStatusId", otherStatusId),
                new SqlParameter("@FromDate", SqlDbType.DateTime) { Value = (object)fromDate ?? DBNull.Value },
                new SqlParameter("@ToDate", SqlDbType.DateTime) { Value = (object)toDate ?? DBNull.Value },
                Param("@UserId", userId));
        }
    }

    /// <summary>Fills the users of the salesperson filter.</summary>
    public partial class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(EvaluationDataSet.ContoUserDataTable dataTable)
        {
            // Returns every user ordered by FullName.
            return FillTable(dataTable, "SELECT [Id], [FullName] FROM [dbo].[ContoUser] ORDER BY [FullName]");
        }
    }
}
