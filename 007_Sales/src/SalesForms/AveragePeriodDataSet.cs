/*
 * Holds the three tables one period report works with and fills two of them from SQL Server.
 * AveragePeriodTableAdapter writes one row per non-empty bucket into AveragePeriod, keyed by
 * OrdinalNumber, and ContoUserTableAdapter lists users by name into ContoUser. No adapter here
 * fills ProcessingResult: the caller adds its rows through NewProcessingResultRow and
 * AddProcessingResultRow. The constructor creates and registers the tables, and the properties
 * return those same instances, so callers fill and read the tables created there.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of AveragePeriodDialog: the value and number of completed deals per length
    /// of the interest-to-completion period (six buckets, found by their ordinal number), the
    /// rows and shares the dialog computes from them, and the users of the salesperson filter.
    /// </summary>
    public partial class AveragePeriodDataSet : DataSet
    {
        private AveragePeriodDataTable tableAveragePeriod;
        private ProcessingResultDataTable tableProcessingResult;
        private ContoUserDataTable tableContoUser;

        public AveragePeriodDataSet()
        {
            DataSetName = "AveragePeriodDataSet";
            tableAveragePeriod = new AveragePeriodDataTable();
            // Tables.Add registers each table under its TableName, which must be unique within the
            // DataSet, so the names set in the three table constructors must differ.
            Tables.Add(tableAveragePeriod);
            tableProcessingResult = new ProcessingResultDataTable();
            Tables.Add(tableProcessingResult);
            tableContoUser = new ContoUserDataTable();
            Tables.Add(tableContoUser);
        }

        public AveragePeriodDataTable AveragePeriod
        {
            get { return tableAveragePeriod; }
        }

        public ProcessingResultDataTable ProcessingResult
        {
            get { return tableProcessingResult; }
        }

        public ContoUserDataTable ContoUser
        {
            get { return tableContoUser; }
        }

        public partial class AveragePeriodDataTable : TypedTableBase<AveragePeriodRow>
        {
            public AveragePeriodDataTable()
            {
                TableName = "AveragePeriod";
                // OrdinalNumber is the primary key. FindByOrdinalNumber depends on that key, and
                // it makes a second row with the same bucket number fail when added.
                DataColumn ordinalNumber = Columns.Add("OrdinalNumber", typeof(int));
                ordinalNumber.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                Columns.Add("Value", typeof(decimal));
                Columns.Add("SalesNr", typeof(int));
                PrimaryKey = new DataColumn[] { ordinalNumber };
            }

            /// <summary>
            /// Returns null for a bucket that has no deals, because GROUP BY yields rows only for
            /// buckets holding at least one deal. For example, bucket 6 is missing when no deal
            /// took longer than the last bound.
            /// </summary>
            public AveragePeriodRow FindByOrdinalNumber(int ordinalNumber) { return (AveragePeriodRow)Rows.Find(new object[] { ordinalNumber }); }

            /// <summary>
            /// Makes NewRow and loaded rows AveragePeriodRow instances, so the cast in
            /// FindByOrdinalNumber and the typed properties work.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AveragePeriodRow(builder); }
            protected override Type GetRowType() { return typeof(AveragePeriodRow); }
            /// <summary>
            /// Lets Clone and Copy produce an AveragePeriodDataTable with these columns instead of
            /// a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance() { return new AveragePeriodDataTable(); }
        }

        public partial class AveragePeriodRow : DataRow
        {
            internal AveragePeriodRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// The getters cast the stored value directly, so a DBNull would throw. Rows from the
            /// adapter avoid that: Value comes through ISNULL, SalesNr from COUNT(*), and Name from
            /// one of the six concatenated name parameters.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public decimal Value { get { return (decimal)this["Value"]; } set { this["Value"] = value; } }
            public int SalesNr { get { return (int)this["SalesNr"]; } set { this["SalesNr"] = value; } }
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
            /// The new row is detached until AddProcessingResultRow adds it, so a row that is built
            /// but never added does not appear in the table.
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

namespace Sales.SalesForms.AveragePeriodDataSetTableAdapters
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Cobra.Db;

    /// <summary>
    /// Fills the deals in a status (completed: 4) by the days from the deal's date to the last
    /// change into that status, in six buckets bounded by five day counts in ascending order:
    /// 1 below the first bound, 2..5 between bounds, 6 from the last bound on. Each bucket is
    /// named as AveragePeriodDialog names an empty one. A null date leaves that end of the
    /// period open; a user id of 0 takes every salesperson.
    /// </summary>
    public partial class AveragePeriodTableAdapter : TableAdapterBase
    {
        public int Fill(AveragePeriodDataSet.AveragePeriodDataTable dataTable, int firstDays, int statusId, DateTime? fromDate, DateTime? toDate,
            int userId, int secondDays, int thirdDays, int fourthDays, int fifthDays)
        {
            // Example with bounds 30, 60, 90, 180, 365: a 45-day difference fails < 30 and passes
            // < 60, so it goes to bucket 2, named "30-59 nap között"; 400 days goes to bucket 6,
            // "365 napon túl". A change dated before the deal gives a negative difference and goes
            // to bucket 1. If the bounds are not ascending, a later bucket never matches: with 60
            // then 30, every difference under 30 already passes < 60. Null dates become
            // DBNull.Value, which the typed parameter sends as SQL NULL.
            return FillTable(dataTable,
                "SELECT p.[OrdinalNumber], CASE p.[OrdinalNumber] WHEN 1 THEN @Name1 WHEN 2 THEN @Name2 WHEN 3 THEN @Name3 " +
                "WHEN 4 THEN @Name4 WHEN 5 THEN @Name5 ELSE @Name6 END AS [Name], " +
                "ISNULL(SUM(p.[Value]), 0) AS [Value], COUNT(*) AS [SalesNr] " +
                "FROM (SELECT CASE WHEN DATEDIFF(day, s.[Date], c.[ChangeDate]) < @Days1 THEN 1 " +
                "WHEN DATEDIFF(day, s.[Date], c.[ChangeDate]) < @Days2 THEN 2 " +
                "WHEN DATEDIFF(day, s.[Date], c.[ChangeDate]) < @Days3 THEN 3 " +
                "WHEN DATEDIFF(day, s.[Date], c.[ChangeDate]) < @Days4 THEN 4 " +
                "WHEN DATEDIFF(day, s.[Date], c.[ChangeDate]) < @Days5 THEN 5 ELSE 6 END AS [OrdinalNumber], s.[Value] " +
                "FROM [dbo].[Sales] s INNER JOIN (SELECT [SalesId], MAX([ChangeDate]) AS [ChangeDate] FROM [dbo].[SalesStatus] " +
                "WHERE [StatusId] = @StatusId GROUP BY [SalesId]) c ON c.[SalesId] = s.[Id] " +
                "WHERE s.[StatusId] = @StatusId AND (@FromDate IS NULL OR s.[Date] >= @FromDate) AND (@ToDate IS NULL OR s.[Date] <= @ToDate) " +
                "AND (@UserId = 0 OR s.[SalesUserId] = @UserId)) p " +
                "GROUP BY p.[OrdinalNumber] ORDER BY p.[OrdinalNumber]",
                Param("@StatusId", statusId),
                new SqlParameter("@FromDate", SqlDbType.DateTime) { Value = (object)fromDate ?? DBNull.Value },
                new SqlParameter("@ToDate", SqlDbType.DateTime) { Value = (object)toDate ?? DBNull.Value },
                Param("@UserId", userId),
                Param("@Days1", firstDays), Param("@Days2", secondDays), Param("@Days3", thirdDays),
                Param("@Days4", fourthDays), Param("@Days5", fifthDays),
                Param("@Name1", firstDays + " napon belül"),
                Param("@Name2", firstDays + "-" + (secondDays - 1) + " nap között"),
                Param("@Name3", secondDays + "-" + (thirdDays - 1) + " nap között"),
                Param("@Name4", thirdDays + "-" + (fourthDays - 1) + " nap között"),
                Param("@Name5", fourthDays + "-" + (fifthDays - 1) + " nap között"),
                Param("@Name6", fifthDays + " napon túl"));
        }
    }

    /// <summary>Fills the users of the salesperson filter.</summary>
    public partial class ContoUserTableAdapter : TableAdapterBase
    {
        public int Fill(AveragePeriodDataSet.ContoUserDataTable dataTable)
        {
            // Returns every user, not only salespeople with deals, ordered by FullName.
            return FillTable(dataTable, "SELECT [Id], [FullName] FROM [dbo].[ContoUser] ORDER BY [FullName]");
        }
    }
}
