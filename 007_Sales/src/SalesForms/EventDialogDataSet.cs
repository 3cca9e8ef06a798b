/*
 * Holds one event of a deal and the category list it is picked from, and moves them between memory
 * and SQL Server through two adapters. SalesEventTableAdapter.Fill loads an event by Id. The
 * caller edits that row, or builds one with NewSalesEventRow and AddSalesEventRow, and Update
 * writes the table back. Until then an added row carries a temporary negative Id.
 * SalesCategoryTableAdapter.Fill loads the categories, and the event points at one of them through
 * its SalesCategoryId.
 */
namespace Sales.SalesForms
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of EventDialog: one event of a deal and the event categories of the
    /// category combo.
    /// </summary>
    public partial class EventDialogDataSet : DataSet
    {
        private SalesEventDataTable tableSalesEvent;
        private SalesCategoryDataTable tableSalesCategory;

        public EventDialogDataSet()
        {
            DataSetName = "EventDialogDataSet";
            tableSalesEvent = new SalesEventDataTable();
            Tables.Add(tableSalesEvent);
            tableSalesCategory = new SalesCategoryDataTable();
            Tables.Add(tableSalesCategory);
        }

        public SalesEventDataTable SalesEvent
        {
            get { return tableSalesEvent; }
        }

        public SalesCategoryDataTable SalesCategory
        {
            get { return tableSalesCategory; }
        }

        public partial class SalesEventDataTable : TypedTableBase<SalesEventRow>
        {
            public SalesEventDataTable()
            {
                TableName = "SalesEvent";
                DataColumn id = Columns.Add("Id", typeof(int));
                // Locally created rows count down from -1 (-1, -2, -3 …), so each new row has a
                // unique key before it is saved; the row that the insert's closing SELECT returns
                // carries the Id the database assigned.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = -1;
                id.AutoIncrementStep = -1;
                id.AllowDBNull = false;
                // All columns but the auto-numbered Id are non-nullable, so every one of the other
                // seven must be set before AddSalesEventRow, or Rows.Add throws
                // NoNullAllowedException.
                Columns.Add("SalesId", typeof(int)).AllowDBNull = false;
                Columns.Add("SalesCategoryId", typeof(int)).AllowDBNull = false;
                Columns.Add("UserId", typeof(int)).AllowDBNull = false;
                Columns.Add("Date", typeof(DateTime)).AllowDBNull = false;
                Columns.Add("Name", typeof(string)).AllowDBNull = false;
                Columns.Add("Description", typeof(string)).AllowDBNull = false;
                Columns.Add("IsGenerated", typeof(bool)).AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
            }

            public DataColumn IdColumn { get { return Columns["Id"]; } }
            /// <summary>
            /// SalesEventRow has no typed property for SalesCategoryId or Id, so code reaches those
            /// values through these column objects, e.g. row[table.SalesCategoryIdColumn].
            /// </summary>
            public DataColumn SalesCategoryIdColumn { get { return Columns["SalesCategoryId"]; } }

            public SalesEventRow NewSalesEventRow() { return (SalesEventRow)NewRow(); }
            public void AddSalesEventRow(SalesEventRow row) { Rows.Add(row); }

            /// <summary>
            /// These overrides make NewRow, Clone and Copy produce SalesEventRow and
            /// SalesEventDataTable instances, which is what lets NewSalesEventRow cast the result
            /// of NewRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesEventRow(builder); }
            protected override Type GetRowType() { return typeof(SalesEventRow); }
            protected override DataTable CreateInstance() { return new SalesEventDataTable(); }
        }

        public partial class SalesEventRow : DataRow
        {
            internal SalesEventRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Each getter casts the stored value directly, so reading a column that still holds
            /// DBNull, as on a freshly created row, throws InvalidCastException.
            /// </summary>
            public int SalesId { get { return (int)this["SalesId"]; } set { this["SalesId"] = value; } }
            public int UserId { get { return (int)this["UserId"]; } set { this["UserId"] = value; } }
            public DateTime Date { get { return (DateTime)this["Date"]; } set { this["Date"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
            public bool IsGenerated { get { return (bool)this["IsGenerated"]; } set { this["IsGenerated"] = value; } }
        }

        public partial class SalesCategoryDataTable : TypedTableBase<SalesCategoryRow>
        {
            public SalesCategoryDataTable()
            {
                TableName = "SalesCategory";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                // Only Id is required here; Name may be null.
                Columns.Add("Name", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SalesCategoryRow(builder); }
            protected override Type GetRowType() { return typeof(SalesCategoryRow); }
            protected override DataTable CreateInstance() { return new SalesCategoryDataTable(); }
        }

        public partial class SalesCategoryRow : DataRow
        {
            internal SalesCategoryRow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace Sales.SalesForms.EventDialogDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    /// <summary>Reads and writes one event; an insert reads the new row back with the Id the database gave it.</summary>
    public partial class SalesEventTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// One column list serves both Fill and the insert's read-back, so both return rows of the
        /// same shape as SalesEventDataTable.
        /// </summary>
        private const string SelectColumns = "[Id], [SalesId], [SalesCategoryId], [UserId], [Date], [Name], [Description], [IsGenerated]";

        protected override string InsertSql
        {
            get
            {
                // The INSERT and SELECT run as one batch, and SCOPE_IDENTITY() returns the
                // identity generated by that INSERT, so the SELECT finds exactly the new row, e.g.
                // Id 318, not a row inserted by another session.
                return "INSERT INTO [dbo].[SalesEvent] ([SalesId], [SalesCategoryId], [UserId], [Date], [Name], [Description], [IsGenerated]) " +
                    "VALUES (@SalesId, @SalesCategoryId, @UserId, @Date, @Name, @Description, @IsGenerated); " +
                    "SELECT " + SelectColumns + " FROM [dbo].[SalesEvent] WHERE [Id] = SCOPE_IDENTITY()";
            }
        }

        protected override string UpdateSql
        {
            get
            {
                // The row is matched by @Original_Id, the Id as it was read, and every column
                // except Id is rewritten.
                return "UPDATE [dbo].[SalesEvent] SET [SalesId] = @SalesId, [SalesCategoryId] = @SalesCategoryId, [UserId] = @UserId, " +
                    "[Date] = @Date, [Name] = @Name, [Description] = @Description, [IsGenerated] = @IsGenerated WHERE [Id] = @Original_Id";
            }
        }

        public int Fill(EventDialogDataSet.SalesEventDataTable dataTable, int id)
        {
            // Looks the event up by its key, so the query yields at most one row and none for an
            // unknown Id.
            return FillTable(dataTable, "SELECT " + SelectColumns + " FROM [dbo].[SalesEvent] WHERE [Id] = @Id", Param("@Id", id));
        }

        public int Update(EventDialogDataSet.SalesEventDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    /// <summary>Fills the event categories.</summary>
    public partial class SalesCategoryTableAdapter : TableAdapterBase
    {
        public int Fill(EventDialogDataSet.SalesCategoryDataTable dataTable)
        {
            return FillTable(dataTable, "SELECT [Id], [Name] FROM [dbo].[SalesCategory] ORDER BY [Name]");
        }
    }
}
