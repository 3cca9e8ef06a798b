/*
 * Sums, for one deal status and an optional date range, the deal value per partner or per
 * salesperson, and loads the totals into a single-table DataSet. PartnerTableAdapter.Fill chooses
 * one of two queries by byPartner. Both return Name, Value and a PartnerPercent of 0, sorted by
 * value descending, and PartnerRow reads those columns typed.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of PartnerTurnoverDialog: the turnover of the deals in a status per partner
    /// or per salesperson, largest first; the dialog fills in each row's share.
    /// </summary>
    public partial class PartnerTurnoverDataSet : DataSet
    {
        private PartnerDataTable tablePartner;

        public PartnerTurnoverDataSet()
        {
            DataSetName = "PartnerTurnoverDataSet";
            tablePartner = new PartnerDataTable();
            Tables.Add(tablePartner);
        }

        public PartnerDataTable Partner
        {
            get { return tablePartner; }
        }

        public partial class PartnerDataTable : TypedTableBase<PartnerRow>
        {
            public PartnerDataTable()
            {
                TableName = "Partner";
                // No primary key is set, so rows with equal names stay separate: two partners of
                // the same name give two rows, since the query groups by Id as well.
                Columns.Add("Name", typeof(string));
                Columns.Add("Value", typeof(decimal));
                Columns.Add("TotalValue", typeof(decimal));
                Columns.Add("PartnerPercent", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PartnerRow(builder); }
            protected override Type GetRowType() { return typeof(PartnerRow); }
            protected override DataTable CreateInstance() { return new PartnerDataTable(); }
        }

        public partial class PartnerRow : DataRow
        {
            internal PartnerRow(DataRowBuilder rb) : base(rb) { }

            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            /// <summary>
            /// Both are cast straight to decimal; the query's ISNULL keeps Value non-null and
            /// PartnerPercent arrives as 0, so neither getter meets DBNull on filled rows.
            /// </summary>
            public decimal Value { get { return (decimal)this["Value"]; } set { this["Value"] = value; } }
            public decimal PartnerPercent { get { return (decimal)this["PartnerPercent"]; } set { this["PartnerPercent"] = value; } }
        }
    }
}

namespace Sales.SalesForms.PartnerTurnoverDataSetTableAdapters
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Cobra.Db;

    /// <summary>
    /// Fills the turnover of the deals in a status (completed: 4) per partner (byPartner) or per
    /// salesperson, largest first, with the share 0 until the dialog computes it. A null date
    /// leaves that end of the period open.
    /// </summary>
    public partial class PartnerTableAdapter : TableAdapterBase
    {
        public int Fill(PartnerTurnoverDataSet.PartnerDataTable dataTable, int statusId, bool byPartner, DateTime? fromDate, DateTime? toDate)
        {
            string sql = byPartner
                ? "SELECT p.[Name], ISNULL(SUM(s.[Value]), 0) AS [Value], 0 AS [PartnerPercent] " +
                  "FROM [dbo].[Sales] s INNER JOIN [dbo].[Partner] p ON p.[Id] = s.[PartnerId] " +
                  "WHERE s.[StatusId] = @StatusId AND (@FromDate IS NULL OR s.[Date] >= @FromDate) AND (@ToDate IS NULL OR s.[Date] <= @ToDate) " +
                  "GROUP BY p.[Id], p.[Name] ORDER BY ISNULL(SUM(s.[Value]), 0) DESC, p.[Name]"
                : "SELECT ISNULL(u.[FullName], N'') AS [Name], ISNULL(SUM(s.[Value]), 0) AS [Value], 0 AS [PartnerPercent] " +
                  "FROM [dbo].[Sales] s LEFT JOIN [dbo].[ContoUser] u ON u.[Id] = s.[SalesUserId] " +
                  "WHERE s.[StatusId] = @StatusId AND (@FromDate IS NULL OR s.[Date] >= @FromDate) AND (@ToDate IS NULL OR s.[Date] <= @ToDate) " +
                  "GROUP BY u.[Id], u.[FullName] ORDER BY ISNULL(SUM(s.[Value]), 0) DESC, u.[FullName]";
            return FillTable(dataTable, sql,
                Param("@StatusId", statusId),
                new SqlParameter("@FromDate", SqlDbType.DateTime) { Value = (object)fromDate ?? DBNull.Value },
                new SqlParameter("@ToDate", SqlDbType.DateTime) { Value = (object)toDate ?? DBNull.Value });
        }
    }
}
