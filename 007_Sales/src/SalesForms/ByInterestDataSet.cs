/*
 * Holds the tables of one report by contact source and fills two of them from SQL Server.
 * SalesTableAdapter sums the value and counts the deals per InitiatedId into Sales, whose key on
 * InitiatedId lets the caller look each source up. ContoUserTableAdapter lists users by name into
 * ContoUser. No adapter here fills ProcessingResult: the caller adds its rows through
 * NewProcessingResultRow and AddProcessingResultRow. The constructor creates and registers the
 * three tables, and the properties return those instances.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of ByInterestDialog: the value and number of deals in a status per contact
    /// source (found by InitiatedId), the rows and shares the dialog computes from them, and the
    /// users of the salesperson filter.
    /// </summary>
    public partial class ByInterestDataSet : DataSet
    {
        private SalesDataTable tableSales;
        private ProcessingResultDataTable tableProcessingResult;
        private ContoUserDataTable tableContoUser;

        public ByInterestDataSet()
        {
            DataSetName = "ByInterestDataSet";
            tableSales = new SalesDataTable();
            Tables.Add(tableSales);
            tableProcessingResult = new ProcessingResultDataTable();
            Tables.Add(tableProcessingResult);
            tableContoUser = new ContoUserDataTable();
            Tables.Add(tableContoUser);
        }

        public SalesDataTable Sales
        {
            get { return tableSales; }
        }

        public ProcessingResultDataTable ProcessingResult
        {
            get { return tableProcessingResult; }
        }

        public ContoUserDataTable ContoUser
        {
            get { return tableContoUser; }
        }

        public partial class SalesDataTable : TypedTableBase<SalesRow>
        {
            public SalesDataTable()
            {
                TableName = "Sales";
                // InitiatedId is the key, holding the same ids that SalesEnums.Initiated lists, so
                // a source appears at most once.
                DataColumn initiatedId = Columns.Add("InitiatedId", typeof(int));
                initiatedId.AllowDBNull = false;
                Columns.Add("Value", typeof(decimal));
                Columns.Add("Quantity", typeof(int));
                PrimaryKey = new DataColumn[] { initiatedId };
            }

            /// <summary>
            /// Returns null for a source with no deals under the filter, since GROUP BY gives it no
            /// row. For example, if no deal came through Ajánlás, FindByInitiatedId(3) is null.
            /// </summary>
            public SalesRow FindByInitiatedId(int initiatedId) { return (SalesRow)Rows.Find(new object[] { initiatedId }); }

            /// <summary>
            /// Makes rows created or loaded here SalesRow instances, so the cast in
            /// FindByInitiatedId and the typed properties work.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesRow(builder); }
            protected override Type GetRowType() { return typeof(SalesRow); }
            protected override DataTable CreateInstance() { return new SalesDataTable(); }
        }

        public partial class SalesRow : DataRow
        {
            internal SalesRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// The getters cast directly and would throw on DBNull. Rows from the adapter avoid
            /// that, because Value comes through ISNULL and Quantity from COUNT(*).
            /// </summary>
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

namespace Sales.SalesForms.ByInterestDataSetTableAdapters
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Cobra.Db;

    /// <summary>
    /// Fills the value and number of the deals in a status (completed: 4), one row per contact
    /// source. A user id of 0 takes every salesperson; a null date leaves that end of the period
    /// open.
    /// </summary>
    public partial class SalesTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// The arguments come in the order statusId, userId, fromDate, toDate. The other period
        /// adapters take the dates before the user id, so calls must not be copied across
        /// unchanged.
        /// </summary>
        public int Fill(ByInterestDataSet.SalesDataTable dataTable, int statusId, int userId, DateTime? fromDate, DateTime? toDate)
        {
            // SUM skips deals whose Value is NULL, and ISNULL turns a group where every Value is
            // NULL into 0, while COUNT(*) still counts those deals. The period filter tests the
            // deal's Date with both ends inclusive. A null date is sent as DBNull.Value through an
            // explicitly typed parameter, so the IS NULL test opens that end.
            return FillTable(dataTable,
                "SELECT s.[InitiatedId], ISNULL(SUM(s.[Value]), 0) AS [Value], COUNT(*) AS [Quantity] FROM [dbo].[Sales] s " +
                "WHERE s.[StatusId] = @StatusId AND (@UserId = 0 OR s.[SalesUserId] = @UserId) " +
                "AND (@FromDate IS NULL OR s.[Date] >= @FromDate) AND (@ToDate IS NULL OR s.[Date] <= @ToDate) " +
                "GROUP BY s.[InitiatedId] ORDER BY s.[InitiatedId]",
                Param("@StatusId", statusId), Param("@UserId", userId),
                new SqlParameter("@FromDate", SqlDbType.DateTime) { Value = (object)fromDate ?? DBNull.Value },
                new SqlParameter("@ToDate", SqlDbType.DateTime) { Value = (object)toDate ?? DBNull.Value });
        }
    }

    /// <summary>Fills the users of the salesperson filter.</summary>
    public partial class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(ByInterestDataSet.ContoUserDataTable dataTable)
        {
            // Returns every user ordered by FullName.
            return FillTable(dataTable, "SELECT [Id], [FullName] FROM [dbo].[ContoUser] ORDER BY [FullName]");
        }
    }
}
